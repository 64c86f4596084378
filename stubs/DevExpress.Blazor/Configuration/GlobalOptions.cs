// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// 006 Program.cs: services.AddDevExpressBlazor(options => { options.BootstrapVersion = BootstrapVersion.v5; options.SizeMode = SizeMode.Medium; }).

namespace DevExpress.Blazor.Configuration;

/// <summary>The options AddDevExpressBlazor configures. Recorded only: the components render Bootstrap 5 markup whatever is set.</summary>
public class GlobalOptions
{
    public BootstrapVersion BootstrapVersion { get; set; } = BootstrapVersion.v5;

    public SizeMode SizeMode { get; set; } = SizeMode.Medium;
}

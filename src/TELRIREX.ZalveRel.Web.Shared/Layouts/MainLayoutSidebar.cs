using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Web.Shared.Layouts;

/// <summary>
/// Hands its content to the sidebar of the <see cref="MainLayout"/> it is rendered in; without content the sidebar is empty.
/// </summary>
public class MainLayoutSidebar : ComponentBase
{
    [CascadingParameter] private MainLayout? Layout { get; set; }

    [Parameter] public RenderFragment? ChildContent { get; set; }

    protected override void OnInitialized()
    {
        // Runs once at initialization; later changes to ChildContent are not passed on, and with
        // no cascaded layout nothing happens.
        Layout?.SetSidebar(ChildContent!);
    }
}

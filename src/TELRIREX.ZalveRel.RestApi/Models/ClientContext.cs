/*
 * Bundles client settings, usage summary and user information; all five members are required, so
 * every object initializer must set each one.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record ClientContext : IClientContext
{
    public required ClientUserInterfaceSettings ClientUserInterfaceSettings { get; init; }
    public required FileSettings FileSettings { get; init; }
    public required PersonaBuilderSettings PersonaBuilderSettings { get; init; }
    public required UsageSummary UsageSummary { get; init; }
    public required UserInformation UserInformation { get; init; }
}

namespace TELRIREX.ZalveRel.RestApi.Models;

/// <summary>
/// Defines the contract that provides the client with information about the current "context" a user finds themselves in,
/// that affects the way the client application behaves.
/// </summary>
public interface IClientContext
{
    /// <summary>
    /// Every member is get-only, so this contract exposes the context for reading and gives callers
    /// no way to change it.
    /// </summary>
    ClientUserInterfaceSettings ClientUserInterfaceSettings { get; }

    FileSettings FileSettings { get; }

    PersonaBuilderSettings PersonaBuilderSettings { get; }

    UsageSummary UsageSummary { get; }

    UserInformation UserInformation { get; }
}

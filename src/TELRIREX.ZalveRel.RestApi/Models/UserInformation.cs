/*
 * Identifies a user by ID, display name and assigned role names.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public record UserInformation
{
    public required Guid Id { get; init; }
    public required string DisplayName { get; init; }
    public required IReadOnlyList<string> RoleNames { get; init; }
}

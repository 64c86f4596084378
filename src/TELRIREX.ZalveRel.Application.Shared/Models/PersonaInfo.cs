namespace TELRIREX.ZalveRel.Application.Models;

/// <summary>
/// AI人格信息
/// </summary>
/// <param name="Id">The persona Id.</param>
/// <param name="Name">The persona name.</param>
/// <param name="Description">The persona description.</param>
/// <param name="Greeting">The persona greeting.</param>
public record PersonaInfo(Guid Id, string Name, string? Description, string? Greeting);

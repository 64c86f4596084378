namespace TELRIREX.ZalveRel.Models;

/// <summary>
/// A chat session message that links to its predecessor and its active successor.
/// </summary>
public interface IChatSessionMessageRelationsMutable
{
    Guid Id { get; }

    /// <summary>
    /// Nullable, so a message can lack a predecessor or a successor link.
    /// </summary>
    Guid? PredecessorId { get; set; }

    Guid? SuccessorId { get; set; }
}

/*
 * Numbers chat author roles from zero, with Unknown set to -1 below that range.
 */
namespace TELRIREX.ZalveRel.Application.Models;

public enum ChatAuthorRole
{
    Unknown = -1,
    System = 0,
    User = 1,
    Assistant = 2,
}

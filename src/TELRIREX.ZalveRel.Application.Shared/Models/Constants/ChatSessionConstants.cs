/*
 * Gives the length bounds for a chat session name, from 0 to 256, so an empty name is within them.
 */
namespace TELRIREX.ZalveRel.Application.Models.Constants;

public static class ChatSessionConstants
{
    public const int NameMinLength = 0;
    public const int NameMaxLength = 256;
}

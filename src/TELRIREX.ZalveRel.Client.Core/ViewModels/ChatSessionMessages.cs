/*
 * Message records for chat session events, carrying new loading or sending flag values, or a
 * session that was created, updated or selected, possibly null.
 */
using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public record ChatSessionIsLoadingChanged(bool NewValue);

    public record ChatSessionIsSendingChanged(bool NewValue);

    public record ChatSessionCreated(RestApi.Models.ChatSession ChatSession);

    public record ChatSessionUpdated(RestApi.Models.ChatSession ChatSession);

    public record ChatSessionSelected(RestApi.Models.ChatSession? ChatSession);
}

using TELRIREX.ZalveRel.RestApi.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public record ChatSessionIsLoadingChanged(bool NewValue);

    public record ChatSessionIsSendingChanged(bool NewValue);

    public record ChatSessionCreated(ChatSession ChatSession);

    public record ChatSessionUpdated(ChatSession ChatSession);

    public record ChatSessionSelected(ChatSession ChatSession);
}

/*
 * Maps a chat error's code to a message the user can read, and the return value tells whether a
 * message exists, so callers can handle the other codes another way.
 */
using System.Diagnostics.CodeAnalysis;
using TELRIREX.ZalveRel.Application.Models;

namespace TELRIREX.ZalveRel.Web.Shared.Services;
public static class ErrorMessageService
{
    public static bool TryGetErrorMessage(ChatErrorInfo chatErrorInfo, [NotNullWhen(true)] out string? message)
    {
        // Service errors, invalid configuration, invalid requests and any code not listed all give
        // null, so these cases get no message.
        message = chatErrorInfo.ErrorCode switch
        {
            ChatErrorCode.UnknownError => "There was an unknown error, please try again.",
            ChatErrorCode.NoResponse => "There was no response, please try again.",
            ChatErrorCode.NoCompatibleEndpoints => "There are no AI Service endpoints compatible with your request.",
            ChatErrorCode.ServiceError => null,
            ChatErrorCode.ContentFiltering => "The response was filtered due to the prompt triggering content management policies. Please modify your prompt and try again.",
            ChatErrorCode.Throttling => "There have been too many recent requests against the AI services available, please try again.",
            ChatErrorCode.RequestTimeout => "Your request has timed out, please try again.",
            ChatErrorCode.RequestTooLarge => "Your request is too large. Please modify your prompt and try again.",
            ChatErrorCode.InvalidConfiguration => null,
            ChatErrorCode.InvalidRequest => null,
            _ => null,
        };
        // This is true only when a message was chosen, which keeps the NotNullWhen(true) promise
        // on the out parameter.
        return message is not null;
    }
}

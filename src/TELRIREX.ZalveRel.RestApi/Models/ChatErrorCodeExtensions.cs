/*
 * Turns a ChatErrorCode into a fixed, readable message through a Try-style extension method. Codes
 * without a message set the out value to null and make the method return false, so callers must
 * check the result before using message.
 */
namespace TELRIREX.ZalveRel.RestApi.Models;

public static class ChatErrorCodeExtensions {
    /// <summary>
    /// NotNullWhen(true) tells the nullability checker that message is non-null whenever this
    /// returns true, which holds because the return value is computed from message itself.
    /// </summary>
    public static bool TryGetErrorMessage(this ChatErrorCode @this, [System.Diagnostics.CodeAnalysis.NotNullWhen(true)] out string? message) {
        switch (@this) {
            case ChatErrorCode.UnknownError:
                message = "There was an unknown error, please try again.";
                break;

            case ChatErrorCode.NoResponse:
                message = "There was no response, please try again.";
                break;

            case ChatErrorCode.NoCompatibleEndpoints:
                message = "There are no AI Service endpoints compatible with your request.";
                break;

            // InvalidRequest, ServiceError, InvalidConfiguration and any unlisted value get no
            // message here, so the method returns false for them.
            case ChatErrorCode.InvalidRequest:
                message = null;
                break;

            case ChatErrorCode.ContentFiltering:
                message = "The response was filtered due to the prompt triggering content management policies. Please modify your prompt and try again.";
                break;

            case ChatErrorCode.Throttling:
                message = "There have been too many recent requests against the AI services available, please try again.";
                break;

            case ChatErrorCode.RequestTimeout:
                message = "Your request has timed out, please try again.";
                break;

            case ChatErrorCode.RequestTooLarge:
                message = "Your request is too large. Please modify your prompt and try again.";
                break;

            case ChatErrorCode.ServiceError:
                message = null;
                break;

            case ChatErrorCode.InvalidConfiguration:
                message = null;
                break;

            default:
                message = null;
                break;
        }

        return message is not null;
    }
}

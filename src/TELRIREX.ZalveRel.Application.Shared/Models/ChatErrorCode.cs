/*
 * Lists chat error categories as fixed integer values: UnknownError is -1, and the rest count up
 * from zero without gaps.
 */
namespace TELRIREX.ZalveRel.Application.Models;

public enum ChatErrorCode
{
    UnknownError = -1,
    NoResponse = 0,
    NoCompatibleEndpoints = 1,
    InvalidRequest = 2,
    ContentFiltering = 3,
    Throttling = 4,
    RequestTimeout = 5,
    RequestTooLarge = 6,
    ServiceError = 7,
    InvalidConfiguration = 8,
}

/*
 * Models a file upload's lifecycle as nested records that derive from one abstract base, each
 * fixing whether the upload is busy and cancelable. Working and Canceling are the only busy
 * states, and only Working may be cancelable.
 */
using System.Collections.Immutable;

namespace TELRIREX.ZalveRel.RestApi.Models;

public abstract record FileUploadStatus(bool IsBusy, bool IsCancelable)
{
    public record Unstarted() : FileUploadStatus(IsBusy: false, IsCancelable: false);

    public record Working(string Message, double Progress, bool IsCancelable = true)
        : FileUploadStatus(IsBusy: true, IsCancelable);

    public record Canceling() : FileUploadStatus(IsBusy: true, IsCancelable: false);

    public record Canceled() : FileUploadStatus(IsBusy: false, IsCancelable: false);

    public record Completed(File File) : FileUploadStatus(IsBusy: false, IsCancelable: false);

    public record Error : FileUploadStatus
    {
        public Error(string message) : base(IsBusy: false, IsCancelable: false) => Message = message;

        /// <summary>
        /// Message is taken from the exception, so both constructors leave Message set.
        /// </summary>
        public Error(Exception exception) : base(IsBusy: false, IsCancelable: false)
        {
            Exception = exception;
            Message = exception.Message;
        }

        public Exception? Exception { get; }

        public string Message { get; }
    }
}

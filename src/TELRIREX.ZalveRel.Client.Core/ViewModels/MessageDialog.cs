/*
 * Dialog that adds a fixed message text to what it hands to the Dialog base: the app, buttons,
 * title and optional accept and reject callbacks.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public class MessageDialog : Dialog
    {
        public MessageDialog(App app, DialogButtons buttons, string title, string message, Func<CancellationToken, Task>? onAccepted = null, Func<CancellationToken, Task>? onRejected = null)
            : base(app, buttons, title, onAccepted, onRejected)
        {
            Message = message;
        }

        public string Message { get; }
    }
}

/*
 * A Blazor component that shows a chat's messages and drives sending. A user message is added
 * locally and rendered, posted through the API client, and then swapped for the server's copy;
 * after that, the reply is streamed chunk by chunk into a new message view model. Sending,
 * starting a session and retrying all go through DoSessionOperation, which lets only one operation
 * run at a time, owns the cancellation token source and reports busy changes to the parent. Server
 * errors pass through HandleChatError, and TriggerRender forces renders mid-operation while
 * deferring any scroll to OnAfterRenderAsync.
 */
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Web.Shared.ViewModels;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Components.Rendering;
using System.Runtime.ExceptionServices;
using Microsoft.Extensions.Logging;
using TELRIREX.ZalveRel.Web.Shared.Services;

namespace TELRIREX.ZalveRel.Web.Shared.Components
{
    public class ChatSessionView : ComponentBase
    {
        /// <summary>
        /// The one list every operation adds to, replaces in and clears, and on which the greeting
        /// and error texts are set; rendering walks it directly.
        /// </summary>
        private readonly ChatMessageListViewModel _chatMessageViewModels = new();

        /// <summary>
        /// Captured during rendering, so it is null until the first render; scrolling is skipped
        /// while it is null.
        /// </summary>
        private ElementReference? _chatMessageContainer;

        /// <summary>
        /// Changed only through SetIsBusy so the parent hears of each change; DoSessionOperation
        /// drops any call made while this is true.
        /// </summary>
        private bool _isBusy;
        private ChatSession? _chatSession;
        /// <summary>
        /// The last message list received as a parameter, kept to detect whether a new parameter
        /// set brings a different list.
        /// </summary>
        private List<ChatMessage>? _chatSessionMessages;

        /// <summary>
        /// Set through TriggerRender(true) and consumed once by OnAfterRenderAsync.
        /// </summary>
        private bool _onNextRenderScrollToBottom;

        /// <summary>
        /// The token source of the running operation; DoSessionOperation clears it at the end only
        /// if it still holds that operation's own source.
        /// </summary>
        private CancellationTokenSource? _cancellationTokenSource;

        [Inject]
        private IMarkdownService MarkdownService { get; set; } = default!;

        [Inject]
        private IJsUtils JsUtils { get; set; } = default!;

        [Inject]
        private IStringBuilderObjectPool StringBuilderObjectPool { get; set; } = default!;

        [Inject]
        private ILogger<ChatSessionView> Logger { get; set; } = default!;

        [Inject]
        private IApiClient ApiClient { get; set; } = default!;

        [Parameter]
        public ChatSession? ChatSession { get; set; } = default!;

        [Parameter]
        public List<ChatMessage>? ChatSessionMessages { get; set; } = default!;

        [Parameter]
        public string? Greeting { get; set; }

        [Parameter]
        public EventCallback<ChatSessionCreatedEventArgs> ChatSessionCreated { get; set; }

        [Parameter]
        public EventCallback<IsBusyChangedEventArgs> IsBusyChanged { get; set; }

        /// <summary>
        /// The last error reported by the server; it is cleared on Reset, on a new session and on
        /// retry.
        /// </summary>
        public ChatErrorInfo? LastErrorInfo { get; private set; }

        /// <summary>
        /// Renders an outer scrolling div, captured for scroll calls, that holds one
        /// ChatMessageView per view model; SetKey ties each child instance to its view model, so
        /// replacing or inserting messages does not hand one message's component state to another.
        /// </summary>
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", GetChatMessageContainerCssClass());
            builder.AddElementReferenceCapture(2, value => _chatMessageContainer = value);

            builder.OpenElement(3, "div");
            builder.AddAttribute(4, "class", "container-fluid");

            foreach (var messageViewModel in _chatMessageViewModels)
            {
                builder.OpenComponent<ChatMessageView>(5);
                builder.AddComponentParameter(6, "ViewModel", messageViewModel);
                builder.AddComponentParameter(7, "ChatMessageRetry", EventCallback.Factory.Create<ChatMessageRetryEventArgs>(this, OnChatMessageRetry));
                builder.SetKey(messageViewModel);
                builder.CloseComponent();
            }

            builder.CloseElement();
            builder.CloseElement();
        }

        /// <summary>
        /// Cancelling makes the operation's awaited calls throw OperationCanceledException, which
        /// DoSessionOperation swallows; passing true makes an exception from a registered callback
        /// propagate at once.
        /// </summary>
        public void CancelSend()
        {
            _cancellationTokenSource?.Cancel(true);
        }

        /// <summary>
        /// Clears busy state immediately instead of waiting for the cancelled operation's finally
        /// block, so the parent sees the view as idle straight away.
        /// </summary>
        public async Task Reset()
        {
            CancelSend();

            await SetIsBusy(false);

            _onNextRenderScrollToBottom = false;
            _chatMessageViewModels.Clear();
            _chatSession = null;
            LastErrorInfo = null;
        }

        /// <summary>
        /// Throws when no session exists and silently ignores blank input. The user message appears
        /// before the server answers; ReplaceLast then swaps in the copy the server returned, and
        /// the reply is streamed into a newly added view model.
        /// </summary>
        public async Task SendMessage(string message)
        {
            if (_chatSession == null)
                throw new Exception("A message cannot be sent because a chat session has not been started.");

            if (string.IsNullOrWhiteSpace(message))
                return;

            await DoSessionOperation(async (cancellationToken) =>
            {
                _chatMessageViewModels.Add(new ChatMessage(ChatAuthorRole.User, message));

                await TriggerRender();
                var sendResult = await ApiClient.SendChatMessage(_chatSession.Id, message, cancellationToken);
                // The send can complete after a cancel, and this stops its result from being
                // applied.
                cancellationToken.ThrowIfCancellationRequested();

                // HandleChatError returns true when it recorded an error, so the success branch
                // runs only for results without one.
                if (!HandleChatError(sendResult.Error))
                {
                    var sendSuccess = sendResult.Success!;
                    _chatMessageViewModels.ReplaceLast(sendSuccess.UserMessage);
                    var responseMessageViewModel = _chatMessageViewModels.Add(sendSuccess.ResponseMessage);

                    await StreamChatMessageResponse(responseMessageViewModel, cancellationToken);
                }
            });
        }

        /// <summary>
        /// An empty persona id or a blank message returns without any call. Unlike SendMessage,
        /// this first clears the session, the error and the list, shows the greeting above the
        /// pending user message, and tells the parent about the new session before streaming the
        /// reply.
        /// </summary>
        public async Task StartChatSession(Guid personaId, string message)
        {
            if (personaId == Guid.Empty || string.IsNullOrWhiteSpace(message))
                return;

            await DoSessionOperation(async (cancellationToken) =>
            {
                _chatSession = null;
                LastErrorInfo = null;
                _chatMessageViewModels.Clear();

                _chatMessageViewModels.GreetingMessage = Greeting;
                _chatMessageViewModels.Add(new ChatMessage(ChatAuthorRole.User, message));

                await TriggerRender();
                var startResult = await ApiClient.StartChatSession(personaId, message, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();

                if (!HandleChatError(startResult.Error))
                {
                    _chatSession = startResult.Session;

                    // The parent is notified before streaming starts, so it learns of the session
                    // while the reply is still arriving.
                    if (ChatSessionCreated.HasDelegate)
                        await ChatSessionCreated.InvokeAsync(new ChatSessionCreatedEventArgs(_chatSession));

                    var sendSuccess = startResult.Success!;
                    _chatMessageViewModels.ReplaceLast(sendSuccess.UserMessage);
                    var responseMessageViewModel = _chatMessageViewModels.Add(sendSuccess.ResponseMessage);

                    await StreamChatMessageResponse(responseMessageViewModel, cancellationToken);
                }
            });
        }

        /// <summary>
        /// Runs on every parameter update from the parent. The session always follows the
        /// parameter, but the view models are rebuilt only when the list reference changes or its
        /// items differ. For example, the same list instance with equal items leaves streamed state
        /// untouched, while a new list instance always triggers a rebuild.
        /// </summary>
        public override async Task SetParametersAsync(ParameterView parameters)
        {
            await base.SetParametersAsync(parameters);

            _chatSession = ChatSession;

            // SequenceEqual compares items with their Equals, and a null new list is compared as
            // empty.
            if (_chatSessionMessages != ChatSessionMessages || (_chatSessionMessages != null && !_chatSessionMessages.SequenceEqual(ChatSessionMessages ?? [])))
            {
                _chatSessionMessages = ChatSessionMessages;

                _chatMessageViewModels.Clear();

                if (_chatSessionMessages != null)
                {
                    _chatMessageViewModels.AddRange(_chatSessionMessages);

                    _chatMessageViewModels.GreetingMessage = Greeting;
                }
            }
            else if (ChatSession == null)
                _chatMessageViewModels.GreetingMessage = Greeting;
        }

        /// <summary>
        /// base.SetParametersAsync calls OnInitialized on the first pass, so the markdown service
        /// is assigned here before SetParametersAsync adds the first view models.
        /// </summary>
        protected override void OnInitialized()
        {
            base.OnInitialized();

            _chatMessageViewModels.MarkdownService = MarkdownService;
        }

        /// <summary>
        /// Scrolls only after a render that TriggerRender flagged, so the new content is in the DOM
        /// when the scroll runs; the flag is cleared first so the scroll is not repeated on the
        /// next render.
        /// </summary>
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            if (_onNextRenderScrollToBottom)
            {
                _onNextRenderScrollToBottom = false;
                await TryScrollMessagesToBottom();
            }
        }

        /// <summary>
        /// The border and minimum height apply only while a greeting is set and no session exists,
        /// that is, before a new chat's first exchange.
        /// </summary>
        private string GetChatMessageContainerCssClass()
        {
            return !string.IsNullOrEmpty(Greeting) && _chatSession == null ? "w-100 flex-grow-1 overflow-y-scroll min-height-chat border" : "w-100 flex-grow-1 overflow-y-scroll";
        }

        /// <summary>
        /// Clears the shown error and streams the reply again into the message the child asked to
        /// retry, without sending a new user message.
        /// </summary>
        private async Task OnChatMessageRetry(ChatMessageRetryEventArgs args)
        {
            await DoSessionOperation(async (cancellationToken) =>
            {
                LastErrorInfo = null;
                _chatMessageViewModels.ErrorMessage = null;
                await TriggerRender();

                await StreamChatMessageResponse(args.ChatMessage, cancellationToken);
            });
        }

        /// <summary>
        /// Marks the message as receiving and rents a pooled builder. It appends each streamed
        /// chunk and gives the message the whole text so far, rendering and scrolling after every
        /// chunk; for example, chunks "Hel" and "lo" set the content to "Hel" and then "Hello". A
        /// stream fault is turned by Catch into an empty tail and rethrown after the loop, so text
        /// already received stays on screen. Once the stream ends, a second call fetches the
        /// completion's error info and references.
        /// </summary>
        private async Task StreamChatMessageResponse(ChatMessageViewModel responseMessage, CancellationToken cancellationToken)
        {
            StringBuilder? stringBuilder = null;
            Exception? streamException = null;

            try
            {
                responseMessage.IsReceiving = true;
                await TriggerRender(true);

                stringBuilder = StringBuilderObjectPool.RentStringBuilder();

                var contentStream = ApiClient.GetChatMessageCompletionStream(_chatSession!.Id, responseMessage.Id, cancellationToken)
                    .Catch<string, Exception>(ex =>
                    {
                        streamException = ex;
                        return AsyncEnumerable.Empty<string>();
                    });

                await using var enumerator = contentStream.GetAsyncEnumerator();
                while (await enumerator.MoveNextAsync())
                {
                    var delta = enumerator.Current;
                    stringBuilder.Append(delta);
                    // The full accumulated text goes in each time, together with the markdown
                    // service, so a construct split across two chunks is seen whole.
                    responseMessage.SetContentRaw(stringBuilder.ToString(), MarkdownService);

                    await TriggerRender(true);
                    await TryScrollMessagesToBottom();
                }

                if (streamException != null)
                    throw streamException;

                var result = await ApiClient.GetChatMessageCompletionStreamResult(responseMessage.Id, cancellationToken);

                (var chatErrorInfo, var references) = result;
                responseMessage.SetReferences(references);

                // A server-reported error is shown even though the references have already been
                // set.
                HandleChatError(chatErrorInfo);
            }
            finally
            {
                // Runs on success, cancel and failure alike, so the pooled builder is returned and
                // the receiving indicator is turned off.
                if (stringBuilder != null)
                    StringBuilderObjectPool.Return(stringBuilder);

                if (responseMessage != null)
                    responseMessage.IsReceiving = false;
            }
        }

        /// <summary>
        /// Lets one operation run at a time: a call made while busy returns at once without
        /// running. It marks the view busy and creates a fresh token source for the operation.
        /// Cancellation is treated as a normal end, while any other exception becomes a generic
        /// error text and a log entry. The finally block disposes the source and renders once more
        /// so the final state shows.
        /// </summary>
        private async Task DoSessionOperation(Func<CancellationToken, Task> operation)
        {
            if (_isBusy)
                return;

            await SetIsBusy(true);

            // Also kept in a local so the finally block can tell whether the field still refers to
            // this operation.
            var cancellationTokenSource = _cancellationTokenSource = new CancellationTokenSource();

            try
            {
                await operation(cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                _chatMessageViewModels.ErrorMessage = "An error occurred, please try again.";
                Logger.LogError(ex, $"An error occurred in DoSessionOperation(): {ex.Message}");
            }
            finally
            {
                // After a Reset, another operation may have started: its busy state and token source stay.
                if (Interlocked.CompareExchange(ref _cancellationTokenSource, null, cancellationTokenSource) == cancellationTokenSource)
                    await SetIsBusy(false);

                cancellationTokenSource.Dispose();

                await TriggerRender(true);
            }
        }

        /// <summary>
        /// Returns false for null, meaning no error. Otherwise it records the error, takes a mapped
        /// message from ErrorMessageService or falls back to a generic text with the server message
        /// appended, shows that text and logs the code, the message and the retry flag.
        /// </summary>
        private bool HandleChatError(ChatErrorInfo? chatErrorInfo)
        {
            if (chatErrorInfo == null)
                return false;

            LastErrorInfo = chatErrorInfo;

            if (!ErrorMessageService.TryGetErrorMessage(chatErrorInfo, out var errorMessage))
            {
                errorMessage = $"An error occurred, please try again. {chatErrorInfo.Message}";
            }

            _chatMessageViewModels.ErrorMessage = errorMessage;
            Logger.LogError($"An error occurred: ErrorCode: \"{chatErrorInfo.ErrorCode}\", Message: \"{chatErrorInfo.Message}\", IsRetryable: \"{chatErrorInfo.IsRetryable}\"");

            return true;
        }

        /// <summary>
        /// Raises IsBusyChanged only on an actual change, so Reset followed by the operation's
        /// finally block notifies the parent just once.
        /// </summary>
        private async Task SetIsBusy(bool value)
        {
            if (_isBusy != value)
            {
                _isBusy = value;

                if (IsBusyChanged.HasDelegate)
                    await IsBusyChanged.InvokeAsync(new IsBusyChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Does nothing before the container is captured, and swallows any failure of the script
        /// call, so a failed scroll never ends the operation that asked for it.
        /// </summary>
        private async ValueTask TryScrollMessagesToBottom()
        {
            if (_chatMessageContainer == null)
                return;

            try
            {
                await JsUtils.ScrollToBottom(_chatMessageContainer.Value);
            }
            catch
            {
            }
        }

        /// <summary>
        /// The flag is OR-ed so that a pending scroll request survives a later render that did not
        /// ask for one; the one-millisecond delay yields so the renderer can process
        /// StateHasChanged before the operation's next step.
        /// </summary>
        private async Task TriggerRender(bool onNextRenderScrollToBottom = false)
        {
            this._onNextRenderScrollToBottom |= onNextRenderScrollToBottom;

            StateHasChanged();
            await Task.Delay(1);
        }
    }
}

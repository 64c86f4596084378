/*
 * Renders one chat message as a three-column row: an author badge, the message body with optional
 * references and a receiving spinner, and a timestamp. User-authored text is shown escaped and
 * unformatted. Other authors' content is walked block by block from a parsed Markdown document:
 * fenced code blocks go to their own component and the rest is turned into HTML by the injected
 * markdown service. Redrawing is driven by the view model's PropertyChanged event rather than by
 * parameter updates, through a flag that the handler sets, each render clears and ShouldRender
 * reads. A copy button puts both the Markdown source and the rendered HTML on the clipboard, and a
 * retry button hands the view model back to the parent through a callback.
 */
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Web.Shared.ViewModels;
using DevExpress.Blazor;
using Markdig.Syntax;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System;
using System.Security;
using System.Threading.Tasks;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public class ChatMessageView : ComponentBase, IDisposable
{
    /// <summary>
    /// Gate read by ShouldRender. It starts true, OnAfterRender clears it and
    /// OnViewModelPropertyChanged sets it. Traced: render, flag false, property change, flag true,
    /// render, flag false again.
    /// </summary>
    private bool _shouldRender = true;
    /// <summary>
    /// Captured wrapper of the message body; OnCopyClicked reads its inner HTML and returns early
    /// while it is still unset.
    /// </summary>
    private ElementReference? _contentElementRef;

    /// <summary>
    /// The integer in each builder call is a fixed sequence number the renderer uses to diff trees.
    /// Each call site keeps its own constant, including those repeated inside loops, so they are
    /// not renumbered per iteration.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "row justify-content-center pt-2 pb-3 " + GetBackgroundCssClass());
        __builder.OpenElement(2, "div");
        __builder.AddAttribute(3, "class", "col-3 text-end pt-1");
        __builder.OpenElement(4, "span");
        __builder.AddAttribute(5, "class", "badge authorbadge " + GetAuthorIconContainerCssClass());
        __builder.OpenElement(6, "i");
        __builder.AddAttribute(7, "class", "fs-4 " + GetAuthorIconCssClass());
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(8, "\r\n    ");
        __builder.OpenElement(9, "div");
        __builder.AddAttribute(10, "class", "col-6 pt-1 text-break");
        __builder.OpenElement(11, "div");

        // Retry takes precedence over copy: when retry is requested and a parent handler is
        // attached, the copy button is not shown even if ShowCopyButton is also true. Without a
        // handler, the copy button can still appear.
        if (ViewModel.ShowRetryButton && ChatMessageRetry.HasDelegate)
        {
            __builder.OpenComponent<RetryButton>(12);
            __builder.AddComponentParameter(13, "Click",
                EventCallback.Factory.Create<MouseEventArgs>(this, OnRetryClicked));
            __builder.AddComponentParameter(14, "CssClass", "top-0");
            __builder.AddComponentParameter(15, "CssStyle", "margin-top:-10px;float: right;");
            __builder.CloseComponent();
        }
        else if (ViewModel.ShowCopyButton)
        {
            __builder.OpenComponent<CopyButton>(16);
            __builder.AddComponentParameter(17, "Click",
                EventCallback.Factory.Create<MouseEventArgs>(this, OnCopyClicked));
            __builder.AddComponentParameter(18, "CssClass", "top-0");
            __builder.AddComponentParameter(19, "CssStyle", "margin-top:-10px;float: right;");
            __builder.CloseComponent();
        }

        __builder.OpenElement(20, "div");
        // Stores the body wrapper so the copy action can read the rendered HTML of exactly the
        // message content, without buttons or references.
        __builder.AddElementReferenceCapture(21, value => _contentElementRef = value);
        if (ViewModel.IsAuthorUser)
        {
            __builder.OpenElement(22, "div");
            __builder.AddAttribute(23, "style", "white-space: pre-wrap;");
            // The raw text is entity-escaped first and then emitted as markup, so characters such
            // as < and & show literally, and pre-wrap keeps the user's line breaks and spacing.
            __builder.AddContent(24, (MarkupString)SecurityElement.Escape(ViewModel.ContentRaw));
            __builder.CloseElement();
        }
        else
        {
            // Non-user messages assume a parsed document exists; a null document here throws
            // during rendering.
            foreach (var block in ViewModel.ContentMarkdownDocument!)
            {
                if (block is FencedCodeBlock fencedCodeBlock)
                {
                    __builder.OpenComponent<FencedTextBlock>(25);
                    __builder.AddComponentParameter(26, "Block", fencedCodeBlock);
                    // Code blocks hide their own copy button while the message is still being
                    // received.
                    __builder.AddComponentParameter(27, "ShowCopyButton", !ViewModel.IsReceiving);
                    __builder.CloseComponent();
                }
                else
                {
                    // Every other block is converted to HTML on its own and inserted as unescaped
                    // markup.
                    __builder.AddContent(28, (MarkupString)MarkdownService.ToHtml(block));
                }
            }
        }
        __builder.CloseElement();

        // The references card appears whenever the list is non-null, including when it is empty,
        // which gives a heading over an empty accordion.
        if (ViewModel.References is not null)
        {
            __builder.OpenElement(29, "div");
            __builder.AddAttribute(30, "class", "card mb-2");
            __builder.OpenElement(31, "div");
            __builder.AddAttribute(32, "class", "card-body");
            __builder.AddMarkupContent(33, "<h5 class=\"card-title\">References</h5>\r\n                        ");
            __builder.OpenComponent<DxAccordion>(34);
            __builder.AddAttribute(35, "Items", (RenderFragment)(__builder2 =>
            {
                foreach (var reference in ViewModel.References)
                {
                    __builder2.OpenComponent<DxAccordionItem>(36);
                    __builder2.AddAttribute(37, "HeaderTextTemplate", (RenderFragment<IAccordionItemInfo>)(context => __builder3 =>
                    {
                        // Without a permalink the header shows only the title; otherwise a
                        // "(link)" anchor that opens a new tab follows it.
                        if (string.IsNullOrEmpty(reference.Permalink))
                        {
                            __builder3.OpenElement(38, "div");
                            __builder3.AddContent(39, reference.Title);
                            __builder3.CloseElement();
                        }
                        else
                        {
                            __builder3.OpenElement(40, "div");
                            __builder3.AddContent(41, reference.Title);
                            __builder3.AddContent(42, " (");
                            __builder3.OpenElement(43, "a");
                            __builder3.AddAttribute(44, "href", reference.Permalink);
                            __builder3.AddAttribute(45, "target", "_blank");
                            __builder3.AddContent(46, "link");
                            __builder3.CloseElement();
                            __builder3.AddContent(47, ")");
                            __builder3.CloseElement();
                        }
                    }));
                    __builder2.AddAttribute(48, "ContentTemplate", (RenderFragment<IAccordionItemInfo>)(context => __builder3 =>
                    {
                        __builder3.OpenElement(49, "div");
                        __builder3.AddAttribute(50, "class", "p-3");
                        __builder3.OpenElement(51, "div");
                        // Reference content is treated as Markdown and injected as HTML, then
                        // followed by its ID and, when a permalink exists, a source link.
                        __builder3.AddContent(52, (MarkupString)MarkdownService.RenderMarkdownToHtml(reference.Content));
                        __builder3.CloseElement();
                        if (string.IsNullOrEmpty(reference.Permalink))
                        {
                            __builder3.OpenElement(53, "div");
                            __builder3.AddAttribute(54, "class", "text-muted pt-2");
                            __builder3.AddContent(55, "Ref ID: ");
                            __builder3.AddContent(56, reference.Id);
                            __builder3.CloseElement();
                        }
                        else
                        {
                            __builder3.OpenElement(57, "div");
                            __builder3.AddAttribute(58, "class", "text-muted pt-2");
                            __builder3.AddContent(59, "Ref ID: ");
                            __builder3.AddContent(60, reference.Id);
                            __builder3.CloseElement();
                            __builder3.AddMarkupContent(61, "\r\n                                                    ");
                            __builder3.OpenElement(62, "div");
                            __builder3.OpenElement(63, "a");
                            __builder3.AddAttribute(64, "href", reference.Permalink);
                            __builder3.AddAttribute(65, "target", "_blank");
                            __builder3.AddContent(66, "Source link");
                            __builder3.CloseElement();
                            __builder3.CloseElement();
                        }
                        __builder3.CloseElement();
                    }));
                    __builder2.CloseComponent();
                }
            }));
            __builder.CloseComponent();
            __builder.CloseElement();
            __builder.CloseElement();
        }

        // Spinner shown at the end of the body for as long as the message is still being received.
        if (ViewModel.IsReceiving)
        {
            __builder.AddMarkupContent(67, "<div class=\"spinner-border text-primary spinner-border-sm\" role=\"status\"><span class=\"visually-hidden\">Loading...</span></div>");
        }
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(68, "\r\n    ");
        __builder.OpenElement(69, "div");
        __builder.AddAttribute(70, "class", "col-3");
        __builder.OpenElement(71, "div");
        __builder.AddAttribute(72, "class", "text-primary text-opacity-50");
        // Timestamp fills the right-hand column, balancing the badge column on the left.
        __builder.AddContent(73, ViewModel.Timestamp);
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
    }

    /// <summary>
    /// Assigned by the parent; the null-forgiving default means the render code assumes a value is
    /// always passed.
    /// </summary>
    [Parameter] public ChatMessageViewModel ViewModel { get; set; } = null!;
    /// <summary>
    /// Optional; its HasDelegate both decides whether the retry button appears and guards the
    /// invocation.
    /// </summary>
    [Parameter] public EventCallback<ChatMessageRetryEventArgs> ChatMessageRetry { get; set; }

    [Inject] private IMarkdownService MarkdownService { get; set; } = null!;
    [Inject] private IJsUtils JsUtils { get; set; } = null!;

    private bool IsResponseSingleFencedTextBlock
        => ViewModel.ContentMarkdownDocument != null && ViewModel.ContentMarkdownDocument.Count == 1 && ViewModel.ContentMarkdownDocument[0] is FencedCodeBlock;

    protected override void OnInitialized()
    {
        base.OnInitialized();
        // Subscribes once, to the instance present at initialization; later property changes on
        // that instance are what trigger re-rendering.
        if (ViewModel is not null)
        {
            ViewModel.PropertyChanged += OnViewModelPropertyChanged;
        }
    }

    protected override void OnAfterRender(bool firstRender)
    {
        base.OnAfterRender(firstRender);
        // After each render the gate closes, so a parent re-render or new parameter values alone
        // do not redraw this message; only a view model property change reopens it. The first
        // render happens regardless, since ShouldRender is not consulted for it.
        _shouldRender = false;
    }

    private async Task OnCopyClicked(MouseEventArgs e)
    {
        if (_contentElementRef is null)
            return;

        // The HTML is fetched first, then both formats are written in one clipboard call: the
        // Markdown string as plain text (empty if null) and the rendered body as HTML, so paste
        // targets can pick either.
        await JsUtils.ClipboardCopy([
            new JsClipboardItem("text/plain", ViewModel.ContentMarkdownString ?? ""),
            new JsClipboardItem("text/html", await JsUtils.GetInnerHtml(_contentElementRef.Value)),
        ]);
    }

    private async Task OnRetryClicked(MouseEventArgs e)
    {
        if (ChatMessageRetry.HasDelegate)
        {
            // The whole view model goes back to the parent, which decides how to resend the
            // message.
            await ChatMessageRetry.InvokeAsync(new ChatMessageRetryEventArgs(ViewModel!));
        }
    }

    private string GetAuthorIconContainerCssClass()
    {
        // Unknown or any other role gets no container class.
        return ViewModel.AuthorRole switch
        {
            ChatAuthorRole.Assistant => "authorbadge-assistant",
            ChatAuthorRole.User => "authorbadge-user",
            ChatAuthorRole.System => "authorbadge-system",
            _ => ""
        };
    }

    private string GetAuthorIconCssClass()
    {
        // Unlike the other two mappings, Unknown has its own question-mark icon; only undefined
        // values fall back to an empty class.
        return ViewModel.AuthorRole switch
        {
            ChatAuthorRole.System => "bi bi-cpu",
            ChatAuthorRole.Assistant => "bi bi-robot",
            ChatAuthorRole.User => "bi bi-person",
            ChatAuthorRole.Unknown => "bi bi-question",
            _ => ""
        };
    }

    private string GetBackgroundCssClass()
    {
        // System messages are tinted red at reduced opacity; Unknown and undefined roles get no
        // background class.
        return ViewModel.AuthorRole switch
        {
            ChatAuthorRole.Assistant => "bg-light",
            ChatAuthorRole.User => "bg-white",
            ChatAuthorRole.System => "bg-danger bg-opacity-25",
            _ => ""
        };
    }

    private void OnViewModelPropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        _shouldRender = true;
        // Setting the flag before StateHasChanged matters: the render request consults
        // ShouldRender, which would otherwise return false and skip the redraw.
        StateHasChanged();
    }

    protected override bool ShouldRender()
    {
        return _shouldRender;
    }

    void IDisposable.Dispose()
    {
        // Detaches the handler so the view model does not keep this component reachable or ask a
        // disposed component to render.
        if (ViewModel is not null)
        {
            ViewModel.PropertyChanged -= OnViewModelPropertyChanged;
        }
    }
}

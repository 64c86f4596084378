/*
 * Renders one chat session as a list entry that is marked active when its view model is selected,
 * and a click selects it. Every entry shows an icon (a paperclip when the session has files,
 * otherwise a chat bubble) and a label. A selected entry also shows buttons that depend on its
 * pending Action: confirm and cancel for a confirmable action, a name text box with confirm and
 * cancel for a rename, and rename and delete otherwise. After each render a selected entry asks
 * the cascading scroll view to bring it into view, and a newly created rename box is focused once.
 */
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.Client.ViewModels.Actions;
using TELRIREX.ZalveRel.Client.Blazor.Services;
using CommunityToolkit.Mvvm.Input;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using TELRIREX.ZalveRel.Client.Blazor.Services.JsInterop;
using System.Linq.Expressions;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionListGroupItemView :
        ViewModelViewBase<ChatSessionListGroupItem>
    {
        #region Properties
        /// <summary>
        /// One options instance shared by all items and passed on every scroll request.
        /// </summary>
        static readonly ScrollIntoViewOptions _scrollIntoViewOptions = new ()
        {
            Behavior = ScrollBehavior.Smooth,
            Block = ScrollIntoViewAlignment.Nearest,
            Inline = ScrollIntoViewAlignment.Nearest
        };

        /// <summary>
        /// Supplied by an ancestor; when none is cascaded, the item never scrolls itself into view.
        /// </summary>
        [CascadingParameter]
        VerticalScrollView? VerticalScrollView { get; set; } = null;

        /// <summary>
        /// Reference to the li element, which is the target passed for scrolling.
        /// </summary>
        ElementReference _elementRef;

        /// <summary>
        /// Non-null only between the rename box's creation and the next after-render pass that
        /// focuses it.
        /// </summary>
        DxTextBox? _txtRenamingName;

        /// <summary>
        /// Takes an icon class such as "bi bi-trash". Sequence numbers restart at 1 because each
        /// fragment added with AddContent gets its own region.
        /// </summary>
        static RenderFragment<string> RenderIcon
            => iconCssClass => builder =>
               {
                   builder.OpenElement(1, "span");
                   builder.AddAttribute(2, "class",
                                        $"csvl-item-icon {iconCssClass}");
                   builder.CloseElement();
               };

        static RenderFragment RenderChatPaperclipIcon
            => builder =>
               {
                   builder.OpenElement(1, "div");
                   builder.AddAttribute(2, "class", "csvl-item-icon");
                   builder.AddContent(3, CustomIcon.Render.ChatPaperclip);
                   builder.CloseElement();
               };

        /// <summary>
        /// Picks the two-line layout, with the name above an italic muted persona name, when
        /// ShowPersonaName is set; otherwise it shows the name alone on one truncated line.
        /// </summary>
        static RenderFragment RenderLabel(ChatSessionListGroupItem viewModel)
        {
            if (viewModel.ShowPersonaName)
            {
                return RenderLabelWithPersonaName
                           .Invoke((viewModel.Name, viewModel.PersonaName));
            }
            else
            {
                return RenderLabelSimple
                           .Invoke(viewModel.Name);
            }
        }

        static RenderFragment<string> RenderLabelSimple
            => name => builder =>
               {
                   builder.OpenElement(1, "div");
                   builder.AddAttribute(2, "class",
                                        "cslv-item-text-container d-flex flex-column");
                   builder.OpenElement(3, "div");
                   builder.AddAttribute(4, "class",
                                        "w-100 text-nowrap text-truncate");
                   builder.AddContent(5, name);
                   builder.CloseElement();
                   builder.CloseElement();
               };

        static RenderFragment<(string Name, string PersonaName)> RenderLabelWithPersonaName
            => args => builder =>
               {
                   builder.OpenElement(1, "div");
                   builder.AddAttribute(2, "class",
                                        "cslv-item-text-container d-flex flex-column");
                   builder.OpenElement(3, "div");
                   builder.AddAttribute(4, "class", "w-100 text-truncate");
                   builder.AddContent(5, args.Name);
                   builder.CloseElement();
                   builder.OpenElement(6, "div");
                   builder.AddAttribute(7, "class",
                                        "w-100 text-truncate fst-italic text-muted");
                   builder.AddContent(8, args.PersonaName);
                   builder.CloseElement();
                   builder.CloseElement();
               };

        /// <summary>
        /// A tuple of icon, tooltip and command lets one fragment build every action button; what a
        /// click does is left to CommandButton and the command passed in.
        /// </summary>
        RenderFragment<(string IconCssClass, string Tooltip, IAsyncRelayCommand Command)>
            RenderActionButton
            => args => builder =>
               {
                   builder.OpenComponent<CommandButton>(1);
                   builder.AddComponentParameter(2, nameof(CommandButton.CssClass),
                                                 "px-2 text-white");
                   builder.AddComponentParameter(3, nameof(CommandButton.IconCssClass),
                                                 args.IconCssClass);
                   builder.AddComponentParameter(4, nameof(CommandButton.SizeMode),
                                                 SizeMode.Large);
                   builder.AddComponentParameter(5, nameof(CommandButton.RenderStyleMode),
                                                 ButtonRenderStyleMode.Text);
                   builder.AddComponentParameter(6, nameof(CommandButton.Command),
                                                 args.Command);
                   builder.AddComponentParameter(7, nameof(CommandButton.Tooltip),
                                                 args.Tooltip);
                   builder.CloseComponent();
               };
        #endregion

        #region Rendering
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // aria-level 2 places items under the group headings, which the group view renders at
            // level 1.
            builder.OpenElement(0, "li");
            builder.AddAttribute(1, "class",
                                 "list-group-item " + (ViewModel.IsSelected ? "active" : ""));
            builder.AddAttribute(2, "aria-level", "2");
            builder.AddElementReferenceCapture(3, value => _elementRef = value);

            builder.OpenElement(4, "div");
            builder.AddAttribute(5, "class", "d-flex flex-row align-items-center");
            builder.AddAttribute(6, "onclick",
                                 EventCallback.Factory.Create<MouseEventArgs>(this, OnClick));

            // Each branch uses its own sequence numbers (7 to 28), so the diff replaces content
            // when the layout switches instead of patching mismatched frames.
            if (ViewModel.IsSelected)
            {
                // ConfirmableAction is tested first; a null action or any other type falls through
                // to the default rename/delete layout.
                if (ViewModel.Action is ConfirmableAction confirmableAction)
                {
                    builder.AddContent(7, RenderIcon.Invoke("bi bi-trash"));
                    builder.AddContent(8, RenderLabel(ViewModel));
                    builder.AddContent(9, RenderActionButton.Invoke(("bi bi-check-lg", "Confirm", confirmableAction.ConfirmCommand)));
                    builder.AddContent(10, RenderActionButton.Invoke(("bi bi-x-lg", "Cancel", confirmableAction.CancelCommand)));
                }
                else if (ViewModel.Action is RenameAction renameAction)
                {
                    builder.AddContent(11, RenderIcon.Invoke("bi bi-pencil"));

                    builder.OpenComponent<DxTextBox>(12);
                    builder.AddComponentParameter(13, "CssClass", "w-100 ms-2 me-auto");
                    builder.AddComponentParameter(14, "BindValueMode", BindValueMode.OnInput);
                    // Edits go to renameAction.Name rather than ViewModel.Name.
                    builder.AddComponentParameter(15, "Text", renameAction.Name);
                    builder.AddComponentParameter(16, "TextChanged",
                                                  EventCallback.Factory.Create<string>(this, (string value) => renameAction.Name = value));
                    builder.AddComponentParameter(17, "TextExpression",
                                                  (Expression<Func<string>>)(() => renameAction.Name));
                    // The capture runs when the box is created, which arms the one-time focus in
                    // OnAfterRenderAsync.
                    builder.AddComponentReferenceCapture(18, value
                        => _txtRenamingName = (DxTextBox)value);
                    builder.CloseComponent();

                    builder.AddContent(19, RenderActionButton.Invoke(("bi bi-check-lg", "Confirm", renameAction.ConfirmCommand)));
                    builder.AddContent(20, RenderActionButton.Invoke(("bi bi-x-lg", "Cancel", renameAction.CancelCommand)));
                }
                else
                {
                    if (ViewModel.HasFiles)
                    {
                        builder.AddContent(21, RenderChatPaperclipIcon);
                    }
                    else
                    {
                        builder.AddContent(22, RenderIcon.Invoke("bi bi-chat"));
                    }

                    builder.AddContent(23, RenderLabel(ViewModel));
                    builder.AddContent(24, RenderActionButton.Invoke(("bi bi-pencil", "Rename", ViewModel.RenameCommand)));
                    builder.AddContent(25, RenderActionButton.Invoke(("bi bi-trash", "Delete", ViewModel.DeleteCommand)));
                }
            }
            else
            {
                if (ViewModel.HasFiles)
                {
                    builder.AddContent(26, RenderChatPaperclipIcon);
                }
                else
                {
                    builder.AddContent(27, RenderIcon.Invoke("bi bi-chat"));
                }

                builder.AddContent(28, RenderLabel(ViewModel));
            }

            builder.CloseElement();
            builder.CloseElement();
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Only sets IsSelected; this view does nothing to other items.
        /// </summary>
        Task OnClick(MouseEventArgs e)
        {
            ViewModel.IsSelected = true;
            return Task.CompletedTask;
        }
        #endregion

        #region Life Cycle
        protected override async Task OnAfterRenderAsync(bool firstRender)
        {
            await base.OnAfterRenderAsync(firstRender);

            // Runs after every render while the item is selected, not only when selection changes,
            // so each re-render requests scrolling again.
            if (ViewModel.IsSelected && VerticalScrollView is not null)
            {
                await VerticalScrollView!.ScrollIntoView(_elementRef,
                                                         _scrollIntoViewOptions);
            }

            if (_txtRenamingName != null)
            {
                // Once, when the text box has just been rendered: it is gone after the rename ends.
                await _txtRenamingName.FocusAsync();
                _txtRenamingName = null;
            }
        }
        #endregion
    }
}

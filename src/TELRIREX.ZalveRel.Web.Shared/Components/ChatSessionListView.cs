/*
 * Shows the user's chat sessions as a sidebar list in a DevExpress tree view, grouped by the local
 * date of each session's last activity, with a New Chat button, a persona-name toggle and a
 * loading overlay. Sessions are fetched once on initialization and kept in _chatSessions, and
 * BuildListItems turns that list into _listItems, the group and item view models the tree
 * displays. The selected item is held in _selectedListItem and shows inline Rename and Delete
 * actions, whose confirm and cancel states come from its IsRenaming and IsDeleting flags. Clicks
 * in the tree raise ChatSessionSelected, while code-driven selection goes through SetSelectedItem
 * and then ApplySelectedItemToTreeView. The public AddChatSession, RenameChatSession and
 * HandleSelectedItemActivity methods let a parent keep the list in step with sessions it changes
 * elsewhere.
 */
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Models;
using TELRIREX.ZalveRel.Web.Shared.Services;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;

namespace TELRIREX.ZalveRel.Web.Shared.Components;

public class ChatSessionListView : ComponentBase
{
    /// <summary>
    /// Drives the loading panel's Visible parameter and is set only for the duration of API calls,
    /// with finally blocks clearing it even when a call throws.
    /// </summary>
    private bool _isLoading;
    /// <summary>
    /// Source list of sessions; _listItems is rebuilt from it whenever grouping may change, so
    /// additions and removals must be made here as well.
    /// </summary>
    private List<ChatSession> _chatSessions = new();
    /// <summary>
    /// Groups handed to the tree view as Data, newest group first; rebuilding replaces the whole
    /// list and creates fresh item view models.
    /// </summary>
    private List<GroupViewModel> _listItems = new();
    /// <summary>
    /// Set by the reference capture during rendering, so it is unset before the first render; the
    /// code null-checks it before use.
    /// </summary>
    private DxTreeView _treeView = null!;
    private DxTextBox? _txtName;
    private ItemViewModel? _selectedListItem;
    /// <summary>
    /// Set just before a programmatic ClearSelection, so that TreeView_SelectionChanged ignores one
    /// null selection instead of treating it as the user deselecting.
    /// </summary>
    private bool _ignoreNextNullSelection;
    /// <summary>
    /// Date header node; AllowSelection is false and is wired through the data mappings, so headers
    /// cannot be selected and only ItemViewModel reaches the selection handler.
    /// </summary>
    private record GroupViewModel(
        DateGrouping DateGrouping,
        string Label,
        List<ItemViewModel> Children
    )
    {
        public bool AllowSelection => false;

        public string CssClass => "text-muted";
    }

    /// <summary>
    /// Wraps one session for display; Name is an editable copy, so the rename text box can change
    /// it without touching ChatSession.Name until the rename is confirmed.
    /// </summary>
    private class ItemViewModel
    {
        /// <summary>
        /// Shown for unnamed sessions, and RenameChatSession treats a confirmed name equal to this
        /// text as no change.
        /// </summary>
        public const string DefaultChatSessionName = "New chat";

        public ItemViewModel(ChatSession chatSession)
        {
            ChatSession = chatSession;
            Name = "";
            RefreshNameFromChatSession();
        }

        public ChatSession ChatSession { get; private set; }
        public bool IsDeleting { get; set; }
        public bool IsRenaming { get; set; }
        public string Name { get; set; }
        public DateTimeOffset WhenLastActivity => ChatSession.WhenLastActivity;
        public bool AllowSelection => true;

        /// <summary>
        /// Converts to local time first, so the group an item falls into depends on the client's
        /// time zone.
        /// </summary>
        public DateGrouping GetDateGrouping() => DateGrouping.Create(ChatSession.WhenLastActivity.ToLocalTime());

        public void RefreshNameFromChatSession()
        {
            Name = ChatSession.Name ?? DefaultChatSessionName;
        }
    }

    /// <summary>
    /// Invoked with the selected session, or with a null session after New Chat or a deletion.
    /// </summary>
    [Parameter]
    public EventCallback<ChatSessionSelectedEventArgs> ChatSessionSelected { get; set; }

    [Inject] private IApiClient ApiClient { get; set; } = null!;

    private bool _isShowPersonaNameChecked = true;

    /// <summary>
    /// Builds the markup by hand: a header with the New Chat button, the scrolling tree, a footer
    /// with the persona checkbox, and a loading panel positioned over the root div by its id.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "d-flex flex-column h-100 overflow-hidden text-white bg-dark");
        builder.AddAttribute(2, "id", "chatSessionListView");
        builder.AddAttribute(3, "data-bs-theme", "dark");

        builder.OpenElement(4, "div");
        builder.OpenElement(5, "div");
        builder.AddAttribute(6, "class", "mb-1 d-flex flex-row gap-2 p-2");
        builder.OpenComponent<DxButton>(7);
        builder.AddComponentParameter(8, "Text", "New Chat");
        builder.AddComponentParameter(9, "CssClass", "flex-fill border border-white text-white rounded-0 py-3");
        builder.AddComponentParameter(10, "IconCssClass", "bi bi-plus-lg");
        builder.AddComponentParameter(11, "RenderStyle", ButtonRenderStyle.Secondary);
        builder.AddComponentParameter(12, "RenderStyleMode", ButtonRenderStyleMode.Outline);
        builder.AddComponentParameter(13, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnNewChatClick));
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenElement(14, "div");
        builder.AddAttribute(15, "style", "overflow-y:auto;");
        builder.OpenComponent<DxTreeView>(16);
        // Passes the current list instance; because rebuilds assign a new list, the next render
        // hands the tree the new data.
        builder.AddComponentParameter(17, "Data", _listItems);
        builder.AddComponentParameter(18, "CssClass", "h-100");
        builder.AddComponentParameter(19, "AllowSelectNodes", true);
        builder.AddComponentParameter(20, "SelectionChanged", EventCallback.Factory.Create<TreeViewNodeEventArgs>(this, TreeView_SelectionChanged));
        // Expand buttons are hidden and OnAfterRender expands every node, so groups stay open and
        // collapse only through a double click.
        builder.AddComponentParameter(21, "NodeExpandCollapseAction", TreeViewNodeExpandCollapseAction.NodeDoubleClick);
        builder.AddComponentParameter(22, "AnimationType", LayoutAnimationType.Slide);
        builder.AddComponentParameter(23, "ShowExpandButtons", false);
        RenderFragment dataMappings = RenderDataMappings;
        builder.AddAttribute(24, "DataMappings", dataMappings);
        // Every node is drawn by RenderNode, which receives the data item and decides between
        // header and session markup.
        RenderFragment<ITreeViewNodeInfo> nodeTemplate = node => nodeBuilder => RenderNode(nodeBuilder, node);
        builder.AddAttribute(25, "NodeTemplate", nodeTemplate);
        builder.AddComponentReferenceCapture(26, component => _treeView = (DxTreeView)component);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenElement(27, "div");
        builder.AddAttribute(28, "class", "d-flex align-items-end mt-auto p-2");
        Expression<Func<bool>> showPersonaNameExpression = () => _isShowPersonaNameChecked;
        RenderFragment checkBoxContent = contentBuilder => contentBuilder.AddContent(0, "Show Persona Name");
        builder.OpenComponent<DxCheckBox<bool>>(29);
        builder.AddComponentParameter(30, "Checked", _isShowPersonaNameChecked);
        // Writing the field is enough, because the callback re-renders this component and
        // RenderItemLabel reads the new value.
        builder.AddComponentParameter(31, "CheckedChanged", EventCallback.Factory.Create<bool>(this, value => _isShowPersonaNameChecked = value));
        builder.AddComponentParameter(32, "CheckedExpression", showPersonaNameExpression);
        builder.AddAttribute(33, "ChildContent", checkBoxContent);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();

        builder.OpenComponent<DxLoadingPanel>(34);
        builder.AddComponentParameter(35, "ApplyBackgroundShading", true);
        builder.AddComponentParameter(36, "IsContentBlocked", true);
        builder.AddComponentParameter(37, "IndicatorAreaVisible", false);
        builder.AddComponentParameter(38, "SizeMode", SizeMode.Medium);
        builder.AddComponentParameter(39, "PositionTarget", "#chatSessionListView");
        builder.AddComponentParameter(40, "Text", "Loading Sessions...");
        builder.AddComponentParameter(41, "Visible", _isLoading);
        builder.AddComponentParameter(42, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => _isLoading = value));
        builder.CloseComponent();
    }

    /// <summary>
    /// Maps the root level (group view models) to Label and Children, and level 1 (item view
    /// models) to Name; the strings must match the view model property names.
    /// </summary>
    private static void RenderDataMappings(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxTreeViewDataMapping>(0);
        builder.AddComponentParameter(1, "Text", "Label");
        builder.AddComponentParameter(2, "Children", "Children");
        builder.AddComponentParameter(3, "AllowSelection", "AllowSelection");
        builder.CloseComponent();

        builder.OpenComponent<DxTreeViewDataMapping>(4);
        builder.AddComponentParameter(5, "Level", 1);
        builder.AddComponentParameter(6, "Text", "Name");
        builder.AddComponentParameter(7, "AllowSelection", "AllowSelection");
        builder.CloseComponent();
    }

    /// <summary>
    /// Reproduces the tree view's own item CSS classes so custom nodes look like built-in ones;
    /// group nodes render their text muted with no actions.
    /// </summary>
    private void RenderNode(RenderTreeBuilder builder, ITreeViewNodeInfo node)
    {
        if (node.DataItem is GroupViewModel)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dxbl-treeview-item py-0");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "dxbl-treeview-item-content my-0");
            builder.AddAttribute(4, "style", "--dxbl-treeview-item-indent:0");
            builder.OpenElement(5, "div");
            builder.AddAttribute(6, "aria-expanded", "true");
            builder.AddAttribute(7, "class", "dxbl-treeview-item-container dxbl-treeview-no-expand-btn");
            builder.OpenElement(8, "div");
            builder.AddAttribute(9, "class", "dxbl-treeview-item-text-container dxbl-text");
            builder.OpenElement(10, "span");
            builder.AddAttribute(11, "class", "dxbl-treeview-item-text text-muted");
            builder.AddContent(12, node.Text);
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            builder.CloseElement();
            return;
        }

        // Any other data item renders nothing.
        if (node.DataItem is not ItemViewModel itemViewModel)
        {
            return;
        }

        // ItemViewModel is a class, so this is reference equality; an item from an earlier rebuild
        // never matches a new one.
        var isSelected = itemViewModel == _selectedListItem;
        var activeCssClass = isSelected ? "dxbl-active rounded-0" : "";

        builder.OpenElement(13, "div");
        builder.AddAttribute(14, "class", "dxbl-treeview-item " + activeCssClass);
        builder.AddAttribute(15, "style", "margin-left: -10px;");
        builder.AddAttribute(16, "title", itemViewModel.Name);
        builder.OpenElement(17, "div");
        builder.AddAttribute(18, "class", "dxbl-treeview-item-content");
        builder.AddAttribute(19, "style", "--dxbl-treeview-item-indent:1");
        builder.OpenElement(20, "div");
        builder.AddAttribute(21, "aria-expanded", "false");
        builder.AddAttribute(22, "class", "dxbl-treeview-item-container " + activeCssClass + " dxbl-treeview-no-expand-btn");

        // Only the selected item shows actions, in one of three modes: delete confirmation, rename
        // editing, or the normal Rename and Delete buttons.
        if (isSelected)
        {
            // Cleared on each render of the selected item so that it is non-null only when this
            // render contains the rename text box, which OnAfterRenderAsync then focuses.
            _txtName = null;

            if (itemViewModel.IsDeleting)
            {
                builder.AddContent(23, RenderItemIcon("bi bi-trash"));
                builder.AddContent(24, RenderItemLabel(itemViewModel, _isShowPersonaNameChecked));
                builder.AddContent(25, RenderItemButton(("bi bi-check-lg", "Confirm", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemDeletingOkayClick))));
                builder.AddContent(26, RenderItemButton(("bi bi-x-lg", "Cancel", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemDeletingCancelClick))));
            }
            else if (itemViewModel.IsRenaming)
            {
                Expression<Func<string>> nameExpression = () => itemViewModel.Name;

                builder.AddContent(27, RenderItemIcon("bi bi-pencil"));
                builder.OpenElement(28, "div");
                builder.AddAttribute(29, "class", "dxbl-treeview-item-text-container dxbl-text my-2 py-0");
                builder.OpenComponent<DxTextBox>(30);
                builder.AddComponentParameter(31, "Text", itemViewModel.Name);
                // Edits go straight into the view model's Name; the session itself is changed only
                // by OnItemRenamingOkayClick.
                builder.AddComponentParameter(32, "TextChanged", EventCallback.Factory.Create<string>(this, value => itemViewModel.Name = value));
                builder.AddComponentParameter(33, "TextExpression", nameExpression);
                builder.AddComponentReferenceCapture(34, component => _txtName = (DxTextBox)component);
                builder.CloseComponent();
                builder.CloseElement();
                builder.AddContent(35, RenderItemButton(("bi bi-check-lg", "Confirm", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemRenamingOkayClick))));
                builder.AddContent(36, RenderItemButton(("bi bi-x-lg", "Cancel", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemRenamingCancelClick))));
            }
            else
            {
                builder.AddContent(37, RenderItemIcon("bi bi-chat"));
                builder.AddContent(38, RenderItemLabel(itemViewModel, _isShowPersonaNameChecked));
                builder.AddContent(39, RenderItemButton(("bi bi-pencil", "Rename", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemRenameClick))));
                builder.AddContent(40, RenderItemButton(("bi bi-trash", "Delete", EventCallback.Factory.Create<MouseEventArgs>(this, OnItemDeleteClick))));
            }
        }
        else
        {
            builder.AddContent(41, RenderItemIcon("bi bi-chat"));
            builder.AddContent(42, RenderItemLabel(itemViewModel, _isShowPersonaNameChecked));
        }

        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Static fragment factory; each access builds a new delegate that renders an empty icon span
    /// with the given icon classes.
    /// </summary>
    private static RenderFragment<string> RenderItemIcon =>
        iconCssClass => builder =>
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", "dxbl-image " + iconCssClass + " dxbl-image");
            builder.AddAttribute(2, "aria-hidden", "true");
            builder.CloseElement();
        };

    private static RenderFragment<string> RenderItemLabelSimple =>
        name => builder =>
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dxbl-treeview-item-text-container dxbl-text my-2");
            builder.OpenElement(2, "span");
            builder.AddAttribute(3, "class", "dxbl-treeview-item-text text-nowrap text-truncate");
            builder.AddContent(4, name);
            builder.CloseElement();
            builder.CloseElement();
        };

    private static RenderFragment<(string chatSessionName, string personaName)> RenderItemLabelWithPersonaName =>
        args => builder =>
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "dxbl-treeview-item-text-container dxbl-text align-items-start pe-0 d-flex flex-column");
            builder.OpenElement(2, "span");
            builder.AddAttribute(3, "class", "dxbl-treeview-item-text w-100 text-nowrap text-truncate");
            builder.AddContent(4, args.chatSessionName);
            builder.CloseElement();
            builder.OpenElement(5, "span");
            builder.AddAttribute(6, "class", "dxbl-treeview-item-text w-100 text-nowrap text-truncate fst-italic text-muted");
            // A session without a persona name shows a placeholder line instead of an empty one.
            builder.AddContent(7, args.personaName ?? "(Unknown Persona)");
            builder.CloseElement();
            builder.CloseElement();
        };

    private RenderFragment<(string iconCss, string title, EventCallback<MouseEventArgs> onClick)> RenderItemButton =>
        args => builder =>
        {
            builder.OpenComponent<DxButton>(0);
            builder.AddComponentParameter(1, "IconCssClass", args.iconCss);
            builder.AddComponentParameter(2, "SizeMode", SizeMode.Large);
            builder.AddComponentParameter(3, "CssClass", "px-2 text-white");
            builder.AddComponentParameter(4, "RenderStyleMode", ButtonRenderStyleMode.Text);
            builder.AddComponentParameter(5, "style", "background-color: var(--dxbl-treeview-item-selection-bg, unset);");
            builder.AddComponentParameter(6, "Click", args.onClick);
            builder.AddComponentParameter(7, "title", args.title);
            builder.CloseComponent();
        };

    /// <summary>
    /// Picks the one-line label or the two-line label with the persona name under the session name,
    /// depending on the footer checkbox.
    /// </summary>
    private static RenderFragment RenderItemLabel(ItemViewModel item, bool showPersonaName)
    {
        if (!showPersonaName)
        {
            return RenderItemLabelSimple(item.Name);
        }

        return RenderItemLabelWithPersonaName((item.Name, item.ChatSession.PersonaName));
    }

    /// <summary>
    /// Adds the session, rebuilds all groups, then finds the new view model by session reference
    /// and selects it in both the component and the tree; StateHasChanged is needed because this is
    /// called from outside the component's own event handlers.
    /// </summary>
    public void AddChatSession(ChatSession chatSession)
    {
        _chatSessions.Add(chatSession);
        _listItems = BuildListItems(_chatSessions);
        var newItem = _listItems
            .SelectMany(x => x.Children)
            .First(x => x.ChatSession == chatSession);
        SetSelectedItem(newItem);
        ApplySelectedItemToTreeView();
        StateHasChanged();
    }

    /// <summary>
    /// Expects the caller to have renamed the session already and only copies its name into the
    /// matching view model; First throws if the session is not listed.
    /// </summary>
    public void RenameChatSession(ChatSession chatSession)
    {
        _listItems
            .SelectMany(x => x.Children)
            .First(x => x.ChatSession == chatSession)
            .RefreshNameFromChatSession();
        StateHasChanged();
    }

    /// <summary>
    /// Call after the selected session's WhenLastActivity changes. If it still belongs to the same
    /// date group only that group is re-sorted newest first; otherwise the groups are rebuilt, for
    /// example an item from an older group moving into the newest one, and the new view model for
    /// the same session is reselected.
    /// </summary>
    public void HandleSelectedItemActivity()
    {
        if (_selectedListItem is null)
        {
            return;
        }

        var selectedItemDateGrouping = _selectedListItem.GetDateGrouping();
        var selectedItemGroup = _listItems.First(x => x.Children.Contains(_selectedListItem));

        if (selectedItemGroup.DateGrouping == selectedItemDateGrouping)
        {
            selectedItemGroup.Children.Sort((x, y) => y.WhenLastActivity.CompareTo(x.WhenLastActivity));
            ApplySelectedItemToTreeView();
        }
        else
        {
            _listItems = BuildListItems(_chatSessions);
            var newItem = _listItems
                .SelectMany(x => x.Children)
                .First(x => x.ChatSession == _selectedListItem.ChatSession);
            // The rebuild created new view models, so selection must move to the new instance or
            // RenderNode's reference check would match nothing.
            SetSelectedItem(newItem);
            ApplySelectedItemToTreeView();
        }
    }

    protected override async Task OnInitializedAsync()
    {
        await base.OnInitializedAsync();
        _isLoading = true;
        try
        {
            // A null result from the API is treated as an empty list.
            _chatSessions = await ApiClient.GetChatSessionList() ?? new();
            _listItems = BuildListItems(_chatSessions);
            _selectedListItem = null;
            _treeView?.ExpandAll();
        }
        finally
        {
            _isLoading = false;
        }
    }

    /// <summary>
    /// Expands all nodes after every render so newly built groups never appear collapsed.
    /// </summary>
    protected override void OnAfterRender(bool firstRender)
    {
        base.OnAfterRender(firstRender);
        _treeView?.ExpandAll();
    }

    /// <summary>
    /// Focuses the rename text box after each render in which it was rendered.
    /// </summary>
    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        await base.OnAfterRenderAsync(firstRender);

        if (_txtName is not null)
        {
            await _txtName.FocusAsync();
        }
    }

    /// <summary>
    /// Clears the selection and notifies the parent with a null session.
    /// </summary>
    private async Task OnNewChatClick(MouseEventArgs args)
    {
        SetSelectedItem(null);
        ApplySelectedItemToTreeView();
        await RaiseSelectionChangedEvent();
    }

    private async Task TreeView_SelectionChanged(TreeViewNodeEventArgs args)
    {
        // The cast relies on headers being unselectable, so the data item is either an
        // ItemViewModel or absent.
        var itemViewModel = (ItemViewModel?)args.NodeInfo?.DataItem;

        if (itemViewModel is null && _ignoreNextNullSelection)
        {
            _ignoreNextNullSelection = false;
            return;
        }

        // The event is raised only for a real change, so reselecting the current item does
        // nothing.
        if (itemViewModel != _selectedListItem)
        {
            SetSelectedItem(itemViewModel);
            await RaiseSelectionChangedEvent();
        }
    }

    /// <summary>
    /// Deletes through the API, then drops the selection and tells the parent no session is
    /// selected.
    /// </summary>
    private async Task OnItemDeletingOkayClick(MouseEventArgs e)
    {
        if (_selectedListItem is null)
        {
            return;
        }

        await DeleteChatSession(_selectedListItem);

        SetSelectedItem(null);
        ApplySelectedItemToTreeView();
        await RaiseSelectionChangedEvent();
    }

    /// <summary>
    /// The rename and delete handlers below only flip flags on the selected item; RenderNode reads
    /// them on the next render to show the matching buttons.
    /// </summary>
    private Task OnItemDeletingCancelClick(MouseEventArgs e)
    {
        if (_selectedListItem is not null)
        {
            _selectedListItem.IsDeleting = false;
        }

        return Task.CompletedTask;
    }

    private async Task OnItemRenamingOkayClick(MouseEventArgs e)
    {
        if (_selectedListItem is null)
        {
            return;
        }

        await RenameChatSession(_selectedListItem);
        // If the API call throws, this line is not reached and the item stays in rename mode.
        _selectedListItem.IsRenaming = false;
    }

    private Task OnItemRenamingCancelClick(MouseEventArgs e)
    {
        if (_selectedListItem is not null)
        {
            _selectedListItem.IsRenaming = false;
            _selectedListItem.RefreshNameFromChatSession();
        }

        return Task.CompletedTask;
    }

    private Task OnItemRenameClick(MouseEventArgs e)
    {
        if (_selectedListItem is not null)
        {
            _selectedListItem.IsRenaming = true;
        }

        return Task.CompletedTask;
    }

    private Task OnItemDeleteClick(MouseEventArgs e)
    {
        if (_selectedListItem is not null)
        {
            _selectedListItem.IsDeleting = true;
        }

        return Task.CompletedTask;
    }

    /// <summary>
    /// The API delete runs first, so a failure leaves both lists unchanged. The item is then
    /// removed from its group, a group left empty is removed from the list, and the session is
    /// removed from _chatSessions.
    /// </summary>
    private async Task DeleteChatSession(ItemViewModel itemViewModel)
    {
        _isLoading = true;
        try
        {
            await ApiClient.DeleteChatSession(itemViewModel.ChatSession.Id);

            for (int i = 0; i < _listItems.Count; i++)
            {
                var group = _listItems[i];
                var foundItem = false;

                for (int j = 0; j < group.Children.Count; j++)
                {
                    if (group.Children[j] == itemViewModel)
                    {
                        group.Children.RemoveAt(j);
                        foundItem = true;
                        break;
                    }
                }

                if (foundItem && group.Children.Count == 0)
                {
                    _listItems.RemoveAt(i);
                    break;
                }
            }

            _chatSessions.Remove(itemViewModel.ChatSession);
        }
        finally
        {
            _isLoading = false;
        }
    }

    /// <summary>
    /// A confirmed name equal to the default text reverts to the stored name, and an unchanged name
    /// skips the API. Otherwise the name returned by the API is applied to the session and copied
    /// back, so the display shows what was stored rather than what was typed.
    /// </summary>
    private async Task RenameChatSession(ItemViewModel itemViewModel)
    {
        if (itemViewModel.Name == ItemViewModel.DefaultChatSessionName)
        {
            itemViewModel.RefreshNameFromChatSession();
            return;
        }

        if (itemViewModel.Name == itemViewModel.ChatSession.Name)
        {
            return;
        }

        _isLoading = true;
        try
        {
            var newSessionName = await ApiClient.RenameChatSession(itemViewModel.ChatSession.Id, itemViewModel.Name);
            itemViewModel.ChatSession.Rename(newSessionName);
            itemViewModel.RefreshNameFromChatSession();
        }
        finally
        {
            _isLoading = false;
        }
    }

    /// <summary>
    /// Sends the current selection's session, or null when nothing is selected.
    /// </summary>
    private async Task RaiseSelectionChangedEvent()
    {
        if (ChatSessionSelected.HasDelegate)
        {
            await ChatSessionSelected.InvokeAsync(new ChatSessionSelectedEventArgs(_selectedListItem?.ChatSession));
        }
    }

    /// <summary>
    /// A newly selected item always starts in normal mode, so a rename or delete left pending on an
    /// item does not come back when it is selected again.
    /// </summary>
    private void SetSelectedItem(ItemViewModel? itemViewModel)
    {
        _selectedListItem = itemViewModel;
        if (_selectedListItem is not null)
        {
            _selectedListItem.IsDeleting = false;
            _selectedListItem.IsRenaming = false;
        }
    }
    /// <summary>
    /// Pushes _selectedListItem into the tree view; without a tree view yet, only the field
    /// changes.
    /// </summary>
    private void ApplySelectedItemToTreeView()
    {
        if (_treeView is null)
        {
            return;
        }

        if (_selectedListItem is null)
        {
            _treeView.ClearSelection();
        }
        else
        {
            _ignoreNextNullSelection = true;
            _treeView.ClearSelection();
            // Matches the node by data item reference, which requires _selectedListItem to be an
            // instance from the current _listItems.
            _treeView.SelectNode(x => x.DataItem == _selectedListItem);
        }
    }

    /// <summary>
    /// Wraps each session in a view model, groups them by date grouping, orders the groups
    /// descending by key and each group's items newest activity first; an empty input yields an
    /// empty list.
    /// </summary>
    private static List<GroupViewModel> BuildListItems(IList<ChatSession> chatSessions)
    {
        return chatSessions
            .Select(x =>
            {
                var itemViewModel = new ItemViewModel(x);
                return (itemViewModel.GetDateGrouping(), itemViewModel);
            })
            .GroupBy(x => x.Item1, x => x.itemViewModel)
            .OrderByDescending(x => x.Key)
            .Select(g => new GroupViewModel(g.Key, g.Key.GetLabel(), g
                .OrderByDescending(x => x.WhenLastActivity)
                .ToList()))
            .ToList();
    }
}

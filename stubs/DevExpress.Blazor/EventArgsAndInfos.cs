// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// Event arguments and the context objects handed to templates.

using Microsoft.AspNetCore.Components.Web;

namespace DevExpress.Blazor;

/// <summary>Raised by <see cref="DxMenuItem.Click"/>. The callers use it only as a type argument.</summary>
public class MenuItemClickEventArgs : EventArgs
{
}

/// <summary>Raised by <see cref="DxToolbarItem.Click"/>. The callers use it only as a type argument.</summary>
public class ToolbarItemClickEventArgs : EventArgs
{
}

/// <summary>Raised by <see cref="DxTreeView.SelectionChanged"/>; <see cref="NodeInfo"/> is null when nothing is selected.</summary>
public class TreeViewNodeEventArgs : EventArgs
{
    public TreeViewNodeEventArgs(ITreeViewNodeInfo? nodeInfo) => NodeInfo = nodeInfo;

    public ITreeViewNodeInfo? NodeInfo { get; }
}

/// <summary>Context of DxPopup / DxFlyout templates. The callers use no member of it.</summary>
public interface IPopupElementInfo
{
}

/// <summary>Context of DxAccordion item templates.</summary>
public interface IAccordionItemInfo
{
    /// <summary>The data item of a data-bound accordion; null for items declared with DxAccordionItem.</summary>
    object? DataItem { get; }
}

/// <summary>Context of <see cref="DxToolbarItem.Template"/>.</summary>
public interface IToolbarItemInfo
{
    string? Tooltip { get; }

    string? IconCssClass { get; }

    /// <summary>The item's click handler; a delegate, so it can be set as an element's onclick.</summary>
    Func<MouseEventArgs, Task> Click { get; }
}

/// <summary>Context of <see cref="DxTreeView.NodeTemplate"/>.</summary>
public interface ITreeViewNodeInfo
{
    object? DataItem { get; }

    string? Text { get; }
}

internal sealed class PopupElementInfo : IPopupElementInfo
{
    public static readonly PopupElementInfo Instance = new();
}

internal sealed record AccordionItemInfo(object? DataItem) : IAccordionItemInfo;

internal sealed record ToolbarItemInfo(string? Tooltip, string? IconCssClass, Func<MouseEventArgs, Task> Click) : IToolbarItemInfo;

internal sealed record TreeViewNodeInfo(object? DataItem, string? Text) : ITreeViewNodeInfo;

// Stands in for DevExpress.Blazor (not served by any registry here); written from this repository's callers only.
// The enumerations and members the callers name. Where a component needs a default that no caller names,
// that default is the first member (value 0) and is marked so below.

namespace DevExpress.Blazor;

public enum ButtonRenderStyle
{
    Primary,
    Secondary,
    Light,
    Dark,
    Link,
}

public enum ButtonRenderStyleMode
{
    // 003 CommandButton relies on default(ButtonRenderStyleMode) being Contained.
    Contained = 0,
    Outline,
    Text,
}

public enum SizeMode
{
    Small,
    Medium,
    Large,
}

public enum BindValueMode
{
    // Default (no caller names it): the text is passed on when the editor loses focus.
    OnLostFocus = 0,
    OnInput,
    OnDelayedInput,
}

public enum MemoResizeMode
{
    Disabled,
    Vertical,
}

public enum MenuDropDownActionMode
{
    // Default (no caller names it): a sub-menu opens on click.
    Click = 0,
    Hover,
}

public enum ItemPosition
{
    // Default (no caller names it).
    Start = 0,
    End,
}

public enum MenuDisplayMode
{
    Auto,
}

public enum MenuCollapseItemToIconMode
{
    Sequentially,
}

public enum CaptionPosition
{
    Horizontal,
    Vertical,
}

public enum DrawerMode
{
    Shrink,
    Overlap,
}

public enum FlyoutPosition
{
    Left,
}

public enum GridColumnSortOrder
{
    // Default (no caller names it): the column is not sorted.
    None = 0,
    Ascending,
}

public enum TreeViewNodeExpandCollapseAction
{
    NodeDoubleClick,
}

public enum LayoutAnimationType
{
    Slide,
}

public enum BootstrapVersion
{
    v5,
}

// Stands in for DevExpress.Blazor's own script (not served by any registry here); written from DxLayoutBreakpoint's callers only.
// Tells a DxLayoutBreakpoint whether the viewport is at most maxWidth px wide: at once, then whenever the window crosses it.
export function observe(component, maxWidth) {
    const query = window.matchMedia(`(max-width: ${maxWidth}px)`);
    const onChange = () => component.invokeMethodAsync("OnMatchChanged", query.matches);
    query.addEventListener("change", onChange);
    onChange();
    return { dispose: () => query.removeEventListener("change", onChange) };
}

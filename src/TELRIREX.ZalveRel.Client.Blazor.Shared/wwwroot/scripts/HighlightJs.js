// highlight.js wrapper for TELRIREX.ZalveRel.Client.Blazor.Services.HighlightJs (ES module).
// highlight.js v11 (BSD-3-Clause, see ../lib/highlight.js/LICENSE) is the ES build from @highlightjs/cdn-assets.

let hljs = null;

// Called once, with no arguments, right after the module is imported.
export async function initJsModule() {
    if (hljs) return;
    const url = new URL("../lib/highlight.js/es/highlight.min.js", import.meta.url);
    hljs = (await import(url.href)).default;
    hljs.configure({ ignoreUnescapedHTML: true });
}

function highlightCode(code) {
    if (!hljs || code.dataset.highlighted) return;
    hljs.highlightElement(code);
}

// element: a block's content <div> (or a <code> itself); highlights each "pre code" inside it.
export function highlightElement(element) {
    if (!element) return;
    if (element.matches?.("pre code")) highlightCode(element);
    element.querySelectorAll?.("pre code").forEach(highlightCode);
}

export function highlightAll() {
    document.querySelectorAll("pre code").forEach(highlightCode);
}

// DOM helpers for TELRIREX.ZalveRel.Client.Blazor.Services.JsUtils (imported as an ES module, no init function).
// Arguments named idOrEl take an element id string or an element (an ElementReference / IJSObjectReference).

// JsUtils.QuerySelector(selectors) calls "document.querySelector" on this module.
export const document = globalThis.document;

const el = idOrEl => typeof idOrEl === "string" ? document.getElementById(idOrEl) : idOrEl;

// The input or textarea itself, or its first input/textarea child.
function field(idOrEl) {
    const e = el(idOrEl);
    if (!e || e.tagName === "TEXTAREA" || e.tagName === "INPUT") return e;
    return e.querySelector("textarea, input") ?? e;
}

const raiseInput = f => f.dispatchEvent(new Event("input", { bubbles: true }));

function copyWithTextArea(text) {
    const ta = document.createElement("textarea");
    ta.value = text;
    ta.style.position = "fixed";
    ta.style.opacity = "0";
    document.body.appendChild(ta);
    ta.select();
    try { document.execCommand("copy"); } finally { ta.remove(); }
}

export async function clipboardCopyText(text) {
    text = text ?? "";
    try {
        await navigator.clipboard.writeText(text);
    } catch {
        copyWithTextArea(text);
    }
}

// Each {type, content} pair arrives as its own argument (or all in one array).
export async function clipboardCopyTypeContentPairs(...pairs) {
    pairs = pairs.flat().filter(p => p && p.type);
    const plain = pairs.find(p => p.type === "text/plain") ?? pairs[0];
    if (globalThis.ClipboardItem && navigator.clipboard?.write) {
        try {
            const data = {};
            for (const p of pairs) data[p.type] = new Blob([p.content ?? ""], { type: p.type });
            await navigator.clipboard.write([new ClipboardItem(data)]);
            return;
        } catch { /* fall back to plain text */ }
    }
    await clipboardCopyText(plain?.content);
}

export async function clipboardCopyElementContent(idOrEl) {
    const e = el(idOrEl);
    if (!e) return;
    await clipboardCopyTypeContentPairs(
        { type: "text/plain", content: e.innerText },
        { type: "text/html", content: e.innerHTML });
}

export const getClientHeight = idOrEl => el(idOrEl)?.clientHeight ?? 0;
export const getScrollHeight = idOrEl => el(idOrEl)?.scrollHeight ?? 0;
export const getScrollTop = idOrEl => el(idOrEl)?.scrollTop ?? 0;
export const getInnerHtml = idOrEl => el(idOrEl)?.innerHTML ?? "";

export function getElementProperty(idOrEl, name) {
    const e = el(idOrEl);
    if (!e) return null;
    const value = name in e ? e[name] : field(e)[name];
    return value === undefined ? null : value;
}

export function setElementProperty(idOrEl, name, value) { const e = el(idOrEl); if (e) e[name] = value; }

export function isElementOverflowing(idOrEl) {
    const e = el(idOrEl);
    return !!e && (e.scrollHeight > e.clientHeight || e.scrollWidth > e.clientWidth);
}

export function isElementScrolledToBottom(idOrEl) {
    const e = el(idOrEl);
    return !e || Math.abs(e.scrollHeight - e.clientHeight - e.scrollTop) <= 2;
}

export function insertAtCaret(idOrEl, text) {
    const f = field(idOrEl);
    if (!f || typeof f.value !== "string") return;
    const start = f.selectionStart ?? f.value.length;
    const end = f.selectionEnd ?? start;
    f.setRangeText(text ?? "", start, end, "end");
    raiseInput(f);
}

export function simulateBackspace(idOrEl) {
    const f = field(idOrEl);
    if (!f || typeof f.value !== "string") return;
    const start = f.selectionStart ?? f.value.length;
    const end = f.selectionEnd ?? start;
    if (start === end && start === 0) return;
    f.setRangeText("", start === end ? start - 1 : start, end, "end");
    raiseInput(f);
}

export const jsUtilsQuerySelector = (idOrEl, selectors) => el(idOrEl)?.querySelector(selectors) ?? null;

export function moveElementInsideElementStart(source, dest) {
    if (source && dest) dest.insertBefore(source, dest.firstChild);
}

export function scrollIntoView(idOrEl, options) {
    el(idOrEl)?.scrollIntoView(options ?? undefined);
}

export function scrollToBottom(idOrEl) { const e = el(idOrEl); if (e) e.scrollTop = e.scrollHeight; }

export function scrollToTop(idOrEl) { const e = el(idOrEl); if (e) e.scrollTop = 0; }

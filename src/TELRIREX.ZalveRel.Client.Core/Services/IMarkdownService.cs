using Markdig.Syntax;

namespace TELRIREX.ZalveRel.Client.Services;

/// <summary>
/// Markdown parsing and rendering. Only ToHtml output passes through the HTML sanitizer.
/// </summary>
public interface IMarkdownService
{
    MarkdownDocument Parse(string markdown);

    /// <summary>
    /// Removes a leading YAML front matter block from the parsed document, if one is present.
    /// </summary>
    MarkdownDocument ParseIsolatingYamlFrontMatter(string markdown);

    /// <summary>
    /// The out value is the source text with the front matter removed, or the whole text when there
    /// is none.
    /// </summary>
    MarkdownDocument ParseIsolatingYamlFrontMatter(string markdown, out string markdownWithoutYamlFrontMatter);

    string RenderMarkdownToHtml(string markdown);

    string ToHtml(IMarkdownObject markdownObject);

    string ToMarkdown(IMarkdownObject markdownObject);

    string ToPlainText(LeafBlock leafBlock);
}

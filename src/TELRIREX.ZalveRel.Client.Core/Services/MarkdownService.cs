/*
 * Parses Markdown with Markdig and renders it to HTML or normalized Markdown, optionally splitting
 * off a leading YAML front-matter block. Two pipelines are built once with the same extensions,
 * one also recognizing front matter, and renderers are wrapped in pooled Formatter objects so
 * their buffers are reused. HTML output passes through one HtmlSanitizer configured here, which
 * keeps comments, escapes disallowed tags as text and makes links open in a new tab.
 */
using System.Text;
using AngleSharp.Html.Dom;
using Ganss.Xss;
using Markdig;
using Markdig.Extensions.Bootstrap;
using Markdig.Extensions.Tables;
using Markdig.Extensions.Yaml;
using Markdig.Helpers;
using Markdig.Renderers;
using Markdig.Renderers.Normalize;
using Markdig.Syntax;
using Microsoft.Extensions.ObjectPool;

namespace TELRIREX.ZalveRel.Client.Services;

internal class MarkdownService : IMarkdownService
{
    private readonly IStringBuilderObjectPool _objectPool;
    private readonly MarkdownPipeline _pipeline;
    /// <summary>
    /// Same extensions as _pipeline plus YAML front matter; both formatter pools render with this
    /// one.
    /// </summary>
    private readonly MarkdownPipeline _pipelineWithYamlFrontMatter;
    private readonly ObjectPool<Formatter> _htmlFormatterPool;
    private readonly ObjectPool<Formatter> _normalizedMarkdownFormatterPool;
    private readonly HtmlSanitizer _sanitizer;

    public MarkdownService(IStringBuilderObjectPool objectPool)
    {
        _objectPool = objectPool;

        _pipeline = ConfigureMarkdownPipeline(new MarkdownPipelineBuilder()).Build();
        _pipelineWithYamlFrontMatter = ConfigureMarkdownPipeline(new MarkdownPipelineBuilder()).UseYamlFrontMatter().Build();

        // Each pool retains at most three formatters; extra ones created under load are dropped on
        // return.
        _htmlFormatterPool = new DefaultObjectPool<Formatter>(new FormatterPooledObjectPolicy(() => Formatter.CreateHtml(_pipelineWithYamlFrontMatter)), 3);
        _normalizedMarkdownFormatterPool = new DefaultObjectPool<Formatter>(new FormatterPooledObjectPolicy(() => Formatter.CreateNormalizedMarkdown(_pipelineWithYamlFrontMatter)), 3);

        _sanitizer = new HtmlSanitizer();
        // Lets mailto links through besides the default schemes, and keeps class attributes such
        // as those the Bootstrap extension writes onto rendered elements.
        _sanitizer.AllowedSchemes.Add("mailto");
        _sanitizer.AllowedAttributes.Add("class");

        // Every anchor left after sanitizing is set to open in a new tab, and gets rel="noopener"
        // unless it already carries a rel value.
        _sanitizer.PostProcessNode += (_, e) =>
        {
            if (e.Node is not IHtmlAnchorElement anchorElement) return;

            anchorElement.SetAttribute("target", "_blank");

            if (!anchorElement.HasAttribute("rel"))
            {
                anchorElement.SetAttribute("rel", "noopener");
            }
        };
        _sanitizer.RemovingComment += (_, e) => e.Cancel = true;
        // Instead of dropping a disallowed tag, its markup is replaced by its HTML-encoded form,
        // so for example <script>x</script> shows up as literal text.
        _sanitizer.RemovingTag += (_, e) =>
        {
            e.Tag.OuterHtml = System.Net.WebUtility.HtmlEncode(e.Tag.OuterHtml);
            e.Cancel = true;
        };

        MarkdownPipelineBuilder ConfigureMarkdownPipeline(MarkdownPipelineBuilder builder)
        {
            return builder
                .UseBootstrap()
                .UseGridTables()
                .UseListExtras()
                .UsePipeTables()
                .UseSoftlineBreakAsHardlineBreak();
        }
    }

    /// <summary>
    /// Uses the pipeline without front-matter support, so a leading --- block is parsed as ordinary
    /// Markdown; null or empty input yields an empty document.
    /// </summary>
    public MarkdownDocument Parse(string markdown)
    {
        return string.IsNullOrEmpty(markdown) ? new MarkdownDocument() : Markdown.Parse(markdown, _pipeline);
    }

    /// <summary>
    /// Front matter is only recognized as the document's first block; the remaining blocks keep
    /// their original source spans.
    /// </summary>
    public MarkdownDocument ParseIsolatingYamlFrontMatter(string markdown)
    {
        if (string.IsNullOrEmpty(markdown)) return new MarkdownDocument();

        var markdownDocument = Markdown.Parse(markdown, _pipelineWithYamlFrontMatter);

        if (0 < markdownDocument.Count && markdownDocument[0] is YamlFrontMatterBlock)
        {
            markdownDocument.RemoveAt(0);
        }

        return markdownDocument;
    }

    /// <summary>
    /// Also returns the source with the front matter cut off by skipping the block's span length
    /// from the start; a block spanning characters 0 to 11 has length 12, so the text begins at
    /// index 12. Without front matter the input comes back unchanged.
    /// </summary>
    public MarkdownDocument ParseIsolatingYamlFrontMatter(string markdown, out string markdownWithoutYamlFrontMatter)
    {
        if (string.IsNullOrEmpty(markdown))
        {
            markdownWithoutYamlFrontMatter = "";
            return new MarkdownDocument();
        }

        var markdownDocument = Markdown.Parse(markdown, _pipelineWithYamlFrontMatter);

        if (0 < markdownDocument.Count)
        {
            if (markdownDocument[0] is YamlFrontMatterBlock yamlFrontMatterBlock)
            {
                markdownDocument.RemoveAt(0);

                markdownWithoutYamlFrontMatter = markdown[yamlFrontMatterBlock.Span.Length..];
            }
            else
            {
                markdownWithoutYamlFrontMatter = markdown;
            }
        }
        else
        {
            markdownWithoutYamlFrontMatter = markdown;
        }

        return markdownDocument;
    }

    /// <summary>
    /// Parses without front-matter support, then renders and sanitizes through ToHtml.
    /// </summary>
    public string RenderMarkdownToHtml(string markdown)
    {
        return string.IsNullOrEmpty(markdown) ? "" : ToHtml(Parse(markdown));
    }

    /// <summary>
    /// Raw HTML is rendered first and only then sanitized, so the sanitizer rules above apply to
    /// every result.
    /// </summary>
    public string ToHtml(IMarkdownObject markdownObject)
    {
        return _sanitizer.Sanitize(
            html: UsingFormatter(_htmlFormatterPool, formatter => formatter.Format(markdownObject))
        );
    }

    public string ToMarkdown(IMarkdownObject markdownObject)
    {
        return UsingFormatter(_normalizedMarkdownFormatterPool, formatter => formatter.Format(markdownObject));
    }

    /// <summary>
    /// Joins the block's raw source lines, each followed by a newline, so a two-line paragraph
    /// yields two lines plus a trailing newline. The builder goes back to the pool even if this
    /// throws.
    /// </summary>
    public string ToPlainText(LeafBlock leafBlock)
    {
        var stringBuilder = _objectPool.RentStringBuilder();

        try
        {
            foreach (var line in leafBlock.Lines)
            {
                stringBuilder.AppendLine(line.ToString());
            }

            return stringBuilder.ToString();
        }
        finally
        {
            _objectPool.Return(stringBuilder);
        }
    }

    /// <summary>
    /// If Get itself throws, formatter is still null and nothing is returned to the pool.
    /// </summary>
    private static T UsingFormatter<T>(
        ObjectPool<Formatter> formatterPool,
        Func<Formatter, T> func)
    {
        Formatter? formatter = null;

        try
        {
            formatter = formatterPool.Get();

            return func(formatter);
        }
        finally
        {
            if (formatter != null)
            {
                formatterPool.Return(formatter);
            }
        }
    }

    private class FormatterPooledObjectPolicy : PooledObjectPolicy<Formatter>
    {
        private readonly Func<Formatter> _factory;

        public FormatterPooledObjectPolicy(Func<Formatter> factory)
        {
            _factory = factory;
        }

        public override Formatter Create()
        {
            return _factory();
        }

        /// <summary>
        /// Accepts every formatter as reusable, relying on Format to clear the buffer at the start
        /// of each use.
        /// </summary>
        public override bool Return(Formatter obj)
        {
            return true;
        }
    }

    /// <summary>
    /// Pairs a renderer with the writer and builder it writes into; one instance serves one caller
    /// at a time, since the buffer is shared.
    /// </summary>
    private class Formatter : IDisposable
    {
        private readonly StringBuilder _stringBuilder;
        private readonly StringWriter _stringWriter;
        private readonly IMarkdownRenderer _renderer;
        private readonly Action<StringBuilder>? _postFormatAction;

        private bool _isDisposed;

        private Formatter(StringBuilder stringBuilder, StringWriter stringWriter, IMarkdownRenderer renderer, Action<StringBuilder>? postFormatAction = null)
        {
            _stringBuilder = stringBuilder;
            _stringWriter = stringWriter;
            _renderer = renderer;
            _postFormatAction = postFormatAction;
        }

        public static Formatter CreateHtml(MarkdownPipeline pipeline)
        {
            var stringBuilder = new StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var htmlRenderer = new HtmlRenderer(stringWriter);

            pipeline.Setup(htmlRenderer);

            return new Formatter(stringBuilder, stringWriter, htmlRenderer);
        }

        public static Formatter CreateNormalizedMarkdown(MarkdownPipeline pipeline)
        {
            var stringBuilder = new StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var normalizedRenderer = new NormalizeRenderer(stringWriter);

            pipeline.Setup(normalizedRenderer);

            return new Formatter(stringBuilder, stringWriter, normalizedRenderer);
        }

        public static Formatter CreatePlainText(MarkdownPipeline pipeline)
        {
            var stringBuilder = new StringBuilder();
            var stringWriter = new StringWriter(stringBuilder);
            var htmlRenderer = new HtmlRenderer(stringWriter)
            {
                EnableHtmlEscape = false,
                EnableHtmlForBlock = false,
                EnableHtmlForInline = false,
            };

            pipeline.Setup(htmlRenderer);

            return new Formatter(stringBuilder, stringWriter, htmlRenderer);
        }

        /// <summary>
        /// Clears text from the previous call and flushes the writer before reading the builder.
        /// The cast throws for an IMarkdownObject that is not a MarkdownObject.
        /// </summary>
        public string Format(IMarkdownObject markdownObject)
        {
            _stringBuilder.Clear();

            _renderer.Render((MarkdownObject)markdownObject);

            _stringWriter.Flush();

            _postFormatAction?.Invoke(_stringBuilder);

            return _stringBuilder.ToString();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_isDisposed)
            {
                _isDisposed = true;

                if (disposing)
                {
                    _stringWriter.Dispose();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}

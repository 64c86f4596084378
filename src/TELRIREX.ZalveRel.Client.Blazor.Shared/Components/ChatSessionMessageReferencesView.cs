/*
 * Renders a "References" card that lists a message's embedding references in a DevExpress
 * accordion, with one item per reference keyed by its Id. Each header shows the title, plus a
 * small link when a permalink exists. Each expanded body renders the reference content as
 * markdown, with an optional source link below it.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using System.Collections.Generic;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionMessageReferencesView : ComponentBase
    {
        /// <summary>
        /// Bound directly as the accordion's data. Each item is cast back to
        /// ChatSessionMessageEmbeddingReference inside the templates.
        /// </summary>
        [Parameter]
        public IReadOnlyList<ViewModels.ChatSessionMessageEmbeddingReference> References { get; set; }

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.AddAttribute(1, "class", "card mb-2");
            builder.OpenElement(2, "div");
            builder.AddAttribute(3, "class", "card-body");
            builder.AddMarkupContent(4, "<h5 class=\"card-title\">References</h5>\r\n        ");

            builder.OpenComponent<DxAccordion>(5);
            builder.AddComponentParameter(6, "Data", References);
            builder.AddAttribute(7, "DataMappings", (RenderFragment)(mappingsBuilder =>
            {
                mappingsBuilder.OpenComponent<DxAccordionDataMapping>(8);
                // Keys accordion items by the reference's Id property.
                mappingsBuilder.AddComponentParameter(9, "Key", "Id");
                mappingsBuilder.CloseComponent();
            }));
            builder.AddAttribute(10, "ItemHeaderTextTemplate", (RenderFragment<IAccordionItemInfo>)(context => headerBuilder =>
            {
                var reference = (ViewModels.ChatSessionMessageEmbeddingReference)context.DataItem;
                // Without a permalink, the header is just the title.
                if (string.IsNullOrEmpty(reference.Permalink))
                {
                    headerBuilder.OpenElement(11, "div");
                    headerBuilder.AddContent(12, reference.Title);
                    headerBuilder.CloseElement();
                    return;
                }

                headerBuilder.OpenElement(13, "div");
                headerBuilder.AddContent(14, reference.Title);
                headerBuilder.AddContent(15, " (");
                headerBuilder.OpenElement(16, "a");
                headerBuilder.AddAttribute(17, "href", reference.Permalink);
                headerBuilder.AddAttribute(18, "target", "_blank");
                // Stops the link's click from bubbling to the accordion header, so following the
                // link does not also count as a header click.
                headerBuilder.AddEventStopPropagationAttribute(19, "onclick", true);
                headerBuilder.AddContent(20, "link");
                headerBuilder.CloseElement();
                headerBuilder.AddContent(21, ")");
                headerBuilder.CloseElement();
            }));
            builder.AddAttribute(22, "ItemContentTemplate", (RenderFragment<IAccordionItemInfo>)(context => contentBuilder =>
            {
                var reference = (ViewModels.ChatSessionMessageEmbeddingReference)context.DataItem;
                contentBuilder.OpenElement(23, "div");
                contentBuilder.AddAttribute(24, "class", "p-3 overflow-x-auto");
                contentBuilder.OpenElement(25, "div");
                // The markdown sits in a padded, horizontally scrollable box, so wide content
                // scrolls instead of stretching the card.
                contentBuilder.OpenComponent<MarkdownHtmlView>(26);
                contentBuilder.AddComponentParameter(27, "Markdown", reference.Content);
                contentBuilder.CloseComponent();
                contentBuilder.CloseElement();
                // Repeats the header's permalink at the bottom of the expanded content. It is
                // omitted under the same empty-permalink condition as the header link.
                if (!string.IsNullOrEmpty(reference.Permalink))
                {
                    contentBuilder.OpenElement(28, "div");
                    contentBuilder.OpenElement(29, "a");
                    contentBuilder.AddAttribute(30, "href", reference.Permalink);
                    contentBuilder.AddAttribute(31, "target", "_blank");
                    contentBuilder.AddContent(32, "Source link");
                    contentBuilder.CloseElement();
                    contentBuilder.CloseElement();
                }
                contentBuilder.CloseElement();
            }));
            builder.CloseComponent();

            builder.CloseElement();
            builder.CloseElement();
        }
    }
}

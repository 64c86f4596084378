/*
 * Renders image-based icons: each Render property yields a fragment that writes one img tag, whose
 * source comes from WwwRoot.Image.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using System.Runtime.CompilerServices;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

public static class CustomIcon
{
    public static class Render
    {
        public static RenderFragment ChatPaperclip => builder => Img(builder, WwwRoot.Image("ChatPaperclip.svg"), "filter: invert(1);");

        #region Render helpers

        /// <summary>
        /// CallerMemberName fills alt with the calling member's name, so the ChatPaperclip image
        /// gets alt ChatPaperclip. The style attribute is written only when it is non-empty.
        /// </summary>
        static void Img(RenderTreeBuilder builder, string src, string? style = null, [CallerMemberName] string? alt = null)
        {
            builder.OpenElement(0, "img");
            builder.AddAttribute(1, "src", src);
            builder.AddAttribute(2, "alt", alt);

            if (!string.IsNullOrEmpty(style))
                builder.AddAttribute(3, "style", style);

            builder.CloseElement();
        }

        #endregion
    }
}

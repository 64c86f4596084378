/*
 * Supplies Bootstrap icon font classes as string constants, plus RenderFragment helpers that draw
 * an icon as an empty span. CssClass holds the class pairs. Render turns one of them into markup,
 * either alone (Pencil) or with extra classes appended (PencilCustom). Both helpers go through the
 * same Span writer, so every icon renders with the same element structure.
 */
using Microsoft.AspNetCore.Components;
using System;
using System.Collections.Generic;

namespace TELRIREX.ZalveRel.Client.Blazor.Services;

// Bootstrap icons https://icons.getbootstrap.com/

public static class BootstrapIcon
{
    // Css=Class constants, use an IDE with intellisense to see the user preset icon display
    public static class CssClass
    {
        /// <summary>
        /// Each value joins the base class bi with an icon class bi-name, and the pair is meant for
        /// an element's class attribute.
        /// </summary>
        public const string ArrowClockwise = "bi bi-arrow-clockwise";
        public const string ArrowRepeat = "bi bi-arrow-repeat";
        public const string BoxArrowUpRight = "bi bi-box-arrow-up-right";
        public const string Bug = "bi bi-bug";
        public const string Chat = "bi bi-chat";
        public const string CheckCircle = "bi bi-check-circle";
        public const string CheckCircleFill = "bi bi-check-circle-fill";
        public const string CheckLg = "bi bi-check-lg";
        public const string ChevronLeft = "bi bi-chevron-left";
        public const string ChevronRight = "bi bi-chevron-right";
        public const string Clipboard = "bi bi-clipboard";
        public const string Clock = "bi bi-clock";
        public const string Cpu = "bi bi-cpu";
        public const string Copy = "bi bi-copy";
        public const string ExclamationCircle = "bi bi-exclamation-circle";
        public const string FileEarmarkText = "bi bi-file-earmark-text";
        public const string HandThumbsDown = "bi bi-hand-thumbs-down";
        public const string HandThumbsDownFill = "bi bi-hand-thumbs-down-fill";
        public const string HourglassSplit = "bi bi-hourglass-split";
        public const string HourglassTop = "bi bi-hourglass-top";
        public const string InfoCircle = "bi bi-info-circle";
        public const string LayoutSidebar = "bi bi-layout-sidebar";
        public const string List = "bi bi-list";
        public const string Lock = "bi bi-lock";
        /// <summary>
        /// A C# identifier cannot start with a digit, so the bi-123 icon is named OneTwoThree.
        /// </summary>
        public const string OneTwoThree = "bi bi-123";
        public const string Paperclip = "bi bi-paperclip";
        public const string Pencil = "bi bi-pencil";
        public const string Person = "bi bi-person";
        public const string PlusLg = "bi bi-plus-lg";
        public const string Question = "bi bi-question";
        public const string Robot = "bi bi-robot";
        public const string Save = "bi bi-save";
        public const string Send = "bi bi-send";
        public const string SignStop = "bi bi-sign-stop";
        public const string ThreeDots = "bi bi-three-dots";
        public const string Trash = "bi bi-trash";
        public const string Upload = "bi bi-upload";
        public const string X = "bi bi-x";
        public const string XLg = "bi bi-x-lg";


    }


    // Helper Render....  you can apply css class chosen from CssClass
    public static class Render
    {
        /// <summary>
        /// Each access builds a new fragment that writes one empty span carrying the pencil
        /// classes.
        /// </summary>
        public static RenderFragment Pencil => builder => Span(builder, CssClass.Pencil);

        #region Render helpers

        /// <summary>
        /// Writes a span with no content. The sequence numbers 0 and 1 are constants so the
        /// renderer's diff sees the same structure on every render.
        /// </summary>
        static void Span(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder, string cssClass)
        {
            builder.OpenElement(0, "span");
            builder.AddAttribute(1, "class", cssClass);
            builder.CloseElement();
        }

        /// <summary>
        /// Example: bi bi-pencil with text-danger gives bi bi-pencil text-danger. A null or empty
        /// custom class leaves the icon classes unchanged.
        /// </summary>
        static void Span(Microsoft.AspNetCore.Components.Rendering.RenderTreeBuilder builder, string cssClass, string customCssClass)
        {
            if (!string.IsNullOrEmpty(customCssClass))
            {
                cssClass = cssClass + " " + customCssClass; // Append custom css class added by the main component in markup html parameter
            }

            Span(builder, cssClass);
        }

        /// <summary>
        /// Called with a custom class, it returns a fragment; for example, PencilCustom("me-1")
        /// renders the pencil span with me-1 appended.
        /// </summary>
        public static readonly Func<string, RenderFragment> PencilCustom = customCssClass => builder => Span(builder, CssClass.Pencil, customCssClass);

        #endregion
    }
}

/*
 * Reports the result of adding files in up to two sections. One is a bullet list of files that
 * were added, and the other is a table of files that were not added, each with its reasons. Each
 * section appears only when its matching Has flag is true, so a result can show both, either, or
 * nothing.
 */
using TELRIREX.ZalveRel.Client.ViewModels;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class FileUploadAddFilesResultView : ViewModelViewBase<FileUploadAddFilesResult>
{
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        if (ViewModel.HasSuccesses)
        {
            __builder.AddMarkupContent(0, "<h5>The following files were added:</h5>\r\n    ");
            __builder.OpenElement(1, "ul");

            // Names are added as text content, so any markup characters in a file name are shown
            // literally.
            foreach (var success in ViewModel.Successes)
            {
                __builder.OpenElement(2, "li");
                __builder.AddContent(3, success.Name);
                __builder.CloseElement();
            }

            __builder.CloseElement();
        }

        if (ViewModel.HasNonSuccesses)
        {
            __builder.AddMarkupContent(4, 
                "<h5>The following files were <b><i>not added</i></b>:</h5>\r\n    ");
            __builder.OpenElement(5, "table");
            __builder.AddAttribute(6, "class", "table");
            __builder.AddMarkupContent(7, "<thead><tr><th scope=\"col\">Name</th>\r\n                <th scope=\"col\">Reason(s)</th></tr></thead>\r\n        ");
            __builder.OpenElement(8, "tbody");

            foreach (var nonSuccess in ViewModel.NonSuccesses)
            {
                __builder.OpenElement(9, "tr");
                __builder.OpenElement(10, "td");
                // Each non-success wraps the candidate file, and the row shows that candidate's
                // name.
                __builder.AddContent(11, nonSuccess.Candidate.Name);
                __builder.CloseElement();
                __builder.AddMarkupContent(12, "\r\n                    ");
                __builder.OpenElement(13, "td");
                // All reasons for one file share one cell, joined by a comma and space. Reasons
                // "A" and "B" become "A, B".
                __builder.AddContent(14, string.Join(", ", nonSuccess.GetNonSuccessDescriptions()));
                __builder.CloseElement();
                __builder.CloseElement();
            }

            __builder.CloseElement();
            __builder.CloseElement();
        }
    }
}

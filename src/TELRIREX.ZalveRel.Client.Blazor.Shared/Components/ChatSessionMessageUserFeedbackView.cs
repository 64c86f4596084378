/*
 * Renders an editing form for a user's feedback on one chat message, reading and writing a
 * ChatSessionMessageUserFeedback view model. The whole form sits inside a loading panel that
 * covers it while the view model is busy. Four category toggles and a comment memo write their
 * values straight back to view-model properties. The memo also drives a live character counter.
 * The button row depends on IsEditing: in edit mode it shows Save, an optional Delete and Cancel,
 * each bound to a view-model command; otherwise it shows a single Edit button. Every input is
 * enabled only while IsEditing is true.
 */
using System;
using System.Linq.Expressions;
using TELRIREX.ZalveRel.Client.ViewModels;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

namespace TELRIREX.ZalveRel.Client.Blazor.Components
{
    public class ChatSessionMessageUserFeedbackView : ViewModelViewBase<ChatSessionMessageUserFeedback>
    {
        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            // The overlay shows "Saving..." whenever ViewModel.IsBusy is true. Because
            // IsContentBlocked is true, the toggles, memo and buttons underneath can't be used
            // while it shows. Background shading is turned off.
            builder.OpenComponent<DxLoadingPanel>(0);
            builder.AddComponentParameter(1, "ApplyBackgroundShading", false);
            builder.AddComponentParameter(2, "CssClass", "container-fluid");
            builder.AddComponentParameter(3, "IsContentBlocked", true);
            builder.AddComponentParameter(4, "IndicatorAreaVisible", true);
            builder.AddComponentParameter(5, "IndicatorCssClass", "rounded-0");
            builder.AddComponentParameter(6, "SizeMode", SizeMode.Medium);
            builder.AddComponentParameter(7, "Text", "Saving...");
            builder.AddComponentParameter(8, "Visible", ViewModel.IsBusy);
            // The child content is built by its own builder, `content`, with sequence numbers that
            // carry on after the outer ones. In Blazor, each call site must keep a fixed literal
            // sequence number so the renderer can match frames between renders. New elements
            // therefore need fresh numbers, not renumbered old ones.
            builder.AddAttribute(9, "ChildContent", (RenderFragment)(content =>
            {
                content.AddMarkupContent(10, "<div class=\"row\"><div class=\"col\"><label class=\"form-label\">Choose categories that reflect your rating reason:</label></div></div>\r\n    ");

                content.OpenElement(11, "div");
                content.AddAttribute(12, "class", "row mb-3");
                content.OpenElement(13, "div");
                content.AddAttribute(14, "class", "col");

                // The four toggles share one shape. Value is read from a view-model bool, and
                // ValueChanged writes the new value back, which is a two-way binding written out
                // by hand. Enabled follows IsEditing, so the toggles show saved choices but can't
                // be changed outside edit mode.
                content.OpenComponent<ToggleButton>(15);
                content.AddComponentParameter(16, "CssClass", "mb-1");
                content.AddComponentParameter(17, "Enabled", ViewModel.IsEditing);
                content.AddComponentParameter(18, "SizeMode", SizeMode.Small);
                content.AddComponentParameter(19, "Text", "Inaccurate");
                content.AddComponentParameter(20, "ValueTrueIconCssClass", "bi bi-check-circle");
                content.AddComponentParameter(21, "Value", ViewModel.Accuracy);
                // Passing `this` as the receiver ties the callback to this component, so Blazor
                // re-renders it after the value is written. A null receiver would update the view
                // model without refreshing the view.
                content.AddComponentParameter(22, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => { ViewModel.Accuracy = value; }));
                content.CloseComponent();

                content.OpenComponent<ToggleButton>(23);
                content.AddComponentParameter(24, "CssClass", "mb-1");
                content.AddComponentParameter(25, "Enabled", ViewModel.IsEditing);
                content.AddComponentParameter(26, "SizeMode", SizeMode.Small);
                content.AddComponentParameter(27, "Text", "Unclear");
                content.AddComponentParameter(28, "ValueTrueIconCssClass", "bi bi-check-circle");
                content.AddComponentParameter(29, "Value", ViewModel.Clarity);
                content.AddComponentParameter(30, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => { ViewModel.Clarity = value; }));
                content.CloseComponent();

                content.OpenComponent<ToggleButton>(31);
                content.AddComponentParameter(32, "CssClass", "mb-1");
                content.AddComponentParameter(33, "Enabled", ViewModel.IsEditing);
                content.AddComponentParameter(34, "SizeMode", SizeMode.Small);
                content.AddComponentParameter(35, "Text", "Incomplete");
                content.AddComponentParameter(36, "ValueTrueIconCssClass", "bi bi-check-circle");
                content.AddComponentParameter(37, "Value", ViewModel.Completeness);
                content.AddComponentParameter(38, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => { ViewModel.Completeness = value; }));
                content.CloseComponent();

                content.OpenComponent<ToggleButton>(39);
                content.AddComponentParameter(40, "CssClass", "mb-1");
                content.AddComponentParameter(41, "Enabled", ViewModel.IsEditing);
                content.AddComponentParameter(42, "SizeMode", SizeMode.Small);
                content.AddComponentParameter(43, "Text", "Irrelevant");
                content.AddComponentParameter(44, "ValueTrueIconCssClass", "bi bi-check-circle");
                content.AddComponentParameter(45, "Value", ViewModel.Relevance);
                content.AddComponentParameter(46, "ValueChanged", EventCallback.Factory.Create<bool>(this, value => { ViewModel.Relevance = value; }));
                content.CloseComponent();

                content.CloseElement();
                content.CloseElement();

                content.OpenElement(47, "div");
                content.AddAttribute(48, "class", "row mb-3");
                content.OpenElement(49, "div");
                content.AddAttribute(50, "class", "col");
                content.AddMarkupContent(51, "<label class=\"form-label\">Do you have any additional feedback?</label>\r\n            ");

                content.OpenComponent<DxMemo>(52);
                content.AddComponentParameter(53, "Enabled", ViewModel.IsEditing);
                // With OnInput, the memo raises TextChanged on each input rather than only when it
                // loses focus. Comment, and with it the counter below, therefore update as the
                // user types.
                content.AddComponentParameter(54, "BindValueMode", BindValueMode.OnInput);
                content.AddComponentParameter(55, "NullText", "Type additional feedback here");
                content.AddComponentParameter(56, "CssClass", "form-control w-100");
                content.AddComponentParameter(57, "SizeMode", SizeMode.Small);
                content.AddComponentParameter(58, "TextAreaCssClass", "form-control");
                content.AddComponentParameter(59, "Rows", 3);
                // The view model's limit is passed to the memo so typing stops at
                // CommentMaxLength, and the same value is shown in the counter.
                content.AddComponentParameter(60, "maxLength", ViewModel.CommentMaxLength);
                content.AddComponentParameter(61, "Text", ViewModel.Comment);
                content.AddComponentParameter(62, "TextChanged", EventCallback.Factory.Create<string>(this, value => { ViewModel.Comment = value; }));
                // TextExpression names ViewModel.Comment as the bound field, which is the Blazor
                // convention that lets validation and form logic identify which field this input
                // edits.
                content.AddComponentParameter(63, "TextExpression", (Expression<Func<string>>)(() => ViewModel.Comment));
                content.CloseComponent();

                // Shows "(used / max)", with both numbers formatted with "N0" in the current
                // culture. For example, a 12-character comment with a limit of 2000 shows "(12 /
                // 2,000)" under an en-US culture.
                content.OpenElement(64, "div");
                content.AddAttribute(65, "class", "float-end fw-light fs-6");
                content.AddContent(66, "(");
                content.AddContent(67, ViewModel.Comment.Length.ToString("N0"));
                content.AddContent(68, " / ");
                content.AddContent(69, ViewModel.CommentMaxLength.ToString("N0"));
                content.AddContent(70, ")");
                content.CloseElement();

                content.CloseElement();
                content.CloseElement();

                content.OpenElement(71, "div");
                content.AddAttribute(72, "class", "row");
                content.OpenElement(73, "div");
                content.AddAttribute(74, "class", "col");
                content.OpenElement(75, "div");
                content.AddAttribute(76, "class", "float-end");

                // Only one branch renders per pass. The two branches use disjoint sequence numbers
                // (77–88 versus 89–92), so switching modes makes the renderer swap the buttons
                // instead of reusing one as another.
                if (ViewModel.IsEditing)
                {
                    content.OpenComponent<CommandButton>(77);
                    content.AddComponentParameter(78, "Command", ViewModel.SaveCommand);
                    content.AddComponentParameter(79, "SizeMode", SizeMode.Small);
                    content.AddComponentParameter(80, "Text", "Save");
                    content.CloseComponent();

                    // Delete sits between Save and Cancel and appears only when the view model
                    // allows it, so the row has either two or three buttons in edit mode.
                    if (ViewModel.CanDelete)
                    {
                        content.OpenComponent<CommandButton>(81);
                        content.AddComponentParameter(82, "Command", ViewModel.DeleteCommand);
                        content.AddComponentParameter(83, "SizeMode", SizeMode.Small);
                        content.AddComponentParameter(84, "Text", "Delete");
                        content.CloseComponent();
                    }

                    content.OpenComponent<CommandButton>(85);
                    content.AddComponentParameter(86, "Command", ViewModel.CancelEditCommand);
                    content.AddComponentParameter(87, "SizeMode", SizeMode.Small);
                    content.AddComponentParameter(88, "Text", "Cancel");
                    content.CloseComponent();
                }
                else
                {
                    // Outside edit mode this is the only button, and it carries EditCommand. The
                    // inputs above stay disabled until IsEditing turns true.
                    content.OpenComponent<CommandButton>(89);
                    content.AddComponentParameter(90, "Command", ViewModel.EditCommand);
                    content.AddComponentParameter(91, "SizeMode", SizeMode.Small);
                    content.AddComponentParameter(92, "Text", "Edit");
                    content.CloseComponent();
                }

                content.CloseElement();
                content.CloseElement();
                content.CloseElement();
            }));
            builder.CloseComponent();
        }
    }
}

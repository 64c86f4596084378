/*
 * Renders an editing screen for one persona view model as a hand-built Blazor component. It has a
 * header menu with a back button and title, a scrollable form, a footer menu, a navigation lock
 * and a busy overlay. Buttons and menu items read each command's CanExecute(null) when they are
 * rendered and run the matching ExecuteAsync(null) on click. The text editors write straight back
 * to the view model's string properties and show a running character count. A change to the view
 * model's Files property scrolls the form to its end, and moving to another page inside the app
 * first saves if saving is possible.
 */
using TELRIREX.ZalveRel.Client.Blazor.Services;
using TELRIREX.ZalveRel.Client.ViewModels;
using TELRIREX.ZalveRel.ODataApi.BusinessObjects.Constants;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using System.ComponentModel;
using System.Linq.Expressions;

namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public class PersonaBuilderEditView : ViewModelViewBase<PersonaBuilderEdit>
{
    /// <summary>
    /// Set by the reference capture in BuildRenderTree, so it stays null until the first render;
    /// that is why OnPropertyChanged uses a null-conditional call.
    /// </summary>
    private VerticalScrollView _verticalScrollView;

    /// <summary>
    /// A null or empty Name falls back to the fixed caption, so a fresh persona with Name "" shows
    /// "New Persona".
    /// </summary>
    private string Title =>
        !string.IsNullOrEmpty(ViewModel.Name)
        ? ViewModel.Name : "New Persona";

    /// <summary>
    /// Each of these texts is both the editor's placeholder and its title attribute in TextEditor.
    /// </summary>
    private const string NameNullText = "Name your Persona";
    private const string DescriptionNullText = "Add a short description about what this Persona does";
    private const string SystemPromptNullText = "What does this Persona do? How does it behave? What should it avoid doing?";

    /// <summary>
    /// These flags are read only while the tree is built, so the Enabled state of buttons and menu
    /// items is only as current as the last render.
    /// </summary>
    private bool CanDelete => ViewModel.DeleteCommand.CanExecute(null);
    private bool CanGoBack => ViewModel.GoBackCommand.CanExecute(null);
    private bool CanPublish => ViewModel.PublishCommand.CanExecute(null);
    private bool CanSave => ViewModel.SaveCommand.CanExecute(null);

    /// <summary>
    /// The click handlers ignore their event args and pass null to the commands, the same argument
    /// the Can* checks use.
    /// </summary>
    private Task OnDeleteClick(MenuItemClickEventArgs e) =>
        ViewModel.DeleteCommand.ExecuteAsync(null);
    private Task OnGoBack(MouseEventArgs e) =>
        ViewModel.GoBackCommand.ExecuteAsync(null);
    private Task OnPublishClick(MenuItemClickEventArgs e) =>
        ViewModel.PublishCommand.ExecuteAsync(null);
    private Task OnSaveClick(MenuItemClickEventArgs e) =>
        ViewModel.SaveCommand.ExecuteAsync(null);

    /// <summary>
    /// Called by NavigationLock before navigation inside the app. It saves when the save command
    /// allows it, otherwise it completes at once. It never asks the LocationChangingContext to
    /// prevent navigation.
    /// </summary>
    private Task OnNavigation() => CanSave ? ViewModel.SaveCommand.ExecuteAsync(null) : Task.CompletedTask;

    protected override void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(sender, e);

        // Knowledge is the last form item, so after Files changes, scrolling to the bottom brings
        // the upload area into view.
        if (e.PropertyName == nameof(PersonaBuilderEdit.Files))
        {
            _verticalScrollView?.ScrollToBottomAfterRender();
        }
    }

    /// <summary>
    /// Sequence numbers are fixed literals so the renderer can match frames between renders. They
    /// must stay unique and in order within this method, because DxLoadingPanel's block continues
    /// the same count.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "id", "persona-builder-edit");
        builder.AddAttribute(2, "class", "card h-100 rounded-0");

        builder.OpenElement(3, "div");
        builder.AddAttribute(4, "class", "card-header p-0");
        // The header menu has a title template and collapses items to icons when space is short.
        // The footer menu reuses the same MenuItems fragment without a title.
        builder.OpenComponent<DxMenu>(5);
        builder.AddComponentParameter(6, "SizeMode", SizeMode.Large);
        builder.AddComponentParameter(7, "ItemsPosition", ItemPosition.End);
        builder.AddComponentParameter(8, "CssClass", "telrirexMenu w-100 h-100");
        builder.AddComponentParameter(9, "DisplayMode", MenuDisplayMode.Auto);
        builder.AddComponentParameter(10, "CollapseItemToIconMode", MenuCollapseItemToIconMode.Sequentially);
        builder.AddComponentParameter(11, "DropDownActionMode", MenuDropDownActionMode.Hover);
        builder.AddAttribute(12, "TitleTemplate", TitleTemplate);
        builder.AddAttribute(13, "Items", MenuItems);
        builder.CloseComponent();
        builder.CloseElement();

        builder.OpenComponent<VerticalScrollView>(14);
        builder.AddComponentParameter(15, "CssClass", "card-body h-100 overflow-y-auto");
        builder.AddAttribute(16, "ChildContent", (RenderFragment)FormContent);
        // Stores the rendered VerticalScrollView instance so OnPropertyChanged can ask it to
        // scroll later.
        builder.AddComponentReferenceCapture(17, value => _verticalScrollView = (VerticalScrollView)value);
        builder.CloseComponent();

        builder.OpenElement(18, "div");
        builder.AddAttribute(19, "class", "card-footer p-0");
        builder.OpenComponent<DxMenu>(20);
        builder.AddComponentParameter(21, "SizeMode", SizeMode.Large);
        builder.AddComponentParameter(22, "ItemsPosition", ItemPosition.End);
        builder.AddComponentParameter(23, "CssClass", "telrirexMenu w-100 h-100");
        builder.AddComponentParameter(24, "DropDownActionMode", MenuDropDownActionMode.Hover);
        builder.AddAttribute(25, "Items", MenuItems);
        builder.CloseComponent();
        builder.CloseElement();

        // The lock sits inside the outer div. External navigation, such as reload or closing the
        // tab, asks for confirmation while the view model's CanSave is true. Navigation inside the
        // app goes through OnNavigation instead.
        builder.OpenComponent<NavigationLock>(26);
        builder.AddComponentParameter(27, "ConfirmExternalNavigation", ViewModel.CanSave);
        builder.AddComponentParameter(28, "OnBeforeInternalNavigation",
            EventCallback.Factory.Create<LocationChangingContext>(this, OnNavigation));
        builder.CloseComponent();
        builder.CloseElement();

        // The panel is rendered after the outer div closes and is placed over it through
        // PositionTarget. "#persona-builder-edit" must match the id set on that div. It blocks the
        // content while IsBusy is true and shows IsBusyActivity as its text.
        builder.OpenComponent<DxLoadingPanel>(29);
        builder.AddComponentParameter(30, "ApplyBackgroundShading", true);
        builder.AddComponentParameter(31, "IndicatorAreaVisible", false);
        builder.AddComponentParameter(32, "IsContentBlocked", true);
        builder.AddComponentParameter(33, "PositionTarget", "#persona-builder-edit");
        builder.AddComponentParameter(34, "SizeMode", SizeMode.Medium);
        builder.AddComponentParameter(35, "Text", ViewModel.IsBusyActivity);
        builder.AddComponentParameter(36, "Visible", ViewModel.IsBusy);
        builder.CloseComponent();
    }

    /// <summary>
    /// The template's context argument is not used; the back button and title come only from this
    /// component's state.
    /// </summary>
    private RenderFragment<object> TitleTemplate => context => builder =>
    {
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "class", "hstack h-100 gap-3");
        builder.OpenComponent<DxButton>(2);
        builder.AddComponentParameter(3, "CssClass", "rounded-0 h-100 flex-shrink-0");
        builder.AddComponentParameter(4, "IconCssClass", "bi bi-chevron-left");
        builder.AddComponentParameter(5, "style", "width:50.5px");
        builder.AddComponentParameter(6, "SizeMode", SizeMode.Large);
        builder.AddComponentParameter(7, "RenderStyleMode", ButtonRenderStyleMode.Contained);
        builder.AddComponentParameter(8, "Enabled", CanGoBack);
        builder.AddComponentParameter(9, "Click", EventCallback.Factory.Create<MouseEventArgs>(this, OnGoBack));
        builder.CloseComponent();
        builder.OpenElement(10, "h3");
        builder.AddAttribute(11, "class", "my-auto text-truncate");
        builder.AddContent(12, Title);
        // When the view model's CanSave is true, a pencil icon follows the title.
        if (ViewModel.CanSave)
        {
            builder.AddContent(13, BootstrapIcon.Render.PencilCustom("fs-5 lh-base align-middle px-1"));
        }
        builder.CloseElement();
        builder.CloseElement();
    };

    /// <summary>
    /// Save and Publish appear as top-level items. Delete sits under a "more" item with a
    /// three-dots icon. Because this fragment renders in both menus, both show the same enabled
    /// state.
    /// </summary>
    private RenderFragment MenuItems => builder =>
    {
        AddMenuItem(builder, 0, "Save", "bi bi-save", CanSave, OnSaveClick);
        AddMenuItem(builder, 1, "Publish", "bi bi-box-arrow-up-right", CanPublish, OnPublishClick);

        builder.OpenComponent<DxMenuItem>(2);
        builder.AddComponentParameter(3, "IconCssClass", "bi bi-three-dots");
        builder.AddAttribute(4, "Items", (RenderFragment)(moreBuilder =>
            AddMenuItem(moreBuilder, 0, "Delete", "bi bi-trash", CanDelete, OnDeleteClick)));
        builder.CloseComponent();
    };

    /// <summary>
    /// The region isolates the inner sequence numbers, so each call can restart at 0 and callers
    /// need only pass a distinct sequence, such as 0 and 1 for Save and Publish.
    /// </summary>
    private void AddMenuItem(RenderTreeBuilder builder, int sequence, string text, string iconCssClass,
        bool enabled, Func<MenuItemClickEventArgs, Task> onClick)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxMenuItem>(0);
        builder.AddComponentParameter(1, "Text", text);
        builder.AddComponentParameter(2, "IconCssClass", iconCssClass);
        builder.AddComponentParameter(3, "Enabled", enabled);
        builder.AddComponentParameter(4, "Click", EventCallback.Factory.Create<MenuItemClickEventArgs>(this, onClick));
        builder.CloseComponent();
        builder.CloseRegion();
    }

    private void FormContent(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxFormLayout>(0);
        builder.AddComponentParameter(1, "SizeMode", SizeMode.Large);
        builder.AddComponentParameter(2, "CaptionPosition", CaptionPosition.Horizontal);
        // The four form items use sequences 0 to 3 in their regions. Name and Description are
        // single-line boxes. Instructions is an eight-row memo.
        builder.AddAttribute(3, "ChildContent", (RenderFragment)(layoutBuilder =>
        {
            AddFormLayoutItem(layoutBuilder, 0, "Name",
                TextEditor<DxTextBox>(NameNullText, PersonaConstants.NameMaxLength, null,
                    () => ViewModel.Name, value => ViewModel.Name = value, () => ViewModel.Name));

            AddFormLayoutItem(layoutBuilder, 1, "Description",
                TextEditor<DxTextBox>(DescriptionNullText, PersonaConstants.DescriptionMaxLength, null,
                    () => ViewModel.Description, value => ViewModel.Description = value, () => ViewModel.Description));

            AddFormLayoutItem(layoutBuilder, 2, "Instructions",
                TextEditor<DxMemo>(SystemPromptNullText, PersonaConstants.SystemPromptMaxLength, 8,
                    () => ViewModel.SystemPrompt, value => ViewModel.SystemPrompt = value, () => ViewModel.SystemPrompt));

            // The Knowledge item puts a fixed explanatory paragraph above a FileUploadView, which
            // takes the view model's Files object as its own view model.
            AddFormLayoutItem(layoutBuilder, 3, "Knowledge", context => knowledgeBuilder =>
            {
                knowledgeBuilder.AddMarkupContent(0, "<p>If you upload files under Knowledge, conversations with your Persona may include information and details from your file(s).</p>");
                knowledgeBuilder.OpenComponent<FileUploadView>(1);
                knowledgeBuilder.AddComponentParameter(2, "ViewModel", ViewModel.Files);
                knowledgeBuilder.CloseComponent();
            });
        }));
        builder.CloseComponent();
    }

    /// <summary>
    /// Every item starts a new row and is centred. It spans the full 12 columns on extra-small and
    /// small screens, 10 on large screens and 8 on extra-large ones.
    /// </summary>
    private static void AddFormLayoutItem(RenderTreeBuilder builder, int sequence, string caption, RenderFragment<object> childContent)
    {
        builder.OpenRegion(sequence);
        builder.OpenComponent<DxFormLayoutItem>(0);
        builder.AddComponentParameter(1, "Caption", caption);
        builder.AddComponentParameter(2, "BeginRow", true);
        builder.AddComponentParameter(3, "CssClass", "mx-auto");
        builder.AddComponentParameter(4, "CaptionCssClass", "fw-semibold");
        builder.AddComponentParameter(5, "ColSpanXs", 12);
        builder.AddComponentParameter(6, "ColSpanSm", 12);
        builder.AddComponentParameter(7, "ColSpanLg", 10);
        builder.AddComponentParameter(8, "ColSpanXl", 8);
        builder.AddAttribute(9, "ChildContent", childContent);
        builder.CloseComponent();
        builder.CloseRegion();
    }

    /// <summary>
    /// The method returns a fragment rather than rendering at once, so the editor and counter are
    /// built when the form item renders its child content. The editor type is passed in (DxTextBox
    /// or DxMemo), and Rows is set only when a value is given.
    /// </summary>
    private RenderFragment<object> TextEditor<TEditor>(string nullText, int maxLength, int? rows,
        Func<string> getText, Action<string> setText, Expression<Func<string>> textExpression)
        where TEditor : Microsoft.AspNetCore.Components.IComponent => context => builder =>
    {
        builder.OpenComponent<TEditor>(0);
        // OnInput raises TextChanged on each keystroke rather than on losing focus, so the value
        // the counter reads changes as the user types.
        builder.AddComponentParameter(1, "BindValueMode", BindValueMode.OnInput);
        builder.AddComponentParameter(2, "NullText", nullText);
        if (rows.HasValue)
        {
            builder.AddComponentParameter(3, "Rows", rows.Value);
        }
        builder.AddComponentParameter(4, "maxLength", maxLength);
        builder.AddComponentParameter(5, "title", nullText);
        // getText is called here and again for the counter, so both read the view model's value at
        // render time. TextChanged writes edits back through setText.
        builder.AddComponentParameter(6, "Text", getText());
        builder.AddComponentParameter(7, "TextChanged", EventCallback.Factory.Create<string>(this, setText));
        builder.AddComponentParameter(8, "TextExpression", textExpression);
        builder.CloseComponent();

        builder.OpenElement(9, "div");
        builder.AddAttribute(10, "class", "float-end fw-light fs-6");
        builder.AddContent(11, "(");
        // The counter shows the current length against the limit, formatted with N0 digit
        // grouping. For example, 42 characters with a limit of 1500 shows "(42 / 1,500)" under an
        // English culture.
        builder.AddContent(12, getText().Length);
        builder.AddContent(13, " / ");
        builder.AddContent(14, maxLength.ToString("N0"));
        builder.AddContent(15, ")");
        builder.CloseElement();
    };
}

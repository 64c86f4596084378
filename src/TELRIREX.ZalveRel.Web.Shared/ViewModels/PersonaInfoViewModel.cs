using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Services;

namespace TELRIREX.ZalveRel.Web.Shared.ViewModels;

#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

/// <summary>
/// Represents a persona and its details.
/// </summary>
public class PersonaInfoViewModel
{
    private readonly PersonaInfo _personaInfo;
    private readonly string _descriptionHtml;
    private PersonaInfoViewModel(PersonaInfo personaInfo, string descriptionHtml)
    {
        _personaInfo = personaInfo;
        _descriptionHtml = descriptionHtml;
    }

    /// <summary>
    /// Creates a new instance of the <see cref="PersonaInfoViewModel"/> class.
    /// </summary>
    /// <param name="personaInfo">The underlying <see cref="PersonaInfo"/> for the persona view model.</param>
    /// <param name="markdownService">The <see cref="IMarkdownService"/> for rendering the persona description.</param>
    /// <returns>The new <see cref="PersonaInfoViewModel"/> instance.</returns>
    public static PersonaInfoViewModel Create(PersonaInfo personaInfo, IMarkdownService markdownService)
    {
        // An empty description gives "" without calling the markdown service.
        string GetDescriptionHtml() =>
            string.IsNullOrEmpty(personaInfo.Description)
                ? ""
                : markdownService.RenderMarkdownToHtml(personaInfo.Description);
        // The description HTML is rendered once here and not updated afterwards.
        return new PersonaInfoViewModel(personaInfo, GetDescriptionHtml());
    }

    /// <summary>
    /// Gets the unique identifier for the persona.
    /// </summary>
    public Guid Id => _personaInfo.Id;

    /// <summary>
    /// Gets the name of the persona.
    /// </summary>
    public string Name => _personaInfo.Name;

    /// <summary>
    /// Gets the rendered HTML description of the persona.
    /// </summary>
    public string DescriptionHtml => _descriptionHtml;

    /// <summary>
    /// Gets the greeting message of the persona.
    /// </summary>
    public string Greeting => _personaInfo.Greeting;

    /// <summary>
    /// A persona named exactly "Chat" (the comparison is case-sensitive) gets the empty key, so it
    /// sorts ahead of every other name in ascending order.
    /// </summary>
    public string SortProperty => _personaInfo.Name == "Chat" ? "" : _personaInfo.Name;
}

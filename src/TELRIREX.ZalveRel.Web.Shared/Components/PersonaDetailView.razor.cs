/*
 * Fetches a persona's detail through the API client whenever PersonaId differs from the loaded
 * persona, and wraps it in a view model built with the Markdown service. A null id clears the
 * detail and the reference-material nodes.
 */
using TELRIREX.ZalveRel.Application.Models;
using TELRIREX.ZalveRel.Client.Services;
using TELRIREX.ZalveRel.Web.Shared.Services;
using TELRIREX.ZalveRel.Web.Shared.ViewModels;
using Microsoft.AspNetCore.Components;
using System.Collections.Generic;
using System.ComponentModel.Design;

namespace TELRIREX.ZalveRel.Web.Shared.Components;
public partial class PersonaDetailView : ComponentBase
{
    private bool _isLoading = false;
    private PersonaDetailViewModel? _personaDetail;

    [Parameter]
    public Guid? PersonaId { get; set; }

    [Inject] private IMarkdownService MarkdownService { get; set; } = null!;
    [Inject] private IApiClient ApiClient { get; set; } = null!;

    protected override async Task OnParametersSetAsync()
    {
        await base.OnParametersSetAsync();
        // When both are null, nothing runs. A failed fetch leaves the old detail in place, so the
        // ids still differ and the next parameter update retries.
        if(_personaDetail?.Id != PersonaId)
        {
            if(PersonaId != null)
            {
                _isLoading = true;
                // The finally block clears _isLoading even when the fetch throws, and the
                // exception still propagates.
                try
                {
                    _personaDetail = PersonaDetailViewModel.Create(await ApiClient.GetPersonaDetail(PersonaId.Value), MarkdownService);
                }
                finally
                {
                    _isLoading = false;
                }

            }
            else
            {
                _personaDetail = null;
                _referenceMaterialNodes = [];
            }
        }

    }

    private IList<IndexNodeViewModel> _referenceMaterialNodes = [];

    /// <summary>
    /// This forms a two-level tree: named index nodes, each holding named document children.
    /// </summary>
    private record IndexNodeViewModel(string Name, List<DocNodeViewModel> Children);

    private record DocNodeViewModel(string Name);
}

/*
 * Redirects the site root to /chat during initialization, using client-side navigation without
 * forcing a full page reload.
 */
using Microsoft.AspNetCore.Components;

namespace TELRIREX.ZalveRel.Web.Client.Pages;

[Layout(typeof(TELRIREX.ZalveRel.Web.Shared.Layouts.BlankLayout))]
[Route("/")]
public class Index : ComponentBase
{
    [Inject] private NavigationManager NavigationManager { get; set; } = default!;

    protected override void OnInitialized() {
        base.OnInitialized();
        NavigationManager.NavigateTo("/chat", false);
    }
}

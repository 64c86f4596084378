/*
 * Adds activation and deactivation hooks to IViewModel, each taking a cancellation token and
 * defaulting to a completed task, so implementers override only what they need.
 */
using System.Threading;
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public interface INavigableViewModel : IViewModel
    {
        public Task OnActivatingAsync(CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }

        public Task OnDeactivatingAsync(DeactivatingEventArgs eventArgs, CancellationToken cancellationToken)
        {
            return Task.CompletedTask;
        }
    }
}

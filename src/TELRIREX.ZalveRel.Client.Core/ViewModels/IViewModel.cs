/*
 * Render hooks in synchronous and asynchronous pairs, each told whether this is the first render;
 * the defaults do nothing or return an already completed task.
 */
using System.Threading.Tasks;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    public interface IViewModel
    {
        public void OnBeforeRender(bool firstRender)
        {
        }

        public Task OnBeforeRenderAsync(bool firstRender)
        {
            return Task.CompletedTask;
        }
        
        public void OnAfterRender(bool firstRender)
        {
        }

        public Task OnAfterRenderAsync(bool firstRender)
        {
            return Task.CompletedTask;
        }
    }
}

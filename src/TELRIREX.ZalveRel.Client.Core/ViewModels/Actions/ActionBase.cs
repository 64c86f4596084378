/*
 * Common observable base from which the action view models derive.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace TELRIREX.ZalveRel.Client.ViewModels.Actions;

public abstract class ActionBase : ObservableObject
{
    protected ActionBase()
    {
    }
}

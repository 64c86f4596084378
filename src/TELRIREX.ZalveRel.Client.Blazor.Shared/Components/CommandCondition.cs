/*
 * Holds two command conditions; Always is zero and so the default.
 */
namespace TELRIREX.ZalveRel.Client.Blazor.Components;

public enum CommandCondition
{
    Always,
    IfCanExecute
}

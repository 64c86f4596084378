namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// A dialog on <see cref="App"/>'s dialog stack.
/// </summary>
public interface IDialog
{
}

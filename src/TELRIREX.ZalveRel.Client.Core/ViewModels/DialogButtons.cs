namespace TELRIREX.ZalveRel.Client.ViewModels;

/// <summary>
/// The buttons a dialog shows. <see cref="Yes"/> and <see cref="No"/> carry the <see cref="Accept"/> and
/// <see cref="Reject"/> bits, plus a bit of their own that picks the label.
/// </summary>
[Flags]
public enum DialogButtons
{
    Accept = 1,
    Reject = 2,
    /// <summary>
    /// Any Yes button also sets Accept, so CanAccept and AcceptLabel see it.
    /// </summary>
    Yes = Accept | 4,
    No = Reject | 8,
    YesNo = Yes | No
}

/*
 * Mutable record holding one Cancel flag that receivers may set.
 */
using TELRIREX.ZalveRel.Models;

namespace TELRIREX.ZalveRel.Client.ViewModels;

public record DeactivatingEventArgs
{
	public bool Cancel { get; set; }
}

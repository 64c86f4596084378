/*
 * Returns WeakReferenceMessenger.Default, one shared messenger that holds its recipients only
 * weakly.
 */
using CommunityToolkit.Mvvm.Messaging;

namespace TELRIREX.ZalveRel.Client.ViewModels
{
    internal static class Messenger
    {
        public static IMessenger Instance => WeakReferenceMessenger.Default;
    }
}

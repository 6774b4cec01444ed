/*
 * Four completion-argument types for event-based async calls share one pattern: each constructor
 * forwards the exception, the cancelled flag and the user state to AsyncCompletedEventArgs, and it
 * keeps no member for the results array.
 */
namespace IxvoDex.PguServiceReference
{
    /// <summary>
    /// Raised by PguSendService50Client's event-based async calls.
    /// </summary>
    public class SaveClaimRequestCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Handlers can only read the base class's Error, Cancelled and UserState, because the
        /// results array passed here is never stored.
        /// </summary>
        public SaveClaimRequestCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    /// <summary>
    /// Set-status completion takes the same constructor as save-claim completion.
    /// </summary>
    public class SetStatusCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public SetStatusCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    /// <summary>
    /// Find-one completion also exposes no result.
    /// </summary>
    public class FindClaimCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public FindClaimCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }

    /// <summary>
    /// Find-many completion keeps no results either.
    /// </summary>
    public class FindClaimsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        public FindClaimsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
        }
    }
}

using System;
using System.Reactive;
using System.Reactive.Subjects;

namespace BizTalk.Main.SignIn
{
    /// <summary>
    /// Hands the sign-in events of a user context to the windows of that context.
    /// </summary>
    public class BizSignInEventToUIContext
    {
        private readonly Subject<Unit> _rxTokenExpired = new Subject<Unit>();

        /// <summary>
        /// Raised when the user's access token has expired; the user's windows close.
        /// </summary>
        public IObservable<Unit> RxTokenExpired => _rxTokenExpired;

        public void OnTokenExpired()
        {
            _rxTokenExpired.OnNext(Unit.Default);
        }
    }
}

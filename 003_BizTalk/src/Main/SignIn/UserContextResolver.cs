using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BizTalk.Core.Profile.Context.User;

namespace BizTalk.Main.SignIn
{
    /// <summary>
    /// Finds the work context of the signed-in user of a team, and keeps the one instance of each
    /// service that a context has.
    /// </summary>
    public static class UserContextResolver
    {
        private static readonly ConditionalWeakTable<IUserContext, Dictionary<Type, object>> _singletons = new ConditionalWeakTable<IUserContext, Dictionary<Type, object>>();

        /// <summary>
        /// The context of the user signed in to the team: the one who works in the program now, or
        /// else another signed-in user of the team; null when no one is.
        /// </summary>
        public static IUserContext Resolve(long teamId)
        {
            IUserContext context = UserContext.CurrentContext;
            return context != null && context.SpaceId == teamId ? context : App.SignedInUserOfTeam(teamId);
        }

        /// <summary>
        /// The context's instance of T, made on first use.
        /// </summary>
        public static T GetSingleton<T>(this IUserContext userContext) where T : class, new()
        {
            Dictionary<Type, object> singletons = _singletons.GetOrCreateValue(userContext);
            lock (singletons)
            {
                if (!singletons.TryGetValue(typeof(T), out object singleton))
                    singletons[typeof(T)] = singleton = new T();
                return (T)singleton;
            }
        }
    }
}

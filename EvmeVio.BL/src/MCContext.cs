/*
 * Keeps the current user for the running thread; Authorize sets it and CurrentUser reads it back.
 */
using System;
using EvmeVio.ApplicationFramework;
using EvmeVio.ApplicationFramework.Ioc;
using Autofac;
using EvmeVio.BL.Authorization;

namespace EvmeVio.BL
{
    [Injectable(IsSingleton = true)]
    public class MCContext : AbstractApplicationContext
    {
        /// <summary>
        /// ThreadStatic gives each thread its own copy, shared by every MCContext instance on that
        /// thread and null until Authorize runs there.
        /// </summary>
        [ThreadStatic] private static MCUser _currentUser;

        public MCContext(ILifetimeScope container)
            : base(container)
        {
        }

        public MCUser CurrentUser
        {
            get { return _currentUser; }
        }

        public void Authorize(MCUser user)
        {
            _currentUser = user;
        }
    }
}

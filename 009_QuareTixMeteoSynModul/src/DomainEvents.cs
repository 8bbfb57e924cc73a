/*
 * Dispatches domain events: Raise first calls every handler that the MeteoIoC container resolves
 * for Handles<T>, then each callback registered for that event type. Registered callbacks are kept
 * per thread, so Register, ClearCallbacks and Raise on one thread never see another thread's
 * callbacks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace QuareTix.MeteoSynModul
{
    public static class DomainEvents
    {
        [ThreadStatic]
        private static List<Delegate> actions;

        public static IContainer Container { get; set; }

        public static void Register<T>(Action<T> callback) where T : IDomainEvent
        {
            if (actions == null)
            {
                actions = new List<Delegate>();
            }
            actions.Add(callback);
        }

        public static void ClearCallbacks()
        {
            actions = null;
        }

        public static void Raise<T>(T args) where T : IDomainEvent
        {
            foreach (var handler in MeteoIoC.ResolveAll<Handles<T>>())
            {
                handler.Handle(args);
            }
            if (actions != null)
                foreach (var action in actions)
                {
                    if (action is Action<T>)
                        ((Action<T>)action)(args);
                }
        }
    }
}

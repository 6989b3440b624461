/*
 * Helpers that raise events without each caller repeating a null check on the handler.
 */
using System;

namespace EpilespyHelpApplication.Helpers
{
    public static class EventExtensions
    {
        /// <summary>
        /// A null handler means no subscribers, so nothing is raised; otherwise the value is
        /// wrapped in EventArgs&lt;T&gt;.
        /// </summary>
        public static void Invoke<T>(this EventHandler<EventArgs<T>> handler, object sender, T value)
        {
            if (handler != null)
            {
                handler(sender, new EventArgs<T>(value));
            }
        }

        /// <summary>
        /// Returns true only when a handler existed and was called.
        /// </summary>
        public static bool TryInvoke<T>(this EventHandler<T> handler, object sender, T args)
            where T : EventArgs
        {
            if (handler != null)
            {
                handler(sender, args);
                return true;
            }

            return false;
        }
    }
}

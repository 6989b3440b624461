/*
 * Event arguments carrying a single typed value, fixed when constructed.
 */
using System;

namespace EpilespyHelpApplication.Helpers
{
    public class EventArgs<T> : EventArgs
    {
        public EventArgs(T value)
        {
            this.Value = value;
        }

        public T Value { get; private set; }
    }
}

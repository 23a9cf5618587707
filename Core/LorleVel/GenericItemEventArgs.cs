/*
 * Event data carrying one item of type T, fixed at construction.
 */
using System;

namespace LorleVel
{
    public class GenericItemEventArgs<T> : EventArgs
    {
        public GenericItemEventArgs(T item)
        {
            Item = item;
        }

        public T Item { get; }
    }
}

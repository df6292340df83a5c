/*
 * Holds at most Size items in first-in, first-out order, and drops the oldest when an Enqueue
 * pushes the count past that limit. Every method that touches the inner queue takes the same lock
 * object, so enqueue-and-trim, dequeue, count and clear never interleave across threads. Only the
 * constructor sets the limit, because the setter is private.
 */
using System.Collections.Generic;

namespace CyraVel.Activities.Support.Collection
{
    public class FixedSizeQueue<T>
    {
        /// <summary>
        /// The lock target is private, so no outside code can take the same lock.
        /// </summary>
        private readonly object syncObject = new object();
        private readonly Queue<T> queue = new Queue<T>();
        private int size;

        public int Size { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return size;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set {
                size = value;
 }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FixedSizeQueue(int size) {
            // Any integer is accepted; with a size of 0 or less, every Enqueue trims the queue
            // back to empty.
            Size = size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Enqueue(T item) {
            lock (syncObject)
            {
                queue.Enqueue(item);
                // Past the capacity the oldest entries are dropped.
                while (queue.Count > size)
                {
                    // For example, with size 3 holding a, b and c, enqueueing d makes four items,
                    // and one pass removes a.
                    queue.Dequeue();
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T Dequeue() {
            lock (syncObject)
            {
                // On an empty queue this throws InvalidOperationException, as Queue<T>.Dequeue
                // does.
                return queue.Dequeue();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Count() {
            lock (syncObject)
            {
                return queue.Count;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Clear() {
            lock (syncObject)
            {
                queue.Clear();
            }
        }
    }
}

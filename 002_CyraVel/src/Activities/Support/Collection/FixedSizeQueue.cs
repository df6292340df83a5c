using System.Collections.Generic;

namespace CyraVel.Activities.Support.Collection
{
    /// <summary>
    /// Thread-safe wrapper around Queue&lt;T&gt; with a capacity given at construction.
    /// </summary>
    public class FixedSizeQueue<T>
    {
        /// <summary>
        /// Lock object shared by all members so that the queue and its count are read and changed
        /// together.
        /// </summary>
        private readonly object syncObject = new object();
        private readonly Queue<T> q = new Queue<T>();
        /// <summary>
        /// The capacity passed to the constructor.
        /// </summary>
        private int size;

        public int Size { 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return 0;
 }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            private set {
 }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FixedSizeQueue(int size) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Enqueue(T obj) {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T Dequeue() {
            return default(T);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Count() {
            return 0;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Clear() {
        }
    }
}

// Stand-in of the JVM's handle table: each handle names one Java-side object and its managed peer.
using System;
using System.Collections.Generic;

namespace Java.Interop
{
    public static class JniHandles
    {
        private static readonly Dictionary<IntPtr, object> peers = new Dictionary<IntPtr, object>();
        private static long next;

        public static IntPtr Add(object peer)
        {
            lock (peers)
            {
                var handle = new IntPtr(++next);
                peers[handle] = peer;
                return handle;
            }
        }

        public static void Bind(IntPtr handle, object peer)
        {
            lock (peers)
                peers[handle] = peer;
        }

        public static object Get(IntPtr handle)
        {
            lock (peers)
                return handle != IntPtr.Zero && peers.TryGetValue(handle, out var peer) ? peer : null;
        }
    }
}

// Helper for the GamerServices and Storage stand-ins (Xbox-only XNA services): an asynchronous call that has already finished.
using System;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
    /// <summary>
    /// Result of a Begin... call that finished at once: IsCompleted and CompletedSynchronously are
    /// true and the wait handle is signalled (callers may Close it). Value is what End... returns.
    /// </summary>
    internal sealed class CompletedAsyncResult : IAsyncResult
    {
        private ManualResetEvent waitHandle;

        private CompletedAsyncResult(object value, object state)
        {
            Value = value;
            AsyncState = state;
        }

        public object Value { get; }

        public object AsyncState { get; }

        public WaitHandle AsyncWaitHandle
        {
            get
            {
                if (waitHandle == null)
                {
                    waitHandle = new ManualResetEvent(true);
                }
                return waitHandle;
            }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }

        /// <summary>Makes a finished result holding value and calls the callback with it.</summary>
        public static IAsyncResult Complete(object value, AsyncCallback callback, object state)
        {
            CompletedAsyncResult result = new CompletedAsyncResult(value, state);
            callback?.Invoke(result);
            return result;
        }
    }
}

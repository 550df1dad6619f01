/*
 * Runs a function on a thread-pool thread and exposes its outcome as a Task through a
 * TaskCompletionSource.
 */
namespace Brinefen.Core
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    public static class Public
    {
        public static Task<T> RunAsync<T>(Func<T> function)
        {
            if (function == null) throw new ArgumentNullException("function");
            var tcs = new TaskCompletionSource<T>();
            // Exceptions thrown by the function fault the task instead of escaping on the pool
            // thread, so awaiting the task rethrows them.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                try
                {
                    var result = function();
                    tcs.SetResult(result);
                }
                catch (Exception exc) { tcs.SetException(exc); }
            });
            return tcs.Task;
        }
    }
}

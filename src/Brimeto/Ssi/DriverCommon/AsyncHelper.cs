using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    /// Runs methods on the thread pool behind Begin/End pairs.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        /// Starts the method with its argument on the thread pool.
        /// </summary>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        /// Starts the method on the thread pool; the callback, if any, gets the returned result
        /// once the method has ended.
        /// </summary>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            Task task = Task.Factory.StartNew(s => method(), state, CancellationToken.None,
                TaskCreationOptions.None, TaskScheduler.Default);
            if (callback != null)
            {
                task.ContinueWith(t => callback(t), TaskScheduler.Default);
            }
            return task;
        }

        /// <summary>
        /// Waits for the method to end and rethrows its exception as it was thrown.
        /// </summary>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }
    }
}

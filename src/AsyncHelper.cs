using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Ssi.DriverCommon
{
    /// <summary>
    ///     Runs a driver's synchronous method as a Begin/End asynchronous pair.
    /// </summary>
    public static class AsyncHelper
    {
        /// <summary>
        ///     Begins running a method off the caller's thread.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Method to be called upon completion of the operation, or null.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public static IAsyncResult BeginMethod(Action method, AsyncCallback callback, object state)
        {
            return BeginMethod<object>(() =>
            {
                method();
                return null;
            }, callback, state);
        }

        /// <summary>
        ///     Begins running a method with one argument off the caller's thread.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument handed to the method.</param>
        /// <param name="callback">Method to be called upon completion of the operation, or null.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public static IAsyncResult BeginMethod<T>(Action<T> method, T argument, AsyncCallback callback, object state)
        {
            return BeginMethod(() => method(argument), callback, state);
        }

        /// <summary>
        ///     Begins running a method that returns a result off the caller's thread.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="callback">Method to be called upon completion of the operation, or null.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public static IAsyncResult BeginMethod<TResult>(Func<TResult> method, AsyncCallback callback, object state)
        {
            var task = Task.Factory.StartNew(_ => method(), state, CancellationToken.None,
                TaskCreationOptions.DenyChildAttach, TaskScheduler.Default);
            if (callback != null)
                task.ContinueWith(completed => callback(completed), TaskScheduler.Default);
            return task;
        }

        /// <summary>
        ///     Begins running a method with one argument that returns a result off the caller's thread.
        /// </summary>
        /// <param name="method">The method to run.</param>
        /// <param name="argument">The argument handed to the method.</param>
        /// <param name="callback">Method to be called upon completion of the operation, or null.</param>
        /// <param name="state">An object that can be retrieved from the IAsyncResult.</param>
        /// <returns>An IAsyncResult associated with this asynchronous operation.</returns>
        public static IAsyncResult BeginMethod<T, TResult>(Func<T, TResult> method, T argument, AsyncCallback callback, object state)
        {
            return BeginMethod<TResult>(() => method(argument), callback, state);
        }

        /// <summary>
        ///     Waits for a method begun by <see cref="AsyncHelper"/> to complete.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult associated with this asynchronous operation.</param>
        /// <exception cref="Exception">The exception the method threw.</exception>
        public static void EndMethod(IAsyncResult asyncResult)
        {
            ((Task)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>
        ///     Waits for a method begun by <see cref="AsyncHelper"/> to complete and returns its result.
        /// </summary>
        /// <param name="asyncResult">IAsyncResult associated with this asynchronous operation.</param>
        /// <returns>Result of the method.</returns>
        /// <exception cref="Exception">The exception the method threw.</exception>
        public static TResult EndMethod<TResult>(IAsyncResult asyncResult)
        {
            return ((Task<TResult>)asyncResult).GetAwaiter().GetResult();
        }
    }
}

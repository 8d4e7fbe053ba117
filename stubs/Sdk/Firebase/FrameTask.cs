// Stand-in for Firebase's task results (System.Threading.Tasks.Task<T> as the SDK returns it), written for this project.
using System;
using System.Threading.Tasks;

namespace Firebase
{
    /// <summary>
    /// A finished Task&lt;T&gt; whose ContinueWith(action) runs the action on the main thread in a later frame,
    /// through the SDK's hidden object, instead of on a pool thread, so runs are repeatable. An exception
    /// thrown by the action faults the returned task, as it would in a pool continuation.
    /// </summary>
    public sealed class FrameTask<T> : Task<T>
    {
        readonly string _queueName;

        FrameTask(string queueName, T result) : base(() => result)
        {
            _queueName = queueName;
        }

        internal static FrameTask<T> FromResult(string queueName, T result)
        {
            var task = new FrameTask<T>(queueName, result);
            task.RunSynchronously();
            return task;
        }

        public new Task ContinueWith(Action<Task<T>> continuationAction)
        {
            var done = new TaskCompletionSource<bool>();
            SdkCallbackQueue.Later(_queueName, () =>
            {
                try
                {
                    continuationAction(this);
                    done.SetResult(true);
                }
                catch (Exception e)
                {
                    done.SetException(e);
                }
            });
            return done.Task;
        }
    }
}

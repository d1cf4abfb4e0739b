/*
 * Wraps a Windows Runtime async operation in a Task, completing it from the operation's Completed
 * handler with its result, error or cancellation.
 */
using System.Threading.Tasks;
using Windows.Foundation;

namespace ElneRel
{
	public static class AsyncOperationExtensions
	{
		public static Task<TResult> AsTask<TResult>(this IAsyncOperation<TResult> operation)
		{
			var tcs = new TaskCompletionSource<TResult>();
			operation.Completed += delegate {
				switch (operation.Status)
				{
					case AsyncStatus.Completed:
						tcs.TrySetResult (operation.GetResults ());
						break;
					case AsyncStatus.Error:
						// ErrorCode holds the failure as an exception, which code awaiting the
						// task will see thrown.
						tcs.TrySetException (operation.ErrorCode);
						break;
					case AsyncStatus.Canceled:
						tcs.SetCanceled ();
						break;
				}
			};
			return tcs.Task;
		}
	}
}

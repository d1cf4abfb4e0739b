using System;
using System.Threading.Tasks;
using ElneRel;
using Windows.Foundation;
using Xunit;

namespace Tests
{
	public class ElneRelTests
	{
		// An operation the test finishes by hand, as the Windows Runtime would.
		class Operation<T> : IAsyncOperation<T>
		{
			public AsyncOperationCompletedHandler<T> Completed { get; set; }
			public AsyncStatus Status { get; set; }
			public Exception ErrorCode { get; set; }
			public T Result;
			public T GetResults() { return Result; }
			public void Finish(AsyncStatus status) { Status = status; Completed(this, status); }
		}

		[Fact]
		public void AsTaskCompletesWithTheResultAndFaultsWithTheError()
		{
			var done = new Operation<int> { Result = 42 };
			Task<int> task = done.AsTask();
			Assert.False(task.IsCompleted);
			done.Finish(AsyncStatus.Completed);
			Assert.Equal(42, task.Result);

			var failed = new Operation<int> { ErrorCode = new InvalidOperationException("radio off") };
			Task<int> faulted = failed.AsTask();
			failed.Finish(AsyncStatus.Error);
			Assert.True(faulted.IsFaulted);
			Assert.Equal("radio off", faulted.Exception.InnerException.Message);

			var canceled = new Operation<int>();
			Task<int> cancelTask = canceled.AsTask();
			canceled.Finish(AsyncStatus.Canceled);
			Assert.True(cancelTask.IsCanceled);
		}
	}
}

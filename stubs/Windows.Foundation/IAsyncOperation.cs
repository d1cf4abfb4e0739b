// Stand-in for the Windows Runtime's Windows.Foundation async-operation types, which do not
// exist on .NET Framework under Mono. Only what ElneRel.AsyncOperationExtensions uses.
using System;

namespace Windows.Foundation
{
	public enum AsyncStatus
	{
		Started = 0,
		Completed = 1,
		Canceled = 2,
		Error = 3,
	}

	public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

	public interface IAsyncOperation<TResult>
	{
		AsyncOperationCompletedHandler<TResult> Completed { get; set; }
		AsyncStatus Status { get; }
		Exception ErrorCode { get; }
		TResult GetResults();
	}
}

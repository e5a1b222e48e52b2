using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace Alnotor.Infrastructure.Data
{
	public static class DataStorage
	{
		const int WaitInterval = 6000;

		internal static readonly HttpClient Http = new HttpClient();

		public static Version LastServerVersion { get; set; }
		public static event EventHandler<ExchangeEventArgs> Finished;
		public static event EventHandler<ExchangeEventArgs> Started;
		public static event EventHandler<ExchangeEventArgs> WaitingInvokeResult;

		/// <summary>Runs one call to the app's servers, raising Started, WaitingInvokeResult and Finished around it.</summary>
		public static T Invoke<T>(string message, Func<T> call)
		{
			Started?.Invoke(null, new ExchangeEventArgs(message, ExchangeMessageState.Start, 0));
			var watch = Stopwatch.StartNew();
			var task = Task.Run(call);
			bool waited = false;
			try
			{
				while (!((IAsyncResult)task).AsyncWaitHandle.WaitOne(WaitInterval))
				{
					waited = true;
					WaitingInvokeResult?.Invoke(null, new ExchangeEventArgs(message, ExchangeMessageState.End, watch.ElapsedMilliseconds));
				}
			}
			finally
			{
				var done = new ExchangeEventArgs(message, ExchangeMessageState.Received, watch.ElapsedMilliseconds);
				if (waited)
					WaitingInvokeResult?.Invoke(null, done);
				Finished?.Invoke(null, done);
			}
			return task.GetAwaiter().GetResult();
		}
	}
}

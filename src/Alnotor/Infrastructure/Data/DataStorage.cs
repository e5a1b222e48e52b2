using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace Alnotor.Infrastructure.Data
{
	public static class DataStorage
	{
		const int WaitInterval = 6000;

		internal static readonly HttpClient Http = new HttpClient();

		/// <summary>A synchronous request (no thread-pool thread needed); the answer's text, or an HttpRequestException unless it succeeded.</summary>
		internal static string Send(HttpMethod method, string url, HttpContent content = null)
		{
			using var response = Http.Send(new HttpRequestMessage(method, url) { Content = content });
			string text = new StreamReader(response.Content.ReadAsStream()).ReadToEnd();
			if (!response.IsSuccessStatusCode)
				throw new HttpRequestException(text, null, response.StatusCode);
			return text;
		}

		/// <summary>
		/// A synchronous request that sends the credentials ("login:password"), if any, as Basic authorization; the answer's
		/// bytes. A 401 answer throws UnauthorizedAccessException with the refusal text, another failure an HttpRequestException.
		/// </summary>
		internal static byte[] Receive(HttpClient client, HttpRequestMessage request, string credentials, string refusal)
		{
			if (credentials != null)
				request.Headers.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(credentials)));
			using var response = client.Send(request);
			if (response.StatusCode == HttpStatusCode.Unauthorized)
				throw new UnauthorizedAccessException(refusal);
			response.EnsureSuccessStatusCode();
			return response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
		}

		public static Version LastServerVersion { get; set; }
		public static event EventHandler<ExchangeEventArgs> Finished;
		public static event EventHandler<ExchangeEventArgs> Started;
		public static event EventHandler<ExchangeEventArgs> WaitingInvokeResult;

		/// <summary>Runs one call to the app's servers, raising Started, WaitingInvokeResult and Finished around it.</summary>
		public static T Invoke<T>(string message, Func<T> call)
		{
			Started?.Invoke(null, new ExchangeEventArgs(message, ExchangeMessageState.Start, 0));
			var watch = Stopwatch.StartNew();
			var answer = new TaskCompletionSource<T>();
			new Thread(() =>
			{
				try
				{
					answer.SetResult(call());
				}
				catch (Exception e)
				{
					answer.SetException(e);
				}
			}) { IsBackground = true }.Start();
			var task = answer.Task;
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

using System;
using System.Collections.Generic;

namespace Alnotor.Infrastructure.Data
{
	public static class DataStorage
	{
		/// <summary>Runs one call to the app's servers, raising Started, WaitingInvokeResult and Finished around it.</summary>
		public static T Invoke<T>(string message, Func<T> call) { throw new System.NotImplementedException(); }
		public static Version LastServerVersion { get; set; }
		public static event EventHandler<ExchangeEventArgs> Finished;
		public static event EventHandler<ExchangeEventArgs> Started;
		public static event EventHandler<ExchangeEventArgs> WaitingInvokeResult;
	}
}

using System;
using System.IO;
using System.IO.Compression;
using Alnotor.CompactForms;
using Alnotor.Connectivity.CloudLite;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;
using Alnotor.Warehouse.Compact.Services;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		/// <summary>
		/// Downloads the base's configuration from the cloud server (CloudLiteHelper.Instance, set up by the caller) and
		/// opens it as SelectApp does; keeps the exchange mode the server answered in the base's CloudLiteBaseInfo.json.
		/// A refused token throws UnauthorizedAccessException.
		/// </summary>
		public static void SelectAppCloud(CloudLiteInfo cloudInfo, AppInstanceInfo info, Action<bool> callback, bool quick)
		{
			cloudInfo.Save(Path.Combine(info.ConfigurationPath, "CloudLiteBaseInfo.json"));
			// A server of the older exchange mode still exchanges through the base's data server.
			if (cloudInfo.InternetExchangeMode != "v2")
			{
				SelectApp(info, callback, quick);
				return;
			}
			string error = null;
			if (!(quick && File.Exists(Path.Combine(info.ConfigurationPath, ConfigurationFileName))))
			{
				try
				{
					using var zip = new ZipArchive(new MemoryStream(CloudLiteHelper.Instance.Get(Common.AppBaseId + "/configuration", AuthorizationService.ForceAuthCredentials)));
					zip.ExtractToDirectory(info.ConfigurationPath, true);
				}
				catch (Exception ex) when (ex is not UnauthorizedAccessException)
				{
					Log.Write("SelectAppCloud: download of " + info.Id, ex);
					error = string.Format(LR.Get("The cloud server is not available: {0}"), ex.Message);
				}
			}
			SelectApp(info, fResult =>
			{
				if (!fResult && error != null)
					FormStack.Session["startupError"] = error;
				callback(fResult);
			}, true);
		}
	}
}

using System;
using System.Globalization;
using Alnotor.Infrastructure.Data;
using Alnotor.Warehouse.Compact;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;

namespace Alnotor.Licensing
{
	public static class LicenseManager
	{
		public static void CheckLicense(string[] paths, string deviceId, AppInstanceInfo app, object arg4, string environmentId, bool arg6, DeviceType deviceType)
		{
			CheckLicense(paths, deviceId, app, arg4, environmentId, arg6, deviceType, DateTime.Now, DateTime.Now);
		}

		/// <summary>Asks the licence server for this device's licence; throws a LicensingException when it refuses,
		/// SupportUntilLicensingException when the update subscription ended before releaseDate.</summary>
		public static void CheckLicense(string[] paths, string deviceId, AppInstanceInfo app, object arg4, string environmentId, bool arg6, DeviceType deviceType, DateTime checkDate, DateTime releaseDate)
		{
			string url = MainApp.Configuration.AppSettings["LicenseServerUrl"].TrimEnd('/') + "/license?device=" + Uri.EscapeDataString(deviceId ?? "")
				+ "&base=" + Uri.EscapeDataString(app?.Id ?? "") + "&environment=" + Uri.EscapeDataString(environmentId ?? "")
				+ "&type=" + deviceType + "&date=" + checkDate.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
			string answer;
			try
			{
				var response = DataStorage.Invoke("CheckLicense", () => DataStorage.Http.GetAsync(url).GetAwaiter().GetResult());
				answer = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
				if (!response.IsSuccessStatusCode)
					throw new LicensingException(answer);
			}
			catch (Exception e) when (!(e is LicensingException))
			{
				throw new LicensingException("The licence server is unreachable", e);
			}
			var until = DateTime.Parse(answer, CultureInfo.InvariantCulture);
			if (until < releaseDate.Date)
				throw new SupportUntilLicensingException(until);
		}

		public enum DeviceType
		{
			SignalScout,
		}
	}
}

/*
 * Describes a base registered on the device, written as AppInfo.xml through
 * DataExchanging.Serializer in its own folder under MainPath/Documents. The members marked
 * XmlIgnore hold run-time state only: paths, credentials and cloud info. FillPaths derives a
 * missing ConfigurationPath from the Id and lets DocumentsPath default to it; Save fills the paths
 * before writing, and SearchEarlyConnectedApps rebuilds entries from the folders on disk, pointing
 * each at the folder it came from.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Alnotor.Infrastructure;
using Alnotor.Warehouse.Compact.Exchanging;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	/// <summary>A base (app instance) registered on the device: MainPath/Documents/&lt;folder&gt;/AppInfo.xml.</summary>
	[XmlRoot("AppInstance")]
	public class AppInstanceInfo
	{
		public const string FileName = "AppInfo.xml";

		[XmlAttribute] public string Id { get; set; }
		[XmlAttribute] public string Name { get; set; }
		[XmlAttribute] public string AppTypeId { get; set; }
		[XmlAttribute] public string MSServerAddress { get; set; }
		[XmlAttribute] public string DataServerUrl { get; set; }
		[XmlAttribute] public bool IsDemo { get; set; }
		[XmlAttribute("CloudExchangeMode")] public bool IsCloudExchangeMode { get; set; }
		/// <summary>The data server asks for credentials (set when it answered 401).</summary>
		[XmlAttribute("ServerAuth")] public bool HasServerAuth { get; set; }
		[XmlIgnore] public string ConfigurationPath { get; set; }
		[XmlIgnore] public string DocumentsPath { get; set; }
		/// <summary>"login:password MD5" of a forced authorization, sent to the data server; ResetServerAuth drops it.</summary>
		[XmlIgnore] public string Credentials { get; set; }
		[XmlIgnore] public Alnotor.Connectivity.CloudLite.CloudLiteInfo CloudLiteInformation { get; set; }

		public string SafeDataServerUrl => string.IsNullOrEmpty(DataServerUrl) ? DataServerUrl : new UriBuilder(DataServerUrl) { UserName = "", Password = "" }.Uri.ToString();

		public static string GetAppInfoPath() => Path.Combine(PathConfiguration.MainPath, "Documents");

		public static void FillPaths(AppInstanceInfo info)
		{
			if (string.IsNullOrEmpty(info.ConfigurationPath))
				info.ConfigurationPath = Path.Combine(GetAppInfoPath(), string.Concat(info.Id.Select(c => char.IsLetterOrDigit(c) || c == '-' ? c : '_')));
			if (string.IsNullOrEmpty(info.DocumentsPath))
				info.DocumentsPath = info.ConfigurationPath;
		}

		public string GetDocumentsPath() => DocumentsPath ?? ConfigurationPath;

		public void ResetServerAuth() => Credentials = null;

		public void Save()
		{
			// Filling first gives an entry that has only an Id its folder before the directory is
			// created.
			FillPaths(this);
			Directory.CreateDirectory(ConfigurationPath);
			File.WriteAllText(Path.Combine(ConfigurationPath, FileName), DataExchanging.Serializer.Serialize(this));
		}

		public static AppInstanceInfoList SearchEarlyConnectedApps(bool needAll)
		{
			var list = new AppInstanceInfoList();
			var root = GetAppInfoPath();
			if (!Directory.Exists(root))
				return list;
			// Ordinal sorting gives the same order on every device, whatever the culture or the
			// listing order.
			foreach (var folder in Directory.GetDirectories(root).OrderBy(x => x, StringComparer.Ordinal))
			{
				try
				{
					var file = Path.Combine(folder, FileName);
					// A folder without AppInfo.xml is always skipped; without needAll, so is one
					// whose base has no Configuration.xml yet.
					if (!File.Exists(file) || !needAll && !File.Exists(Path.Combine(folder, MainApp.ConfigurationFileName)))
						continue;
					var info = (AppInstanceInfo)DataExchanging.Serializer.Deserialize(File.ReadAllText(file));
					// The folder actually read overrides any path, so FillPaths then only sets
					// DocumentsPath, to this same folder.
					info.ConfigurationPath = folder;
					FillPaths(info);
					list.Add(info);
				}
				catch (Exception ex)
				{
					// One unreadable entry is logged and skipped, so the other bases are still
					// listed.
					Log.Write("Registry entry " + folder, ex);
				}
			}
			return list;
		}
	}
}

/*
 * Keeps the integrations list and the integration DLLs in MainPath/Integrations, with a Download
 * subfolder for DLLs fetched in the background. The list is read from the downloaded file or from
 * the app's resources. StartDownloadIntegrationsFile refreshes that file at most once per process
 * and writes it only after it parses. A DLL is exported from resources and loaded, or, for web
 * integrations, moved in from Download when a copy waits there; with no copy at all, a download
 * starts so that a later call can load it.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Xml.Linq;
using Alnotor.Infrastructure;
using Alnotor.Infrastructure.Data;

namespace Alnotor.Warehouse.Compact.Integration
{
	/// <summary>DeviceIntegrations.xml and the integration DLLs: shipped in the app's resources, downloaded from the
	/// integrations server into the app folder (DLLs into Download/, moved in place at the next start).</summary>
	public static class IntegrationFilesManager
	{
		const string FileName = "DeviceIntegrations.xml";
		static string Folder => Path.Combine(PathConfiguration.MainPath, "Integrations");
		static string DownloadFolder => Path.Combine(Folder, "Download");
		/// <summary>
		/// 0 until the first download request sets it to 1; it is never reset.
		/// </summary>
		static int _downloadStarted;

		public static DeviceIntegration[] GetIntegrationsFileFromDownload(bool deleteInvalid)
		{
			string path = Path.Combine(Folder, FileName);
			if (!File.Exists(path))
				return null;
			try
			{
				using (var stream = File.OpenRead(path))
					return Parse(stream);
			}
			catch (Exception e)
			{
				Log.Write("Invalid downloaded " + FileName, e);
				// On a missing or unreadable file this returns null; with deleteInvalid the bad
				// file is removed.
				if (deleteInvalid)
					File.Delete(path);
				return null;
			}
		}

		public static DeviceIntegration[] GetIntegrationsFromResources()
		{
			// Returns null when the assembly has no resource named DeviceIntegrations.xml.
			using (var stream = typeof(IntegrationFilesManager).Assembly.GetManifestResourceStream(FileName))
				return stream == null ? null : Parse(stream);
		}

		/// <summary>
		/// Each child of the root becomes one entry in document order, which DefineIntegration's
		/// first-in-the-file tie-break relies on.
		/// </summary>
		public static DeviceIntegration[] Parse(Stream stream) => XDocument.Load(stream).Root.Elements().Select(DeviceIntegration.Create).ToArray();

		public static void StartDownloadIntegrationsFile()
		{
			// Interlocked.Exchange lets only the first caller start the task, even when several
			// threads call at once.
			if (System.Threading.Interlocked.Exchange(ref _downloadStarted, 1) == 1)
				return;
			Task.Run(() =>
			{
				try
				{
					var data = Download(FileName);
					// Parsing before writing keeps a download that can't be parsed from replacing
					// the current file.
					Parse(new MemoryStream(data));
					Directory.CreateDirectory(Folder);
					File.WriteAllBytes(Path.Combine(Folder, FileName), data);
					Log.Write(FileName + " downloaded", Log.LogType.Info);
				}
				catch (Exception e)
				{
					Log.Write($"Downloading {FileName}: {e.GetBaseException().Message}", Log.LogType.Warning);
				}
			});
		}

		/// <summary>A file of the integrations server, or any absolute URL.</summary>
		internal static byte[] Download(string fileName)
		{
			string url = Uri.IsWellFormedUriString(fileName, UriKind.Absolute) ? fileName
				: MainApp.Configuration.AppSettings["IntegrationsServerUrl"].TrimEnd('/') + "/integrations/" + Uri.EscapeDataString(fileName);
			// .Result blocks the calling thread; both download methods here call it inside
			// Task.Run.
			return DataStorage.Invoke("Download " + fileName, () => DataStorage.Http.GetByteArrayAsync(url).Result);
		}

		public static void DownloadIntegrationsDLL(string fileName)
		{
			Task.Run(() =>
			{
				try
				{
					var data = Download(fileName);
					Directory.CreateDirectory(DownloadFolder);
					// Written to Download, not to Folder; TryMoveDownloadedDll puts it in place on
					// a later load.
					File.WriteAllBytes(Path.Combine(DownloadFolder, fileName), data);
				}
				catch (Exception e)
				{
					Log.Write($"Downloading {fileName}: {e.GetBaseException().Message}", Log.LogType.Warning);
				}
			});
		}

		public static bool TryMoveDownloadedDll(string fileName)
		{
			string source = Path.Combine(DownloadFolder, fileName);
			if (!File.Exists(source))
				return false;
			// Overwrites any copy already in Folder.
			File.Move(source, Path.Combine(Folder, fileName), true);
			return true;
		}

		public static void ExportIntegrationsDLLFromResources(string fileName)
		{
			using (var stream = typeof(IntegrationFilesManager).Assembly.GetManifestResourceStream(fileName))
			{
				if (stream == null)
					return;
				Directory.CreateDirectory(Folder);
				// File.Create truncates an existing copy, so the resource version replaces it.
				using (var file = File.Create(Path.Combine(Folder, fileName)))
					stream.CopyTo(file);
			}
		}

		public static Version GetDLLVersion(string fileName)
		{
			try
			{
				// Reading the assembly name serves as a probe: a missing file or one that isn't an
				// assembly gives null.
				return AssemblyName.GetAssemblyName(Path.Combine(Folder, fileName)).Version;
			}
			catch (Exception)
			{
				return null;
			}
		}

		public static Assembly TryLoadAssembly(string fileName)
		{
			try
			{
				return Assembly.LoadFrom(Path.Combine(Folder, fileName));
			}
			catch (Exception e)
			{
				Log.Write("Loading " + fileName, e);
				return null;
			}
		}

		public static Assembly TryLoadAssemblyFromWeb(string fileName)
		{
			// A waiting download takes the place of the current copy before loading; a valid
			// existing DLL loads at once. With neither, the download starts and this call returns
			// null.
			if (TryMoveDownloadedDll(fileName) || GetDLLVersion(fileName) != null)
				return TryLoadAssembly(fileName);
			DownloadIntegrationsDLL(fileName);
			return null;
		}

		public static Assembly TryLoadAssemblyFromResources(string fileName)
		{
			ExportIntegrationsDLLFromResources(fileName);
			// A name with no such resource loads only when a valid copy is already in Folder.
			return GetDLLVersion(fileName) == null ? null : TryLoadAssembly(fileName);
		}
	}
}

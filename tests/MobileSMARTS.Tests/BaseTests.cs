using System;
using System.IO;
using System.Text;
using Alnotor.Warehouse.Compact.Infrastructure.AppSelection;
using Alnotor.Warehouse.Compact.Services;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class BaseTests
	{
		[Theory]
		[InlineData(CheckEntry.ServerToPCVersions, "3.1", "3.9", false)]
		[InlineData(CheckEntry.ServerToPCVersions, "3.1", "4.0", true)]
		[InlineData(CheckEntry.ServerToPCVersions, "3.1", "2.9", true)]
		[InlineData(CheckEntry.PCToServerMajorVersions, "3.1", "4.0", true)]
		[InlineData(CheckEntry.PCToServerMajorVersions, "3.1", "2.0", false)]
		[InlineData(CheckEntry.ServerToPCMajorVersions, "3.1", "2.0", true)]
		[InlineData(CheckEntry.ServerToPCMajorVersions, "3.1", "4.0", false)]
		public void VersionRules(CheckEntry entry, string app, string server, bool critical)
		{
			Assert.Equal(critical, CheckUpdate.IsCriticalVersionDifference(entry, Version.Parse(app), Version.Parse(server)));
			Assert.False(CheckUpdate.IsCriticalVersionDifference(entry, Version.Parse(app), null));
		}

		[Fact]
		public void ParsesLink()
		{
			var link = MSConnectionString.Parse("mobilesmarts://10.0.0.5:8080,backup.local,[::1]:81/base-1", true);
			Assert.Equal(("mobilesmarts", "10.0.0.5:8080", "base-1"), (link.UrlScheme, link.MainHost, link.BaseIdentifierAsString));
			Assert.Equal(new[] { "backup.local", "[::1]:81" }, link.AltHosts);
			Assert.False(MSConnectionString.Parse("mobilesmarts://host/b", true).HaveAltHosts);
		}

		[Theory]
		[InlineData("mobilesmarts://host")]
		[InlineData("mobilesmarts://host/")]
		[InlineData("mobilesmarts:///b")]
		[InlineData("mobilesmarts://host:port/b")]
		[InlineData("mobilesmarts://host,/b")]
		[InlineData("host/b")]
		public void MalformedLinkThrows(string url)
		{
			Assert.Throws<FormatException>(() => MSConnectionString.Parse(url, true));
			Assert.Null(MSConnectionString.Parse(url, false));
		}

		[Fact]
		public void BasesOfAnotherAppTypeAreFiltered()
		{
			var config = new Alnotor.Warehouse.Compact.Config.Config(new MemoryStream(Encoding.UTF8.GetBytes("<config><AppTypeId>shop</AppTypeId></config>")));
			Assert.False(config.IsAppFiltered(new AppInstanceInfo { AppTypeId = "shop" }));
			Assert.False(config.IsAppFiltered(new AppInstanceInfo()));
			Assert.True(config.IsAppFiltered(new AppInstanceInfo { AppTypeId = "office" }));
		}
	}
}

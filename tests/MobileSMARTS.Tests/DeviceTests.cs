using System;
using System.IO;
using System.Linq;
using System.Text;
using Alnotor.Warehouse.Compact.Integration;
using Xunit;

namespace MobileSMARTS.Tests
{
	public class DeviceTests
	{
		static DeviceIntegration[] Parse(string entries) => IntegrationFilesManager.Parse(new MemoryStream(Encoding.UTF8.GetBytes("<integrations>" + entries + "</integrations>")));

		static DeviceIntegration Define(string entries, string model = "m1")
		{
			var found = IntegrationSearchManager.FindPossibleIntegrations(Parse(entries), model, "acme", "brand1", 30, "fw-2.1", new[] { "com.x" }, new Version(3, 5));
			return IntegrationSearchManager.DefineIntegration(found, model, "acme");
		}

		[Theory]
		[InlineData("model='M1'", true)]
		[InlineData("model='m2'", false)]
		[InlineData("manufacturer='acme'", true)]
		[InlineData("manufacturer='other'", false)]
		[InlineData("brand='brand1'", true)]
		[InlineData("brand='b2'", false)]
		[InlineData("minSdk='30' maxSdk='30'", true)]
		[InlineData("minSdk='31'", false)]
		[InlineData("maxSdk='29'", false)]
		[InlineData("firmware='2.1'", true)]
		[InlineData("firmware='3.0'", false)]
		[InlineData("package='com.x'", true)]
		[InlineData("package='com.y'", false)]
		[InlineData("minAppVersion='3.0' maxAppVersion='3.5'", true)]
		[InlineData("minAppVersion='4.0'", false)]
		[InlineData("maxAppVersion='3.4'", false)]
		public void EachCriterionMustHold(string criteria, bool matches)
		{
			Assert.Equal(matches, Define("<dll className='A' " + criteria + "/>") != null);
		}

		[Fact]
		public void ClosestMatchWins()
		{
			const string entries = "<dll className='Maker' manufacturer='acme'/><dll className='MakerSdk' manufacturer='acme' minSdk='21'/>"
				+ "<dll className='Model' model='m1'/><dll className='Both' model='m1' manufacturer='acme'/><plugin intent='p' model='m9' manufacturer='acme'/>";
			Assert.Equal("Both", ((DllDeviceIntegration)Define(entries)).ClassName);
			Assert.Equal("MakerSdk", ((DllDeviceIntegration)Define(entries, "m5")).ClassName);
			Assert.Equal("p", ((PluginDeviceIntegration)Define(entries, "m9")).IntentName);
		}

		[Fact]
		public void ShippedFileNamesTheStandInDevice()
		{
			var all = IntegrationFilesManager.GetIntegrationsFromResources();
			var found = IntegrationSearchManager.FindPossibleIntegrations(all, "standin device", "standin", "standin", 33, "", new string[0], new Version(1, 0));
			var dll = (DllDeviceIntegration)IntegrationSearchManager.DefineIntegration(found, "standin device", "standin");
			Assert.NotNull(typeof(Alnotor.Barcoding.Hardware.MobileComputer).Assembly.GetType(dll.ClassName));
			Assert.Single(all.OfType<PluginDeviceIntegration>());
		}
	}
}

/*
 * Covers login, switching user and base, start and exit handlers, and the operation workflow
 * engine. The first four tests run device sessions through the instance Run helper, which taps
 * Accept and grants all permissions before the given script. Before running, they seed
 * settings.xml, a local base folder or a started server. The later tests build Operation trees in
 * memory and drive ActionWorkflow through the static Run overload. That overload records each
 * asked message and returns the messages joined with the state passed to Ended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Linq;
using Alnotor.Warehouse;
using Xunit;
using Action = Alnotor.Warehouse.Action;

namespace MobileSMARTS.Tests
{
	public class LoginTests
	{
		/// <summary>
		/// Only the output is returned, because these tests judge results by the printed text
		/// alone.
		/// </summary>
		static string Run(Device device, string script) => device.Run("tap Accept\n" + script, "--grant", "all").Output;

		[Fact]
		public void DemoLoginWarehousesAndChangeBase()
		{
			using var device = new Device();
			// Password 2 must fail with a toast and bring back the prompt, and password 1 reaches
			// the warehouse list. Scanning 1002 at the barcode prompt signs in the user whose line
			// is asserted below.
			var output = Run(device, "expect {Barcode or name} 20000\ntype Administrator\ntype 2\ntap OK\ntype 1\ntap OK\nexpect [Shop]\n"
				+ "tap Shop\nexpect [Change user]\ntap Change user\nexpect {Barcode\nscan 1002\nexpect [Change base]\nback\ntap Change base\nexpect [Demo base]\n");
			Assert.Contains("[toast] Wrong user or password", output);
			Assert.Contains("Administrator / Shop", output);
			Assert.Contains("Sample labels", output);
			Assert.Contains("Storekeeper / Main warehouse", output);
			Assert.DoesNotContain("[expect failed]", output);
		}

		[Fact]
		public void AutoAuthorizedUserWithoutWarehouseCannotWork()
		{
			using var device = new Device();
			// The shipped settings are copied with an extra autoAuthorizationUser key of 1003, so
			// the login prompt must never show. The test needs that user to have no warehouse.
			var settings = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Assets", "settings.xml"));
			settings.Root.Element("appSettings").Add(new XElement("add", new XAttribute("key", "autoAuthorizationUser"), new XAttribute("value", "1003")));
			Directory.CreateDirectory(device.MainPath);
			settings.Save(Path.Combine(device.MainPath, "settings.xml"));
			var output = Run(device, "expect [exit 20000\n");
			Assert.DoesNotContain("{Barcode", output);
			Assert.Contains("No warehouse is available for this user.", output);
			Assert.Contains("[exit 0]", output);
		}

		[Fact]
		public void SingleUserBaseWithStartAndExitHandlers()
		{
			using var device = new Device();
			// A base folder under Documents whose configuration names onStart and onExit
			// operations. Bye wraps its messages in a group, so grouped actions inside handlers
			// are covered as well.
			var folder = Directory.CreateDirectory(Path.Combine(device.MainPath, "Documents", "Test")).FullName;
			File.WriteAllText(Path.Combine(folder, "AppInfo.xml"), "<AppInstance Id='test' Name='Test' AppTypeId='warehouse'/>");
			File.WriteAllText(Path.Combine(folder, "Configuration.xml"), "<environment onStart='Hello' onExit='Bye'><warehouse id='1' name='Store'/><documentType name='Picking'/><group name='All'/>"
				+ "<user id='1' name='Solo' group='All' warehouses='1'/><operation name='Hello'><message text='Good morning'/><message text='Coffee'/></operation>"
				+ "<operation name='Bye'><group><message text='Good night'/><message text='Lights off'/></group></operation></environment>");
			// The script taps through both start messages to the Picking list, then through both
			// exit messages after Exit.
			var output = Run(device, "expect Good morning 20000\ntap OK\nexpect Coffee\ntap OK\nexpect Picking\ntap Exit\nexpect Good night\ntap OK\nexpect Lights off\ntap OK\nwait 1000\n");
			Assert.Contains("Solo / Store", output);
			// Only the text after the last Lights off is searched, so the exit handler must not
			// run a second time.
			Assert.DoesNotContain("Good night", output[output.LastIndexOf("Lights off")..]);
			Assert.Contains("[exit 0]", output);
		}

		[Fact]
		public void RefusedDeviceOpensTheBaseWithTheUsersCredentials()
		{
			using var device = new Device();
			// Parent is the b1 base folder, which holds AppInfo.xml and auth.txt beside the
			// Configuration subfolder.
			var data = Directory.CreateDirectory(Path.Combine(device.Data, "server", "bases", "b1", "Configuration")).Parent.FullName;
			File.WriteAllText(Path.Combine(data, "AppInfo.xml"), "<AppInstance Id='b1' Name='B1'/>");
			// Only Ann is listed, with the MD5 hash of pw. Bob exists in the configuration but has
			// no credentials.
			File.WriteAllText(Path.Combine(data, "auth.txt"), "Ann:" + Alnotor.Infrastructure.MD5.Hash("pw"));
			File.WriteAllText(Path.Combine(data, "Configuration", "Configuration.xml"), "<environment><warehouse id='1' name='Depot'/><group name='G'/>"
				+ "<user id='1' name='Ann' group='G' warehouses='1'/><user id='2' name='Bob' group='G' warehouses='1'/></environment>");
			// The server is a separate process and is killed explicitly once the script has
			// finished.
			var (server, url) = Device.StartServer(Path.Combine(device.Data, "server"));
			var folder = Directory.CreateDirectory(Path.Combine(device.MainPath, "Documents", "b1")).FullName;
			File.WriteAllText(Path.Combine(folder, "AppInfo.xml"), $"<AppInstance Id='b1' Name='B1' DataServerUrl='{url}/data/b1'/>");
			// The server refuses the device, as the toast below shows. The wrong password bad must
			// return to the prompt, and pw must open the base as Ann.
			var output = Run(device, "expect {Barcode 20000\ntype Ann\ntype bad\ntap OK\nexpect {Barcode\ntype Ann\ntype pw\ntap OK\nexpect Ann / Depot\n");
			server.Kill();
			Assert.Contains("[toast] The user has insufficient rights to work on the device", output);
			Assert.DoesNotContain("[expect failed]", output);
		}

		/// <summary>
		/// Builds an Operation whose Actions list holds the given actions in order.
		/// </summary>
		static Operation Op(string name, params Action[] actions)
		{
			var op = new Operation(name);
			op.Actions.AddRange(actions);
			return op;
		}

		/// <summary>
		/// The caller reads state right after Start returns, so it relies on the workflow finishing
		/// inside Start when Ask answers inline. If Ended never fires, State stays null.
		/// </summary>
		static (string Asked, ApplicationState? State) Run(Operation op, string cancelAt = null)
		{
			var asked = new List<string>();
			ApplicationState? state = null;
			var workflow = ActionWorkflow.Create(op, null);
			workflow.Ask = (action, answer) =>
			{
				asked.Add(action.Message);
				// Answering false for the action whose message equals cancelAt is how a test
				// cancels the run.
				answer(action.Message != cancelAt);
			};
			workflow.Ended += (s, e) => state = e.State;
			workflow.Start();
			return (string.Join(" ", asked), state);
		}

		[Fact]
		public void WorkflowRunsGroupsAndNestedOperationsInOrder()
		{
			var group = new GroupAction();
			group.Actions.Add(new Action("c"));
			var nested = Op("nested", new Action("b"), group);
			// The expected order a b c d shows that the nested operation and its group run inline,
			// in place. An operation holding only an empty group asks nothing and still completes.
			Assert.Equal(("a b c d", ApplicationState.Completed), Run(Op("main", new Action("a"), new OperationAction(nested, false), new Action("d"))));
			Assert.Equal(("", ApplicationState.Completed), Run(Op("empty", new GroupAction())));
		}

		[Fact]
		public void CancelEndsTheWorkflowCancelled()
		{
			var nested = Op("nested", new Action("b"), new Action("c"));
			// Refusing b stops the workflow before c and before d in the outer operation, and the
			// whole run ends Cancelled.
			Assert.Equal(("a b", ApplicationState.Cancelled), Run(Op("main", new Action("a"), new OperationAction(nested, false), new Action("d")), "b"));
		}

		[Fact]
		public void AsyncOperationRunsOnItsOwn()
		{
			var side = Op("side", new Action("x"), new Action("y"));
			var asked = new List<string>();
			var sideAsked = new ManualResetEventSlim();
			ApplicationState? state = null;
			// The side operation is marked async, so its actions are not part of the main
			// sequence.
			var workflow = ActionWorkflow.Create(Op("main", new OperationAction(side, true), new Action("a")), null);
			workflow.Ask = (action, answer) =>
			{
				if (action.Message == "a")
				{
					asked.Add("a");
					answer(true);
				}
				else
				{
					sideAsked.Set();
					// Every side action is refused, yet main still completes. Refusing inside the
					// async operation does not cancel the main workflow.
					answer(false);
				}
			};
			workflow.Ended += (s, e) => state = e.State;
			workflow.Start();
			Assert.Equal(ApplicationState.Completed, state);
			Assert.Equal("a", string.Join(" ", asked));
			// Side actions are asked on their own timeline, so the test waits up to 5 seconds for
			// one of them.
			Assert.True(sideAsked.Wait(5000));
			// Interactive is the inverse of the async flag passed to OperationAction.
			Assert.False(new OperationAction(side, true).Interactive);
			Assert.True(new OperationAction(side, false).Interactive);
		}

		[Fact]
		public void SettingHidesDemoDocumentTypes()
		{
			var group = new UserGroup();
			group.DocumentTypes.AddRange(new[] { new DocumentType { Name = "a" }, new DocumentType { Name = "b", Demo = true } });
			// Passing true drops types marked Demo, leaving only a. Passing false keeps both
			// types.
			Assert.Equal("a", Assert.Single(group.GetDocumentTypes(true)).Name);
			Assert.Equal(2, group.GetDocumentTypes(false).Count);
		}
	}
}

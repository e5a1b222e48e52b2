/*
 * Reads the open base's configuration file into these static properties. Load parses warehouses,
 * document types, groups, users and operations in that order, so groups can find types and users
 * can find groups and warehouses. Any name that matches nothing throws a FormatException built by
 * Error. Id and the Users, Warehouses and Operations collections are replaced only at the end,
 * after every lookup has passed, so a failed load leaves the earlier ones in place.
 */
using System;
using System.Linq;
using System.Xml.Linq;

namespace Alnotor.Warehouse
{
	/// <summary>
	/// The open base's configuration, loaded from its XML file (src/Assets/DemoBase/Configuration.xml shows the format):
	/// a root &lt;environment id onStart onLogin onExit beforeStart&gt; (handlers name operations) holding
	/// &lt;warehouse id name&gt;, &lt;documentType name demo virtual&gt;, &lt;group name documentTypes="a,b" (all when absent) onStart&gt;,
	/// &lt;user id name barcode password="MD5 hex or empty" group warehouses="1,2"&gt; and &lt;operation name&gt; with
	/// actions &lt;message text&gt;, &lt;group&gt;actions&lt;/group&gt; and &lt;run operation async&gt;.
	/// </summary>
	public static class Environment
	{
		public static string Id { get; private set; }
		public static UserCollection Users { get; private set; } = new UserCollection();
		public static WarehouseCollection Warehouses { get; private set; } = new WarehouseCollection();
		public static OperationCollection Operations { get; private set; } = new OperationCollection();
		public static Operation BeforeOnStartInternal { get; private set; }
		public static Operation OnStartHandler { get; private set; }
		public static Operation OnLoginHandler { get; private set; }
		public static Operation OnExitHandler { get; private set; }

		public static void Load(string fileName)
		{
			var root = XDocument.Load(fileName).Root;
			var warehouses = new WarehouseCollection();
			warehouses.AddRange(root.Elements("warehouse").Select(e => new WarehouseInfo { Id = (string)e.Attribute("id"), Name = (string)e.Attribute("name") }));
			var types = root.Elements("documentType").Select(e => new DocumentType
			{
				Name = (string)e.Attribute("name"),
				Demo = (bool?)e.Attribute("demo") ?? false,
				Virtual = (bool?)e.Attribute("virtual") ?? false
			}).ToList();
			var groups = root.Elements("group").Select(e =>
			{
				var group = new UserGroup { Name = (string)e.Attribute("name"), OnStartHandlerName = (string)e.Attribute("onStart") };
				// With no documentTypes attribute the group gets every declared type. An empty
				// attribute gives none, since List returns no entries. Names match
				// case-sensitively.
				group.DocumentTypes.AddRange(e.Attribute("documentTypes") == null ? types : List(e, "documentTypes").Select(n => types.Find(t => t.Name == n) ?? throw Error(e, n)));
				return group;
			}).ToList();
			var users = new UserCollection();
			foreach (var e in root.Elements("user"))
			{
				var groupName = (string)e.Attribute("group");
				var user = new User
				{
					Id = (string)e.Attribute("id"),
					Name = (string)e.Attribute("name"),
					Barcode = (string)e.Attribute("barcode"),
					Password = (string)e.Attribute("password") ?? "",
					Group = groupName == null ? null : groups.Find(g => g.Name == groupName) ?? throw Error(e, groupName)
				};
				// An absent or empty warehouses attribute gives the user none, and each listed id
				// must name a declared warehouse; for warehouses="1, 2" the ids are "1" and "2".
				user.WarehouseIds.AddRange(List(e, "warehouses").Select(id => warehouses.FindById(id)?.Id ?? throw Error(e, id)));
				users.Add(user);
			}
			var operations = new OperationCollection();
			// Every operation exists before any actions are read, so a run action can name an
			// operation declared later, or its own operation.
			operations.AddRange(root.Elements("operation").Select(e => new Operation((string)e.Attribute("name"))));
			// If a name is duplicated, FindByName returns the first operation, so the actions of
			// both elements land in it and the second operation stays empty.
			foreach (var e in root.Elements("operation"))
				operations.FindByName((string)e.Attribute("name")).Actions.AddRange(Actions(e, operations));

			Operation Handler(string attribute)
			{
				var name = (string)root.Attribute(attribute);
				// A missing attribute means no handler, while an unknown operation name throws.
				return name == null ? null : operations.FindByName(name) ?? throw Error(root, name);
			}
			BeforeOnStartInternal = Handler("beforeStart");
			OnStartHandler = Handler("onStart");
			OnLoginHandler = Handler("onLogin");
			OnExitHandler = Handler("onExit");
			Id = (string)root.Attribute("id");
			Users = users;
			Warehouses = warehouses;
			Operations = operations;
			Log.Write($"Configuration {Id}: {users.Count} users, {warehouses.Count} warehouses, {types.Count} document types, {operations.Count} operations");
		}

		/// <summary>
		/// A missing attribute gives an empty array, and "a, ,b" gives a and b.
		/// </summary>
		static string[] List(XElement e, string attribute) =>
			((string)e.Attribute(attribute) ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

		/// <summary>
		/// The message shows the element and its first attribute, as in &lt;user id="7"&gt; names
		/// an unknown "x".
		/// </summary>
		static FormatException Error(XElement e, string name) =>
			new FormatException($"Configuration: <{e.Name} {e.FirstAttribute}> names an unknown \"{name}\"");

		static ActionCollection Actions(XElement parent, OperationCollection operations)
		{
			var actions = new ActionCollection();
			foreach (var e in parent.Elements())
			{
				var name = (string)e.Attribute("name");
				switch (e.Name.LocalName)
				{
					case "message":
						// The text attribute wins over the element's content.
						actions.Add(new Action((string)e.Attribute("text") ?? e.Value) { Name = name });
						break;
					case "group":
						var group = new GroupAction { Name = name };
						group.Actions.AddRange(Actions(e, operations));
						actions.Add(group);
						break;
					case "run":
						var operation = (string)e.Attribute("operation");
						actions.Add(new OperationAction(operations.FindByName(operation) ?? throw Error(e, operation), (bool?)e.Attribute("async") ?? false));
						break;
					default:
						// Any other element, such as a misspelt action, stops the whole load.
						throw new FormatException("Configuration: unknown action <" + e.Name + ">");
				}
			}
			return actions;
		}
	}
}

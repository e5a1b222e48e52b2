/*
 * Holds the logged-in user and the chosen warehouse, raising a change event on each assignment,
 * and reads the session flags that the exit, change-base and change-user choices set.
 */
using System;
using Alnotor.CompactForms;
using Alnotor.Warehouse.Compact.Services;

namespace Alnotor.Warehouse.Compact
{
	public static partial class MainApp
	{
		static User _currentUser;
		static WarehouseInfo _currentWarehouse;

		/// <summary>
		/// "is true" reads a missing or non-bool entry as false.
		/// </summary>
		public static bool ChangeAppFlag => FormStack.Session["ChangeApp"] is true;
		public static bool EndAppFlag => FormStack.Session["EndApp"] is true;
		/// <summary>Set by MainForm's "Change user": the next login asks, without autologin.</summary>
		public static bool ChangeUserFlag => FormStack.Session["ChangeUser"] is true;
		public static UserGroup CurrentGroup => CurrentUser?.Group;
		public static string CurrentWarehouseId => CurrentWarehouse?.Id;
		public static WarehouseInfo CurrentWarehouseWithNull => _currentWarehouse;
		public static bool IsIntentWithDocument { get; set; }
		public static event EventHandler CurrentUserChanged;
		public static event EventHandler CurrentWarehouseChanged;

		public static User CurrentUser
		{
			get => _currentUser;
			set
			{
				_currentUser = value;
				if (value != null)
				{
					FormStack.Session["ChangeUser"] = null;
					AuthorizationService.SaveLogin(value);
				}
				// Raised on every set, including null or the same user again.
				CurrentUserChanged?.Invoke(null, EventArgs.Empty);
			}
		}

		public static WarehouseInfo CurrentWarehouse
		{
			get => _currentWarehouse;
			set
			{
				_currentWarehouse = value;
				CurrentWarehouseChanged?.Invoke(null, EventArgs.Empty);
			}
		}

		/// <summary>Shows the login (the base's OnLogin handler or BarcodeLoginForm) through the owner form.</summary>
		public static void ProcessLogin()
		{
			// FormStack runs the owner form's login on the thread it needs when called from
			// elsewhere.
			FormStack.InvokeIfNeeded(() => FormStack.OwnerForm.ProcessLogin(), false);
		}
	}
}

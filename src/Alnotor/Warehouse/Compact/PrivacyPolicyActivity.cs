using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public class PrivacyPolicyActivity : Android.App.Activity
	{
	}
}

/*
 * A plain list of actions with no members of its own.
 */
using System.Collections.Generic;

namespace Alnotor.Warehouse
{
	public class ActionCollection : List<Action>
	{
	}
}

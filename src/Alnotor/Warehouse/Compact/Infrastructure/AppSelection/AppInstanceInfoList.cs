/*
 * A list of registered bases with a lookup by Id that returns null when none matches.
 */
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Infrastructure.AppSelection
{
	public class AppInstanceInfoList : List<AppInstanceInfo>
	{
		public AppInstanceInfo FindById(string id) => Find(x => x.Id == id);
	}
}

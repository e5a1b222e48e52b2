// Stand-in for the Android platform (host), not Android itself.
using System;
using System.Collections.Generic;

namespace Android.App
{
	public class AlarmManager : Java.Lang.Object
	{
		public virtual void Set(AlarmType type, long triggerAtMillis, PendingIntent operation) { throw new System.NotImplementedException(); }
		public virtual void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation) { throw new System.NotImplementedException(); }
		public virtual void SetExactAndAllowWhileIdle(AlarmType type, long triggerAtMillis, PendingIntent operation) { throw new System.NotImplementedException(); }
	}
}

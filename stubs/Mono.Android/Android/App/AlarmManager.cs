// Android stand-in. Alarms are recorded and printed as "[alarm] ...", not fired.
using System.Collections.Generic;

namespace Android.App
{
	public class AlarmManager : Java.Lang.Object
	{
		public static readonly List<string> Alarms = new List<string>();
		public virtual void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			var alarm = $"{type} at {System.DateTimeOffset.FromUnixTimeMilliseconds(triggerAtMillis).LocalDateTime:HH:mm:ss}: {operation}";
			lock (Alarms)
				Alarms.Add(alarm);
			Host.Print("[alarm] " + alarm);
		}
		public virtual void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation) => Set(type, triggerAtMillis, operation);
		public virtual void SetExactAndAllowWhileIdle(AlarmType type, long triggerAtMillis, PendingIntent operation) => Set(type, triggerAtMillis, operation);
	}
}

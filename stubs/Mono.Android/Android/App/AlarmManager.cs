// Android stand-in. Alarms are recorded and printed as "[alarm] ...", not fired.

namespace Android.App
{
	public class AlarmManager : Java.Lang.Object
	{
		/// <summary>
		/// Never fires here, unlike Android, which sends the PendingIntent.
		/// </summary>
		public virtual void Set(AlarmType type, long triggerAtMillis, PendingIntent operation)
		{
			Host.Print($"[alarm] {type} at {System.DateTimeOffset.FromUnixTimeMilliseconds(triggerAtMillis).LocalDateTime:HH:mm:ss}: {operation}");
		}
		public virtual void SetExact(AlarmType type, long triggerAtMillis, PendingIntent operation) => Set(type, triggerAtMillis, operation);
		public virtual void SetExactAndAllowWhileIdle(AlarmType type, long triggerAtMillis, PendingIntent operation) => Set(type, triggerAtMillis, operation);
	}
}

// Android stand-in.
namespace Java.Lang
{
	public class Thread : Java.Lang.Object
	{
		[System.ThreadStatic] static Thread current;
		readonly System.Threading.Thread thread = System.Threading.Thread.CurrentThread;
		string name;
		public static IUncaughtExceptionHandler DefaultUncaughtExceptionHandler { get; set; }
		public string Name { get => name ?? thread.Name; set => name = value; }
		/// <summary>
		/// Null when unset here; Java falls back to the thread's group.
		/// </summary>
		public virtual IUncaughtExceptionHandler UncaughtExceptionHandler { get; set; }
		public static Thread CurrentThread() => current ??= new Thread();
		public interface IUncaughtExceptionHandler : Android.Runtime.IJavaObject
		{
			void UncaughtException(Java.Lang.Thread t, Java.Lang.Throwable e);
		}
	}
}

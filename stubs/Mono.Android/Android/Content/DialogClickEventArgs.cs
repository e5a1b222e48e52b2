// Android stand-in.
namespace Android.Content
{
	public class DialogClickEventArgs : System.EventArgs
	{
		public DialogClickEventArgs(int which) { Which = which; }
		public int Which { get; }
	}
}

// Android stand-in.
namespace Android.Views
{
	public interface IWindowManager : IViewManager
	{
		Display DefaultDisplay { get; }
	}
}

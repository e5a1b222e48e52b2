// Android stand-in.
namespace Java.Lang
{
	public sealed class String : Java.Lang.Object, ICharSequence
	{
		readonly string text;
		public String(string text) { this.text = text; }
		public override string ToString() => text;
	}
}

// Android stand-in.
namespace Android.App
{
	public sealed class MetaDataAttribute : System.Attribute
	{
		/// <summary>
		/// The name argument is dropped here, where the real attribute keeps it as its Name
		/// property.
		/// </summary>
		public MetaDataAttribute(string name) { }
		public string Value { get; set; }
	}
}

/*
 * Holds a language code as a plain settable property.
 */
namespace Alnotor
{
	public class LocalizationAssets
	{
		public string LanguageCode { get; set; }
	}
}

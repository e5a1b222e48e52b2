using System;
using System.Collections.Generic;

namespace Alnotor
{
	public class LocalizationAssets
	{
		public string LanguageCode { get; set; }
	}
}

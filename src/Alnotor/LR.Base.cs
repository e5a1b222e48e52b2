using System;
using System.Collections.Generic;

namespace Alnotor
{
	public static partial class LR
	{
		public static LocalizationAssets CurrentLocalizationAssets { get; }
		public static void Initialize(string documentsPath) { throw new System.NotImplementedException(); }
		public static void InitializeBaseOnly(string documentsPath) { throw new System.NotImplementedException(); }
	}
}

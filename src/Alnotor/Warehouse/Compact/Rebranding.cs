using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact
{
	public static class Rebranding
	{
		public static bool HasBrandName { get; }
		public static bool HasBrandNameApplied { get; set; }
		public static bool HasLogoCaptionApplied { get; set; }
		public static string GetBaseBrandName(string baseFolder) { throw new System.NotImplementedException(); }
		public static Android.Graphics.Bitmap GetBaseLogotypeCaption(string baseFolder) { throw new System.NotImplementedException(); }
		public static string GetBrandName() { throw new System.NotImplementedException(); }
		public static Android.Graphics.Bitmap GetLogotypeCaption() { throw new System.NotImplementedException(); }
		public static Android.Graphics.Bitmap GetLogotypeCaptionDefault(Android.Content.Res.Resources resources, int resId1, int resId2, int resId3, Android.Graphics.BitmapFactory.Options options) { throw new System.NotImplementedException(); }
		public static bool HasBaseBrandName(string baseFolder) { throw new System.NotImplementedException(); }
	}
}

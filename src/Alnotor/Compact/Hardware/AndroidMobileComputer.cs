using System;
using System.Collections.Generic;

namespace Alnotor.Compact.Hardware
{
	public class AndroidMobileComputer : Alnotor.Barcoding.Hardware.MobileComputer
	{
		public static Alnotor.Barcoding.Hardware.MobileComputer CreateAndroidMobile(bool integrationLoadFailed) { throw new System.NotImplementedException(); }
		public static void GlobalCameraClick() { throw new System.NotImplementedException(); }
		public static void InitGlobalCameraScanner() { throw new System.NotImplementedException(); }
	}
}

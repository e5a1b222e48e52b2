using System;
using System.Collections.Generic;

namespace Alnotor.Barcoding.Hardware
{
	public abstract class MobileComputer : Alnotor.Barcoding.IBarcodeSender
	{
		public int? CustomEnterKeyCode { get; }
		public int? CustomEscapeKeyCode { get; }
		public bool HasArrows { get; }
		public bool IsConnected { get; }
		public bool IsHardwareScanner { get; }
		public bool? PreferredActionBarHidden { get; }
		public bool? PreferredBottomPanelHidden { get; }
		public bool? PreferredLeftMenuLandscapeHidden { get; }
		public Android.Content.PM.ScreenOrientation? PreferredScreenOrientation { get; }
		public BarcodeScanner Scanner { get; }
		public event EventHandler<Alnotor.Barcoding.ScanEventArgs> PreviewScan;
		public void EnterLockMode() { throw new System.NotImplementedException(); }
		public void ExitLockMode() { throw new System.NotImplementedException(); }
		public void TurnOffScanner() { throw new System.NotImplementedException(); }
		public void TurnOnScanner(object callback) { throw new System.NotImplementedException(); }
	}
}

/*
 * Provides the base for a device: virtual properties give device traits with defaults, where null
 * means no preference. Scanner state is kept in Scanner, and each real change is passed to
 * SetScanner, which subclasses override. SendBarcode delivers each barcode through PreviewScan and
 * then Scan.
 */
using System;
using Android.App;
using Android.Content;

namespace Alnotor.Barcoding.Hardware
{
	public abstract class MobileComputer : IBarcodeSender, IDisposable
	{
		protected MobileComputer(Context context)
		{
			Context = context;
		}

		protected Context Context { get; }
		public virtual int? CustomEnterKeyCode => null;
		public virtual int? CustomEscapeKeyCode => null;
		public virtual bool HasArrows => true;
		public virtual bool IsConnected => true;
		public virtual bool IsHardwareScanner => true;
		public virtual bool? PreferredActionBarHidden => null;
		public virtual bool? PreferredBottomPanelHidden => null;
		public virtual bool? PreferredLeftMenuLandscapeHidden => null;
		public virtual Android.Content.PM.ScreenOrientation? PreferredScreenOrientation => null;
		public virtual string DeviceName => Android.OS.Build.Manufacturer + " " + Android.OS.Build.Model;
		public BarcodeScanner Scanner { get; } = new BarcodeScanner();
		public event EventHandler<ScanEventArgs> PreviewScan;
		public event EventHandler<ScanEventArgs> Scan;

		/// <summary>
		/// Lock task mode applies only when Context is an Activity; otherwise the call does
		/// nothing.
		/// </summary>
		public void EnterLockMode() => (Context as Activity)?.StartLockTask();

		public void ExitLockMode() => (Context as Activity)?.StopLockTask();

		/// <summary>
		/// The callback is ignored, and SetScanner runs only on a state change, so a repeated call
		/// does not repeat it.
		/// </summary>
		public void TurnOnScanner(object callback)
		{
			if (!Scanner.IsTurnedOn)
				SetScanner(Scanner.IsTurnedOn = true);
		}

		public void TurnOffScanner()
		{
			if (Scanner.IsTurnedOn)
				SetScanner(Scanner.IsTurnedOn = false);
		}

		protected virtual void SetScanner(bool on)
		{
		}

		/// <summary>Delivers a read barcode: PreviewScan first, then Scan unless a PreviewScan handler took it.</summary>
		public void SendBarcode(string text)
		{
			// A barcode that arrives while the scanner is off is dropped.
			if (!Scanner.IsTurnedOn)
				return;
			var e = new ScanEventArgs { BarcodeData = new BarcodeData(text) };
			PreviewScan?.Invoke(this, e);
			// A PreviewScan handler that sets Handled keeps Scan from being raised.
			if (!e.Handled)
				Scan?.Invoke(this, e);
		}

		/// <summary>
		/// Dispose turns the scanner off, so SetScanner(false) runs only if the scanner was on.
		/// </summary>
		public virtual void Dispose() => TurnOffScanner();
	}
}

using System;
using System.Collections.Generic;

namespace Alnotor.Warehouse.Compact.Camera
{
	public class Device
	{
		public static Device Current { get; }
		public bool IsShowing { get; }
		public bool IsTurnedOn { get; }
		public void HideCameraPreviewUI() { throw new System.NotImplementedException(); }
		public void ShowCameraPreviewUI(bool arg) { throw new System.NotImplementedException(); }
		public void TurnOff() { throw new System.NotImplementedException(); }
		public void TurnOn() { throw new System.NotImplementedException(); }
	}
}

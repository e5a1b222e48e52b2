/*
 * Lets a device turn one key event into the events to dispatch.
 */
using System.Collections.Generic;

namespace Alnotor.Barcoding.Hardware
{
	public interface IHasKeyboardProcessingStrategy
	{
		IEnumerable<Android.Views.KeyEvent> GetActualEvents(Android.Views.KeyEvent keyEvent);
	}
}

using System;
using System.Collections.Generic;

namespace Alnotor.CompactForms
{
	public delegate void ActivityResultEventHandler(object sender, ActivityResultEventArgs e);
}

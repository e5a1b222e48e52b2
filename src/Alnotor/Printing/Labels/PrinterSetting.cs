namespace Alnotor.Printing.Labels
{
	/// <summary>Label printer settings; the models it knows ship as PrinterModels.xml, embedded in this assembly.</summary>
	public class PrinterSetting
	{
	}
}

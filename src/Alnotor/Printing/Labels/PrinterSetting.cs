namespace Alnotor.Printing.Labels
{
	/// <summary>Label printer settings; the models it knows ship as PrinterModels.xml, embedded in this assembly. Label printing is not an issue yet.</summary>
	public class PrinterSetting
	{
	}
}

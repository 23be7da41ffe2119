namespace PagerTool
{
	/// <summary>
	/// What to print, as chosen in selectPrintDlg: the caller reads it after the dialog closes with OK.
	/// </summary>
	public class PrintSettings
	{
		public bool bPrintZenders;
		public bool bPrintSettings;
		public bool bPrintLog;
		public short iLogPrintStart;
		public short iLogPrintEnd;
	}
}

/*
 * Builds a print preview for one or more printable controls and shows it as a modal dialog. The
 * two single-component overloads wrap their argument in an array and pass it to the array
 * overload, which does all the work. That overload joins the controls into one composite document
 * with a centred header and a footer of print date and time, system name and page numbers. It
 * hides the file, export and direct-print commands, sizes the preview to the primary screen, and
 * disposes everything once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraPrintingLinks;

namespace Caltevan.XtraEditors
{
	//---------------------------------------------------------------------------
	// XtraPrinting Class
	//---------------------------------------------------------------------------
	public sealed class XtraPrinting
	{
		//-----------------------------------------------------------------------

		private XtraPrinting() {}
		
		//-----------------------------------------------------------------------

		public static void PrintComponent(IPrintable comp, string sysname, string header, IWin32Window owner)
		{
			// Without a landscape argument the output is portrait.
			PrintComponent(new IPrintable[]{comp}, sysname, header, owner, false);
		}

		//-----------------------------------------------------------------------

		public static void PrintComponent(IPrintable comp, string sysname, string header, IWin32Window owner, bool landscape)
		{
			PrintComponent(new IPrintable[]{comp}, sysname, header, owner, landscape);
		}

		//-----------------------------------------------------------------------

		public static void PrintComponent(IPrintable[] comp, string sysname, string header, IWin32Window owner, bool landscape)
		{
			// Pending window messages are processed before the document is built.
			Application.DoEvents();

			PrintingSystem ps = new PrintingSystem();
			CompositeLink link = new CompositeLink();
			link.PrintingSystem = ps;

			// A null array throws here; null entries are skipped, and each remaining control
			// becomes its own link, in array order.
			for(int i = 0; i < comp.GetLength(0); i++)
			{
				if (comp.GetValue(i) != null)
				{
					PrintableComponentLink pcl = new PrintableComponentLink();
					pcl.Component = (IPrintable) comp.GetValue(i);
					link.Links.Add(pcl);
				}
			}
		      
			PageHeaderArea pha = new PageHeaderArea();
			pha.LineAlignment = BrickAlignment.Center;
			// The header keeps the default font family at 16 points; this new Font is disposed
			// after the preview closes.
			pha.Font = new Font(pha.Font.FontFamily, 16);
			pha.Content.Add(header);

			PageFooterArea pfa = new PageFooterArea();
			pfa.LineAlignment = BrickAlignment.Far;
			// The three content entries fill the footer's left, centre and right sections, and the
			// library replaces the bracketed placeholders with print date and time and page
			// numbering.
			pfa.Content.Add("[Date Printed][Time Printed]");
			pfa.Content.Add(sysname);
			pfa.Content.Add("[Page # of Pages #]");

			link.PageHeaderFooter = new PageHeaderFooter(pha, pfa);

			// Paper size comes from the default printer's settings.
			ps.PageSettings.AssignDefaultPrinterSettings();
			link.PaperKind = ps.PageSettings.PaperKind;
			link.Landscape = landscape;
			link.BreakSpace = 7;
			// The document is generated from the settings applied so far, so it must come after
			// the links, header, footer, paper and orientation are set.
			link.CreateDocument();

			// Commands that send, export, open, save or print without preview are hidden, so
			// printing only happens from the preview.
			ps.SetCommandVisibility(PrintingSystemCommand.SendFile,        CommandVisibility.None);
			ps.SetCommandVisibility(PrintingSystemCommand.ExportFile,      CommandVisibility.None);
			ps.SetCommandVisibility(PrintingSystemCommand.Open,            CommandVisibility.None);
			ps.SetCommandVisibility(PrintingSystemCommand.Save,            CommandVisibility.None);
			ps.SetCommandVisibility(PrintingSystemCommand.PrintDirect,     CommandVisibility.None);
			ps.SetCommandVisibility(PrintingSystemCommand.ClosePreview,    CommandVisibility.All);
			ps.SetCommandVisibility(PrintingSystemCommand.Watermark,       CommandVisibility.All);
			ps.SetCommandVisibility(PrintingSystemCommand.EditPageHF,      CommandVisibility.All);
			ps.SetCommandVisibility(PrintingSystemCommand.Scale,           CommandVisibility.All);
			ps.SetCommandVisibility(PrintingSystemCommand.HandTool,        CommandVisibility.All);
			ps.SetCommandVisibility(PrintingSystemCommand.Customize,       CommandVisibility.All);
			((Form)ps.PreviewFormEx).ShowInTaskbar = false;
			((Form)ps.PreviewFormEx).MinimizeBox = false;
			((Form)ps.PreviewFormEx).StartPosition = FormStartPosition.Manual;
			((Form)ps.PreviewFormEx).Location      = Screen.PrimaryScreen.WorkingArea.Location;
			((Form)ps.PreviewFormEx).Height        = Screen.PrimaryScreen.WorkingArea.Height - 20;
			((Form)ps.PreviewFormEx).Width         = Screen.PrimaryScreen.WorkingArea.Width  * 2 / 3;
			((PrintPreviewFormExBase)ps.PreviewFormEx).PrintingSystem.ShowPrintStatusDialog = false;

			// The working directory is saved and restored so that any change made while the dialog
			// is open does not carry over to the rest of the program.
			string dir= Environment.CurrentDirectory;
			((PrintPreviewFormExBase)ps.PreviewFormEx).ShowDialog(owner);
			Environment.CurrentDirectory = dir;
			pha.Font.Dispose();
			// The preview form and link are disposed before the printing system that owns them.
			ps.PreviewFormEx.Dispose();
			link.Dispose();
			ps.Dispose();
		}

		//-----------------------------------------------------------------------
	}
	//---------------------------------------------------------------------------
}

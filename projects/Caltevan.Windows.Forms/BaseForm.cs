using System;
using System.Windows.Forms;
using System.Drawing;

namespace Caltevan.Windows.Forms
{
	///<summary>
	/// Base form for all application forms.
	///</summary>
	public class BaseForm : Form
	{
		/// <summary>
		/// Whether infopanel_Click is attached, so each call detaches it once and repeated calls
		/// never stack handlers.
		/// </summary>
		private bool hasInfoEvent = false;
		/// <summary>
		/// One font shared by every BaseForm; setting Font or BaseFont on any instance changes what
		/// every instance reports.
		/// </summary>
		private static Font baseFont = new Font("Tahoma", 8.25f);

		///<summary>Show the message using the specified parameters.</summary>
		public virtual void ShowMessage(PanelMessageType type, string text, string info)
		{
		}

		public BaseForm()
		{
		}

		#region Properties
		public override Font Font
		{
			get
			{
				return baseFont;
			}
			set
			{
				baseFont = value;
			}
		}

		public static Font BaseFont
		{
			get
			{
				return baseFont;
			}
			set
			{
				baseFont = value;
			}
		}

		///<value>Returns the Window State of the main form.</value>
		public FormWindowState WindowStateMain
		{
			get
			{
				Form pf = ParentForm;
				if ( pf != null ) return pf.WindowState;

				return WindowState;
			}
		}
		#endregion

		///<summary>Show the message using the specified parameters.</summary>
		///<param name="type">The message type</param>
		///<param name="text">The text to be displayed on the message panel.</param>
		public void ShowMessage(PanelMessageType type, string text)
		{
			ShowMessage(type, text, string.Empty);
		}

		///<summary>Clear the messages on the message panel.</summary>
		public void ShowMessage()
		{
			ShowMessage(PanelMessageType.None, string.Empty, string.Empty);
		}

		///<summary>Show the message using the specified parameters.</summary>
		///<param name="msgpanel">The message panel.</param>
		///<param name="infopanel">The message panel to be used for showing the
		///				information panel (if required).</param>
		///<param name="type">The message type</param>
		///<param name="text">The text to be displayed on the message panel.</param>
		///<param name="info">The additional infomation to be displayed if the message
		///				is an error message.</param>
		///<param name="infoheading">The heading for the additional information.</param>
		public void ShowMessage(ToolStripStatusLabel msgpanel, ToolStripStatusLabel infopanel, PanelMessageType type, string text, string info, string infoheading)
		{
			msgpanel.Text = text;
			Color[] colors;
			// Error and SystemError share red on white, and None or any other value restores the
			// system colours. Each array holds the back colour, then the fore colour.
			switch ( type )
			{
				case PanelMessageType.Error:
					colors = new Color[] { Color.Red, Color.White };
					break;

				case PanelMessageType.Warning:
					colors = new Color[] { Color.Yellow, Color.Black };
					break;

				case PanelMessageType.Info:
					colors = new Color[] { Color.Green, Color.White };
					break;
					
				case PanelMessageType.SystemError:
					colors = new Color[] { Color.Red, Color.White };
					break;

				default:
					colors = new Color[] { SystemColors.Control, SystemColors.WindowText };
					break;
			}

			msgpanel.BackColor = colors[0];
			msgpanel.ForeColor = colors[1];

			// Remove the event
			if ( hasInfoEvent && infopanel != null )
			{
				infopanel.Click -= new EventHandler(infopanel_Click);
				hasInfoEvent = false;
			}

			// Only non-empty info makes the info panel clickable; null or empty info clears it.
			if ( infopanel != null && info != null && info.Length > 0 )
			{
				msgpanel.Text += Resource.ERRORINFO;

				infopanel.Text = "!";
				infopanel.BackColor = Color.Yellow;
				infopanel.ForeColor = Color.Black;
				// The order is heading, text, info; infopanel_Click reads them in that order as
				// Message, Info and Detail.
				infopanel.Tag = new string[] { infoheading, text, info };

				infopanel.Click += new EventHandler(infopanel_Click);
				hasInfoEvent = true;
			}
			else if ( infopanel != null )
			{
				infopanel.Text = string.Empty;
				infopanel.BackColor = SystemColors.Control;
				infopanel.ForeColor = SystemColors.WindowText;
				infopanel.Tag = null;
			}
			// Lets the panels repaint before control returns to a caller that may keep the UI
			// thread busy.
			Application.DoEvents();
		}

		#region Event Handling
		private void infopanel_Click(object sender, System.EventArgs e)
		{
			ToolStripStatusLabel panel = sender as ToolStripStatusLabel;
			if ( panel == null ) return;
			if ( panel.Tag == null ) return;

			string[] strs = panel.Tag as string[];
			using ( ExceptionForm form = new ExceptionForm() )
			{
				form.Message = strs[0];
				form.Info = strs[1];
				form.Detail = strs[2];
				form.ShowDetail = true;
				form.ShowDialog(this);
			}
		}
		#endregion
	}
}

/*
 * The main application window: it runs the startup sequence of license check, user logon, database
 * upgrade, concurrent-user and version checks, collection choice and date-format check, and then
 * hosts child forms in its client area. The left navigation bar and the navigation menu are
 * rebuilt from the menu group and item rows of the shared code data set. Each item becomes an
 * Action whose tag holds an assembly and class name, which ShowChildForm opens. The Update
 * handlers of two init actions finish startup once OnLoad sets FormLoaded and logon has completed.
 * When a form is shown, its menus, tool strips and status strip are merged into the main ones, and
 * each successful switch is recorded in a navigation history and an eight-entry recent list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraNavBar;

using Microsoft.Samples;

using Caltevan.Common;
using Caltevan.Windows.Forms;

using Pellavo.Data.Common;
using Pellavo.Data.Rules;

using WinApp.Forms;

using WA = Caltevan.Windows.Forms;
using AR = Caltevan.Data.Rules;

/// <summary>
/// Main application window
/// </summary>
public sealed class MainForm : ParentForm
{
	// Variables
	//

	private static bool FormLoaded = false;

	/// <summary>
	/// Holds the result of the active child form's RetrieveData. It is set to false when a load
	/// fails or no child form is active, and the collection actions only test it against null.
	/// </summary>
	private object recordsAvailable = false;

	/// <summary>
	/// Empty until OnLoad verifies the license, then the license info text shown on the startup
	/// panel and in the system info dialog.
	/// </summary>
	private string appInfo;				// Info na Panelu o programu

	/// <summary>
	/// Guards MenuNavigation_Execute against being entered again while a form switch is in
	/// progress; its finally block resets the flag.
	/// </summary>
	private bool navigating;

	/// <summary>
	/// Created the first time the collection dialog is needed and reused for every later opening.
	/// </summary>
	private CollSelForm collSelForm;

	/// <summary>
	/// Both rules objects share the database settings and lookup data. UserCredRules handles logon,
	/// logout, collection choice and session checks, and CodeRules fills the menu tables and
	/// switches the code tables to another collection.
	/// </summary>
	private UserCredDataSetRules UserCredRules = new UserCredDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);
	private CodeDataSetRules CodeRules = new CodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData);

	/// <summary>
	/// The constructor calls CreateControl on it so it already has a handle when Help.ShowHelp uses
	/// it as the parent of help windows.
	/// </summary>
	private Form helpForm = new Form();				// Helper Form - slouzi pro vyvolani Help Windows

	/// <summary>
	/// Docked into the client area as a non-top-level form. AfterShowChildForm hides it while a
	/// child form is open and shows it again when none is.
	/// </summary>
	private StartupInfoForm startupInfoForm = new StartupInfoForm();

	/// <summary>
	/// navigationList backs the previous and next actions. mruList keeps at most eight actions, and
	/// the recent drop-down skips its entry at index 0.
	/// </summary>
	private NavigationList<WA.Action> navigationList = new NavigationList<WA.Action>();
	private MruList<WA.Action> mruList = new MruList<WA.Action>(8);

	/// <summary>
	/// Owns the non-visual components (action lists, actions, context menu, look and feel), which
	/// Dispose releases with the form.
	/// </summary>
	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.MenuStrip MainMenuStrip;
	private System.Windows.Forms.ToolStrip MainToolStrip1;
	private DevExpress.XtraNavBar.NavBarControl MainNavBar;
	private System.Windows.Forms.Splitter SplitterLeft;
	private System.Windows.Forms.ToolStripMenuItem MenuUser;
	private System.Windows.Forms.ToolStripMenuItem MenuPrint;
	private System.Windows.Forms.ToolStripMenuItem MenuNav;
	private System.Windows.Forms.ToolStripMenuItem MenuHelp;
	private System.Windows.Forms.ToolStripMenuItem MenuHelpDefault;
	/// <summary>
	/// Holds the fixed actions behind the menus and toolbars. It starts disabled, and RefreshMenu
	/// enables it once the navigation menu exists.
	/// </summary>
	private WA.ActionList FormActions;
	private System.Windows.Forms.ToolStripSeparator MenuHelpSep5;
	private System.Windows.Forms.ToolStripMenuItem MenuSystemInfo;
	private System.Windows.Forms.ToolStripMenuItem MenuPrintSetup;
	private WA.Action actChildFormPrint;
	private System.Windows.Forms.StatusStrip MainStatusStrip;
	private System.Windows.Forms.ToolStripStatusLabel MainStatusLabel;
	private System.Windows.Forms.ContextMenuStrip ContextMenuStrip1;
	private System.Windows.Forms.ToolStripMenuItem ContextMenuPrint;
	private System.Windows.Forms.ToolStripMenuItem ContextMenuDefaultHelp;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep1;
	private WA.Action actPrintSetup;
	private WA.Action actOptions;
	private WA.Action actLogOff;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep2;
	private System.Windows.Forms.ToolStripMenuItem MenuOptions;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep4;
	private System.Windows.Forms.ToolStripMenuItem MenuLogOff;
	private WA.Action actHelpSystemInfo;
	private WA.Action actChildFormDefaultHelp;
	private System.Windows.Forms.ToolStripPanel MainToolStripPanel;
	private System.Windows.Forms.ToolStripStatusLabel SysTitleStatusLabel;
	private System.Windows.Forms.ToolStripStatusLabel actWindowsStatusLabel;
	private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel;
	private System.Windows.Forms.ToolStripMenuItem MenuHelpTopic;
	private System.Windows.Forms.ToolStripMenuItem MenuUserGuide;
	private System.Windows.Forms.ToolStripMenuItem mnuHelpSupport;
	/// <summary>
	/// Holds actInitMenu and actInitWindow, whose Update handlers finish startup.
	/// ResetActionsStatus disables the whole list after the window is set up.
	/// </summary>
	private WA.ActionList InitActionList;
	private WA.Action actInitMenu;
	private System.Windows.Forms.ToolStrip CollToolStrip;
	private System.Windows.Forms.ToolStripButton tsbSelColl;
	private System.Windows.Forms.HelpProvider HelpProvider1;
	private WA.Action actHelpTopic;
	private WA.Action actUserGuide;
	private WA.Action actHelpSupport;
	private WA.Action actInitWindow;
	private WA.Action actCollSwitch;
	private WA.Action actSelColl;
	private System.Windows.Forms.ToolStripMenuItem MenuColl;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep3;
	/// <summary>
	/// Receives one action per navigation item; RefreshMenu clears and refills it on every rebuild.
	/// </summary>
	private WA.ActionList FormActionList;
	private System.Windows.Forms.ToolStripLabel CollLabel;
	private System.Windows.Forms.ToolStripButton tsbCollColor;
	private WA.Action actLicense;
	private System.Windows.Forms.ToolStripMenuItem MenuLicence;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep5;
	private WA.Action actDBScript;
	private System.Windows.Forms.ToolStripMenuItem MenuDBScript;
	/// <summary>
	/// Has only an Update handler, CheckSessionValid, so the logon is re-checked on every update
	/// pass until the action is disabled.
	/// </summary>
	private WA.Action actSessionCheck;
	private WA.Action actHomePage;
	private System.Windows.Forms.ToolStripMenuItem MenuHomePage;
	private WA.Panel PanelLeft;
	private WA.Panel MainToolPanel;
	private System.Windows.Forms.ToolStrip NavigationToolStrip;
	private System.Windows.Forms.ToolStripButton toolStripButtonPrevForm;
	private System.Windows.Forms.ToolStripButton toolStripButtonNextForm;
	private System.Windows.Forms.ToolStripDropDownButton toolStripButtonMru;
	private WA.Action actPrevForm;
	private WA.Action actNextForm;
	private WA.Action actShowMru;
	private System.Windows.Forms.ToolStripSeparator MenuHelpSep1;
	private System.Windows.Forms.ToolStripSeparator MenuHelpSep2;
	private WA.Action actToogleFullScreen;
	private WA.Action actHelpIndex;
	private System.Windows.Forms.ToolStripSeparator MenuHelpSep3;
	private System.Windows.Forms.ToolStripMenuItem MenuHelpIndex;
	private WA.Action actChangePassword;
	private System.Windows.Forms.ToolStripMenuItem MenuPassword;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep7;
	private WA.Action actLastMessage;
	private System.Windows.Forms.ToolStripMenuItem MenuLastMessage;
	private WA.Panel ActionPanel;
	private WA.Action actUserList;
	private System.Windows.Forms.ToolStripSeparator MenuUserSep6;
	private System.Windows.Forms.ToolStripMenuItem MenuUserList;



	/// <summary>
	/// Sets the global tool strip renderer and the DevExpress default font before
	/// InitializeComponent creates the controls. It then sets the title, icon and help file,
	/// restores the window position, hides the left panel until logon completes, and wires the
	/// recent list, nav bar and tooltip events.
	/// </summary>
	public MainForm() 
	{
		ToolStripManager.Renderer = new ToolStripProfessionalRenderer(new TanColorTable());
		AppearanceObject.DefaultFont = Font;

		InitializeComponent();

		this.NavigationToolStrip.Renderer = new ToolbarRenderer();

		// The title is the system title, a separator and the database process name; TrimEnd with
		// an empty character array removes trailing white-space characters.
		this.Text     = SysConfig.Value.SystemTitle + StringTable.ar(-940573676) + DbConfig.DbProcessName;
		this.Text     = this.Text.TrimEnd(new char[] { });

		this.Icon     = SysConfig.Value.SystemIcon;

		this.helpForm.CreateControl ();

		// Every help call in this class passes this namespace, which is the system code plus the
		// .chm extension.
		this.HelpProvider1.HelpNamespace = SysConfig.Value.SystemCode + @".chm";

		Utility.RestoreMainWindowPos(this);
		// The left panel and its splitter stay hidden until ResetActionsStatus shows them after
		// the menu is built.
		ResetMainToolbar(false);

		this.toolStripButtonMru.DropDownOpening += new EventHandler(MenuMru_DropDownOpening);
		this.toolStripButtonMru.DropDownItemClicked += new ToolStripItemClickedEventHandler(MenuMru_MenuItemClicked);
		this.MainNavBar.MouseDown += new MouseEventHandler(NavBar_MouseDown);

		// Tooltip text for every DevExpress control comes from these two shared Utility handlers.
		DevExpress.Utils.ToolTipController.DefaultController.BeforeShow
			+= new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(Utility.ToolTipController_BeforeShow);
		DevExpress.Utils.ToolTipController.DefaultController.GetActiveObjectInfo
			+= new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(Utility.ToolTipController_GetActiveObjectInfo);
	}



	#region System methods


	/// <summary>
	/// Runs the whole startup sequence after the window is shown. Any failed step shows a message,
	/// calls Application.Exit and returns, so later steps never run. The order matters: license
	/// before logon, logon before the upgrade, the upgrade before the user-count and version
	/// checks, and a collection must be chosen before the date check and notices. FormLoaded is set
	/// only at the very end, which releases the init actions' Update handlers.
	/// </summary>
	protected override void OnLoad(EventArgs e)
	{
		base.OnLoad (e);

		// Fix text length
		actWindowsStatusLabel.Width  = Utility.ScaleFieldWidth(actWindowsStatusLabel.Width, this);

		// Set Tool control height
		//
		Utility.SetToolbarHeight(this, NavigationToolStrip, false);

		// The splash is hidden before Show so the main window replaces it.
		SplashScreen.HideSplash(0);

		// The client area stays disabled until ResetActionsStatus enables it; the startup panel
		// fills it meanwhile.
		ClientArea.Enabled = false;
		ResetStartupInfo(false);

		//*********************************
		// Show main window and start load
		//*********************************
		Show();
		// Pumps pending messages so the window paints before the blocking license and database
		// work starts.
		Application.DoEvents();

		this.appInfo = string.Empty;

		ProgLicense license = new ProgLicense ();

		// A failed license check ends the application before any user logs on.
		if (! LicenseMan.Verify(license, this, false))
		{
			Application.Exit ();
			return;
		}

		this.appInfo = LicenseMan.Info (license);
		SysConfig.ParseLicenseContent (license.Content);

		// With update set to true, only the panel texts are refreshed, this time with the license
		// info.
		ResetStartupInfo (true);

		ShowMessage (WA.PanelMessageType.Info, Strings.USINGDBMSG + StringTable.ar(-940573676) + DbConfig.ServerName);

		RestoreMessages();

		Cursor.Current = Cursors.Default;

		// Silent or dialog logon; a cancelled logon dialog returns false and ends the application.
		if (! ConnectUser())
		{
			Application.Exit ();
			return;
		}

		startupInfoForm.Refresh();
		Application.DoEvents ();
		ShowMessage (WA.PanelMessageType.Info, Strings.STARTWAIT);
		Cursor.Current = Cursors.WaitCursor;

		try
		{
			// A failing upgrade is logged and shown with the full exception text, and then the
			// application exits.
			DbUpgrade.DatabaseUpgrade(DbConfig.DbSettings);
		}
		catch (Exception exept)
		{
			Logger.LogError (exept);

			ShowMessage ();
			Cursor.Current = Cursors.Default;

			using (MsgForm msgForm = new MsgForm ())
			{
				msgForm.ShowIcon    = MessageBoxIcon.Stop;
				msgForm.ShowMsg     = Strings.UPDCANCEL;
				msgForm.ShowDesc    = exept.ToString ();
				msgForm.ShowButtons = MessageBoxButtons.OK;
				msgForm.ShowDialog (this);
			}
			Application.Exit ();
			return;
		}

		// When the concurrent user limit is exceeded, the user list is shown and the application
		// exits once it closes.
		if (UserCredRules.IsConcurrentUsersExceeded(StaticDataSet.UserCred))
		{
			ShowMessage ();
			Cursor.Current = Cursors.Default;

			using(UserListForm form = new UserListForm ())
			{
				form.ShowDialog (this);
			}
			Application.Exit ();
			return;
		}

		Cursor.Current = Cursors.WaitCursor;

		// A result of zero selects the message that names the running and the required program
		// versions. A negative result selects the generic invalid-version message, and only a
		// positive result lets startup continue.
		int versionCheck = DbConfig.VerifyProgramVersion(Application.ProductVersion);

		if (versionCheck <= 0)
		{
			ShowMessage ();
			Cursor.Current = Cursors.Default;

			using (MsgForm msgForm = new MsgForm ())
			{
				msgForm.ShowIcon    = MessageBoxIcon.Stop;
				msgForm.ShowMsg     = Strings.VERSIONERROR;
				msgForm.ShowDesc    = versionCheck == 0 ?
					Strings.VERSIONOLDMSGFormat(Application.ProductVersion, DbConfig.ProgramVersion) :
					Strings.VERSIONINVMSG;
				msgForm.ShowButtons = MessageBoxButtons.OK;
				msgForm.ShowDialog (this);
			}
			Application.Exit ();
			return;
		}

		// With false, ConnectColl picks the saved or the first authorised collection without a
		// dialog, and fails only when the user has no collection.
		if (! ConnectColl (false))
		{
			ShowMessage ();
			Cursor.Current = Cursors.Default;

			using (MsgForm msgForm = new MsgForm ())
			{
				msgForm.ShowIcon    = MessageBoxIcon.Stop;
				msgForm.ShowMsg     = Strings.AUTMODERROR;
				msgForm.ShowDesc    = Strings.AUTMODMSG;
				msgForm.ShowButtons = MessageBoxButtons.OK;
				msgForm.ShowDialog (this);
			}
			Application.Exit ();
			return;
		}


		// Check date format
		startupInfoForm.Refresh();
		Application.DoEvents ();
		Cursor.Current = Cursors.WaitCursor;

		// A failed date format check stops the application after the message.
		if (! Utility.VerifyDateFormat())
		{
			Cursor.Current = Cursors.Default;

			using (MsgForm msgForm = new MsgForm ())
			{
				msgForm.ShowIcon    = MessageBoxIcon.Stop;
				msgForm.ShowMsg     = Strings.DATEERROR;
				msgForm.ShowDesc    = Strings.DATEMSG;
				msgForm.ShowButtons = MessageBoxButtons.OK;
				msgForm.ShowDialog (this);
			}
			Application.Exit ();
			return;
		}

		Cursor.Current = Cursors.Default;


		// Je nastaven novy program -> Nastavit program jako Stary

		if (AppConfig.GlobalOptions.CurrProgVersion != Application.ProductVersion)
		{
			// The first start of a new program version shows the version notice, and a stored
			// version of "0.0" is passed to SetVersionText as true. The stored version is then
			// updated, so the notice appears once per version.
			using (VersionNoticeForm frmChange = new VersionNoticeForm ())
			{
				frmChange.StartPosition = FormStartPosition.CenterParent;
				frmChange.SetVersionText(
					AppConfig.GlobalOptions.CurrProgVersion == "0.0");

				frmChange.ShowDialog (this);
			}
			AppConfig.GlobalOptions.CurrProgVersion = Application.ProductVersion;
		}
		else
		{
			// Zobrazit novinky v programu

			AppConfig.GlobalOptions.LastSysMessage = DbConfig.SysMessage;
			// Otherwise a non-empty system message from the database is shown once, and the stored
			// copy is then cleared.
			if (AppConfig.GlobalOptions.LastSysMessage.Length > 0)
			{
				using (frmNewMsg frmNew = new frmNewMsg ())
				{
					frmNew.StartPosition = FormStartPosition.CenterParent;
					frmNew.SetSysMessage(AppConfig.GlobalOptions.LastSysMessage);

					frmNew.ShowDialog (this);
				}

				AppConfig.GlobalOptions.LastSysMessage = string.Empty;
			}
		}

		// From here on, LogonUser and ResetActionsStatus stop returning early.
		FormLoaded = true;
		ShowMessage();
	}


	/// <summary>
	/// Restores the window if it is minimised and passes focus to a pending dialog. A form owned by
	/// the main window whose DialogResult is still None comes first; otherwise it is a ChildForm
	/// owned by the active child form.
	/// </summary>
	protected override void OnActivated(EventArgs e)
	{
		base.OnActivated (e);

		if (WindowState == FormWindowState.Minimized)
		{
			WindowState = FormWindowState.Normal;
		}

		if (OwnedForms.Length > 0 && OwnedForms[0].DialogResult == DialogResult.None)
		{
			OwnedForms[0].Focus();
			return;
		}

		Form activeForm = this.ActiveChildForm ();

		if (activeForm != null && activeForm.OwnedForms.Length > 0)
		{
			Form ownedForm = activeForm.OwnedForms[0];

			if (ownedForm is ChildForm && ownedForm.DialogResult == DialogResult.None)
			{
				ownedForm.Focus();
			}
		}
	}


	/// <summary>
	/// For a user close, the active child form may veto through CanDeactivate and the user must
	/// confirm; other close reasons skip both steps. Afterwards the user is logged out, the child
	/// form is deactivated and the window placement is saved.
	/// </summary>
	protected override void OnFormClosing (FormClosingEventArgs e)
	{
		ChildForm activeForm = this.ActiveChildForm ();

		if (e.CloseReason == CloseReason.UserClosing)
		{
			if (activeForm != null)
			{
				if (! activeForm.CanDeactivate())
				{
					e.Cancel = true;
					return;
				}
			}

			using (MsgForm msgForm = new MsgForm ())
			{
				msgForm.ShowIcon    = MessageBoxIcon.Question;
				msgForm.ShowMsg     = Strings.EXIT;
				msgForm.ShowDesc    = Strings.EXITMSGFormat(SysConfig.Value.SystemName);
				msgForm.ShowButtons = MessageBoxButtons.OKCancel;

				// Only DialogResult.Yes confirms the exit; any other result cancels the close.
				if (msgForm.ShowDialog (this) != DialogResult.Yes)
				{
					e.Cancel = true;
					return;
				}
			}
		}

		UserCredRules.Logout(StaticDataSet.UserCred);

		if (activeForm != null)
		{
			activeForm.Deactivated ();
		}

		try
		{
			// Position and size are saved only in the normal state. A maximised window saves just
			// the flag and a minimised one saves nothing, and configuration errors on save are
			// ignored so the close still goes ahead.
			if (this.WindowState == FormWindowState.Normal)
			{
				AppConfig.GlobalOptions.WindowPos       = this.Location;
				AppConfig.GlobalOptions.WindowSize      = this.Size;
				AppConfig.GlobalOptions.WindowMaximized = false;
				AppConfig.GlobalConfig.Save ();
			}
			else if (this.WindowState == FormWindowState.Maximized)
			{
				AppConfig.GlobalOptions.WindowMaximized = true;
				AppConfig.GlobalConfig.Save ();
			}
		}
		catch (ConfigurationErrorsException) {}

		base.OnFormClosing (e);
	}
	#endregion


	#region Load/Connect User / Actions state

	/// <summary>
	/// Starts a thread whose only work is to BeginInvoke PanelRestoreMessages onto the UI thread,
	/// so the status strip reset is queued instead of running inline.
	/// </summary>
	private void RestoreMessages()
	{
		ThreadStart ts = new ThreadStart (
			delegate ()
			{
				BeginInvoke (
					new PanelMessageHandler (PanelRestoreMessages));
			});

		Thread restoreMessagesThread = new Thread (ts);
		restoreMessagesThread.Priority = ThreadPriority.Normal;
		restoreMessagesThread.Start ();
	}


	// Build navigation menu from DataTable
	//
	private void RefreshMenu()
	{
		// Rebuilds the navigation bar and the navigation menu from scratch. For each group, every
		// item of that group gets a nav bar link and a submenu entry bound to one new Action. A
		// group and its submenu are created at the group's first item, so groups with no listed
		// items never appear. Fixed entries for previous, next, recent and full screen follow, and
		// both action lists are disabled during the rebuild.
		Dictionary<int, MenuGroupInfo> groupMenu = GetGroupMenuItems();
		List<MenuItemInfo> itemMenu = GetItemMenuItems ();

		MainNavBar.BeginUpdate ();
		MainNavBar.Items.Clear ();
		MainNavBar.Groups.Clear ();

		MenuNav.DropDownItems.Clear ();

		FormActions.Enabled = false;
		FormActionList.Enabled = false;
		FormActionList.Actions.Clear ();

		// Create tree from DataTable

		foreach (MenuGroupInfo grMenu in groupMenu.Values)
		{
			foreach (MenuItemInfo itMenu in itemMenu)
			{
				if (itMenu.GroupID != grMenu.GroupID)
				{
					continue;
				}

				// Groups and submenus are found by a name equal to the group ID as text, so group
				// 3 is named "3".
				NavBarGroup navGroup = MainNavBar.Groups[itMenu.GroupID.ToString ()];

				if (navGroup == null)
				{
					MenuGroupInfo navGroupMenu = groupMenu [itMenu.GroupID];

					if (navGroupMenu == null)
					{
						continue;
					}

					navGroup = new NavBarGroup ();
					MainNavBar.Groups.Add (navGroup);

					navGroup.Name	        = navGroupMenu.GroupID.ToString ();
					navGroup.Caption        = navGroupMenu.Text;
					navGroup.Expanded       = navGroupMenu.Expanded;
					navGroup.SmallImage     = navGroupMenu.Image;
					navGroup.GroupStyle     = NavBarGroupStyle.LargeIconsText;
				}


				ToolStripMenuItem mnuMenu = MenuNav.DropDownItems[itMenu.GroupID.ToString()] as ToolStripMenuItem;

				if (mnuMenu == null)
				{
					MenuGroupInfo navGroupMenu = groupMenu [itMenu.GroupID];

					if (navGroupMenu == null)
					{
						continue;
					}


					mnuMenu = new ToolStripMenuItem ();
					mnuMenu.Name			= navGroupMenu.GroupID.ToString ();
					mnuMenu.Text			= navGroupMenu.Text;
					mnuMenu.Image			= navGroupMenu.Image;

					MenuNav.DropDownItems.Add (mnuMenu);
				}

				NavBarItem navLink = MainNavBar.Items.Add (new NavBarItem ());
				navLink.SmallImage = itMenu.Image;
				navGroup.ItemLinks.Add (navLink);

				ToolStripMenuItem mnuLink = new ToolStripMenuItem ();
				mnuMenu.DropDownItems.Add (mnuLink);

				WA.Action action         = new WA.Action();
				action.Text              = itMenu.Text;
				// MenuNavigation_Execute reads these two strings back and passes them to
				// ShowChildForm.
				action.Tag               = new string [] {itMenu.Assembly, itMenu.ClassName};
				action.EllipsesInMenu    = true;
				action.Enabled           = itMenu.Enabled;
				action.Execute          += new EventHandler (MenuNavigation_Execute);

				FormActionList.Actions.Add (action);
				FormActionList.SetAction (navLink, action);
				FormActionList.SetAction (mnuLink, action);
			}
		}
		// The fixed entries reuse the designer actions through FormActions, so their state follows
		// the toolbar buttons.
		MenuNav.DropDownItems.Add (new ToolStripSeparator ());

		ToolStripMenuItem mnuNavPrev = new ToolStripMenuItem ();
		MenuNav.DropDownItems.Add (mnuNavPrev);
		FormActions.SetAction(mnuNavPrev, actPrevForm);

		ToolStripMenuItem mnuNavNext = new ToolStripMenuItem ();
		MenuNav.DropDownItems.Add (mnuNavNext);
		FormActions.SetAction(mnuNavNext, actNextForm);

		ToolStripMenuItem mnuNavMru = new ToolStripMenuItem();
		MenuNav.DropDownItems.Add (mnuNavMru);
		FormActions.SetAction(mnuNavMru, actShowMru);

		MenuNav.DropDownItems.Add (new ToolStripSeparator ());

		ToolStripMenuItem mnuFullScreen = new ToolStripMenuItem ();
		MenuNav.DropDownItems.Add (mnuFullScreen);
		FormActions.SetAction(mnuFullScreen, actToogleFullScreen);

		FormActionList.Enabled = true;
		FormActions.Enabled = true;

		MainNavBar.EndUpdate ();

		// An open form whose class is missing from the rebuilt list is disabled, for example after
		// a collection switch removes access to it.
		ChildForm activeForm = ActiveChildForm ();

		if (activeForm != null)
		{
			string typeName = activeForm.GetType().FullName;

			MenuItemInfo selItem = itemMenu.Find(item => item.ClassName == typeName);
			activeForm.Enabled = selItem != null;
		}
	}


	/// <summary>
	/// Opens the form named in the action's tag. On success, the previous current action of the
	/// same parent is re-enabled, this action is stored in action.Parent.Tag and disabled so it
	/// cannot be reopened, and it is added to the history and the recent list. The previous, next
	/// and recent handlers also come here with a stored action.
	/// </summary>
	private void MenuNavigation_Execute (object sender, EventArgs e)
	{
		if (navigating)
		{
			return;
		}

		try
		{
			navigating = true;

			WA.Action action = sender as WA.Action;

			if (action == null) 
			{
				return; // sender is not action
			}

			string [] args  = action.Tag as string [];

			// args[0] is the assembly and args[1] the class. A false result means the same form
			// was already active, so nothing is recorded.
			if (ShowChildForm (args [0], args [1], null))
			{
				WA.Action prevAction = action.Parent.Tag as WA.Action;

				if (prevAction != null)
				{
					prevAction.Enabled = true;
				}

				action.Parent.Tag = action;
				action.Enabled    = false;

				navigationList.Add(action);
				mruList.Add(action);
			}
		}
		finally
		{
			navigating = false;
		}
	}


	/// <summary>
	/// Update handler of actInitMenu. It does nothing until OnLoad has finished and logon has
	/// completed, then builds the menu once and disables its own action, so later passes return
	/// early.
	/// </summary>
	private void LogonUser (object sender, EventArgs e)
	{
		if (! FormLoaded || ! UserCredDataSetRules.LogonCompleted(StaticDataSet.UserCred))
		{
			return; // user is in load mode
		}

		if (!actInitMenu.Enabled) { return; }


		Cursor.Current = Cursors.WaitCursor;

		RefreshMenu ();

		Cursor.Current = Cursors.Default;

		actInitMenu.Enabled = false;
	}


	/// <summary>
	/// Update handler of actInitWindow. It waits until LogonUser has disabled actInitMenu, then
	/// shows the left panel, enables the client area, applies the toolbar height and disables
	/// itself and InitActionList.
	/// </summary>
	private void ResetActionsStatus(object sender, EventArgs e)
	{
		if (!FormLoaded || !UserCredDataSetRules.LogonCompleted(StaticDataSet.UserCred) || actInitMenu.Enabled)
		{
			return;
		}

		if (!actInitWindow.Enabled) { return; }


		ResetMainToolbar(true);
		ClientArea.Enabled = true;

		ResetToolbarHeight();

		actInitWindow.Enabled = false;
		InitActionList.Enabled = false;
	}


	/// <summary>
	/// Fills the code data set first if the group table is empty. It then maps each group ID to its
	/// text, expanded flag and an image looked up by a key built from the ID. A duplicate group ID
	/// would make Dictionary.Add throw.
	/// </summary>
	private Dictionary<int, MenuGroupInfo> GetGroupMenuItems()
	{
		CodeDataSet codeData = StaticDataSet.Code;

		if (codeData.MenuGroupTable.Count == 0)
		{
			((AR.DataSetRules) CodeRules).FillData(codeData);
		}

		Dictionary<int, MenuGroupInfo> groupMenu = new Dictionary<int, MenuGroupInfo>();

		foreach (DataRowView rowView in codeData.MenuGroupTable.DefaultView)
		{
			MenuGroupTableRow groupRow = rowView.Row as MenuGroupTableRow;
			Bitmap groupImage = ImageResources.ck().GetObject(StringTable.ar(-940573635) + AR.Field.ToString(groupRow.ValGroupID)) as Bitmap;

			groupMenu.Add(Convert.ToInt32(groupRow.ValGroupID),
				new MenuGroupInfo(Convert.ToInt32(groupRow.ValGroupID), AR.Field.ToString(groupRow.ValGroupText),
					bool.Parse(AR.Field.ToString(groupRow.ValExpanded)), groupImage));
		}
		return groupMenu;
	}


	private List<MenuItemInfo> GetItemMenuItems()
	{
		List<int> disabledItems = new List<int>();

		// Module bits disable items but leave them listed: item 302 needs bit 4 and item 802 needs
		// bit 16. For example, Modules = 5 keeps 302 enabled (5 & 4 = 4) and disables 802 (5 & 16
		// = 0).
		if (((int) SysConfig.Value.Modules & 4) != 4)
		{
			disabledItems.Add(302);
		}

		if (((int) SysConfig.Value.Modules & 16) != 16)
		{
			disabledItems.Add(802);
		}

		CodeDataSet codeData = StaticDataSet.Code;

		if (codeData.MenuItem01View.Count == 0)
		{
			((AR.DataSetRules) CodeRules).FillData(codeData);
		}

		List<MenuItemInfo> itemMenu = new List<MenuItemInfo>();

		foreach (DataRowView rowView in codeData.MenuItem01View.DefaultView)
		{
			MenuItem01ViewRow itemRow = rowView.Row as MenuItem01ViewRow;
			bool display = bool.Parse(AR.Field.ToString(itemRow.ValDisplay));

			// Only rows marked for display whose class the user may at least view are added.
			if (display && UserCredDataSetRules.IsUserInRole(StaticDataSet.UserCred, AR.Field.ToString(itemRow.ValClass), AccessLevel.View))
			{
				bool enabled = ! disabledItems.Contains(Convert.ToInt32(itemRow.ValItemID));

				itemMenu.Add(new MenuItemInfo(Convert.ToInt32(itemRow.ValGroupID), Convert.ToInt32(itemRow.ValItemID),
					AR.Field.ToString(itemRow.ValItemText), display, enabled,
					AR.Field.ToString(itemRow.ValAssembly), AR.Field.ToString(itemRow.ValClass), null));
			}
		}
		return itemMenu;
	}


	/// <summary>
	/// Returns true when ActivateChildForm yields a different form than the one active before. A
	/// load failure is logged and shown, resets recordsAvailable and the status strip, and still
	/// returns true.
	/// </summary>
	private bool ShowChildForm(string assemblyName, string className, string formArgs)
	{
		try
		{
			Cursor.Current = Cursors.WaitCursor;

			ChildForm activeForm = ActiveChildForm ();

			return ActivateChildForm (assemblyName, className, formArgs) != activeForm;
		}
		catch (Exception exc)
		{
			this.recordsAvailable = false;
			PanelRestoreMessages ();

			Logger.LogError (exc);
			ShowMessage (WA.PanelMessageType.Error, Strings.LOADERROR, exc.ToString ());
			return true;
		}
		finally
		{
			Cursor.Current = Cursors.Default;
		}
	}


	/// <summary>
	/// Shows a loading message while the base class creates the form, and the finally block clears
	/// it even when creation throws.
	/// </summary>
	public override ChildForm CreateChildForm(string assemblyName, string className, string formArgs)
	{
		try
		{
			ShowMessage (WA.PanelMessageType.Info, Strings.LOADWAIT);
			PanelRestoreMessages ();

			return base.CreateChildForm (assemblyName, className, formArgs);
		}
		finally
		{
			ShowMessage ();
		}
	}


	/// <summary>
	/// Merges the new form's menu, tool strips and status strip into the main ones and unmerges the
	/// old form's. Layout of the tool strip panel is suspended for the whole step, and shortcut
	/// keys are parked in item tags until the merge is done.
	/// </summary>
	public override void BeforeShowChildForm(ChildForm newForm, ChildForm oldForm)
	{
		MainToolStripPanel.SuspendLayout ();

		MenuStrip_Backup (MainMenuStrip.Items);

		newForm.ParentMenuStrip (MainMenuStrip, true);
		newForm.ParentToolStrip (MainToolStripPanel, true);
		newForm.ParentStatusStrip (MainStatusStrip, true);

		if (oldForm != null)
		{
			oldForm.ParentMenuStrip (MainMenuStrip, false);
			oldForm.ParentToolStrip (MainToolStripPanel, false);
			oldForm.ParentStatusStrip (MainStatusStrip, false);
		}

		MenuStrip_Restore (MainMenuStrip.Items);

		// Removing and rejoining CollToolStrip places it again in the tool strip panel after the
		// merge has changed its strips.
		if (MainToolStripPanel.Controls.Contains (CollToolStrip))
		{
			MainToolStripPanel.Controls.Remove (CollToolStrip);
		}
		MainToolStripPanel.Join (CollToolStrip);

		// The collection actions only compare this value against null when they decide whether
		// they are enabled.
		this.recordsAvailable = newForm.RetrieveData (StringTable.ar(-940573655));

		ResetToolbarHeight ();

		MainToolStripPanel.ResumeLayout ();
	}


	/// <summary>
	/// With no new form, the old form's strips are unmerged and the startup panel is shown again;
	/// otherwise the startup panel is hidden.
	/// </summary>
	public override void AfterShowChildForm(ChildForm newForm, ChildForm oldForm)
	{
		if (newForm == null)
		{
			if (oldForm != null)
			{
				MenuStrip_Backup (MainMenuStrip.Items);

				oldForm.ParentMenuStrip (MainMenuStrip, false);
				oldForm.ParentToolStrip (MainToolStripPanel, false);
				oldForm.ParentStatusStrip (MainStatusStrip, false);

				MenuStrip_Restore (MainMenuStrip.Items);
			}

			startupInfoForm.Visible = true;
			return;
		}

		startupInfoForm.Visible = false;
	}

	#endregion


	#region MainStatusStrip staff
	//
	// Zobrazit status application

	private void PanelRestoreMessages()
	{
		// Resets the status strip to its own three labels and drops any items merged in from a
		// child form.
		MainStatusStrip.Items.Clear();

		MainStatusStrip.Items.Add (MainStatusLabel);
		MainStatusStrip.Items.Add (SysTitleStatusLabel);
		MainStatusStrip.Items.Add (actWindowsStatusLabel);
	}


	//
	// Restore shortcut keys for Actions 
	//

	private void MenuStrip_Restore(ToolStripItemCollection items)
	{
		// keyboard shortcuts

		foreach (ToolStripItem itemTool in items)
		{
			ToolStripMenuItem itemMenu = itemTool as ToolStripMenuItem;

			if (itemMenu != null)
			{
				// Walks every nested drop-down. A menu item whose Tag holds a Keys value gets that
				// value back as its shortcut, and the tag is left in place.
				if (itemMenu.Tag is System.Windows.Forms.Keys)
				{
					itemMenu.ShortcutKeys = (Keys)itemMenu.Tag;
				}

				MenuStrip_Restore(itemMenu.DropDownItems);
			}
		}
	}


	//
	// Disable shortcut keys for Actions 
	//

	private void MenuStrip_Backup(ToolStripItemCollection items)
	{
		// keyboard shortcuts

		foreach (ToolStripItem itemTool in items)
		{
			ToolStripMenuItem itemMenu = itemTool as ToolStripMenuItem;

			if (itemMenu != null)
			{
				// Only items that have a shortcut are changed: the Keys value overwrites their Tag
				// and the shortcut is cleared.
				if (itemMenu.ShortcutKeys != Keys.None)
				{
					itemMenu.Tag  = itemMenu.ShortcutKeys;
					itemMenu.ShortcutKeys = Keys.None;
				}

				MenuStrip_Backup (itemMenu.DropDownItems);
			}
		}
	}

	#endregion


	#region Logon user

	/// <summary>
	/// First tries a silent logon with the Windows user name and an empty password. Single sign-on
	/// is used only when the database enables it and the local option is on; if the database does
	/// not enable it, the local option is reset. If that fails, the logon dialog logs on through
	/// the two handlers below, and cancelling the dialog returns false.
	/// </summary>
	private bool ConnectUser()
	{
		bool isLdap = Ldap.UseSingleSignOn(DbConfig.DbSettings);

		if (! isLdap)
		{
			AppConfig.GlobalOptions.ResetSingleSignOn();
		}
		else
		{
			isLdap = AppConfig.GlobalOptions.SingleSignOn;
		}

		if (UserCredRules.Logon(StaticDataSet.UserCred, Environment.UserName, string.Empty, isLdap))
		{
			return true;
		}


		using (LogonForm logonForm = new LogonForm())
		{
			logonForm.LogonAction          += new LogonForm.LogonEventHandler(LogonForm_Logon);
			logonForm.ChangePasswordAction += new LogonForm.ChangePasswordEventHandler(LogonForm_ChangePassword);

			logonForm.LastUser = AppConfig.GlobalOptions.LastUser;
			// A password change is offered only when no LDAP configuration is set.
			logonForm.AllowPasswordChange = Ldap.GetLDAPConfig(DbConfig.DbSettings).Length == 0;

			if (logonForm.ShowDialog(this) != DialogResult.Yes)
			{
				return false;
			}

			AppConfig.GlobalOptions.LastUser = logonForm.LastUser;

			logonForm.LogonAction          -= new LogonForm.LogonEventHandler(LogonForm_Logon);
			logonForm.ChangePasswordAction -= new LogonForm.ChangePasswordEventHandler(LogonForm_ChangePassword);
		}
		return true;
	}


	/// <summary>
	/// The logon dialog reads Success to decide whether the credentials were accepted.
	/// </summary>
	private void LogonForm_Logon (object sender, LogonEventArgs e)
	{
		e.Success = UserCredRules.Logon(StaticDataSet.UserCred, e.UserId, e.Password);
	}


	private void LogonForm_ChangePassword(object sender, LogonEventArgs e)
	{
		e.Success = UserCredRules.ChangePassword(StaticDataSet.UserCred, e.UserId, e.Password);
	}


	/// <summary>
	/// Opens the logon dialog in password-change-only mode for the last user. The dialog result is
	/// not checked, and true is returned in every case.
	/// </summary>
	private bool ChangePassword()
	{
		using (LogonForm form = new LogonForm())
		{
			form.ChangePasswordAction += new LogonForm.ChangePasswordEventHandler(LogonForm_Change);
			form.LastUser = AppConfig.GlobalOptions.LastUser;
			form.PasswordChangeOnly = true;

			form.ShowDialog(this);

			form.ChangePasswordAction -= new LogonForm.ChangePasswordEventHandler(LogonForm_Change);
		}
		return true;
	}


	private void LogonForm_Change(object sender, LogonEventArgs e)
	{
		e.Success = UserCredRules.ChangePassword(StaticDataSet.UserCred, e.UserId, e.Password);
	}

	#endregion


	#region User Collection

	// Dialog pro volbu kolekce - BEGIN
	//

	private bool ConnectColl(bool showDialog)
	{
		// Without the dialog, or with only one authorised collection, the saved ID is applied; an
		// ID of 0 or less is replaced by the first authorised one, which is then saved. If
		// applying the saved ID throws, the first one is applied and saved instead, and the code
		// tables and store codes are then loaded for it. Returns false only when no collection is
		// authorised.
		int defCollID     = AppConfig.GlobalOptions.LastCollID;
		UserRole02View collData = UserCredDataSetRules.GetAuthCollections(StaticDataSet.UserCred);

		if (collData.Count == 0)
		{
			return false;
		}

		if (!showDialog || collData.Count == 1)
		{
			if (defCollID <= 0)
			{
				defCollID = Convert.ToInt32(collData[0].ValCollID);
				AppConfig.GlobalOptions.LastCollID = defCollID;
			}

			try
			{
				UserCredRules.SetCollID(StaticDataSet.UserCred, defCollID);
			}
			catch
			{
				defCollID = Convert.ToInt32(collData[0].ValCollID);
				UserCredRules.SetCollID(StaticDataSet.UserCred, defCollID);
				AppConfig.GlobalOptions.LastCollID = defCollID;
			}

			CodeRules.ChangeCollection(StaticDataSet.Code, defCollID);

			((AR.DataSetRules) new StoreCodeDataSetRules(DbConfig.DbSettings, StaticDataSet.LookupData)).FillData(StaticDataSet.StoreCode);
		}
		else
		{
			// In dialog mode the current ID is compared with the choice, so picking the same
			// collection reloads nothing.
			int actcollID = UserCredDataSetRules.CollID(StaticDataSet.UserCred);

			if (collSelForm == null)
			{
				collSelForm = new CollSelForm();
			}

			// The dialog opens just below the collection tool strip, one pixel under its bottom
			// edge.
			collSelForm.Location      = CollToolStrip.PointToScreen(new Point(0, CollToolStrip.Height + 1));
			collSelForm.StartPosition = FormStartPosition.Manual;
			collSelForm.SetAvailableColl(actcollID, collData);

			if (collSelForm.ShowDialog(this) == DialogResult.Yes)
			{
				int selcollid = collSelForm.GetSelectedColl();

				// A collection is saved as the default only when the dialog's default option is
				// set, independently of whether it changes.
				if (collSelForm.IsDefaultColl) AppConfig.GlobalOptions.LastCollID = selcollid;     // vybrana kolekce bude nastavena jako permanentni

				if (selcollid != actcollID)
				{
					UserCredRules.SetCollID(StaticDataSet.UserCred, selcollid);

					ChangeDbConnection(selcollid);
				}
			}
		}
		return true;
	}


	/// <summary>
	/// Switches the code tables, rebuilds the menu, refreshes action states and reloads the active
	/// form's data, with the client area disabled throughout.
	/// </summary>
	private void ChangeDbConnection(int collID)
	{
		Cursor.Current = Cursors.WaitCursor;
		ClientArea.Enabled = false;
		Application.DoEvents ();

		CodeRules.ChangeCollection(StaticDataSet.Code, collID);

		RefreshMenu();
		FormActions.DoUpdates ();

		// Refresh shop data

		ChildForm childForm = this.ActiveChildForm ();

		if (childForm != null)
		{
			this.recordsAvailable = childForm.RetrieveData (StringTable.ar(-940573655));
		}
		else
		{
			this.recordsAvailable = false;
		}

		ClientArea.Enabled = true;
		Cursor.Current = Cursors.Default;
	}

	// Dialog pro volbu kolekce - END

	#endregion


	#region Form eventhandlers

	public override void DisplayData (string cmdText, object cmdArgs)
	{
		// Handles two commands. One shows context help for the Form passed in cmdArgs and ignores
		// any other argument, the other opens the help search; all other commands are ignored.
		if (cmdText == StringTable.ar(-940573632))
		{
			Form   loadForm = cmdArgs as Form;

			if (loadForm == null)
			{
				return;
			}

			ShowContextHelp (loadForm);
			return;
		}

		if (cmdText == StringTable.ar(-940573573))
		{
			MenuHelpGlosary_Click(null, new EventArgs());
		}
	}

	#endregion


	#region Toolbar

	/// <summary>
	/// With update set to false, the startup form is docked into the client area and shown in
	/// display mode 0; with true, only its texts change. Server, license info, user limit and
	/// system info are set in both cases.
	/// </summary>
	private void ResetStartupInfo(bool update)
	{
		if (! update)
		{
			startupInfoForm.TopLevel = false;
			startupInfoForm.Parent   = ClientArea;
			startupInfoForm.Dock     = DockStyle.Fill;
		}

		startupInfoForm.SetServer(DbConfig.ServerName);
		startupInfoForm.SetLicence(this.appInfo);
		// The user limit text is shown only while appInfo is not null.
		startupInfoForm.SetUserLimit(this.appInfo != null ? SysConfig.UserLimitText : string.Empty);
		startupInfoForm.SetSysInfo(DbConfig.SysInfoEx);

		if (! update)
		{
			startupInfoForm.SetDisplayMode(0);
			startupInfoForm.Show();
		}
	}


	private void ResetMainToolbar(bool isVisibile)
	{
		SplitterLeft.Visible            = isVisibile;
		PanelLeft.Visible               = isVisibile;
	}


	private void ResetToolbarHeight()
	{
		Utility.SetToolbarHeight(MainToolStripPanel, AppConfig.GlobalOptions.LargeToolbar);
	}


	/// <summary>
	/// Routes every status message of the window to the main status label and the system title
	/// label.
	/// </summary>
	public override void ShowMessage(WA.PanelMessageType messageType, string message, string description)
	{
		base.ShowMessage(MainStatusLabel, SysTitleStatusLabel, messageType, message, description, Strings.SYSTEMERROR);
	}

	#endregion


	#region Help

	// Call help functions

	public void ShowContextHelp(Form activeForm)
	{
		if (activeForm == null) // parentform bez childu
		{
			Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace);
			return;
		}

		string helpcontext = null;     // aktualni kontext help souboru
		try
		{
			// The form's module name and full class name locate its menu item row, and the row's
			// group ID picks a help folder. For example, group 5 gives "reports/". An unknown
			// group, a missing row or any lookup error leaves the context null.
			Type formType = activeForm.GetType();
			string assemblyname  = formType.Module.Name;
			string classname     = formType.FullName;
			MenuItem01View itemData = StaticDataSet.Code.MenuItem01View;
			MenuItem01ViewRow itemRow = AR.DataTableRules.FindRowByField(itemData, new DataColumn[] { itemData.ColAssembly, itemData.ColClass},
								new string[] {assemblyname, classname}) as MenuItem01ViewRow;

			if (itemRow != null)
			{
				switch (Convert.ToInt32(itemRow.ValGroupID))
				{
					case 1: // Enquiries
						helpcontext = @"enquires/";
						break;
					case 2: // Database Maintenance
						helpcontext = @"dbmaint/";
						break;
					case 3: // Documents
						helpcontext = @"docs/";
						break;
					case 4: // Users
						helpcontext = @"users/";
						break;
					case 5: // Reports
						helpcontext = @"reports/";
						break;
					case 6: // Utilities
						helpcontext = @"util/";
						break;
					case 7: // System Enquiries
						helpcontext = @"sysenquires/";
						break;
					case 8: // System Maintenance
						helpcontext = @"sysmaint/";
						break;
					case 9: // Document Enquiries
						helpcontext = @"docenquires/";
						break;
					case 10: // Default Tables
						helpcontext = @"codes/";
						break;
					case 11: // General
						helpcontext = @"general/";
						break;
				}
			}
		}
		catch
		{
		}

		try
		{
			if (helpcontext != null)
			{
				// The topic is the help file, "::/" and the folder, so group 5 opens
				// name.chm::/reports/.
				Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace, HelpNavigator.Topic,
					this.HelpProvider1.HelpNamespace + @"::/" + helpcontext);
			}
			else
			{
				Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace);
			}
		}
		catch (Exception ex)
		{
			// Help failures only produce a status bar message; the text is passed through a
			// replacement first.
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}

	#endregion


	#region Settings

	/// <summary>
	/// Shows the options dialog over the global options and hides the single sign-on row when the
	/// database does not enable it. On confirmation, the config is saved, the toolbar height is
	/// reapplied and subscribers are notified. The section refresh at the end runs in both cases.
	/// </summary>
	private void actOptions_Execute(object sender, EventArgs e)
	{
		frmOptions frmOpt = new frmOptions();
		frmOpt.SetProperties(AppConfig.GlobalOptions);

		if (! Ldap.UseSingleSignOn(DbConfig.DbSettings))
		{
			frmOpt.HideRow("propSingleSignOn");
		}

		if (frmOpt.ShowDialog (this) == DialogResult.Yes)
		{
			AppConfig.GlobalConfig.Save();
			ResetToolbarHeight ();

			AppConfig.RaiseAppConfigChanged();
		}

		ConfigurationManager.RefreshSection(AppConfig.GlobalOptions.SectionInformation.SectionName);
	}


	/// <summary>
	/// Builds a separate startup info form and shows it as a dialog in display mode 1, apart from
	/// the embedded panel.
	/// </summary>
	private void actHelpSystemInfo_Execute(object sender, EventArgs e)
	{
		using (StartupInfoForm form = new StartupInfoForm())
		{
			form.SetServer(DbConfig.ServerName);
			form.SetLicence(this.appInfo);
			form.SetUserLimit(SysConfig.UserLimitText);
			form.SetSysInfo(DbConfig.SysInfoEx);
			form.SetDisplayMode(1);
			form.StartPosition = FormStartPosition.CenterParent;
			form.ShowDialog(this);
		}
	}
	#endregion


	#region WindowsStatus action - Logoff, Print, Password

	private void actPassword_Execute(object sender, EventArgs e)
	{
		ChangePassword();
	}


	private void actLogOff_Execute (object sender, EventArgs e)
	{
		// Closing runs OnFormClosing, so the confirmation and logout happen there.
		this.Close ();
	}


	// Print setup
	//
	private void ContextMenuPrint_Click(object sender, EventArgs e)
	{
		// Bound to actPrintSetup. It opens the printer dialog on a new PrintDocument with
		// print-to-file disabled, and the choice is not used any further here.
		try
		{
			using (PrintDialog dialog = new PrintDialog())
			{
				dialog.Document     = new PrintDocument();
				dialog.UseEXDialog  = true;
				dialog.AllowPrintToFile = false;
				dialog.ShowDialog (this);
			}
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)), ex.ToString());
		}
	}


	private void actChildFormPrint_Click(object sender, System.EventArgs e)
	{
		try
		{
			// Pumps pending messages and waits one second before printing, passing the action text
			// to PrintForm.
			Application.DoEvents ();
			Thread.Sleep (1000);

			new PrintForm().Print(actChildFormPrint.Text, true, this);
		}
		catch (Exception exc)
		{
			Logger.LogError (exc);
			ShowMessage (WA.PanelMessageType.Error, Strings.PRINTERROR, exc.ToString ());
		}
	}

	#endregion


	#region Menu Help

	private void MenuHelpGlosary_Click (object sender, EventArgs e)
	{
		try
		{
			// Opens the help file's search with an empty query.
			Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace, HelpNavigator.Find, string.Empty);
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}


	public void OnHelpContentsClick (object sender, EventArgs ea)
	{
		// Without an active child form, ShowContextHelp opens the help file's default page.
		ChildForm activeForm  = ActiveChildForm ();
		ShowContextHelp(activeForm);
	}


	public void OnHelpTopicClick(object sender, EventArgs ea)
	{
		try
		{
			Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace, HelpNavigator.Topic,
				this.HelpProvider1.HelpNamespace + StringTable.ar(-940573048));
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}


	public void OnHelpIndexClick(object sender, EventArgs ea)
	{
		try
		{
			Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace, HelpNavigator.Topic,
				this.HelpProvider1.HelpNamespace + StringTable.ar(-940573020));
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}


	public void OnWebsiteClick(object sender, EventArgs ea)
	{
		try
		{
			Utility.OpenURL(@"http://www.pellavo.cz");
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}


	/// <summary>
	/// Update handler of actHomePage: it sets the action hidden on every update pass.
	/// </summary>
	public void HideLastMessageAction(object sender, EventArgs ea)
	{
		((WA.Action)sender).Visible = false;
	}


	/// <summary>
	/// The last-message action is visible only while a last system message URL exists.
	/// </summary>
	public void UpdateLastMessageVisibility(object sender, EventArgs ea)
	{
		((WA.Action)sender).Visible =
			! string.IsNullOrEmpty (AppConfig.GlobalOptions.LastSysMessageURL());
	}


	public void OnLastMessageClick(object sender, EventArgs ea)
	{
		try
		{
			string url = AppConfig.GlobalOptions.LastSysMessageURL();

			if (!string.IsNullOrEmpty (url))
			{
				Utility.OpenURL(url);
			}
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}


	public void OnUserGuideClick(object sender, EventArgs ea)
	{
		try
		{
			Help.ShowHelp(helpForm, this.HelpProvider1.HelpNamespace, HelpNavigator.Topic,
				this.HelpProvider1.HelpNamespace + StringTable.ar(-940572947));
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, ex.Message.Replace(StringTable.ar(-940572820), StringTable.ar(-940573676)));
		}
	}


	private void actHelpSupport_Exec(object sender, EventArgs ea)
	{
		// The status message is cleared first. The mail goes to the configured support address,
		// and the system name is appended to the text.
		ShowMessage();
		try
		{
			string subject = StringTable.ar(-940573177);
			Utility.OpenEMail(SysConfig.Value.SupportEmail, StringTable.ar(-940573094)
				+ SysConfig.Value.SystemName, subject);
		}
		catch (Exception ex)
		{
			ShowMessage(WA.PanelMessageType.Error, Strings.MAILPREPERROR, ex.ToString());
		}
	}

	#endregion


	#region Collection / Administration

	public void OnCollectionSwitchClick (object sender, EventArgs e)
	{
		ConnectColl (true);
	}


	/// <summary>
	/// Sets the collection button's text and colour from the current collection. The button is
	/// enabled only with more than one authorised collection and a non-null recordsAvailable, and
	/// the strip is hidden when the collection name is empty.
	/// </summary>
	public void UpdateCollectionButton (object sender, EventArgs e)
	{
		WA.Action action = (WA.Action) sender;

		bool enabled = UserCredDataSetRules.NumAuthCollections(StaticDataSet.UserCred) > 1;

		if (enabled)
		{
			enabled = recordsAvailable != null;
		}

		action.Text = UserCredDataSetRules.CollName(StaticDataSet.UserCred);
		tsbCollColor.BackColor = UserCredDataSetRules.CollColor(StaticDataSet.UserCred);

		tsbSelColl.Enabled  = enabled;
		CollToolStrip.Visible = action.Text.Length > 0;
	}


	public void OnCollectionClick (object sender, EventArgs e)
	{
		ConnectColl (true);
	}


	/// <summary>
	/// The menu entry is shown only with more than one authorised collection, and is then also
	/// enabled only while recordsAvailable is not null.
	/// </summary>
	public void UpdateCollectionAction (object sender, EventArgs e)
	{
		WA.Action action = (WA.Action) sender;
		bool   enabled   = UserCredDataSetRules.NumAuthCollections(StaticDataSet.UserCred) > 1;

		action.Visible = enabled;

		if (enabled)
		{
			enabled = this.recordsAvailable != null;
		}

		action.Enabled = enabled;
	}


	public void OnLicenseClick (object sender, EventArgs e)
	{
		// Verifies the license again, interactively. On success, the program info is written to
		// the database and a warning is shown.
		if (LicenseMan.Verify (new ProgLicense (), this, true))
		{
			DbConfig.UpdateProgramInfo(Application.ProductVersion, 1);

			ShowMessage (
				WA.PanelMessageType.Warning, Strings.LICCHANGED);
		}
	}


	/// <summary>
	/// License, database script and user list actions are shown only to users with all rights.
	/// </summary>
	public void UpdateLicenseVisibility(object sender, EventArgs e)
	{
		((WA.Action) sender).Visible =
			UserCredDataSetRules.IsUserInRole (StaticDataSet.UserCred,
				string.Empty, AccessLevel.AllRights);
	}


	public void OnDbScriptClick (object sender, EventArgs e)
	{
		using (DbScriptForm form = new DbScriptForm())
		{
			form.ShowDialog(this);
		}
	}


	public void UpdateDbScriptVisibility(object sender, EventArgs e)
	{
		((WA.Action) sender).Visible =
			UserCredDataSetRules.IsUserInRole (StaticDataSet.UserCred,
				string.Empty, AccessLevel.AllRights);
	}


	public void OnUserListClick (object sender, EventArgs e)
	{
		using (UserListForm form = new UserListForm())
		{
			form.Exceeded = false;
			form.ShowDialog(this);
		}
	}


	public void UpdateUserListVisibility(object sender, EventArgs e)
	{
		((WA.Action) sender).Visible =
			UserCredDataSetRules.IsUserInRole (StaticDataSet.UserCred,
				string.Empty, AccessLevel.AllRights);
	}


	/// <summary>
	/// Update handler of actSessionCheck. When the active logon is no longer valid, it disables the
	/// action first, so later update passes skip the message, then informs the user and exits.
	/// </summary>
	public void CheckSessionValid(object sender, EventArgs e)
	{
		// Check server users

		if (!UserCredRules.IsActiveLogonValid(StaticDataSet.UserCred))
		{
			actSessionCheck.Enabled = false;
			Cursor.Current = Cursors.Default;

			using (MsgForm msgForm = new MsgForm())
			{
				msgForm.ShowIcon = MessageBoxIcon.Stop;
				msgForm.ShowMsg = Strings.SYSTEMERROR;
				msgForm.ShowDesc = Strings.SYSUSAGEERROR;
				msgForm.ShowButtons = MessageBoxButtons.OK;
				msgForm.ShowDialog(this);
			}

			Application.Exit();
			return;
		}
	}

	#endregion


	#region Navigation

	public void OnPreviousClick (object sender, EventArgs e)
	{
		// A null action from the history is ignored by MenuNavigation_Execute.
		WA.Action action = navigationList.Previous();
		MenuNavigation_Execute(action, null);
	}


	public void UpdatePreviousEnabled (object sender, EventArgs e)
	{
		((WA.Action) sender).Enabled = navigationList.EnablePrevious ();
	}


	public void OnNextClick (object sender, EventArgs e)
	{
		WA.Action action = navigationList.Next();
		MenuNavigation_Execute(action, null);
	}


	public void UpdateNextEnabled (object sender, EventArgs e)
	{
		((WA.Action) sender).Enabled = navigationList.EnableNext ();
	}


	public void OnDropDownClick(object sender, EventArgs e)
	{
		WA.Action  action = (WA.Action) sender;

		toolStripButtonMru.ShowDropDown();
	}


	/// <summary>
	/// Enabled only with more than one entry, because the drop-down lists the entries from index 1
	/// on.
	/// </summary>
	public void UpdateDropDownEnabled(object sender, EventArgs e)
	{
		((WA.Action) sender).Enabled = mruList.Count > 1;
	}


	private void MenuMru_MenuItemClicked(object sender, ToolStripItemClickedEventArgs e)
	{
		WA.Action action = e.ClickedItem.Tag as WA.Action;

		MenuNavigation_Execute (action, null);
	}


	/// <summary>
	/// Replaces the default drop-down with a ContextMenuStrip without margins the first time, then
	/// refills it on each opening. Entries start at index 1 and get a mnemonic prefix, so index 1
	/// for an action titled Orders reads "&amp;1 Orders".
	/// </summary>
	private void MenuMru_DropDownOpening(object sender, EventArgs e)
	{
		toolStripButtonMru.DropDownDirection = ToolStripDropDownDirection.BelowLeft;

		if (toolStripButtonMru.DropDown.Items.Count == 0)
		{
			ContextMenuStrip mru = new ContextMenuStrip();
			mru.ShowCheckMargin   = false;
			mru.ShowImageMargin   = false;

			toolStripButtonMru.DropDown = mru;
		}

		toolStripButtonMru.DropDownItems.Clear();

		IList<WA.Action> mruActions = mruList.List;

		for (int indx = 1; indx < mruActions.Count; indx++)
		{
			WA.Action action = mruActions[indx];

			ToolStripMenuItem mnuAction = new ToolStripMenuItem ("&" + indx.ToString () + " " + action.Text);
			mnuAction.Tag = action;

			toolStripButtonMru.DropDownItems.Add (mnuAction);
		}
	}


	/// <summary>
	/// Entering full screen goes through Normal before the border is removed, and then maximises
	/// the borderless window. Leaving it restores a sizable window in the normal state.
	/// </summary>
	public void OnFullScreenClick (object sender, EventArgs e)
	{
		if (this.FormBorderStyle != FormBorderStyle.None)
		{
			this.WindowState     = FormWindowState.Normal;
			this.FormBorderStyle = FormBorderStyle.None;
			this.WindowState     = FormWindowState.Maximized;
			return;
		}

		this.FormBorderStyle = FormBorderStyle.Sizable;
		this.WindowState     = FormWindowState.Normal;
	}


	/// <summary>
	/// A left click on a group caption, outside the group's button, toggles whether that group is
	/// expanded.
	/// </summary>
	private void NavBar_MouseDown(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			NavBarControl navBar = sender as NavBarControl;

			if (navBar == null)
			{
				return;
			}

			NavBarHitInfo hitInfo = navBar.CalcHitInfo(new Point(e.X, e.Y));

			if (hitInfo.InGroupCaption && !hitInfo.InGroupButton)
			{
				hitInfo.Group.Expanded = !hitInfo.Group.Expanded;
			}
		}
	}

	#endregion


	#region Designer

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}


	/// <summary>
	/// Creates the menus, tool strips, status strip, panels and actions, binds items and buttons to
	/// actions with SetAction, and wires each action's Execute and Update handlers. FormActions and
	/// FormActionList start disabled. actPrevForm, actNextForm and actShowMru start disabled until
	/// their Update handlers enable them, and actLicense and actDBScript start hidden.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
		this.MenuUser = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuPrint = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuPrintSetup = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuColl = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep3 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuOptions = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep4 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuLicence = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuDBScript = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep5 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuPassword = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep6 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuUserList = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserSep7 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuLogOff = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuNav = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHelp = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHelpDefault = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHelpSep1 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuHelpTopic = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHomePage = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHelpSep2 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuLastMessage = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuUserGuide = new System.Windows.Forms.ToolStripMenuItem();
		this.mnuHelpSupport = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHelpSep3 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuHelpIndex = new System.Windows.Forms.ToolStripMenuItem();
		this.MenuHelpSep5 = new System.Windows.Forms.ToolStripSeparator();
		this.MenuSystemInfo = new System.Windows.Forms.ToolStripMenuItem();
		this.MainToolStrip1 = new System.Windows.Forms.ToolStrip();
		this.ContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.ContextMenuPrint = new System.Windows.Forms.ToolStripMenuItem();
		this.ContextMenuDefaultHelp = new System.Windows.Forms.ToolStripMenuItem();
		this.MainNavBar = new DevExpress.XtraNavBar.NavBarControl();
		this.SplitterLeft = new System.Windows.Forms.Splitter();
		this.FormActions = new WA.ActionList(this.components);
		this.actChildFormPrint = new WA.Action(this.components);
		this.actPrintSetup = new WA.Action(this.components);
		this.actSelColl = new WA.Action(this.components);
		this.actOptions = new WA.Action(this.components);
		this.actLicense = new WA.Action(this.components);
		this.actDBScript = new WA.Action(this.components);
		this.actChangePassword = new WA.Action(this.components);
		this.actLogOff = new WA.Action(this.components);
		this.actChildFormDefaultHelp = new WA.Action(this.components);
		this.actHelpTopic = new WA.Action(this.components);
		this.actHomePage = new WA.Action(this.components);
		this.actLastMessage = new WA.Action(this.components);
		this.actUserGuide = new WA.Action(this.components);
		this.actHelpSupport = new WA.Action(this.components);
		this.actHelpIndex = new WA.Action(this.components);
		this.actHelpSystemInfo = new WA.Action(this.components);
		this.actCollSwitch = new WA.Action(this.components);
		this.actSessionCheck = new WA.Action(this.components);
		this.actPrevForm = new WA.Action(this.components);
		this.actNextForm = new WA.Action(this.components);
		this.actShowMru = new WA.Action(this.components);
		this.actToogleFullScreen = new WA.Action(this.components);
		this.actUserList = new WA.Action(this.components);
		this.tsbSelColl = new System.Windows.Forms.ToolStripButton();
		this.toolStripButtonPrevForm = new System.Windows.Forms.ToolStripButton();
		this.toolStripButtonNextForm = new System.Windows.Forms.ToolStripButton();
		this.toolStripButtonMru = new System.Windows.Forms.ToolStripDropDownButton();
		this.defaultLookAndFeel = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
		this.MainStatusStrip = new System.Windows.Forms.StatusStrip();
		this.MainStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.SysTitleStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.actWindowsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
		this.MainToolStripPanel = new System.Windows.Forms.ToolStripPanel();
		this.CollToolStrip = new System.Windows.Forms.ToolStrip();
		this.tsbCollColor = new System.Windows.Forms.ToolStripButton();
		this.CollLabel = new System.Windows.Forms.ToolStripLabel();
		this.InitActionList = new WA.ActionList(this.components);
		this.actInitMenu = new WA.Action(this.components);
		this.actInitWindow = new WA.Action(this.components);
		this.HelpProvider1 = new System.Windows.Forms.HelpProvider();
		this.FormActionList = new WA.ActionList(this.components);
		this.PanelLeft = new WA.Panel();
		this.ActionPanel = new WA.Panel();
		this.MainToolPanel = new WA.Panel();
		this.NavigationToolStrip = new System.Windows.Forms.ToolStrip();
		this.MainMenuStrip.SuspendLayout();
		this.ContextMenuStrip1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.MainNavBar)).BeginInit();
		this.MainStatusStrip.SuspendLayout();
		this.MainToolStripPanel.SuspendLayout();
		this.CollToolStrip.SuspendLayout();
		this.PanelLeft.SuspendLayout();
		this.ActionPanel.SuspendLayout();
		this.MainToolPanel.SuspendLayout();
		this.NavigationToolStrip.SuspendLayout();
		this.SuspendLayout();
		// 
		// mClientArea
		// 
		this.mClientArea.BackColor = System.Drawing.SystemColors.Control;
		this.mClientArea.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
		resources.ApplyResources(this.mClientArea, StringTable.ar(-940573084));
		// 
		// MainMenuStrip
		// 
		this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuUser,
			this.MenuNav,
			this.MenuHelp});
		resources.ApplyResources(this.MainMenuStrip, StringTable.ar(-940574310));
		this.MainMenuStrip.Name = StringTable.ar(-940574310);
		// 
		// MenuUser
		// 
		this.MenuUser.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuPrint,
			this.MenuUserSep1,
			this.MenuPrintSetup,
			this.MenuUserSep2,
			this.MenuColl,
			this.MenuUserSep3,
			this.MenuOptions,
			this.MenuUserSep4,
			this.MenuLicence,
			this.MenuDBScript,
			this.MenuUserSep5,
			this.MenuPassword,
			this.MenuUserSep6,
			this.MenuUserList,
			this.MenuUserSep7,
			this.MenuLogOff});
		this.MenuUser.Name = StringTable.ar(-940574326);
		resources.ApplyResources(this.MenuUser, StringTable.ar(-940574326));
		// 
		// MenuPrint
		// 
		this.FormActions.SetAction(this.MenuPrint, this.actChildFormPrint);
		this.MenuPrint.Name = StringTable.ar(-940574298);
		resources.ApplyResources(this.MenuPrint, StringTable.ar(-940574298));
		// 
		// MenuUserSep1
		// 
		this.MenuUserSep1.Name = StringTable.ar(-940574267);
		resources.ApplyResources(this.MenuUserSep1, StringTable.ar(-940574267));
		// 
		// MenuPrintSetup
		// 
		this.FormActions.SetAction(this.MenuPrintSetup, this.actPrintSetup);
		this.MenuPrintSetup.Name = StringTable.ar(-940574237);
		resources.ApplyResources(this.MenuPrintSetup, StringTable.ar(-940574237));
		// 
		// MenuUserSep2
		// 
		this.FormActions.SetAction(this.MenuUserSep2, this.actSelColl);
		this.MenuUserSep2.Name = StringTable.ar(-940574463);
		resources.ApplyResources(this.MenuUserSep2, StringTable.ar(-940574463));
		// 
		// MenuColl
		// 
		this.FormActions.SetAction(this.MenuColl, this.actSelColl);
		this.MenuColl.Name = StringTable.ar(-940574401);
		resources.ApplyResources(this.MenuColl, StringTable.ar(-940574401));
		// 
		// MenuUserSep3
		// 
		this.MenuUserSep3.Name = StringTable.ar(-940574373);
		resources.ApplyResources(this.MenuUserSep3, StringTable.ar(-940574373));
		// 
		// MenuOptions
		// 
		this.FormActions.SetAction(this.MenuOptions, this.actOptions);
		this.MenuOptions.Name = StringTable.ar(-940574352);
		resources.ApplyResources(this.MenuOptions, StringTable.ar(-940574352));
		// 
		// MenuUserSep4
		// 
		this.FormActions.SetAction(this.MenuUserSep4, this.actLicense);
		this.MenuUserSep4.Name = StringTable.ar(-940574573);
		resources.ApplyResources(this.MenuUserSep4, StringTable.ar(-940574573));
		// 
		// MenuLicence
		// 
		this.FormActions.SetAction(this.MenuLicence, this.actLicense);
		this.MenuLicence.Name = StringTable.ar(-940574583);
		resources.ApplyResources(this.MenuLicence, StringTable.ar(-940574583));
		// 
		// MenuDBScript
		// 
		this.FormActions.SetAction(this.MenuDBScript, this.actDBScript);
		this.MenuDBScript.Name = StringTable.ar(-940574552);
		resources.ApplyResources(this.MenuDBScript, StringTable.ar(-940574552));
		// 
		// MenuUserSep5
		// 
		this.FormActions.SetAction(this.MenuUserSep5, this.actLicense);
		this.MenuUserSep5.Name = StringTable.ar(-940574520);
		resources.ApplyResources(this.MenuUserSep5, StringTable.ar(-940574520));
		// 
		// MenuPassword
		// 
		this.FormActions.SetAction(this.MenuPassword, this.actChangePassword);
		this.MenuPassword.Name = StringTable.ar(-940574495);
		resources.ApplyResources(this.MenuPassword, StringTable.ar(-940574495));
		// 
		// MenuUserSep6
		// 
		this.FormActions.SetAction(this.MenuUserSep6, this.actUserList);
		this.MenuUserSep6.Name = StringTable.ar(-940574709);
		resources.ApplyResources(this.MenuUserSep6, StringTable.ar(-940574709));
		// 
		// MenuUserList
		// 
		this.FormActions.SetAction(this.MenuUserList, this.actUserList);
		this.MenuUserList.Name = StringTable.ar(-940574687);
		resources.ApplyResources(this.MenuUserList, StringTable.ar(-940574687));
		// 
		// MenuUserSep7
		// 
		this.MenuUserSep7.Name = StringTable.ar(-940574650);
		resources.ApplyResources(this.MenuUserSep7, StringTable.ar(-940574650));
		// 
		// MenuLogOff
		// 
		this.FormActions.SetAction(this.MenuLogOff, this.actLogOff);
		this.MenuLogOff.Name = StringTable.ar(-940574596);
		resources.ApplyResources(this.MenuLogOff, StringTable.ar(-940574596));
		// 
		// MenuNav
		// 
		this.MenuNav.Name = StringTable.ar(-940573800);
		resources.ApplyResources(this.MenuNav, StringTable.ar(-940573800));
		// 
		// MenuHelp
		// 
		this.MenuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MenuHelpDefault,
			this.MenuHelpSep1,
			this.MenuHelpTopic,
			this.MenuHomePage,
			this.MenuHelpSep2,
			this.MenuLastMessage,
			this.MenuUserGuide,
			this.mnuHelpSupport,
			this.MenuHelpSep3,
			this.MenuHelpIndex,
			this.MenuHelpSep5,
			this.MenuSystemInfo});
		this.MenuHelp.Name = StringTable.ar(-940573766);
		resources.ApplyResources(this.MenuHelp, StringTable.ar(-940573766));
		// 
		// MenuHelpDefault
		// 
		this.FormActions.SetAction(this.MenuHelpDefault, this.actChildFormDefaultHelp);
		this.MenuHelpDefault.Image = ImageResources.DefaultHelp();
		this.MenuHelpDefault.Name = StringTable.ar(-940573738);
		resources.ApplyResources(this.MenuHelpDefault, StringTable.ar(-940573738));
		// 
		// MenuHelpSep1
		// 
		this.MenuHelpSep1.Name = StringTable.ar(-940573706);
		resources.ApplyResources(this.MenuHelpSep1, StringTable.ar(-940573706));
		// 
		// MenuHelpTopic
		// 
		this.FormActions.SetAction(this.MenuHelpTopic, this.actHelpTopic);
		this.MenuHelpTopic.Name = StringTable.ar(-940573713);
		resources.ApplyResources(this.MenuHelpTopic, StringTable.ar(-940573713));
		// 
		// MenuHomePage
		// 
		this.FormActions.SetAction(this.MenuHomePage, this.actHomePage);
		this.MenuHomePage.Name = StringTable.ar(-940573903);
		resources.ApplyResources(this.MenuHomePage, StringTable.ar(-940573903));
		// 
		// MenuHelpSep2
		// 
		this.FormActions.SetAction(this.MenuHelpSep2, this.actHelpTopic);
		this.MenuHelpSep2.Name = StringTable.ar(-940573865);
		resources.ApplyResources(this.MenuHelpSep2, StringTable.ar(-940573865));
		// 
		// MenuLastMessage
		// 
		this.FormActions.SetAction(this.MenuLastMessage, this.actLastMessage);
		this.MenuLastMessage.Name = StringTable.ar(-940573876);
		resources.ApplyResources(this.MenuLastMessage, StringTable.ar(-940573876));
		// 
		// MenuUserGuide
		// 
		this.FormActions.SetAction(this.MenuUserGuide, this.actUserGuide);
		this.MenuUserGuide.Name = StringTable.ar(-940573848);
		resources.ApplyResources(this.MenuUserGuide, StringTable.ar(-940573848));
		// 
		// mnuHelpSupport
		// 
		this.FormActions.SetAction(this.mnuHelpSupport, this.actHelpSupport);
		this.mnuHelpSupport.Name = StringTable.ar(-940574030);
		resources.ApplyResources(this.mnuHelpSupport, StringTable.ar(-940574030));
		// 
		// MenuHelpSep3
		// 
		this.MenuHelpSep3.Name = StringTable.ar(-940573990);
		resources.ApplyResources(this.MenuHelpSep3, StringTable.ar(-940573990));
		// 
		// MenuHelpIndex
		// 
		this.FormActions.SetAction(this.MenuHelpIndex, this.actHelpIndex);
		this.MenuHelpIndex.Name = StringTable.ar(-940573965);
		resources.ApplyResources(this.MenuHelpIndex, StringTable.ar(-940573965));
		// 
		// MenuHelpSep5
		// 
		this.MenuHelpSep5.Name = StringTable.ar(-940574186);
		resources.ApplyResources(this.MenuHelpSep5, StringTable.ar(-940574186));
		// 
		// MenuSystemInfo
		// 
		this.FormActions.SetAction(this.MenuSystemInfo, this.actHelpSystemInfo);
		this.MenuSystemInfo.Name = StringTable.ar(-940574196);
		resources.ApplyResources(this.MenuSystemInfo, StringTable.ar(-940574196));
		// 
		// MainToolStrip1
		// 
		this.MainToolStrip1.ContextMenuStrip = this.ContextMenuStrip1;
		resources.ApplyResources(this.MainToolStrip1, StringTable.ar(-940574167));
		this.MainToolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
		this.MainToolStrip1.Name = StringTable.ar(-940574167);
		// 
		// ContextMenuStrip1
		// 
		this.ContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.ContextMenuPrint,
			this.ContextMenuDefaultHelp});
		this.ContextMenuStrip1.Name = StringTable.ar(-940574119);
		resources.ApplyResources(this.ContextMenuStrip1, StringTable.ar(-940574095));
		// 
		// ContextMenuPrint
		// 
		this.FormActions.SetAction(this.ContextMenuPrint, this.actPrintSetup);
		this.ContextMenuPrint.Name = StringTable.ar(-940574104);
		resources.ApplyResources(this.ContextMenuPrint, StringTable.ar(-940574104));
		// 
		// ContextMenuDefaultHelp
		// 
		this.FormActions.SetAction(this.ContextMenuDefaultHelp, this.actChildFormDefaultHelp);
		this.ContextMenuDefaultHelp.Name = StringTable.ar(-940575354);
		resources.ApplyResources(this.ContextMenuDefaultHelp, StringTable.ar(-940575354));
		// 
		// MainNavBar
		// 
		this.MainNavBar.ActiveGroup = null;
		this.MainNavBar.AllowDrop = false;
		this.MainNavBar.Appearance.Background.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575299))));
		this.MainNavBar.Appearance.Background.Options.UseBackColor = true;
		this.MainNavBar.Appearance.GroupBackground.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575282))));
		this.MainNavBar.Appearance.GroupBackground.Options.UseBackColor = true;
		this.MainNavBar.Appearance.GroupHeader.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575460))));
		this.MainNavBar.Appearance.GroupHeader.BorderColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575442))));
		this.MainNavBar.Appearance.GroupHeader.Options.UseBackColor = true;
		this.MainNavBar.Appearance.GroupHeader.Options.UseBorderColor = true;
		this.MainNavBar.Appearance.GroupHeader.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.GroupHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.GroupHeaderActive.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575362))));
		this.MainNavBar.Appearance.GroupHeaderActive.BorderColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575566))));
		this.MainNavBar.Appearance.GroupHeaderActive.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringTable.ar(-940575548))));
		this.MainNavBar.Appearance.GroupHeaderActive.Options.UseBackColor = true;
		this.MainNavBar.Appearance.GroupHeaderActive.Options.UseBorderColor = true;
		this.MainNavBar.Appearance.GroupHeaderActive.Options.UseFont = true;
		this.MainNavBar.Appearance.GroupHeaderActive.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.GroupHeaderActive.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.GroupHeaderHotTracked.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575713))));
		this.MainNavBar.Appearance.GroupHeaderHotTracked.BorderColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940575657))));
		this.MainNavBar.Appearance.GroupHeaderHotTracked.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringTable.ar(-940575635))));
		this.MainNavBar.Appearance.GroupHeaderHotTracked.Options.UseBackColor = true;
		this.MainNavBar.Appearance.GroupHeaderHotTracked.Options.UseBorderColor = true;
		this.MainNavBar.Appearance.GroupHeaderHotTracked.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.GroupHeaderHotTracked.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.GroupHeaderPressed.BackColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940574808))));
		this.MainNavBar.Appearance.GroupHeaderPressed.BorderColor = ((System.Drawing.Color)(resources.GetObject(StringTable.ar(-940574723))));
		this.MainNavBar.Appearance.GroupHeaderPressed.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject(StringTable.ar(-940574924))));
		this.MainNavBar.Appearance.GroupHeaderPressed.Options.UseBackColor = true;
		this.MainNavBar.Appearance.GroupHeaderPressed.Options.UseBorderColor = true;
		this.MainNavBar.Appearance.GroupHeaderPressed.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.GroupHeaderPressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.Item.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.Item.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.ItemActive.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.ItemActive.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.ItemDisabled.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.ItemDisabled.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.ItemHotTracked.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.ItemHotTracked.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.ItemPressed.Options.UseTextOptions = true;
		this.MainNavBar.Appearance.ItemPressed.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
		this.MainNavBar.Appearance.NavigationPaneHeader.Font = ((System.Drawing.Font)(resources.GetObject(StringTable.ar(-940574900))));
		this.MainNavBar.Appearance.NavigationPaneHeader.Options.UseFont = true;
		this.MainNavBar.BackColor = System.Drawing.SystemColors.ControlDark;
		this.MainNavBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
		resources.ApplyResources(this.MainNavBar, StringTable.ar(-940575102));
		this.MainNavBar.DragDropFlags = DevExpress.XtraNavBar.NavBarDragDrop.None;
		this.MainNavBar.ExplorerBarGroupInterval = 2;
		this.MainNavBar.ExplorerBarGroupOuterIndent = 0;
		this.MainNavBar.Name = StringTable.ar(-940575102);
		this.MainNavBar.OptionsNavPane.ExpandedWidth = ((int)(resources.GetObject(StringTable.ar(-940575089))));
		this.MainNavBar.View = new DevExpress.XtraNavBar.ViewInfo.ExplorerBarViewInfoRegistrator();
		// 
		// SplitterLeft
		// 
		this.SplitterLeft.BackColor = System.Drawing.SystemColors.ControlDark;
		resources.ApplyResources(this.SplitterLeft, StringTable.ar(-940575064));
		this.SplitterLeft.Name = StringTable.ar(-940575064);
		this.SplitterLeft.TabStop = false;
		// 
		// FormActions
		// 
		this.FormActions.Actions.AddRange(new WA.Action[] {
			this.actChildFormPrint,
			this.actPrintSetup,
			this.actOptions,
			this.actLogOff,
			this.actHelpSystemInfo,
			this.actChildFormDefaultHelp,
			this.actHelpTopic,
			this.actHomePage,
			this.actLastMessage,
			this.actUserGuide,
			this.actHelpIndex,
			this.actHelpSupport,
			this.actCollSwitch,
			this.actSelColl,
			this.actLicense,
			this.actDBScript,
			this.actSessionCheck,
			this.actPrevForm,
			this.actNextForm,
			this.actShowMru,
			this.actToogleFullScreen,
			this.actChangePassword,
			this.actUserList});
		this.FormActions.Enabled = false;
		this.FormActions.ImageList = null;
		this.FormActions.ShowTextOnToolBar = false;
		this.FormActions.Tag = null;
		// 
		// actChildFormPrint
		// 
		this.actChildFormPrint.Checked = false;
		this.actChildFormPrint.EllipsesInMenu = true;
		this.actChildFormPrint.Enabled = true;
		this.actChildFormPrint.Hint = null;
		this.actChildFormPrint.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actChildFormPrint, StringTable.ar(-940575016));
		this.actChildFormPrint.Visible = true;
		this.actChildFormPrint.Execute += new System.EventHandler(this.actChildFormPrint_Click);
		// 
		// actPrintSetup
		// 
		this.actPrintSetup.Checked = false;
		this.actPrintSetup.EllipsesInMenu = true;
		this.actPrintSetup.Enabled = true;
		this.actPrintSetup.Hint = null;
		this.actPrintSetup.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actPrintSetup, StringTable.ar(-940575027));
		this.actPrintSetup.Visible = true;
		this.actPrintSetup.Execute += new System.EventHandler(this.ContextMenuPrint_Click);
		// 
		// actSelColl
		// 
		this.actSelColl.Checked = false;
		this.actSelColl.EllipsesInMenu = true;
		this.actSelColl.Enabled = true;
		this.actSelColl.Hint = null;
		this.actSelColl.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actSelColl, StringTable.ar(-940575007));
		this.actSelColl.Visible = true;
		this.actSelColl.Execute += new System.EventHandler(this.OnCollectionClick);
		this.actSelColl.Update += new System.EventHandler(this.UpdateCollectionAction);
		// 
		// actOptions
		// 
		this.actOptions.Checked = false;
		this.actOptions.EllipsesInMenu = true;
		this.actOptions.Enabled = true;
		this.actOptions.Hint = null;
		this.actOptions.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actOptions, StringTable.ar(-940575205));
		this.actOptions.Visible = true;
		this.actOptions.Execute += new System.EventHandler(this.actOptions_Execute);
		// 
		// actLicense
		// 
		this.actLicense.Checked = false;
		this.actLicense.EllipsesInMenu = true;
		this.actLicense.Enabled = true;
		this.actLicense.Hint = null;
		this.actLicense.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actLicense, StringTable.ar(-940575224));
		this.actLicense.Visible = false;
		this.actLicense.Execute += new System.EventHandler(this.OnLicenseClick);
		this.actLicense.Update += new System.EventHandler(this.UpdateLicenseVisibility);
		// 
		// actDBScript
		// 
		this.actDBScript.Checked = false;
		this.actDBScript.EllipsesInMenu = true;
		this.actDBScript.Enabled = true;
		this.actDBScript.Hint = null;
		this.actDBScript.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actDBScript, StringTable.ar(-940575175));
		this.actDBScript.Visible = false;
		this.actDBScript.Execute += new System.EventHandler(this.OnDbScriptClick);
		this.actDBScript.Update += new System.EventHandler(this.UpdateDbScriptVisibility);
		// 
		// actChangePassword
		// 
		this.actChangePassword.Checked = false;
		this.actChangePassword.EllipsesInMenu = true;
		this.actChangePassword.Enabled = true;
		this.actChangePassword.Hint = null;
		this.actChangePassword.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actChangePassword, StringTable.ar(-940575185));
		this.actChangePassword.Visible = true;
		this.actChangePassword.Execute += new System.EventHandler(this.actPassword_Execute);
		// 
		// actLogOff
		// 
		this.actLogOff.Checked = false;
		this.actLogOff.Enabled = true;
		this.actLogOff.Hint = null;
		this.actLogOff.Shortcut = System.Windows.Forms.Shortcut.AltF4;
		resources.ApplyResources(this.actLogOff, StringTable.ar(-940575161));
		this.actLogOff.Visible = true;
		this.actLogOff.Execute += new System.EventHandler(this.actLogOff_Execute);
		// 
		// actChildFormDefaultHelp
		// 
		this.actChildFormDefaultHelp.Checked = false;
		this.actChildFormDefaultHelp.EllipsesInMenu = true;
		this.actChildFormDefaultHelp.Enabled = true;
		this.actChildFormDefaultHelp.Hint = null;
		this.actChildFormDefaultHelp.Image = ImageResources.DefaultHelp();
		this.actChildFormDefaultHelp.Shortcut = System.Windows.Forms.Shortcut.F1;
		resources.ApplyResources(this.actChildFormDefaultHelp, StringTable.ar(-940575119));
		this.actChildFormDefaultHelp.Visible = true;
		this.actChildFormDefaultHelp.Execute += new System.EventHandler(this.OnHelpContentsClick);
		// 
		// actHelpTopic
		// 
		this.actHelpTopic.Checked = false;
		this.actHelpTopic.EllipsesInMenu = true;
		this.actHelpTopic.Enabled = true;
		this.actHelpTopic.Hint = null;
		this.actHelpTopic.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actHelpTopic, StringTable.ar(-940575126));
		this.actHelpTopic.Visible = true;
		this.actHelpTopic.Execute += new System.EventHandler(this.OnHelpTopicClick);
		// 
		// actHomePage
		// 
		this.actHomePage.Checked = false;
		this.actHomePage.EllipsesInMenu = true;
		this.actHomePage.Enabled = true;
		this.actHomePage.Hint = null;
		this.actHomePage.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actHomePage, StringTable.ar(-940576353));
		this.actHomePage.Visible = true;
		this.actHomePage.Execute += new System.EventHandler(this.OnWebsiteClick);
		this.actHomePage.Update += new System.EventHandler(this.HideLastMessageAction);
		// 
		// actLastMessage
		// 
		this.actLastMessage.Checked = false;
		this.actLastMessage.EllipsesInMenu = true;
		this.actLastMessage.Enabled = true;
		this.actLastMessage.Hint = null;
		this.actLastMessage.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actLastMessage, StringTable.ar(-940576330));
		this.actLastMessage.Visible = true;
		this.actLastMessage.Execute += new System.EventHandler(this.OnLastMessageClick);
		this.actLastMessage.Update += new System.EventHandler(this.UpdateLastMessageVisibility);
		// 
		// actUserGuide
		// 
		this.actUserGuide.Checked = false;
		this.actUserGuide.EllipsesInMenu = true;
		this.actUserGuide.Enabled = true;
		this.actUserGuide.Hint = null;
		this.actUserGuide.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actUserGuide, StringTable.ar(-940576348));
		this.actUserGuide.Visible = true;
		this.actUserGuide.Execute += new System.EventHandler(this.OnUserGuideClick);
		// 
		// actHelpSupport
		// 
		this.actHelpSupport.Checked = false;
		this.actHelpSupport.EllipsesInMenu = true;
		this.actHelpSupport.Enabled = true;
		this.actHelpSupport.Hint = null;
		this.actHelpSupport.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actHelpSupport, StringTable.ar(-940576290));
		this.actHelpSupport.Visible = true;
		this.actHelpSupport.Execute += new System.EventHandler(this.actHelpSupport_Exec);
		// 
		// actHelpIndex
		// 
		this.actHelpIndex.Checked = false;
		this.actHelpIndex.EllipsesInMenu = true;
		this.actHelpIndex.Enabled = true;
		this.actHelpIndex.Hint = null;
		this.actHelpIndex.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actHelpIndex, StringTable.ar(-940576305));
		this.actHelpIndex.Visible = true;
		this.actHelpIndex.Execute += new System.EventHandler(this.OnHelpIndexClick);
		// 
		// actHelpSystemInfo
		// 
		this.actHelpSystemInfo.Checked = false;
		this.actHelpSystemInfo.EllipsesInMenu = true;
		this.actHelpSystemInfo.Enabled = true;
		this.actHelpSystemInfo.Hint = null;
		this.actHelpSystemInfo.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actHelpSystemInfo, StringTable.ar(-940576288));
		this.actHelpSystemInfo.Visible = true;
		this.actHelpSystemInfo.Execute += new System.EventHandler(this.actHelpSystemInfo_Execute);
		// 
		// actCollSwitch
		// 
		this.actCollSwitch.Checked = false;
		this.actCollSwitch.Enabled = true;
		this.actCollSwitch.Hint = null;
		this.actCollSwitch.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actCollSwitch, StringTable.ar(-940576493));
		this.actCollSwitch.Visible = true;
		this.actCollSwitch.Execute += new System.EventHandler(this.OnCollectionSwitchClick);
		this.actCollSwitch.Update += new System.EventHandler(this.UpdateCollectionButton);
		// 
		// actSessionCheck
		// 
		this.actSessionCheck.Checked = false;
		this.actSessionCheck.Enabled = true;
		this.actSessionCheck.Hint = null;
		this.actSessionCheck.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actSessionCheck, StringTable.ar(-940576511));
		this.actSessionCheck.Visible = true;
		this.actSessionCheck.Update += new System.EventHandler(this.CheckSessionValid);
		// 
		// actPrevForm
		// 
		this.actPrevForm.Checked = false;
		this.actPrevForm.Enabled = false;
		resources.ApplyResources(this.actPrevForm, StringTable.ar(-940576449));
		this.actPrevForm.Image = ImageResources.PreviousForm();
		this.actPrevForm.Shortcut = System.Windows.Forms.Shortcut.F7;
		this.actPrevForm.Visible = true;
		this.actPrevForm.Execute += new System.EventHandler(this.OnPreviousClick);
		this.actPrevForm.Update += new System.EventHandler(this.UpdatePreviousEnabled);
		// 
		// actNextForm
		// 
		this.actNextForm.Checked = false;
		this.actNextForm.Enabled = false;
		resources.ApplyResources(this.actNextForm, StringTable.ar(-940576468));
		this.actNextForm.Image = ImageResources.NextForm();
		this.actNextForm.Shortcut = System.Windows.Forms.Shortcut.ShiftF7;
		this.actNextForm.Visible = true;
		this.actNextForm.Execute += new System.EventHandler(this.OnNextClick);
		this.actNextForm.Update += new System.EventHandler(this.UpdateNextEnabled);
		// 
		// actShowMru
		// 
		this.actShowMru.Checked = false;
		this.actShowMru.Enabled = false;
		resources.ApplyResources(this.actShowMru, StringTable.ar(-940576419));
		this.actShowMru.Image = ImageResources.RecentlyUsed();
		this.actShowMru.Shortcut = System.Windows.Forms.Shortcut.CtrlF7;
		this.actShowMru.Visible = true;
		this.actShowMru.Execute += new System.EventHandler(this.OnDropDownClick);
		this.actShowMru.Update += new System.EventHandler(this.UpdateDropDownEnabled);
		// 
		// actToogleFullScreen
		// 
		this.actToogleFullScreen.Checked = false;
		this.actToogleFullScreen.Enabled = true;
		resources.ApplyResources(this.actToogleFullScreen, StringTable.ar(-940576398));
		this.actToogleFullScreen.Shortcut = System.Windows.Forms.Shortcut.F11;
		this.actToogleFullScreen.Visible = true;
		this.actToogleFullScreen.Execute += new System.EventHandler(this.OnFullScreenClick);
		// 
		// actUserList
		// 
		this.actUserList.Checked = false;
		this.actUserList.EllipsesInMenu = true;
		this.actUserList.Enabled = true;
		this.actUserList.Hint = null;
		this.actUserList.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actUserList, StringTable.ar(-940576410));
		this.actUserList.Visible = true;
		this.actUserList.Execute += new System.EventHandler(this.OnUserListClick);
		this.actUserList.Update += new System.EventHandler(this.UpdateUserListVisibility);
		// 
		// tsbSelColl
		// 
		this.FormActions.SetAction(this.tsbSelColl, this.actCollSwitch);
		this.tsbSelColl.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		resources.ApplyResources(this.tsbSelColl, StringTable.ar(-940576619));
		this.tsbSelColl.Name = StringTable.ar(-940576619);
		// 
		// toolStripButtonPrevForm
		// 
		this.FormActions.SetAction(this.toolStripButtonPrevForm, this.actPrevForm);
		this.toolStripButtonPrevForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.toolStripButtonPrevForm, StringTable.ar(-940576632));
		this.toolStripButtonPrevForm.Image = ImageResources.PreviousForm();
		this.toolStripButtonPrevForm.Name = StringTable.ar(-940576632);
		// 
		// toolStripButtonNextForm
		// 
		this.FormActions.SetAction(this.toolStripButtonNextForm, this.actNextForm);
		this.toolStripButtonNextForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.toolStripButtonNextForm, StringTable.ar(-940576578));
		this.toolStripButtonNextForm.Image = ImageResources.NextForm();
		this.toolStripButtonNextForm.Name = StringTable.ar(-940576578);
		// 
		// toolStripButtonMru
		// 
		this.FormActions.SetAction(this.toolStripButtonMru, this.actShowMru);
		this.toolStripButtonMru.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
		this.toolStripButtonMru.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.toolStripButtonMru, StringTable.ar(-940576596));
		this.toolStripButtonMru.Image = ImageResources.RecentlyUsed();
		this.toolStripButtonMru.Name = StringTable.ar(-940576596);
		// 
		// defaultLookAndFeel
		// 
		this.defaultLookAndFeel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
		this.defaultLookAndFeel.LookAndFeel.UseWindowsXPTheme = true;
		// 
		// MainStatusStrip
		// 
		resources.ApplyResources(this.MainStatusStrip, StringTable.ar(-940576574));
		this.MainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.MainStatusLabel,
			this.SysTitleStatusLabel,
			this.actWindowsStatusLabel});
		this.MainStatusStrip.Name = StringTable.ar(-940576574);
		// 
		// MainStatusLabel
		// 
		this.MainStatusLabel.BackColor = System.Drawing.SystemColors.Control;
		this.MainStatusLabel.Name = StringTable.ar(-940576528);
		resources.ApplyResources(this.MainStatusLabel, StringTable.ar(-940576528));
		this.MainStatusLabel.Spring = true;
		// 
		// SysTitleStatusLabel
		// 
		resources.ApplyResources(this.SysTitleStatusLabel, StringTable.ar(-940576544));
		this.SysTitleStatusLabel.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
		this.SysTitleStatusLabel.Name = StringTable.ar(-940576544);
		// 
		// actWindowsStatusLabel
		// 
		resources.ApplyResources(this.actWindowsStatusLabel, StringTable.ar(-940576751));
		this.actWindowsStatusLabel.Name = StringTable.ar(-940576751);
		// 
		// MainToolStripPanel
		// 
		this.MainToolStripPanel.Controls.Add(this.CollToolStrip);
		this.MainToolStripPanel.Controls.Add(this.MainToolStrip1);
		resources.ApplyResources(this.MainToolStripPanel, StringTable.ar(-940576767));
		this.MainToolStripPanel.Name = StringTable.ar(-940576767);
		this.MainToolStripPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
		this.MainToolStripPanel.RowMargin = new System.Windows.Forms.Padding(3, 0, 0, 0);
		// 
		// CollToolStrip
		// 
		this.CollToolStrip.AllowMerge = false;
		resources.ApplyResources(this.CollToolStrip, StringTable.ar(-940576710));
		this.CollToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbCollColor,
			this.tsbSelColl,
			this.CollLabel});
		this.CollToolStrip.Name = StringTable.ar(-940576710);
		// 
		// tsbCollColor
		// 
		resources.ApplyResources(this.tsbCollColor, StringTable.ar(-940576722));
		this.tsbCollColor.AutoToolTip = false;
		this.tsbCollColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
		this.tsbCollColor.Name = StringTable.ar(-940576722);
		// 
		// CollLabel
		// 
		this.CollLabel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
		this.CollLabel.Image = ImageResources.CollectionLabel();
		resources.ApplyResources(this.CollLabel, StringTable.ar(-940576702));
		this.CollLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
		this.CollLabel.Name = StringTable.ar(-940576702);
		this.CollLabel.Padding = new System.Windows.Forms.Padding(0, 2, 0, 2);
		// 
		// InitActionList
		// 
		this.InitActionList.Actions.AddRange(new WA.Action[] {
			this.actInitMenu,
			this.actInitWindow});
		this.InitActionList.ImageList = null;
		this.InitActionList.ShowTextOnToolBar = false;
		this.InitActionList.Tag = null;
		// 
		// actInitMenu
		// 
		this.actInitMenu.Checked = false;
		this.actInitMenu.Enabled = true;
		this.actInitMenu.Hint = null;
		this.actInitMenu.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actInitMenu, StringTable.ar(-940576649));
		this.actInitMenu.Visible = true;
		this.actInitMenu.Update += new System.EventHandler(this.LogonUser);
		// 
		// actInitWindow
		// 
		this.actInitWindow.Checked = false;
		this.actInitWindow.Enabled = true;
		this.actInitWindow.Hint = null;
		this.actInitWindow.Shortcut = System.Windows.Forms.Shortcut.None;
		resources.ApplyResources(this.actInitWindow, StringTable.ar(-940576667));
		this.actInitWindow.Visible = true;
		this.actInitWindow.Update += new System.EventHandler(this.ResetActionsStatus);
		// 
		// HelpProvider1
		// 
		resources.ApplyResources(this.HelpProvider1, StringTable.ar(-940575845));
		// 
		// FormActionList
		// 
		this.FormActionList.Enabled = false;
		this.FormActionList.ImageList = null;
		this.FormActionList.ShowTextOnToolBar = false;
		this.FormActionList.Tag = null;
		// 
		// PanelLeft
		// 
		this.PanelLeft.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
		this.PanelLeft.BorderSide = System.Windows.Forms.Border3DSide.Right;
		this.PanelLeft.Controls.Add(this.ActionPanel);
		this.PanelLeft.Controls.Add(this.MainToolPanel);
		resources.ApplyResources(this.PanelLeft, StringTable.ar(-940575858));
		this.PanelLeft.Name = StringTable.ar(-940575858);
		// 
		// ActionPanel
		// 
		this.ActionPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
		this.ActionPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
		this.ActionPanel.Controls.Add(this.MainNavBar);
		resources.ApplyResources(this.ActionPanel, StringTable.ar(-940575816));
		this.ActionPanel.Name = StringTable.ar(-940575816);
		// 
		// MainToolPanel
		// 
		resources.ApplyResources(this.MainToolPanel, StringTable.ar(-940575832));
		this.MainToolPanel.BackColor = System.Drawing.SystemColors.ControlLight;
		this.MainToolPanel.BorderPadding = new System.Drawing.Rectangle(0, 0, 0, 0);
		this.MainToolPanel.BorderSide = System.Windows.Forms.Border3DSide.Bottom;
		this.MainToolPanel.BorderStyle = System.Windows.Forms.Border3DStyle.Adjust;
		this.MainToolPanel.Controls.Add(this.NavigationToolStrip);
		this.MainToolPanel.Name = StringTable.ar(-940575832);
		// 
		// NavigationToolStrip
		// 
		this.NavigationToolStrip.AllowMerge = false;
		resources.ApplyResources(this.NavigationToolStrip, StringTable.ar(-940575783));
		this.NavigationToolStrip.BackColor = System.Drawing.SystemColors.ControlLight;
		this.NavigationToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
		this.NavigationToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripButtonPrevForm,
			this.toolStripButtonNextForm,
			this.toolStripButtonMru});
		this.NavigationToolStrip.Name = StringTable.ar(-940575783);
		// 
		// MainForm
		// 
		resources.ApplyResources(this, StringTable.ar(-940573448));
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = ImageResources.MainBackground();
		this.Controls.Add(this.SplitterLeft);
		this.Controls.Add(this.PanelLeft);
		this.Controls.Add(this.MainToolStripPanel);
		this.Controls.Add(this.MainStatusStrip);
		this.Controls.Add(this.MainMenuStrip);
		this.DoubleBuffered = true;
		base.MainMenuStrip = this.MainMenuStrip;
		this.Name = StringTable.ar(-940575796);
		this.Controls.SetChildIndex(this.mClientArea, 0);
		this.Controls.SetChildIndex(this.MainMenuStrip, 0);
		this.Controls.SetChildIndex(this.MainStatusStrip, 0);
		this.Controls.SetChildIndex(this.MainToolStripPanel, 0);
		this.Controls.SetChildIndex(this.PanelLeft, 0);
		this.Controls.SetChildIndex(this.SplitterLeft, 0);
		this.MainMenuStrip.ResumeLayout(false);
		this.MainMenuStrip.PerformLayout();
		this.ContextMenuStrip1.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.MainNavBar)).EndInit();
		this.MainStatusStrip.ResumeLayout(false);
		this.MainStatusStrip.PerformLayout();
		this.MainToolStripPanel.ResumeLayout(false);
		this.MainToolStripPanel.PerformLayout();
		this.CollToolStrip.ResumeLayout(false);
		this.CollToolStrip.PerformLayout();
		this.PanelLeft.ResumeLayout(false);
		this.PanelLeft.PerformLayout();
		this.ActionPanel.ResumeLayout(false);
		this.MainToolPanel.ResumeLayout(false);
		this.NavigationToolStrip.ResumeLayout(false);
		this.NavigationToolStrip.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	#endregion
}

using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Caltevan.Windows.Forms;
using Xunit;
using Action = Caltevan.Windows.Forms.Action;

namespace Pellavo.Tests
{
    public class CaltevanFormsTests
    {
        // Wired as the forms' designer code wires it: the list and the action on the form's
        // container, the items attached by SetAction, the state set by the Update handler.
        [Fact]
        public void Action_DrivesItsMenuItemAndToolButton()
        {
            using (var components = new System.ComponentModel.Container())
            using (var strip = new ToolStrip())
            using (var menu = new MenuStrip())
            {
                var list = new ActionList(components);
                var act = new Action(components);
                var button = new ToolStripButton();
                var menuItem = new ToolStripMenuItem();
                var separator = new ToolStripSeparator();
                strip.Items.AddRange(new ToolStripItem[] { button, separator });
                menu.Items.Add(menuItem);

                list.Actions.AddRange(new Action[] { act });
                list.SetAction(button, act);
                list.SetAction(menuItem, act);
                list.SetAction(separator, act);
                list.ShowTextOnToolBar = false;
                act.Text = "Store";
                act.EllipsesInMenu = true;
                act.Shortcut = Shortcut.CtrlS;
                act.Image = new System.Drawing.Bitmap(16, 16);
                bool canStore = false;
                int executed = 0;
                act.Execute += (s, e) => executed++;
                act.Update += (s, e) => ((Action)s).UpdateEx(canStore, true, canStore);

                Assert.Same(list, act.Parent);
                Assert.Equal("Store...", menuItem.Text);
                Assert.Equal(Keys.Control | Keys.S, menuItem.ShortcutKeys);
                Assert.Equal(ToolStripItemDisplayStyle.Image, button.DisplayStyle);

                list.DoUpdates();
                Assert.False(button.Enabled);
                Assert.False(menuItem.Enabled);
                button.PerformClick();
                Assert.Equal(0, executed);

                canStore = true;
                list.DoUpdates();
                Assert.True(button.Enabled && menuItem.Enabled);
                Assert.True(button.Checked && menuItem.Checked);
                button.PerformClick();
                menuItem.PerformClick();
                Assert.Equal(2, executed);

                // The list turns all its items off together; Update is not raised while off.
                list.Enabled = false;
                Assert.False(button.Enabled || menuItem.Enabled);
                list.Enabled = true;
                Assert.True(button.Enabled);

                act.Visible = false;
                Assert.False(button.Available || menuItem.Available || separator.Available);
            }
        }

        public sealed class TestState : ConfigSection
        {
            [ConfigurationProperty("MruTaxon", DefaultValue = "")]
            public string MruTaxon
            {
                get { return (string)base["MruTaxon"]; }
                set { base["MruTaxon"] = value; }
            }
        }

        // The per-user state (recent items and the like) is a ConfigSection kept in the user's
        // configuration file: a missing section is added, and what was saved is read back.
        [Fact]
        public void Config_SavesAndReadsBackAUserSection()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pellavo-config-" + Guid.NewGuid().ToString("N"));
            string file = Path.Combine(dir, "user.config");
            Directory.CreateDirectory(dir);
            try
            {
                var config = Config.Configuration(ConfigurationUserLevel.PerUserRoamingAndLocal, file, true);
                var state = (TestState)Config.Section(config, new TestState());
                Assert.Equal(string.Empty, state.MruTaxon);
                state.MruTaxon = "[1,2]";
                config.Save();

                config = Config.Configuration(ConfigurationUserLevel.PerUserRoamingAndLocal, file, true);
                state = (TestState)Config.Section(config, new TestState());
                Assert.Equal("[1,2]", state.MruTaxon);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}

// Stand-in for the trigger editor of the Task Scheduler wrapper (TriggerEditDialog and
// AvailableTriggers, not served): a small dialog that edits one trigger of the types allowed by
// AvailableTriggers. It edits a copy of the trigger given; Trigger holds the result after OK.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.Win32.TaskScheduler
{
    [Flags]
    public enum AvailableTriggers
    {
        Time = 1,
        Daily = 2,
        Weekly = 4,
        Monthly = 8,
        Registration = 16
    }

    public class TriggerEditDialog : Form
    {
        readonly ComboBox typeBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        readonly DateTimePicker startPicker = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm", Width = 200 };
        readonly NumericUpDown intervalBox = new NumericUpDown { Minimum = 1, Maximum = 365, Width = 80 };
        readonly CheckedListBox daysBox = new CheckedListBox { CheckOnClick = true, Width = 200, Height = 120 };
        readonly NumericUpDown dayOfMonthBox = new NumericUpDown { Minimum = 1, Maximum = 31, Width = 80 };
        readonly NumericUpDown limitBox = new NumericUpDown { Minimum = 0, Maximum = 8760, Width = 80 };
        readonly CheckBox enabledBox = new CheckBox { Text = "Enabled", AutoSize = true };
        AvailableTriggers availableTriggers;
        Trigger trigger;

        public TriggerEditDialog()
            : this(new Trigger(TaskTriggerType.Time), false, (AvailableTriggers)Enum.GetValues(typeof(AvailableTriggers)).Cast<int>().Sum())
        {
        }

        // supportV1Only is accepted for the callers' sake; every trigger here has the same options.
        public TriggerEditDialog(Trigger trigger, bool supportV1Only, AvailableTriggers availableTriggers)
        {
            Text = "Trigger";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;

            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
                daysBox.Items.Add(day);

            Button ok = new Button { Text = "OK" };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                Store();
                DialogResult = DialogResult.OK;
            };
            AcceptButton = ok;
            CancelButton = cancel;

            TableLayoutPanel table = new TableLayoutPanel { ColumnCount = 2, AutoSize = true, Padding = new Padding(8) };
            AddRow(table, "Begin", typeBox);
            AddRow(table, "Start", startPicker);
            AddRow(table, "Recur every", intervalBox);
            AddRow(table, "On", daysBox);
            AddRow(table, "Day of month", dayOfMonthBox);
            AddRow(table, "Stop after (hours, 0 = never)", limitBox);
            AddRow(table, string.Empty, enabledBox);
            FlowLayoutPanel buttons = new FlowLayoutPanel { AutoSize = true };
            buttons.Controls.Add(ok);
            buttons.Controls.Add(cancel);
            AddRow(table, string.Empty, buttons);
            Controls.Add(table);

            typeBox.SelectedIndexChanged += (s, e) => ShowOptions();

            this.availableTriggers = availableTriggers;
            Trigger = trigger.Copy();
        }

        public AvailableTriggers AvailableTriggers
        {
            get { return availableTriggers; }
            set
            {
                availableTriggers = value;
                FillTypes();
            }
        }

        public Trigger Trigger
        {
            get { return trigger; }
            set
            {
                trigger = value;
                FillTypes();
                startPicker.Value = trigger.StartBoundary;
                intervalBox.Value = Math.Max(intervalBox.Minimum, Math.Min(intervalBox.Maximum, trigger.Interval));
                for (int i = 0; i < daysBox.Items.Count; i++)
                    daysBox.SetItemChecked(i, trigger.DaysOfWeek.Contains((DayOfWeek)daysBox.Items[i]));
                dayOfMonthBox.Value = trigger.DayOfMonth;
                limitBox.Value = Math.Min(limitBox.Maximum, (decimal)trigger.ExecutionTimeLimit.TotalHours);
                enabledBox.Checked = trigger.Enabled;
            }
        }

        static void AddRow(TableLayoutPanel table, string label, Control control)
        {
            table.Controls.Add(new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Left });
            table.Controls.Add(control);
        }

        // Lists the allowed trigger types, and the trigger's own type even when it is not allowed.
        void FillTypes()
        {
            if (trigger == null) return;
            typeBox.Items.Clear();
            foreach (TaskTriggerType type in Enum.GetValues(typeof(TaskTriggerType)))
            {
                AvailableTriggers flag = (AvailableTriggers)Enum.Parse(typeof(AvailableTriggers), type.ToString());
                if ((availableTriggers & flag) != 0 || type == trigger.TriggerType)
                    typeBox.Items.Add(type);
            }
            typeBox.SelectedItem = trigger.TriggerType;
        }

        void ShowOptions()
        {
            TaskTriggerType type = (TaskTriggerType)typeBox.SelectedItem;
            startPicker.Enabled = type != TaskTriggerType.Registration;
            intervalBox.Enabled = type == TaskTriggerType.Daily || type == TaskTriggerType.Weekly || type == TaskTriggerType.Monthly;
            daysBox.Enabled = type == TaskTriggerType.Weekly;
            dayOfMonthBox.Enabled = type == TaskTriggerType.Monthly;
        }

        void Store()
        {
            trigger.TriggerType = (TaskTriggerType)typeBox.SelectedItem;
            trigger.StartBoundary = startPicker.Value;
            trigger.Interval = (int)intervalBox.Value;
            DayOfWeek[] days = daysBox.CheckedItems.Cast<DayOfWeek>().ToArray();
            trigger.DaysOfWeek = days.Length > 0 ? days : new[] { startPicker.Value.DayOfWeek };
            trigger.DayOfMonth = (int)dayOfMonthBox.Value;
            trigger.ExecutionTimeLimit = TimeSpan.FromHours((double)limitBox.Value);
            trigger.Enabled = enabledBox.Checked;
        }
    }
}

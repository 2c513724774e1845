// Stand-in for the Windows Task Scheduler wrapper (Microsoft.Win32.TaskScheduler; the served
// TaskScheduler package aborts the process under Mono): a task definition with its actions,
// triggers, principal, description and settings, as the scheduler screens edit them, and its
// form in the task files of TaskService.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskLogonType
    {
        InteractiveToken
    }

    public enum TaskRunLevel
    {
        LUA
    }

    public enum TaskActionType
    {
        Execute
    }

    public enum TaskTriggerType
    {
        Time,
        Daily,
        Weekly,
        Monthly,
        Registration
    }

    public class TaskPrincipal
    {
        public string UserId { get; set; }

        public TaskLogonType LogonType { get; set; }

        public TaskRunLevel RunLevel { get; set; }
    }

    public class TaskRegistrationInfo
    {
        public string Description { get; set; }
    }

    public class TaskSettings
    {
        public TaskSettings()
        {
            Enabled = true;
        }

        public bool Enabled { get; set; }
    }

    public abstract class Action : ICloneable
    {
        public abstract object Clone();
    }

    // Runs a program with arguments in a working directory.
    public class ExecAction : Action
    {
        public ExecAction()
        {
        }

        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public TaskActionType ActionType
        {
            get { return TaskActionType.Execute; }
        }

        public string Path { get; set; }

        public string Arguments { get; set; }

        public string WorkingDirectory { get; set; }

        public override object Clone()
        {
            return new ExecAction(Path, Arguments, WorkingDirectory);
        }
    }

    public class ActionCollection : Collection<Action>
    {
        public Action[] ToArray()
        {
            return this.ToArray<Action>();
        }
    }

    // When a task starts: once, every Interval days, weeks (on the chosen days) or months (on one
    // day of the month) from StartBoundary, or when it is registered.
    public class Trigger
    {
        internal Trigger(TaskTriggerType type)
        {
            TriggerType = type;
            Enabled = true;
            StartBoundary = DateTime.Today.AddHours(DateTime.Now.Hour + 1);
            Interval = 1;
            DaysOfWeek = new[] { StartBoundary.DayOfWeek };
            DayOfMonth = StartBoundary.Day;
        }

        public TaskTriggerType TriggerType { get; internal set; }

        public bool Enabled { get; set; }

        // How long a run may last; zero is no limit.
        public TimeSpan ExecutionTimeLimit { get; set; }

        internal DateTime StartBoundary { get; set; }

        internal int Interval { get; set; }

        internal DayOfWeek[] DaysOfWeek { get; set; }

        internal int DayOfMonth { get; set; }

        internal Trigger Copy()
        {
            Trigger copy = (Trigger)MemberwiseClone();
            copy.DaysOfWeek = (DayOfWeek[])DaysOfWeek.Clone();
            return copy;
        }

        public override string ToString()
        {
            string time = StartBoundary.ToString("t", CultureInfo.CurrentCulture);
            string from = StartBoundary.ToString("d", CultureInfo.CurrentCulture);
            switch (TriggerType)
            {
                case TaskTriggerType.Time:
                    return string.Format("At {0} on {1}", time, from);
                case TaskTriggerType.Daily:
                    return string.Format("At {0} every {1}, starting {2}", time, Interval == 1 ? "day" : Interval + " days", from);
                case TaskTriggerType.Weekly:
                    string days = string.Join(", ", DaysOfWeek.Select(d => CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(d)));
                    return string.Format("At {0} every {1} on {2}, starting {3}", time, Interval == 1 ? "week" : Interval + " weeks", days, from);
                case TaskTriggerType.Monthly:
                    return string.Format("At {0} on day {1} of every {2}, starting {3}", time, DayOfMonth, Interval == 1 ? "month" : Interval + " months", from);
                default:
                    return "When the task is registered";
            }
        }

        internal XElement ToXml()
        {
            return new XElement("Trigger",
                new XAttribute("Type", TriggerType),
                new XAttribute("Enabled", Enabled),
                new XAttribute("Start", XmlConvert.ToString(StartBoundary, XmlDateTimeSerializationMode.Unspecified)),
                new XAttribute("Interval", Interval),
                new XAttribute("DaysOfWeek", string.Join(" ", DaysOfWeek)),
                new XAttribute("DayOfMonth", DayOfMonth),
                new XAttribute("ExecutionTimeLimit", XmlConvert.ToString(ExecutionTimeLimit)));
        }

        internal static Trigger FromXml(XElement e)
        {
            Trigger t = new Trigger((TaskTriggerType)Enum.Parse(typeof(TaskTriggerType), (string)e.Attribute("Type")));
            t.Enabled = (bool)e.Attribute("Enabled");
            t.StartBoundary = XmlConvert.ToDateTime((string)e.Attribute("Start"), XmlDateTimeSerializationMode.Unspecified);
            t.Interval = (int)e.Attribute("Interval");
            t.DaysOfWeek = ((string)e.Attribute("DaysOfWeek")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(d => (DayOfWeek)Enum.Parse(typeof(DayOfWeek), d)).ToArray();
            t.DayOfMonth = (int)e.Attribute("DayOfMonth");
            t.ExecutionTimeLimit = XmlConvert.ToTimeSpan((string)e.Attribute("ExecutionTimeLimit"));
            return t;
        }
    }

    public class TriggerCollection : Collection<Trigger>
    {
        public Trigger[] ToArray()
        {
            return this.ToArray<Trigger>();
        }
    }

    public class TaskDefinition : IDisposable
    {
        public TaskDefinition()
        {
            Actions = new ActionCollection();
            Triggers = new TriggerCollection();
            Principal = new TaskPrincipal();
            RegistrationInfo = new TaskRegistrationInfo();
            Settings = new TaskSettings();
        }

        public ActionCollection Actions { get; private set; }

        public TriggerCollection Triggers { get; private set; }

        public TaskPrincipal Principal { get; private set; }

        public TaskRegistrationInfo RegistrationInfo { get; private set; }

        public TaskSettings Settings { get; private set; }

        // A task needs at least one action, and every program action a program.
        public bool Validate(bool throwException)
        {
            string error = null;
            if (Actions.Count == 0)
                error = "The task has no action.";
            else if (Actions.OfType<ExecAction>().Any(a => string.IsNullOrEmpty(a.Path)))
                error = "An action of the task has no program.";
            if (error != null && throwException)
                throw new InvalidOperationException(error);
            return error == null;
        }

        public void Dispose()
        {
        }

        internal void WriteTo(XElement task)
        {
            task.Add(new XElement("Description", RegistrationInfo.Description),
                new XElement("Principal",
                    new XAttribute("UserId", Principal.UserId ?? string.Empty),
                    new XAttribute("LogonType", Principal.LogonType),
                    new XAttribute("RunLevel", Principal.RunLevel)),
                new XElement("Settings", new XAttribute("Enabled", Settings.Enabled)),
                new XElement("Actions", Actions.OfType<ExecAction>().Select(a => new XElement("Exec",
                    new XAttribute("Path", a.Path ?? string.Empty),
                    new XAttribute("Arguments", a.Arguments ?? string.Empty),
                    new XAttribute("WorkingDirectory", a.WorkingDirectory ?? string.Empty)))),
                new XElement("Triggers", Triggers.Select(t => t.ToXml())));
        }

        internal static TaskDefinition ReadFrom(XElement task)
        {
            TaskDefinition d = new TaskDefinition();
            d.RegistrationInfo.Description = (string)task.Element("Description");
            XElement principal = task.Element("Principal");
            d.Principal.UserId = (string)principal.Attribute("UserId");
            d.Principal.LogonType = (TaskLogonType)Enum.Parse(typeof(TaskLogonType), (string)principal.Attribute("LogonType"));
            d.Principal.RunLevel = (TaskRunLevel)Enum.Parse(typeof(TaskRunLevel), (string)principal.Attribute("RunLevel"));
            d.Settings.Enabled = (bool)task.Element("Settings").Attribute("Enabled");
            foreach (XElement a in task.Element("Actions").Elements("Exec"))
                d.Actions.Add(new ExecAction((string)a.Attribute("Path"), (string)a.Attribute("Arguments"), (string)a.Attribute("WorkingDirectory")));
            foreach (XElement t in task.Element("Triggers").Elements("Trigger"))
                d.Triggers.Add(Trigger.FromXml(t));
            return d;
        }
    }
}

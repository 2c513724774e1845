// Stand-in for the Windows Task Scheduler service (Microsoft.Win32.TaskScheduler; the served
// TaskScheduler package aborts the process under Mono): tasks are kept as one XML file each in
// a folder tree, the root being TaskService.StoreFolder (the TASKSCHEDULER_FOLDER environment
// variable, else "TaskScheduler" in the user's application data). Run starts the task's programs
// one after the other and records the time and the result. No service runs tasks by their
// triggers here, so a task has no next run time.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public enum TaskState
    {
        Disabled,
        Ready,
        Running
    }

    public class TaskService : IDisposable
    {
        static string storeFolder;

        public static string StoreFolder
        {
            get
            {
                if (storeFolder != null) return storeFolder;
                string folder = Environment.GetEnvironmentVariable("TASKSCHEDULER_FOLDER");
                return string.IsNullOrEmpty(folder)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler")
                    : folder;
            }
            set { storeFolder = value; }
        }

        public TaskFolder RootFolder
        {
            get
            {
                Directory.CreateDirectory(StoreFolder);
                return new TaskFolder(StoreFolder, "\\");
            }
        }

        public TaskDefinition NewTask()
        {
            return new TaskDefinition();
        }

        public void Dispose()
        {
        }
    }

    public class TaskFolder
    {
        readonly string directory;

        internal TaskFolder(string directory, string path)
        {
            this.directory = directory;
            Path = path;
        }

        public string Name
        {
            get { return Path == "\\" ? Path : Path.Substring(Path.LastIndexOf('\\') + 1); }
        }

        public string Path { get; private set; }

        public IEnumerable<TaskFolder> SubFolders
        {
            get
            {
                return Directory.GetDirectories(directory).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)
                    .Select(d => SubFolder(System.IO.Path.GetFileName(d))).ToList();
            }
        }

        public IEnumerable<Task> Tasks
        {
            get
            {
                return Directory.GetFiles(directory, "*.xml")
                    .Select(f => Task.Load(this, f)).OrderBy(t => t.Name, StringComparer.OrdinalIgnoreCase).ToList();
            }
        }

        public TaskFolder CreateFolder(string subFolderName, string sddlForm = null, bool exceptionOnExists = true)
        {
            TaskFolder folder = SubFolder(subFolderName);
            if (Directory.Exists(folder.directory) && exceptionOnExists)
                throw new IOException("The folder " + folder.Path + " already exists.");
            Directory.CreateDirectory(folder.directory);
            return folder;
        }

        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            string file = FileOf(path);
            Task.Save(file, path, definition);
            return Task.Load(this, file);
        }

        public void DeleteTask(string name, bool exceptionOnNotExists = true)
        {
            string file = FileOf(name);
            lock (Task.FileLock)
            {
                if (File.Exists(file))
                    File.Delete(file);
                else if (exceptionOnNotExists)
                    throw new FileNotFoundException("There is no task " + name + " in " + Path + ".", file);
            }
        }

        TaskFolder SubFolder(string name)
        {
            return new TaskFolder(System.IO.Path.Combine(directory, name), (Path == "\\" ? string.Empty : Path) + "\\" + name);
        }

        // Task names are escaped, so any name makes a valid file name of its own.
        string FileOf(string name)
        {
            return System.IO.Path.Combine(directory, Uri.EscapeDataString(name) + ".xml");
        }
    }

    public class Task : IDisposable
    {
        // Result of a task that has not run yet.
        const int NotRunYet = 1;

        internal static readonly object FileLock = new object();
        static readonly HashSet<string> running = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        static DateTime lastRegistration;

        readonly string file;
        DateTime registered;
        bool enabled;

        Task(TaskFolder folder, string file)
        {
            Folder = folder;
            this.file = file;
        }

        public TaskFolder Folder { get; private set; }

        public string Name { get; private set; }

        public TaskDefinition Definition { get; private set; }

        public bool Enabled
        {
            get { return enabled; }
        }

        public TaskState State
        {
            get
            {
                lock (running)
                {
                    if (running.Contains(file)) return TaskState.Running;
                }
                return enabled ? TaskState.Ready : TaskState.Disabled;
            }
        }

        public DateTime LastRunTime { get; private set; }

        public int LastTaskResult { get; private set; }

        public DateTime NextRunTime
        {
            get { return DateTime.MinValue; }
        }

        public DateTime GetLastRegistrationTime()
        {
            return registered;
        }

        // Saves the changed definition as a new registration of this task.
        public void RegisterChanges()
        {
            Save(file, Name, Definition);
            Task saved = Load(Folder, file);
            registered = saved.registered;
            enabled = saved.enabled;
        }

        // Starts the task's programs in order on a background thread; a program that ends with a
        // non-zero code, or cannot start, stops the run and its code becomes the result.
        public void Run()
        {
            lock (running)
            {
                if (!running.Add(file)) return;
            }
            ExecAction[] actions = Definition.Actions.OfType<ExecAction>().ToArray();
            LastRunTime = DateTime.Now;
            Update(task => task.SetAttributeValue("LastRun", XmlConvert.ToString(LastRunTime, XmlDateTimeSerializationMode.Unspecified)));
            Thread thread = new Thread(() =>
            {
                int result = 0;
                try
                {
                    foreach (ExecAction action in actions)
                    {
                        result = Execute(action);
                        if (result != 0) break;
                    }
                }
                finally
                {
                    Update(task => task.SetAttributeValue("LastResult", result));
                    lock (running)
                    {
                        running.Remove(file);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void Dispose()
        {
        }

        static int Execute(ExecAction action)
        {
            try
            {
                ProcessStartInfo start = new ProcessStartInfo(action.Path, action.Arguments ?? string.Empty);
                start.UseShellExecute = false;
                if (!string.IsNullOrEmpty(action.WorkingDirectory))
                    start.WorkingDirectory = action.WorkingDirectory;
                using (Process process = Process.Start(start))
                {
                    process.WaitForExit();
                    return process.ExitCode;
                }
            }
            catch (Exception ex)
            {
                return ex.HResult;
            }
        }

        void Update(Action<XElement> change)
        {
            lock (FileLock)
            {
                // The task may have been deleted while it ran.
                if (!File.Exists(file)) return;
                XElement task = XElement.Load(file);
                change(task);
                task.Save(file);
            }
        }

        internal static void Save(string file, string name, TaskDefinition definition)
        {
            lock (FileLock)
            {
                XElement old = File.Exists(file) ? XElement.Load(file) : null;
                DateTime now = DateTime.Now;
                // Registration times identify tasks, so no two are the same.
                lastRegistration = now > lastRegistration ? now : lastRegistration.AddTicks(1);
                XElement task = new XElement("Task",
                    new XAttribute("Name", name),
                    new XAttribute("Registered", XmlConvert.ToString(lastRegistration, XmlDateTimeSerializationMode.Unspecified)),
                    old == null ? null : old.Attribute("LastRun"),
                    old == null ? null : old.Attribute("LastResult"));
                definition.WriteTo(task);
                task.Save(file);
            }
        }

        internal static Task Load(TaskFolder folder, string file)
        {
            XElement xml;
            lock (FileLock)
            {
                xml = XElement.Load(file);
            }
            Task task = new Task(folder, file);
            task.Name = (string)xml.Attribute("Name");
            task.registered = XmlConvert.ToDateTime((string)xml.Attribute("Registered"), XmlDateTimeSerializationMode.Unspecified);
            XAttribute lastRun = xml.Attribute("LastRun");
            task.LastRunTime = lastRun == null ? DateTime.MinValue : XmlConvert.ToDateTime(lastRun.Value, XmlDateTimeSerializationMode.Unspecified);
            task.LastTaskResult = (int?)xml.Attribute("LastResult") ?? NotRunYet;
            task.Definition = TaskDefinition.ReadFrom(xml);
            task.enabled = task.Definition.Settings.Enabled;
            return task;
        }
    }
}

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using FP22_Series_v3._2._0;
using Xunit;
using Xunit.Sdk;

// Every test drives its own window and device on the one X display, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FP22_Series.Tests
{
    /// <summary>Drives Form1 and its controls as a user would, on a UI thread of its own.</summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static readonly string Root = FindRoot();

        static Ui()
        {
            // The tests' own registry, shared with the device stand-ins they start. Windows always
            // has the Enum key that GetComPortNames opens.
            string registry = Path.Combine(Path.GetTempPath(), "fp22-tests-registry");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            Directory.CreateDirectory(Path.Combine(registry, "LocalMachine", "system", "currentcontrolset", "enum"));
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "device.py"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>
        /// Runs the body on an STA thread with the Russian culture, as the program runs on the
        /// Windows it was written for, and closes every window it left open.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form is Form1) ((Form1)form).Quit();
                        else form.Dispose();
                    }
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.CurrentCulture = thread.CurrentUICulture = new CultureInfo("ru-RU");
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3))) throw new XunitException("The UI thread hung.");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps the message loop until the condition holds; false at the time limit.</summary>
        public static bool Pump(Func<bool> done, int milliseconds)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                Thread.Sleep(2);
            }
            return true;
        }

        public static void Until(Func<bool> done, string what, int milliseconds = 15000)
        {
            if (!Pump(done, milliseconds)) throw new XunitException("Timed out waiting for " + what + ".");
        }

        public static T Field<T>(this object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static void SetField(this object owner, string name, object value)
        {
            owner.GetType().GetField(name, Members).SetValue(owner, value);
        }

        public static object Call(this object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Raises a control's event through its protected On... method.</summary>
        public static void Raise(this Control control, string onEvent, EventArgs e)
        {
            control.GetType().GetMethod(onEvent, Members, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        public static Form1 ShowForm()
        {
            var form = new Form1();
            form.Show();
            return form;
        }

        /// <summary>Closes the window and its port, as ending the program does.</summary>
        public static void Quit(this Form1 form)
        {
            var port = form.Field<IDisposable>("Device");
            form.Dispose();
            if (port != null) port.Dispose();
        }

        /// <summary>A control of Form1, or of one of its sensor controls: "FP22_Sensor.SensorType_label".</summary>
        public static T Get<T>(this Form1 form, string path)
        {
            object owner = form;
            foreach (string name in path.Split('.')) owner = owner.Field<object>(name);
            return (T)owner;
        }

        public static string Text(this Form1 form, string path)
        {
            return form.Get<Control>(path).Text;
        }

        public static void WaitText(this Form1 form, string path, Func<string, bool> expected, string what)
        {
            Until(() => expected(form.Text(path)), path + " to show " + what + " (it shows \"" + form.Text(path) + "\")");
        }

        public static void WaitText(this Form1 form, string path, string expected)
        {
            form.WaitText(path, text => text == expected, "\"" + expected + "\"");
        }

        public static void DoubleClickPort(this Form1 form, string port)
        {
            var list = form.Get<ListBox>("DeviceList_listBox");
            if (port == null) list.ClearSelected();
            else list.SelectedItem = port;
            list.Raise("OnDoubleClick", EventArgs.Empty);
        }

        public static void WaitForPort(this Form1 form, string port)
        {
            var list = form.Get<ListBox>("DeviceList_listBox");
            Until(() => list.Items.Contains(port), port + " in the port list");
        }

        /// <summary>Shows a window and connects it to the device, as a double-click on its port does.</summary>
        public static Form1 Connect(Device device)
        {
            var form = ShowForm();
            form.WaitForPort(device.Port);
            form.DoubleClickPort(device.Port);
            Until(() => form.Get<TabControl>("tabControl1").Visible, "the instrument to be identified");
            return form;
        }

        /// <summary>Runs the body with a window connected to the stand-in playing that instrument.</summary>
        public static void Connected(string type, string sensor, Action<Form1, Device> body)
        {
            Run(() =>
            {
                using (var device = new Device(type, sensor))
                {
                    body(Connect(device), device);
                }
            });
        }

        /// <summary>Waits until the button can be pressed, then presses it.</summary>
        public static void Press(this Form1 form, string button)
        {
            form.WaitEnabled(button);
            form.Get<Button>(button).PerformClick();
        }

        /// <summary>Waits until the button can be pressed: the command before it is done.</summary>
        public static void WaitEnabled(this Form1 form, string button)
        {
            var b = form.Get<Button>(button);
            Until(() => b.Enabled && b.Visible && b.Parent.Enabled, button + " to be enabled");
        }

        public static void SelectTab(this Form1 form, string text)
        {
            var tabs = form.Get<TabControl>("tabControl1");
            tabs.SelectedTab = tabs.TabPages.Cast<TabPage>().Single(page => page.Text == text);
        }

        public static float Number(this Form1 form, string path)
        {
            return float.Parse(form.Text(path), CultureInfo.GetCultureInfo("ru-RU"));
        }
    }

    /// <summary>The device stand-in of stubs/device.py, playing one instrument on a pseudo-terminal.</summary>
    sealed class Device : IDisposable
    {
        readonly Process process;
        readonly List<string> lines = new List<string>();

        public Device(string type, string sensor, params string[] options)
        {
            var info = new ProcessStartInfo("python3")
            {
                Arguments = String.Join(" ", new[] { Path.Combine(Ui.Root, "stubs", "device.py"), type, sensor, "-v" }.Concat(options)),
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            process = Process.Start(info);
            new Thread(() =>
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null) lock (lines) lines.Add(line);
            }) { IsBackground = true }.Start();
            if (!Ui.Pump(() => Lines.Any(l => l.StartsWith("port ")), 10000))
                throw new XunitException("The device stand-in did not plug in.");
            Port = Lines.First(l => l.StartsWith("port ")).Substring(5);
        }

        public string Port { get; private set; }

        public List<string> Lines
        {
            get { lock (lines) return lines.ToList(); }
        }

        /// <summary>Requests the stand-in answered, as "0d 05 10 0a ..." hex lines.</summary>
        public IEnumerable<string> Requests(string prefix)
        {
            return Lines.Where(l => l.StartsWith(prefix));
        }

        /// <summary>Pulls the device out: its input ends, it removes its port and exits.</summary>
        public void Unplug()
        {
            if (process.HasExited) return;
            process.StandardInput.Close();
            process.WaitForExit(5000);
        }

        public void Dispose()
        {
            Unplug();
        }
    }
}

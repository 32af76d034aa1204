using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EvnoMex.Tests
{
    /// <summary>Drives a form through its own handlers and controls, and answers the modal dialogs a job opens.</summary>
    static class FormDriver
    {
        /// <summary>
        /// Handlers and controls are private members of the forms, so lookups need NonPublic as
        /// well as Public.
        /// </summary>
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Runs once, before any member of FormDriver is first used, so the variable is set before
        /// a test reaches the toolbox folder.
        /// </summary>
        static FormDriver()
        {
            // the per-user toolbox folder (registration code, usage record) of the tests is a folder of their own
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", NewFolder());
        }

        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "nexrad_tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        public static T Get<T>(object form, string field)
        {
            Type type = form.GetType();
            while (type.GetField(field, Members) == null) type = type.BaseType;
            return (T)type.GetField(field, Members).GetValue(form);
        }

        public static object Call(object form, string method, params object[] args)
        {
            // Picks the one method with this name, argument count and matching argument types; a
            // null argument fits any parameter. Single throws on no match or several.
            MethodInfo m = form.GetType().GetMethods(Members).Single(x => x.Name == method && x.GetParameters().Length == args.Length &&
                x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            return m.Invoke(form, args);
        }

        /// <summary>Runs a program's Main and closes the window it shows; returns that window's title and icon width.</summary>
        public static Tuple<string, int> Start(Assembly program)
        {
            Tuple<string, int> shown = null;
            // A Windows Forms timer ticks only on the message loop, so these ticks run inside the
            // Application.Run that Main starts.
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // Ticks can come before the window is shown, and only the program's own assembly
                // counts, so other open forms are passed over.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Assembly == program);
                if (f == null) return;
                shown = Tuple.Create(f.Text, f.Icon.Width);
                // Stopped before Close so a later tick cannot close the window a second time.
                timer.Stop();
                f.Close();
            };
            timer.Start();
            MethodInfo main = program.EntryPoint;
            // Closing the window ends Main, so Invoke returns; a Main taking arguments gets an
            // empty array.
            main.Invoke(null, main.GetParameters().Length == 0 ? null : new object[] { new string[0] });
            return shown;
        }

        /// <summary>Hourly rain of two pixels, with gaps.</summary>
        public static readonly string[] Rain =
        {
            "10390,01/01/2010,0100,0.120", "10390,01/01/2010,0200,0.000", "10390,01/01/2010,0500,0.250", "10390,01/02/2010,0100,0.050",
            "10391,01/01/2010,0100,0.300", "10391,01/01/2010,0200,0.100"
        };

        /// <summary>A raw data file of SFWMD's export in a new folder: its header line, then the given lines.</summary>
        public static string Raw(params string[] lines)
        {
            string file = Path.Combine(NewFolder(), "raw.dat");
            File.WriteAllLines(file, new[] { "PIXEL_ID,DATE,TIME,VALUE" }.Concat(lines));
            return file;
        }

        /// <summary>The time steps of a dfs0 stand-in: date and time, tab, value.</summary>
        public static string[] Steps(string dfs0File)
        {
            // Only lines starting with a digit are steps, so header lines drop out; an empty line
            // throws.
            return File.ReadAllLines(dfs0File).Where(l => char.IsDigit(l[0])).ToArray();
        }

        /// <summary>Opens a raw file with the form's "..." button.</summary>
        public static T Open<T>(T form, string rawFile)
        {
            // Handlers get null for sender and event arguments.
            Answer(() => Call(form, "button_FileRaw_Click", null, null), rawFile);
            return form;
        }

        /// <summary>The 2011 and 2012 forms: period and time steps from the raw data, the options, then the dfs0 files.</summary>
        public static void Create(Form form, int outputTimeStep, bool nonEquidistant, bool replaceUndefined)
        {
            Call(form, "button_TimeFromRawData_Click", null, null);
            Get<ComboBox>(form, "comboBox_OutTS").SelectedIndex = outputTimeStep;
            Get<CheckBox>(form, "checkBox_NonEq1").Checked = nonEquidistant;
            Get<CheckBox>(form, "checkBox_Undefined").Checked = replaceUndefined;
            Call(form, "button_CreateDfs0_Click", null, null);
        }

        public static string Dfs0(string raw, string pixelId)
        {
            // One dfs0 file per pixel, named by its id, beside the raw file.
            return Path.Combine(Path.GetDirectoryName(raw), pixelId + ".dfs0");
        }

        /// <summary>root/dfs0/10390.dfs0 and root/she/model.she with time series 10390 and 10391.</summary>
        public static string[] Dfs0AndShe(string root)
        {
            string dfs0 = Path.Combine(root, "dfs0", "10390.dfs0");
            Directory.CreateDirectory(Path.GetDirectoryName(dfs0));
            // An empty file: only its path is picked.
            File.WriteAllText(dfs0, "");
            return new[] { dfs0, She(Path.Combine(root, "she"), "10390", "10391") };
        }

        /// <summary>Picks the files of Dfs0AndShe with the form's "..." buttons, then modifies the SHE file.</summary>
        public static List<string> ModifyShe(Form form, string root)
        {
            string[] files = Dfs0AndShe(root);
            Answer(() => Call(form, "button_FileDfs0_Click", null, null), files[0]);
            Answer(() => Call(form, "button_FileSHE_Click", null, null), files[1]);
            return Answer(() => Call(form, "button_ModifySHE_Click", null, null));
        }

        /// <summary>A SHE file whose [PrecipitationRate] holds a time series for each grid code.</summary>
        public static string She(string folder, params string[] gridCodes)
        {
            Directory.CreateDirectory(folder);
            List<string> lines = new List<string> { "[MIKESHE_FLOWMODEL]", "   [PrecipitationRate]", "      Touched = 1" };
            for (int i = 0; i < gridCodes.Length; i++)
            {
                lines.Add("      [TIME_SERIES_" + (i + 1) + "]");
                lines.Add("         GRIDCODE = " + gridCodes[i]);
                lines.Add("         FILE_NAME = |.\\old\\" + gridCodes[i] + ".dfs0|");
                lines.Add("         ITEM_NUMBERS = 3");
                lines.Add("      EndSect  // TIME_SERIES_" + (i + 1));
            }
            // An ITEM_NUMBERS line outside [PrecipitationRate] lets a test tell changes inside the
            // section from changes elsewhere.
            lines.AddRange(new[] { "   EndSect  // PrecipitationRate", "   [Other]", "      ITEM_NUMBERS = 7", "   EndSect  // Other", "EndSect  // MIKESHE_FLOWMODEL" });
            string file = Path.Combine(folder, "model.she");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>15-minute rain of a day after 2001, and steps its dfs0 file keeps.</summary>
        public static readonly string[] QuarterHours = { "10390,07/01/2010,0015,0.010", "10390,07/01/2010,0030,0.010", "10390,07/01/2010,0045,0.010", "10390,07/01/2010,0100,0.050", "10390,07/01/2010,0245,0.030" };
        /// <summary>
        /// Steps read as "yyyy-MM-dd HH:mm:ss", tab, value, with 0.010 written 0.01; the 00:30 and
        /// 00:45 rows have no step of their own.
        /// </summary>
        public static readonly HashSet<string> QuarterHourSteps = new HashSet<string> { "2010-07-01 00:15:00\t0.01", "2010-07-01 01:00:00\t0.05", "2010-07-01 02:45:00\t0.03" };

        /// <summary>Hourly rain of the last day of 2001 and 15-minute rain of the first day of 2002, and steps its dfs0 file keeps.</summary>
        public static readonly string[] Across2002 = { "10390,12/31/2001,0100,0.1", "10390,12/31/2001,0200,0.1", "10390,01/01/2002,0015,0.1", "10390,01/01/2002,1000,0.2", "10390,01/01/2002,2015,0.4" };
        /// <summary>
        /// The 01:00 row of 2001 has no step of its own; every row of 2002 has one.
        /// </summary>
        public static readonly HashSet<string> Across2002Steps = new HashSet<string> { "2001-12-31 02:00:00\t0.1", "2002-01-01 00:15:00\t0.1", "2002-01-01 10:00:00\t0.2", "2002-01-01 20:15:00\t0.4" };

        /// <summary>The time steps of pixel 10390's dfs0 file beside a raw file.</summary>
        public static HashSet<string> StepsOf10390(string raw)
        {
            return new HashSet<string>(Steps(Dfs0(raw, "10390")));
        }

        /// <summary>The 2011 and 2012 forms: sets the period of Rain, then converts a raw file of March in the same window; returns its start date and first dfs0 step.</summary>
        public static string SecondRawFile(Form form)
        {
            // The window keeps the period of Rain, January 2010, when the March file is opened.
            Call(Open(form, Raw(Rain)), "button_TimeFromRawData_Click", null, null);
            string march = Raw("10390,03/05/2010,0100,0.1", "10390,03/05/2010,0200,0.1");
            Create(Open(form, march), 0, false, true);
            return string.Join("/", new[] { "numericUpDown_DSmo", "numericUpDown_DSdd", "numericUpDown_DSyyyy" }.Select(n => Get<NumericUpDown>(form, n).Value)) + " " + Steps(Dfs0(march, "10390"))[0];
        }

        /// <summary>The 2011 and 2012 forms: the minimum time steps before and from 2002 and the input time step they read from hourly rain of 2001.</summary>
        public static string[] TimeStepsOf2001(Form form)
        {
            Call(Open(form, Raw("10390,12/03/2001,0100,0.1", "10390,12/03/2001,0200,0.1")), "button_TimeFromRawData_Click", null, null);
            return new[] { Get<TextBox>(form, "textBox_2001TS").Text, Get<TextBox>(form, "textBox_2002TS").Text, Get<ComboBox>(form, "comboBox_InTS").Text };
        }

        /// <summary>The 2011 and 2012 forms: Esc on the conversion button during each run on 2000 pixels; returns the status after each, the last line of the log, and whether fewer dfs0 files than pixels were written.</summary>
        public static string[] EscDuringEachRun(Form form)
        {
            // 2000 pixels make 4000 rows, so the run can still be going when the Esc timer ticks.
            string raw = RawOfPixels(2000);
            Button button = Get<Button>(Open(form, raw), "button_CreateDfs0Raw");
            ToolStripStatusLabel status = Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
            Esc(button, () => Call(form, "button_TimeFromRawData_Click", null, null));
            string afterPeriod = status.Text;
            Esc(button, () => Call(form, "button_CreateDfs0_Click", null, null));
            // The log is raw.log beside the raw file; Last throws if it is empty.
            return new[] { afterPeriod, status.Text, File.ReadAllLines(Path.Combine(Path.GetDirectoryName(raw), "raw.log")).Last(),
                (Directory.GetFiles(Path.GetDirectoryName(raw), "*.dfs0").Length < 2000).ToString() };
        }

        /// <summary>The 2011 and 2012 forms: creates the dfs0 files of a raw file removed after its period was read; returns the status and the log's last line.</summary>
        public static string[] CreateAfterTheRawFileIsGone(Form form)
        {
            string raw = Raw(Rain);
            Call(Open(form, raw), "button_TimeFromRawData_Click", null, null);
            // Only the file goes; its folder stays for the log and any dfs0 files.
            File.Delete(raw);
            Call(form, "button_CreateDfs0_Click", null, null);
            return new[] { Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text, File.ReadAllLines(Path.Combine(Path.GetDirectoryName(raw), "raw.log")).Last() };
        }

        /// <summary>A raw data file of many pixels, two hours of rain each.</summary>
        public static string RawOfPixels(int pixels)
        {
            // Pixel ids run from 10000 up, e.g. 2000 pixels give 10000 to 11999.
            return Raw(Enumerable.Range(10000, pixels).SelectMany(p => new[] { p + ",01/01/2010,0100,0.1", p + ",01/01/2010,0200,0.2" }).ToArray());
        }

        /// <summary>Runs a job as Answer does while Esc is pressed on a control of the form, reaching it as a key press from the keyboard does.</summary>
        public static List<string> Esc(Control control, Action job)
        {
            // Ticks only while the job pumps messages, e.g. inside a modal dialog or a loop that
            // processes events.
            Timer timer = new Timer { Interval = 1 };
            timer.Tick += (s, e) =>
            {
                // Stopped first so Esc is sent once.
                timer.Stop();
                object[] keyDown = { Message.Create(control.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero) };
                // WndProc is protected, so it is reached by reflection; reading Handle creates the
                // handle if there is none yet.
                typeof(Control).GetMethod("WndProc", Members).Invoke(control, keyDown);
            };
            timer.Start();
            try
            {
                return Answer(job);
            }
            finally
            {
                // Disposed even when the job throws, so no Esc reaches a later test.
                timer.Dispose();
            }
        }

        /// <summary>Runs a job; each file dialog it opens picks the next of files, each other modal window, and a file dialog past those files, is read and closed.</summary>
        public static List<string> Answer(Action job, params string[] files)
        {
            List<string> shown = new List<string>();
            Queue<string> toPick = new Queue<string>(files);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Copied to a list because closing forms changes OpenForms while it is walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // A file dialog shows as a modal form whose private "owner" field holds the
                    // FileDialog; other forms lack the field and give null.
                    FileDialog dialog = f.GetType().GetField("owner", Members)?.GetValue(f) as FileDialog;
                    if (dialog != null && toPick.Count > 0)
                    {
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = toPick.Dequeue();
                        Get<Button>(dialog, "openSaveButton").PerformClick();
                        // Picked files are not added to the list of shown windows.
                        continue;
                    }
                    // A message box keeps its text in msgbox_text; any other window gives the
                    // texts of its top controls, one per line.
                    string text = f.GetType().GetField("msgbox_text", Members)?.GetValue(f) as string
                                  ?? string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text));
                    shown.Add(f.Text + ": " + text);
                    // Setting DialogResult ends the modal loop; a file dialog past the given files
                    // is cancelled, so the job sees no file chosen.
                    f.DialogResult = dialog == null ? DialogResult.OK : DialogResult.Cancel;
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                // Stopped in finally so a job that throws leaves no timer answering later dialogs.
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}

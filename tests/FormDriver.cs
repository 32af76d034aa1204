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
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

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
            MethodInfo m = form.GetType().GetMethods(Members).Single(x => x.Name == method && x.GetParameters().Length == args.Length &&
                x.GetParameters().Zip(args, (p, a) => a == null || p.ParameterType.IsInstanceOfType(a)).All(ok => ok));
            return m.Invoke(form, args);
        }

        /// <summary>Runs a program's Main and closes the window it shows; returns that window's title and icon width.</summary>
        public static Tuple<string, int> Start(Assembly program)
        {
            Tuple<string, int> shown = null;
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Assembly == program);
                if (f == null) return;
                shown = Tuple.Create(f.Text, f.Icon.Width);
                timer.Stop();
                f.Close();
            };
            timer.Start();
            MethodInfo main = program.EntryPoint;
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
            return File.ReadAllLines(dfs0File).Where(l => char.IsDigit(l[0])).ToArray();
        }

        /// <summary>Opens a raw file with the form's "..." button.</summary>
        public static T Open<T>(T form, string rawFile)
        {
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
            return Path.Combine(Path.GetDirectoryName(raw), pixelId + ".dfs0");
        }

        /// <summary>root/dfs0/10390.dfs0 and root/she/model.she with time series 10390 and 10391.</summary>
        public static string[] Dfs0AndShe(string root)
        {
            string dfs0 = Path.Combine(root, "dfs0", "10390.dfs0");
            Directory.CreateDirectory(Path.GetDirectoryName(dfs0));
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
            lines.AddRange(new[] { "   EndSect  // PrecipitationRate", "   [Other]", "      ITEM_NUMBERS = 7", "   EndSect  // Other", "EndSect  // MIKESHE_FLOWMODEL" });
            string file = Path.Combine(folder, "model.she");
            File.WriteAllLines(file, lines);
            return file;
        }

        /// <summary>Runs a job; each file dialog it opens picks the next of files, each other modal window is read and closed.</summary>
        public static List<string> Answer(Action job, params string[] files)
        {
            List<string> shown = new List<string>();
            Queue<string> toPick = new Queue<string>(files);
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    FileDialog dialog = f.GetType().GetField("owner", Members)?.GetValue(f) as FileDialog;
                    if (dialog != null)
                    {
                        Get<ComboBox>(dialog, "fileNameComboBox").Text = toPick.Dequeue();
                        Get<Button>(dialog, "openSaveButton").PerformClick();
                        continue;
                    }
                    string text = f.GetType().GetField("msgbox_text", Members)?.GetValue(f) as string
                                  ?? string.Join("\n", f.Controls.Cast<Control>().Select(c => c.Text));
                    shown.Add(f.Text + ": " + text);
                    f.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                job();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return shown;
        }
    }
}

/*
 * Tests the NEXRAD_Rain_SFWMD_to_dfs0 window by calling its private click handlers and setting its
 * controls through reflection via FormDriver. Answer runs each handler while a timer types the
 * given paths into the file dialogs it opens, and records every other modal window as "title:
 * text" before closing it. Each test writes its raw file into a fresh temporary folder. The dfs0
 * files the form writes are then read back as "date time<TAB>value" lines.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    public class Form2014Tests
    {
        /// <summary>
        /// Answers the file dialog of the raw file's "..." button with rawFile and returns the same
        /// form so that calls can be chained.
        /// </summary>
        static NEXRAD_Rain_SFWMD_to_dfs0 Open(string rawFile)
        {
            return FormDriver.Open(new NEXRAD_Rain_SFWMD_to_dfs0(), rawFile);
        }

        /// <summary>
        /// Reads the period and time step from the raw data first and sets the non-equidistant
        /// option before creating the dfs0 files. Only the messages of the creation step are
        /// returned; those of the first step, such as a read warning, are dropped.
        /// </summary>
        static string[] Create(NEXRAD_Rain_SFWMD_to_dfs0 form, bool nonEquidistant)
        {
            FormDriver.Answer(() => FormDriver.Call(form, "button_TimeFromRawData_Click", null, null));
            FormDriver.Get<CheckBox>(form, "checkBox_NonEq1").Checked = nonEquidistant;
            return FormDriver.Answer(() => FormDriver.Call(form, "button_CreateDfs0_Click", null, null)).ToArray();
        }

        [Fact]
        public void OpeningARawFilePreviewsItAndFindsItsColumns()
        {
            NEXRAD_Rain_SFWMD_to_dfs0 form = Open(FormDriver.Raw(FormDriver.Rain));

            // Items[0] is the header line that Raw writes, so Items[1] is the first data line.
            Assert.Equal("10390,01/01/2010,0100,0.120", FormDriver.Get<ListBox>(form, "listBox_preview").Items[1]);
            // The header is "PIXEL_ID,DATE,TIME,VALUE", yet only the pixel, date and value columns
            // are expected on the labels.
            Assert.Equal(new[] { "PIXEL_ID", "DATE", "VALUE" }, new[] { "label_PixelIDH", "label_DateTimeH", "label_ValueH" }.Select(l => FormDriver.Get<Label>(form, l).Text));
            Assert.True(FormDriver.Get<Button>(form, "button_TimeFromRawData").Enabled && FormDriver.Get<Button>(form, "button_CreateDfs0Raw").Enabled);
        }

        [Fact]
        public void ARawFileOfFewerThanThreeColumnsIsRefused()
        {
            string file = Path.Combine(FormDriver.NewFolder(), "two.dat");
            File.WriteAllLines(file, new[] { "PIXEL_ID,VALUE", "10390,0.1" });
            NEXRAD_Rain_SFWMD_to_dfs0 form = new NEXRAD_Rain_SFWMD_to_dfs0();

            // The two-column file is picked in the dialog, and the refusal is captured as a
            // message box titled "Error Message".
            var shown = FormDriver.Answer(() => FormDriver.Call(form, "button_FileRaw_Click", null, null), file);

            Assert.Contains(shown, s => s.StartsWith("Error Message: There seems to be less than 3 number of columns"));
            Assert.False(FormDriver.Get<Button>(form, "button_TimeFromRawData").Enabled || FormDriver.Get<Button>(form, "button_CreateDfs0Raw").Enabled);
        }

        [Fact]
        public void ARawFileOfOneLineOrOfElevenColumnsIsPreviewed()
        {
            string one = Path.Combine(FormDriver.NewFolder(), "one.dat");
            File.WriteAllLines(one, new[] { "PIXEL_ID,DATE,VALUE" });
            string eleven = FormDriver.Raw("10390,01/01/2010,0100,0.1,a,b,c,d,e,f,g");

            // A header-only file previews as that single line.
            Assert.Equal(new[] { "PIXEL_ID,DATE,VALUE" }, FormDriver.Get<ListBox>(Open(one), "listBox_preview").Items.Cast<string>());
            Assert.Equal("10390,01/01/2010,0100,0.1,a,b,c,d,e,f,g", FormDriver.Get<ListBox>(Open(eleven), "listBox_preview").Items[1]);
        }

        [Fact]
        public void PeriodAndTimeStepAreSetFromTheRawData()
        {
            // The appended line's value "x" cannot be read, so the count is the header, plus six
            // Rain lines, plus this line: 8.
            NEXRAD_Rain_SFWMD_to_dfs0 form = Open(FormDriver.Raw(FormDriver.Rain.Concat(new[] { "10391,01/01/2010,0300,x" }).ToArray()));

            var shown = FormDriver.Answer(() => FormDriver.Call(form, "button_TimeFromRawData_Click", null, null));

            // The data span 01/01 to 01/02, and the expected end is 01/03, the day after the last
            // date, with a step of 1 hour.
            Assert.Equal(new decimal[] { 2010, 1, 1, 2010, 1, 3, 1 }, new[] { "numericUpDown_DSyyyy", "numericUpDown_DSmo", "numericUpDown_DSdd",
                "numericUpDown_DEyyyy", "numericUpDown_DEmo", "numericUpDown_DEdd", "numericUpDown_TimeStep" }.Select(n => FormDriver.Get<NumericUpDown>(form, n).Value));
            Assert.Equal("hours", FormDriver.Get<ComboBox>(form, "comboBox_TimeStepUnit").Text);
            Assert.Equal(new[] { "Warning Message: Unable to read 1 lines out of 8" }, shown);
        }

        [Fact]
        public void Dfs0OfTheFirstPixelOnlyOnTheEquidistantAxis()
        {
            string raw = FormDriver.Raw(FormDriver.Rain);
            string folder = Path.GetDirectoryName(raw);
            NEXRAD_Rain_SFWMD_to_dfs0 form = Open(raw);

            var shown = Create(form, false);

            string[] steps = FormDriver.Steps(Path.Combine(folder, "10390.dfs0"));
            // The axis is hourly from midnight, with zeros where the raw data have no hour. For
            // example, 03:00 and 04:00 are absent from Rain and appear as 0.
            Assert.Equal(new[] { "2010-01-01 00:00:00\t0", "2010-01-01 01:00:00\t0.12", "2010-01-01 02:00:00\t0", "2010-01-01 03:00:00\t0",
                "2010-01-01 04:00:00\t0", "2010-01-01 05:00:00\t0.25" }, steps.Take(6));
            Assert.Contains("2010-01-02 01:00:00\t0.05", steps);
            // The trial limit of one file keeps pixel 10391 from getting a dfs0 file.
            Assert.False(File.Exists(Path.Combine(folder, "10391.dfs0")));
            Assert.True(FormDriver.Get<RadioButton>(form, "radioButton_RawNonEquidistant").Checked); // the data have gaps
            // Carriage returns are stripped so that the expectation uses "\n" alone.
            Assert.Equal(new[] { "Trial version notification: Only the first 1 dfs0 files are created.\n1 dfs0 files were not created." }, shown.Select(s => s.Replace("\r", "")));
            // After the run, a window titled with the log's full path is left open.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == Path.Combine(folder, "raw.log"));
        }

        [Fact]
        public void TheLastPixelOfAFileReachesTheEndOfThePeriod()
        {
            // Only pixel 10390's four lines are used. Its axis runs hourly from 2010-01-01 00:00
            // to 2010-01-03 00:00, which is 48 hours plus the first step, or 49 steps.
            string raw = FormDriver.Raw(FormDriver.Rain.Take(4).ToArray());

            Create(Open(raw), false);

            string[] steps = FormDriver.Steps(Path.Combine(Path.GetDirectoryName(raw), "10390.dfs0"));
            Assert.Equal(49, steps.Length);
            Assert.Equal("2010-01-03 00:00:00\t0", steps.Last());
        }

        [Fact]
        public void AfterAConversionTheDfs0BoxShowsTheRawFolderForTheSheFile()
        {
            string root = FormDriver.NewFolder(), raw = FormDriver.Raw(FormDriver.Rain);
            string[] files = FormDriver.Dfs0AndShe(root);
            NEXRAD_Rain_SFWMD_to_dfs0 form = new NEXRAD_Rain_SFWMD_to_dfs0();
            // The dfs0 and SHE files are picked before the conversion so that the SHE step can be
            // run after it.
            FormDriver.Answer(() => FormDriver.Call(form, "button_FileDfs0_Click", null, null), files[0]);
            FormDriver.Answer(() => FormDriver.Call(form, "button_FileSHE_Click", null, null), files[1]);

            var shown = Create(FormDriver.Open(form, raw), false);
            Assert.StartsWith("Trial version notification", Assert.Single(shown));
            // After conversion, the dfs0 folder box holds the raw file's folder and the name box
            // holds 10391.dfs0.
            Assert.Equal(new[] { Path.GetDirectoryName(raw), "10391.dfs0" }, new[] { FormDriver.Get<ComboBox>(form, "comboBox_PathDfs0").Text, FormDriver.Get<TextBox>(form, "textBox_NameDfs0").Text });
            Assert.True(FormDriver.Get<Button>(form, "button_ModifySHE").Enabled);
            FormDriver.Answer(() => FormDriver.Call(form, "button_ModifySHE_Click", null, null));

            // The raw folder and root are sibling folders under nexrad_tests. From root/she, ..\..
            // reaches nexrad_tests, and then the raw folder's name follows.
            Assert.Contains("FILE_NAME = |.\\..\\..\\" + Path.GetFileName(Path.GetDirectoryName(raw)) + "\\10390.dfs0|", File.ReadAllLines(Path.Combine(root, "she", "model_rain.she")).Select(l => l.Trim()));
        }

        [Fact]
        public void EscStopsARunAfterThePixelBeingRead()
        {
            // 2000 pixels make each run long enough for the Esc that Esc sends after about 1 ms to
            // arrive mid-run.
            string raw = FormDriver.RawOfPixels(2000);
            NEXRAD_Rain_SFWMD_to_dfs0 form = Open(raw);
            Button button = FormDriver.Get<Button>(form, "button_CreateDfs0Raw");

            FormDriver.Esc(button, () => FormDriver.Call(form, "button_TimeFromRawData_Click", null, null));
            FormDriver.Esc(button, () => FormDriver.Call(form, "button_CreateDfs0_Click", null, null));

            string[] log = File.ReadAllLines(Path.Combine(Path.GetDirectoryName(raw), "raw.log"));
            // Each of the two runs logs one abort line.
            Assert.Equal(2, log.Count(l => l == "  ESC key was pressed => process aborted."));
            // At least one pixel was written before the abort, but not all 2000.
            Assert.InRange(log.Count(l => l.Contains("values in an equidistant axis")), 1, 1999);
        }

        [Fact]
        public void NonEquidistantAxisKeepsTheRainAndTheZerosBesideIt()
        {
            string raw = FormDriver.Raw(FormDriver.Rain);
            // A file already named 10390.dfs0 is expected to be kept as 10390_.dfs0 (checked
            // below).
            File.WriteAllText(Path.Combine(Path.GetDirectoryName(raw), "10390.dfs0"), "old");
            NEXRAD_Rain_SFWMD_to_dfs0 form = Open(raw);

            Create(form, true);

            string[] steps = FormDriver.Steps(Path.Combine(Path.GetDirectoryName(raw), "10390.dfs0"));
            // Only rain steps and the zero steps right before and after them are kept. Hour 03:00
            // and the hours 07:00 to 23:00 of the first day are dropped.
            Assert.Equal(new[] { "2010-01-01 00:00:00\t0", "2010-01-01 01:00:00\t0.12", "2010-01-01 02:00:00\t0", "2010-01-01 04:00:00\t0",
                "2010-01-01 05:00:00\t0.25", "2010-01-01 06:00:00\t0", "2010-01-02 00:00:00\t0", "2010-01-02 01:00:00\t0.05", "2010-01-02 02:00:00\t0" }, steps.Take(9));
            Assert.Equal("old", File.ReadAllText(Path.Combine(Path.GetDirectoryName(raw), "10390_.dfs0")));
        }

        [Fact]
        public void ATimeStepLongerThanTheDataIsAnError()
        {
            NEXRAD_Rain_SFWMD_to_dfs0 form = Open(FormDriver.Raw(FormDriver.Rain));
            FormDriver.Answer(() => FormDriver.Call(form, "button_TimeFromRawData_Click", null, null));
            // The unit is set to item 0 and the step to 90, which the handler rejects against the
            // raw data's 60-minute minimum.
            FormDriver.Get<ComboBox>(form, "comboBox_TimeStepUnit").SelectedIndex = 0;
            FormDriver.Get<NumericUpDown>(form, "numericUpDown_TimeStep").Value = 90;

            var shown = FormDriver.Answer(() => FormDriver.Call(form, "button_CreateDfs0_Click", null, null));

            Assert.Equal(new[] { "Error Message: Error: Minimum time step in the raw data is 60 minutes.\nPlease revise the minimum time step specified and try again." }, shown.Select(s => s.Replace("\r", "")));
        }

        [Fact]
        public void SheFilePointsAtTheDfs0FilesOfAnotherFolder()
        {
            string root = FormDriver.NewFolder();
            NEXRAD_Rain_SFWMD_to_dfs0 form = new NEXRAD_Rain_SFWMD_to_dfs0();

            var shown = FormDriver.ModifyShe(form, root);

            string[] lines = File.ReadAllLines(Path.Combine(root, "she", "model_rain.she")).Select(l => l.Trim()).ToArray();
            // In the file that She writes, index 5 is the first series' FILE_NAME and index 10 is
            // the second's. Only the first is redirected, to ..\dfs0 seen from the she folder,
            // because the trial limit is one line.
            Assert.Equal("FILE_NAME = |.\\..\\dfs0\\10390.dfs0|", lines[5]);
            Assert.Equal("FILE_NAME = |.\\old\\10391.dfs0|", lines[10]);
            // Both series' ITEM_NUMBERS change from 3 to 1, while the unrelated [Other] section
            // keeps 7.
            Assert.Equal(new[] { "ITEM_NUMBERS = 1", "ITEM_NUMBERS = 1", "ITEM_NUMBERS = 7" }, lines.Where(l => l.StartsWith("ITEM_NUMBERS")));
            Assert.Equal(new[] { "Trial version notification: Only the first 1 lines for dfs0 files are created.\n1 lines for dfs0 files were not created." }, shown.Select(s => s.Replace("\r", "")));
            Assert.True(File.Exists(Path.Combine(root, "she", "model_rain.log")));
        }

        [Fact]
        public void AboutShowsTheTrialVersion()
        {
            NEXRAD_Rain_SFWMD_to_dfs0 form = new NEXRAD_Rain_SFWMD_to_dfs0();

            var shown = FormDriver.Answer(() => FormDriver.Call(form, "aboutToolStripMenuItem_Click", null, null));

            Assert.Contains("Trial version", Assert.Single(shown));
        }

        [Fact]
        public void ExtractionPeriodKeepsTheStartBeforeTheEndAndTheDayInItsMonth()
        {
            NEXRAD_Rain_SFWMD_to_dfs0 form = new NEXRAD_Rain_SFWMD_to_dfs0();
            NumericUpDown[] period = new[] { "numericUpDown_DSyyyy", "numericUpDown_DSmo", "numericUpDown_DSdd", "numericUpDown_DEyyyy", "numericUpDown_DEmo", "numericUpDown_DEdd" }
                .Select(n => FormDriver.Get<NumericUpDown>(form, n)).ToArray();
            // The end is set first so that a start on the 31st is not pushed past it.
            period[3].Value = 2010; period[4].Value = 3; period[5].Value = 31;
            period[0].Value = 2010; period[1].Value = 1; period[2].Value = 31;

            // Moving the start to February of 2010, which is not a leap year, clamps day 31 to 28.
            period[1].Value = 2;
            Assert.Equal(28, period[2].Value);
            // A start year after the March 2010 end is turned back to 2010.
            period[0].Value = 2011;
            Assert.Equal(2010, period[0].Value);
        }

        [Fact]
        public void DateAndTimeInOneColumnOrInTwo()
        {
            string two = FormDriver.Raw("10390,01/01/2010,0100,0.120", "10390,01/01/2010,0200,0.250");
            string one = Path.Combine(FormDriver.NewFolder(), "one.dat");
            File.WriteAllLines(one, new[] { "PIXEL_ID,DATETIME,VALUE", "10390,01/01/2010 01:00,0.120", "10390,01/01/2010 02:00,0.250" });

            Create(Open(two), false);
            Create(Open(one), false);

            // A date and a time in separate columns must give the same dfs0 steps as one DATETIME
            // column.
            Assert.Equal(FormDriver.Steps(Path.Combine(Path.GetDirectoryName(two), "10390.dfs0")), FormDriver.Steps(Path.Combine(Path.GetDirectoryName(one), "10390.dfs0")));
            Assert.Contains("2010-01-01 02:00:00\t0.25", FormDriver.Steps(Path.Combine(Path.GetDirectoryName(one), "10390.dfs0")));
        }

        [Fact]
        public void HourTwentyThreeFiftyNineIsTheNextDayAndARepeatedTimeKeepsTheLastValue()
        {
            string raw = FormDriver.Raw("10390,01/01/2010,2200,0.100", "10390,01/01/2010,2300,0.200", "10390,01/01/2010,2300,0.300", "10390,01/01/2010,2359,0.400");

            Create(Open(raw), false);

            // The axis starts at 00:00 on Jan 1, hourly, so skipping 22 steps lands on 22:00. The
            // duplicate 2300 keeps the later 0.3, and 2359 becomes 00:00 on Jan 2.
            Assert.Equal(new[] { "2010-01-01 22:00:00\t0.1", "2010-01-01 23:00:00\t0.3", "2010-01-02 00:00:00\t0.4" },
                FormDriver.Steps(Path.Combine(Path.GetDirectoryName(raw), "10390.dfs0")).Skip(22).Take(3));
        }
    }
}

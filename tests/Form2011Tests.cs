using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EvnoMex.Tests
{
    /// <summary>
    /// Controls and handlers are reached by their names as strings, so renaming one in the form
    /// breaks these tests at run time, not at compile time.
    /// </summary>
    public class Form2011Tests
    {
        /// <summary>
        /// Returns a fresh 2011 form with rawFile already opened.
        /// </summary>
        static NEXRAD_Rain_SFWMD_to_dfs0_2011 Open(string rawFile)
        {
            return FormDriver.Open(new NEXRAD_Rain_SFWMD_to_dfs0_2011(), rawFile);
        }

        [Fact]
        public void OpeningARawFilePreviewsEachLineAndFindsTheFormats()
        {
            NEXRAD_Rain_SFWMD_to_dfs0_2011 form = Open(FormDriver.Raw(FormDriver.Rain));

            // Item 0 is the header line, so item 1 is the first reading. The expected date is
            // built with the same DateTime-to-string conversion as the preview, so the check holds
            // under any culture.
            Assert.Equal("10390,01/01/2010,0100,0.120 => 10390, " + new System.DateTime(2010, 1, 1, 1, 0, 0) + ", 0.120", FormDriver.Get<ListBox>(form, "listBox_preview").Items[1]);
            Assert.Equal(new[] { "MM/DD/YYYY", "HHMM" }, new[] { "comboBox_DateF", "comboBox_TimeF" }.Select(c => FormDriver.Get<ComboBox>(form, c).Text));
        }

        [Fact]
        public void DateAndTimeInOneColumnThenInTwoAreRead()
        {
            // "one" keeps date and time in one column and "two" keeps them in two columns. The
            // same form opens both, so the layout must be detected again for each file.
            string one = Path.Combine(FormDriver.NewFolder(), "one.dat"), two = FormDriver.Raw("10391,01/01/2010,0100,0.300", "10391,01/01/2010,0200,0.100");
            File.WriteAllLines(one, new[] { "PIXEL_ID,DATETIME,VALUE", "10390,01/01/2010 01:00,0.120", "10390,01/01/2010 02:00,0.250" });

            NEXRAD_Rain_SFWMD_to_dfs0_2011 form = Open(one);
            FormDriver.Create(form, 0, false, true);
            Assert.Equal("10390,01/01/2010 02:00,0.250 => 10390, " + new System.DateTime(2010, 1, 1, 2, 0, 0) + ", 0.250", FormDriver.Get<ListBox>(form, "listBox_preview").Items[2]);
            FormDriver.Create(FormDriver.Open(form, two), 0, false, true);

            // Skip(1) drops the zero step at midnight that comes before the first reading at
            // 01:00.
            Assert.Equal(new[] { "2010-01-01 01:00:00\t0.12", "2010-01-01 02:00:00\t0.25" }, FormDriver.Steps(FormDriver.Dfs0(one, "10390")).Skip(1).Take(2));
            Assert.Equal(new[] { "2010-01-01 01:00:00\t0.3", "2010-01-01 02:00:00\t0.1" }, FormDriver.Steps(FormDriver.Dfs0(two, "10391")).Skip(1).Take(2));
        }

        [Fact]
        public void PeriodAndTimeStepsAreSetFromTheRawData()
        {
            // The readings are hourly in December 2001 and 15 minutes apart (0100, 0115) in
            // January 2002.
            NEXRAD_Rain_SFWMD_to_dfs0_2011 form = Open(FormDriver.Raw("10390,12/03/2001,0100,0.1", "10390,12/03/2001,0200,0.1", "10390,01/27/2002,0100,0.1", "10390,01/27/2002,0115,0.1"));

            FormDriver.Call(form, "button_TimeFromRawData_Click", null, null);

            // The period starts on the first of the first month and ends on the first of the month
            // after the last reading.
            Assert.Equal(new decimal[] { 2001, 12, 1, 2002, 2, 1 }, new[] { "numericUpDown_DSyyyy", "numericUpDown_DSmo", "numericUpDown_DSdd",
                "numericUpDown_DEyyyy", "numericUpDown_DEmo", "numericUpDown_DEdd" }.Select(n => FormDriver.Get<NumericUpDown>(form, n).Value));
            Assert.Equal(new[] { "60", "15", "Hourly through 2001, 15 Min 2002 onward" }, new[] { FormDriver.Get<TextBox>(form, "textBox_2001TS").Text,
                FormDriver.Get<TextBox>(form, "textBox_2002TS").Text, FormDriver.Get<ComboBox>(form, "comboBox_InTS").Text });
        }

        [Fact]
        public void ASecondRawFileStartsAtItsOwnFirstDate()
        {
            // The start comes from the second file's own first reading, not from the period of the
            // file opened before it.
            Assert.Equal("3/5/2010 2010-03-05 00:00:00\t0", FormDriver.SecondRawFile(new NEXRAD_Rain_SFWMD_to_dfs0_2011()));
        }

        [Fact]
        public void DataOnOneSideOf2002AreReadAtTheirOwnTimeStep()
        {
            string raw = FormDriver.Raw(FormDriver.QuarterHours);

            FormDriver.Create(Open(raw), 0, false, true);

            Assert.Subset(FormDriver.StepsOf10390(raw), FormDriver.QuarterHourSteps);
            // Data wholly before 2002 give 60 in both step boxes and plain "Hourly".
            Assert.Equal(new[] { "60", "60", "Hourly" }, FormDriver.TimeStepsOf2001(new NEXRAD_Rain_SFWMD_to_dfs0_2011()));
        }

        [Fact]
        public void APeriodAcross2002KeepsTheRainAfter2002()
        {
            string raw = FormDriver.Raw(FormDriver.Across2002);

            FormDriver.Create(Open(raw), 0, false, true);

            Assert.Subset(FormDriver.StepsOf10390(raw), FormDriver.Across2002Steps);
        }

        [Fact]
        public void EscStopsARunAfterThePixelBeingRead()
        {
            // The comparison is exact, so the two spellings of the abort message must both stay as
            // they are.
            Assert.Equal(new[] { "Process aborted by user", "Process Aborted By User", "Process Aborted By User", "True" }, FormDriver.EscDuringEachRun(new NEXRAD_Rain_SFWMD_to_dfs0_2011()));
        }

        [Fact]
        public void OneDfs0PerPixelThroughTSObject()
        {
            string raw = FormDriver.Raw(FormDriver.Rain);
            // An existing 10391.dfs0 is expected to survive as 10391_.dfs0 instead of being
            // overwritten.
            File.WriteAllText(FormDriver.Dfs0(raw, "10391"), "old");

            FormDriver.Create(Open(raw), 0, false, true);

            string[] file = File.ReadAllLines(FormDriver.Dfs0(raw, "10390"));
            Assert.Contains("Title: NEXRAD Data for Pixel ID = 10390", file);
            // The equidistant axis starts at midnight of the first day with a 3600-second step.
            Assert.Contains("TimeAxis: CalendarEquidistant\t2010-01-01 00:00:00\t0\t3600\teumUsec", file);
            // Hours with no reading are written as 0 rather than left out.
            Assert.Equal(new[] { "2010-01-01 00:00:00\t0", "2010-01-01 01:00:00\t0.12", "2010-01-01 02:00:00\t0", "2010-01-01 03:00:00\t0",
                "2010-01-01 04:00:00\t0", "2010-01-01 05:00:00\t0.25" }, FormDriver.Steps(FormDriver.Dfs0(raw, "10390")).Take(6));
            Assert.Equal("2010-01-01 02:00:00\t0.1", FormDriver.Steps(FormDriver.Dfs0(raw, "10391"))[2]);
            Assert.Equal("old", File.ReadAllText(Path.Combine(Path.GetDirectoryName(raw), "10391_.dfs0")));
            File.AppendAllText(raw, ""); // the raw file is no longer open
        }

        [Fact]
        public void ACreationThatFailsIsReportedAsAnError()
        {
            // The status text and the log must hold the same "Error: " line.
            string[] statusAndLog = FormDriver.CreateAfterTheRawFileIsGone(new NEXRAD_Rain_SFWMD_to_dfs0_2011());

            Assert.StartsWith("Error: ", statusAndLog[0]);
            Assert.Equal(statusAndLog[0], statusAndLog[1]);
        }

        [Fact]
        public void NonEquidistantAxisAndDailyOutput()
        {
            string compressed = FormDriver.Raw(FormDriver.Rain), daily = FormDriver.Raw(FormDriver.Rain);

            // The second Create argument 1 selects daily output. The third, true, selects the
            // non-equidistant axis.
            FormDriver.Create(Open(compressed), 0, true, true);
            FormDriver.Create(Open(daily), 1, false, true);

            // 03:00 is dropped because it lies between two zero steps. The zeros at 02:00 and
            // 04:00 are kept.
            Assert.Equal(new[] { "2010-01-01 00:00:00\t0", "2010-01-01 01:00:00\t0.12", "2010-01-01 02:00:00\t0", "2010-01-01 04:00:00\t0", "2010-01-01 05:00:00\t0.25" },
                FormDriver.Steps(FormDriver.Dfs0(compressed, "10390")).Take(5));
            // Each midnight holds the previous day's total: 0.12 + 0.25 = 0.37 for January 1.
            Assert.Equal(new[] { "2010-01-01 00:00:00\t0", "2010-01-02 00:00:00\t0.37", "2010-01-03 00:00:00\t0.05" }, FormDriver.Steps(FormDriver.Dfs0(daily, "10390")).Take(3));
        }

        [Fact]
        public void UndefinedRainIsReplacedWithZeroAndLogged()
        {
            // "NA" is the undefined value.
            string raw = FormDriver.Raw("10390,01/01/2010,0100,0.120", "10390,01/01/2010,0200,NA", "10390,01/01/2010,0300,0.250");

            FormDriver.Create(Open(raw), 0, false, true);

            Assert.Contains(File.ReadAllLines(Path.Combine(Path.GetDirectoryName(raw), "raw.log")), l => l.Contains("Undefined"));
            Assert.Equal(new[] { "2010-01-01 01:00:00\t0.12", "2010-01-01 02:00:00\t0", "2010-01-01 03:00:00\t0.25" }, FormDriver.Steps(FormDriver.Dfs0(raw, "10390")).Skip(1).Take(3));
        }

        [Fact]
        public void SheFilePointsAtTheDfs0FilesOfAnotherFolder()
        {
            string root = FormDriver.NewFolder();
            NEXRAD_Rain_SFWMD_to_dfs0_2011 form = new NEXRAD_Rain_SFWMD_to_dfs0_2011();

            var shown = FormDriver.ModifyShe(form, root);

            string[] lines = File.ReadAllLines(Path.Combine(root, "she", "model_rain.she")).Select(l => l.Trim()).ToArray();
            // Only the first FILE_NAME is repointed, relative to the she folder. The second keeps
            // its old path, as the trial notice allows one line.
            Assert.Equal(new[] { "FILE_NAME = |.\\..\\dfs0\\10390.dfs0|", "FILE_NAME = |.\\old\\10391.dfs0|" }, lines.Where(l => l.StartsWith("FILE_NAME")));
            Assert.Equal(new[] { "ITEM_NUMBERS = 1", "ITEM_NUMBERS = 1", "ITEM_NUMBERS = 7" }, lines.Where(l => l.StartsWith("ITEM_NUMBERS")));
            Assert.Single(shown, s => s.StartsWith("Trial version notification"));
            // The she log is shown in an open window titled with its path.
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == Path.Combine(root, "she", "model_rain.log"));
        }

        [Fact]
        public void AboutShowsTheTrialVersion()
        {
            NEXRAD_Rain_SFWMD_to_dfs0_2011 form = new NEXRAD_Rain_SFWMD_to_dfs0_2011();

            var shown = FormDriver.Answer(() => FormDriver.Call(form, "aboutToolStripMenuItem_Click", null, null));

            // About shows exactly one message.
            Assert.Contains("Trial version", Assert.Single(shown));
        }
    }
}

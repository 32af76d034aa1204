/*
 * Converts a delimited text file of gridded rainfall records (pixel ID, date, time and value per
 * row) into one dfs0 time series per pixel, and rewrites a SHE model file so that its
 * precipitation time-series entries point at those dfs0 files. Picking the raw file loads a
 * 100-line preview and guesses the column positions and the date and time patterns from the header
 * and first data row. An optional full scan then fills in the extraction period and detects the
 * time steps before and from 2002. The create step rescans the file, sums each value into a fixed
 * time axis, and writes a file whenever the pixel ID changes. The steps share state through form
 * fields (_header, _firstLine, DateFormat, TimeFormat, DateTimeSingleCol, TSmin1, TSmin2), so the
 * earlier steps must run before the later ones read them. _okChanging silences control handlers
 * while code rather than the user changes values, and the ESC key sets _okESCpressed, which the
 * long loops poll.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

namespace EvnoMex
{
    /// <summary>
    /// A single window holds both workflows on two tab pages; tabControl1 is disabled during each
    /// long run, so no second run or settings change can start partway through.
    /// </summary>
    public class NEXRAD_Rain_SFWMD_to_dfs0_2011 : Form
    {
        /// <summary>
        /// Count quoted in the notice shown after a SHE rewrite when some FILE_NAME lines were left
        /// as read.
        /// </summary>
        private const int _nMaxFree = 1;

        /// <summary>
        /// Log opened anew for each chosen raw file, in that file's directory, and for each SHE
        /// rewrite, in the SHE directory; every step writes its messages here.
        /// </summary>
        private Log _logfile;
        /// <summary>
        /// FilePath has five slots: 0 the executable directory, 1 the raw file directory, 2 the
        /// dfs0 directory, 3 the SHE directory, 4 a path from a Registration static method that
        /// serves as the fallback initial directory. OkFullFunctionality decides how many FILE_NAME
        /// lines the SHE rewrite changes.
        /// </summary>
        private Registration _currentRegistration;
        /// <summary>
        /// Execution counter, raised after each completed SHE rewrite and recorded when the form
        /// closes.
        /// </summary>
        private UsageTracking _UT;

        /// <summary>
        /// Re-entrancy guard. It is true while code sets controls, so the date handlers and the
        /// path combo handlers ignore those changes instead of cascading or reopening file dialogs.
        /// </summary>
        private bool _okChanging;
        /// <summary>
        /// Fields of the first non-blank line of the raw file, split like the data. Its length sets
        /// the maximum of the four column selectors, and its entries label them.
        /// </summary>
        private string[] _header;
        private FilePathList _pathList;
        private bool _okESCpressed;
        private bool _okICPR_Output;
        /// <summary>
        /// Fields of the first data row, which is the second non-blank line; ParseDateFormat and
        /// ParseTimeFormat read their samples from it.
        /// </summary>
        private string[] _firstLine; //need to split    
        /// <summary>
        /// The double quote is a separator, so quoted fields come out without their quotes, and
        /// RemoveEmptyEntries drops the empty pieces this leaves.
        /// </summary>
        private readonly char[] _separators = { ',', '\t', ';', '"' }; //not using ' ' to separate data
        /// <summary>
        /// Exact .NET pattern for the date part, set by ParseDateFormat or the date-format combo.
        /// When detection fails it stays null; every later parse then throws and the row is
        /// reported as not parsed.
        /// </summary>
        private string DateFormat;
        /// <summary>
        /// Exact .NET pattern for the time part, set by ParseTimeFormat or the time-format combo.
        /// </summary>
        private string TimeFormat;
        /// <summary>
        /// Step for axis slots before 1 Jan 2002. When the extraction period does not span that
        /// date, it is the step for the whole axis.
        /// </summary>
        private int TSmin1;  //time step in minutes
        /// <summary>
        /// Step in minutes for slots from 1 Jan 2002 on. It equals TSmin1 for every output choice
        /// except Same as Input with the mixed input option.
        /// </summary>
        private int TSmin2;
        private long nLines;
        /// <summary>
        /// Set when the date column of the first data row contains a space. The time is then taken
        /// from after that space, and the Time selector is moved onto the Date column.
        /// </summary>
        private bool DateTimeSingleCol;  //when date time combined in one column, as in Everglades
        private MenuStrip menuStrip1;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private OpenFileDialog openFileDialog_FileRaw;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Label label_PathRaw;
        private TextBox textBox_NameRaw;
        private Button button_FileRaw;
        private Label label_NameRaw;
        private Button button_CreateDfs0Raw;
        private ListBox listBox_preview;
        private GroupBox groupBox_columns;
        private Label label_ValueH;
        private NumericUpDown numericUpDown_Value;
        private Label label_Value;
        private Label label_PixelIDH;
        private NumericUpDown numericUpDown_PixelID;
        private Label label_PixelID;
        private Label label_DateH;
        private NumericUpDown numericUpDown_Date;
        private Label label_Date;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private Label label_NameDfs0;
        private Button button_FileDfs0;
        private TextBox textBox_NameDfs0;
        private Label label_PathDfs0;
        private OpenFileDialog openFileDialog_FileDfs0;
        private GroupBox groupBox_Raw;
        private Button button_ModifySHE;
        private GroupBox groupBox4;
        private Label label_FileSHE;
        private Label label_PathSHE;
        private Button button_FileSHE;
        private TextBox textBox_NameSHE;
        private GroupBox groupBox3;
        private OpenFileDialog openFileDialog_FileSHE;
        private GroupBox groupBox_Time;
        private NumericUpDown numericUpDown_DEyyyy;
        private NumericUpDown numericUpDown_DSyyyy;
        private NumericUpDown numericUpDown_DSmo;
        private NumericUpDown numericUpDown_DEmo;
        private NumericUpDown numericUpDown_DSdd;
        private NumericUpDown numericUpDown_DEdd;
        private Label label2;
        private Label label1;
        private Label label_days;
        private Label label_DateEnd;
        private Label label_DateStart;
        private Button button_TimeFromRawData;
        private OpenFileDialog openFileDialog_FileCsv;
        private ComboBox comboBox_PathRaw;
        private ComboBox comboBox_PathSHE;
        private ComboBox comboBox_PathDfs0;
        private GroupBox groupBox5;
        private CheckBox checkBox_NonEq1;
        private GroupBox groupBox_TimeSteps;
        private Label label_TimeH;
        private NumericUpDown numericUpDown_Time;
        private Label label_Time;
        private ComboBox comboBox_TimeF;
        private ComboBox comboBox_DateF;
        private Label label_OutTS;
        private Label label_InTS;
        private ComboBox comboBox_OutTS;
        private ComboBox comboBox_InTS;
        private TextBox textBox_2002TS;
        private TextBox textBox_2001TS;
        private Label label_2002TS;
        private Label label_2001TS;
        private Label label_TS;
        private GroupBox groupBox1;
        private CheckBox checkBox_Undefined;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the form and its registration state, then sets the default time-step choices
        /// while _okChanging is true, so the date handlers stay quiet.
        /// </summary>
        public NEXRAD_Rain_SFWMD_to_dfs0_2011()
        {
            InitializeComponent();

            // Keeps the date and path combo handlers from running while the defaults below are
            // set.
            _okChanging = true;
            _logfile = new Log();
            _currentRegistration = new Registration("NEXRAD_Rain_SFWMD_to_dfs0");
            // Five directory slots; the _currentRegistration field comment lists what each holds.
            _currentRegistration.FilePath = new string[5];
            _currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
            _currentRegistration.FilePath[4] = Registration.GetGartenixToolboxPath();
            _UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[4]);
            _currentRegistration.VerifyCodeInFile();

            // The end date defaults to today; CheckDE below runs the day check that the suppressed
            // handlers would otherwise have run.
            numericUpDown_DEyyyy.Value = DateTime.Now.Year;
            numericUpDown_DEmo.Value = DateTime.Now.Month;
            numericUpDown_DEdd.Value = DateTime.Now.Day;

            // Selecting index 0 runs comboBox_InTS_SelectedIndexChanged, which rebuilds the output
            // list. Selecting output index 0 then runs comboBox_OutTS_SelectedIndexChanged, so
            // TSmin1 becomes 60 and TSmin2 15 before any file is read.
            comboBox_InTS.SelectedIndex = 0;  // Hourly (2001), 15 Min  (2002)
            comboBox_OutTS.SelectedIndex = 0; // Same as Input 

            // Runs the day check on the start date, which keeps its designer values.
            CheckDS();

            _pathList = new FilePathList();
            // op -1 names no combo, so each combo selects this path only when its file name box is
            // empty, as all of them are at start.
            updateComboBox_Path(_currentRegistration.FilePath[4], -1);
            CheckDE();
            // Handlers are live from here on.
            _okChanging = false;
            _okESCpressed = false;
            _okICPR_Output = false;
            DateTimeSingleCol = false;
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs VerifyCodeInFile again before the About dialog shows the registration.
            _currentRegistration.VerifyCodeInFile();
            FormAbout frmAbout = new FormAbout(_currentRegistration, "Tool to Convert NEXRAD Rain from SFWMD");
            frmAbout.ShowDialog();
        }

        /// <summary>
        /// Lets the user pick the raw text file, logs it, loads the preview and primes the column
        /// selectors. It also runs when the user picks another directory in the raw path combo,
        /// with the name box cleared first.
        /// </summary>
        private void button_FileRaw_Click(object sender, EventArgs e)
        {
            // Set so that updateComboBox_Path and the selector changes below do not trigger the
            // raw path combo handler, which would open this dialog again.
            _okChanging = true;
            toolStripProgressBar1.Value = 0;

            // The selected combo path wins; slot 4 is used only when the dialog has no initial
            // directory yet.
            if (comboBox_PathRaw.SelectedIndex >= 0 && comboBox_PathRaw.Items.Count > 0)
            {
                openFileDialog_FileRaw.InitialDirectory = comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString();
            }
            else if (openFileDialog_FileRaw.InitialDirectory.Length == 0 && _currentRegistration.FilePath[4] != null)
            {
                openFileDialog_FileRaw.InitialDirectory = _currentRegistration.FilePath[4];
            }

            openFileDialog_FileRaw.FileName = textBox_NameRaw.Text.Length > 0 ? textBox_NameRaw.Text : "";
            string s = "Opening text file ...";
            toolStripStatusLabel1.Text = s;

            if (openFileDialog_FileRaw.ShowDialog() != DialogResult.Cancel)
            {
                // Slot 1 remembers the raw directory, and op 0 makes the raw combo select it even
                // if another path was selected.
                textBox_NameRaw.Text = Path.GetFileName(openFileDialog_FileRaw.FileName);
                string sDir = Path.GetDirectoryName(openFileDialog_FileRaw.FileName);
                _currentRegistration.FilePath[1] = sDir;
                UpdateInitialDir(sDir);
                updateComboBox_Path(sDir, 0);

                // A new log starts in the raw file's directory for each chosen file, and the raw
                // file name is passed to Log.
                _logfile.Open(sDir, textBox_NameRaw.Text, "Log file created by NEXRAD_Rain_SFWMD_to_dfs0.exe");
                _logfile.WriteLine("Text file name: " + textBox_NameRaw.Text);
                _logfile.WriteLine("File path: " + sDir);

                // The preview holds at most 100 non-blank lines, the header included.
                int n = 100;
                bool okPopulateList = Populate_listBox(ref n);
                if (okPopulateList)
                {

                    button_TimeFromRawData.Enabled = true;
                    button_CreateDfs0Raw.Enabled = true;
                    numericUpDown_PixelID.Enabled = true;
                    numericUpDown_Date.Enabled = true;
                    numericUpDown_Time.Enabled = true;
                    numericUpDown_Value.Enabled = true;

                    // Column selectors are 1-based, so the header length is the highest valid
                    // column. Setting Maximum and Value fires their ValueChanged handlers, which
                    // parse the formats from _firstLine.
                    numericUpDown_PixelID.Maximum = _header.Length;
                    numericUpDown_Date.Maximum = _header.Length;
                    numericUpDown_Time.Maximum = _header.Length;
                    numericUpDown_Value.Maximum = _header.Length;

                    // Default layout: pixel ID in column 1, date in column 2, time in column 3.
                    numericUpDown_PixelID.Value = 1;
                    numericUpDown_Date.Value = 2;
                    numericUpDown_Time.Value = 3;

                    // Looks for a header field exactly equal to VALUE, case-sensitive. k is its
                    // 1-based column, and assigning the header length to j ends the loop; with no
                    // match the last column is used. Example: header ID,DATE,VALUE gives k = 3.
                    int k = -1;
                    for (int j = 0; j < _header.Length; j++)
                    {
                        if (_header[j].Equals("VALUE"))
                        {
                            k = j + 1;
                            j = _header.Length;
                        }
                    }
                    numericUpDown_Value.Value = (k != -1) ? k : _header.Length;
                    // With the value in column 3, the time selector is pointed at column 2, so the
                    // time shares the date column.
                    if (numericUpDown_Value.Value == 3) numericUpDown_Time.Value = 2;

                    // Called directly because ValueChanged fires only on a real change. This
                    // refreshes the header labels and reformats the preview even when a selector
                    // already held its default.
                    numericUpDown_PixelID_ValueChanged(null, null);
                    numericUpDown_Date_ValueChanged(null, null);
                    numericUpDown_Time_ValueChanged(null, null);
                    numericUpDown_Value_ValueChanged(null, null);
                }
                else
                {
                    // A file that failed to load, or had fewer than three columns, leaves every
                    // processing control disabled.
                    button_TimeFromRawData.Enabled = false;
                    button_CreateDfs0Raw.Enabled = false;
                    numericUpDown_PixelID.Enabled = false;
                    numericUpDown_Date.Enabled = false;
                    numericUpDown_Time.Enabled = false;
                    numericUpDown_Value.Enabled = false;
                }
            }
            else
            {
                // On cancel the buttons stay usable only if a file was chosen earlier.
                button_TimeFromRawData.Enabled = textBox_NameRaw.Text.Length > 0;
                button_CreateDfs0Raw.Enabled = textBox_NameRaw.Text.Length > 0;
            }
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        /// <summary>
        /// Refreshes the raw, dfs0 and SHE path combos from the shared path list after filePath is
        /// added to it. op names the combo that should select filePath: 0 raw, 2 dfs0, 3 SHE, and
        /// any other value, such as -1, none. A combo also selects filePath when its file name box
        /// is empty; otherwise it keeps its current path, found again by text because its items are
        /// replaced. Callers set _okChanging first, since each SelectedIndex change fires that
        /// combo's handler, which clears the name and opens a dialog.
        /// </summary>
        private void updateComboBox_Path(string filePath, int op)
        {
            // List returned by FilePathList after it records filePath; all three combos get the
            // same items.
            string[] sPath = _pathList.updatePathList(filePath);

            if (sPath.Length > 0)
            {
                string s = "";
                // The current selection is read before Items.Clear, which drops it.
                if (op == 0 || textBox_NameRaw.Text.Length == 0) s = filePath;
                else s = comboBox_PathRaw.SelectedIndex == -1 ? "" : comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString();
                comboBox_PathRaw.Items.Clear();
                comboBox_PathRaw.Items.AddRange(sPath);
                // Widens the drop-down to the widest entry when FilePathList reports a width.
                if (_pathList.maxWidth > 0) comboBox_PathRaw.DropDownWidth = _pathList.maxWidth;
                // GetIndex maps the remembered path back to its position in the new item list.
                comboBox_PathRaw.SelectedIndex = _pathList.GetIndex(s);

                if (op == 2 || textBox_NameDfs0.Text.Length == 0) s = filePath;
                else s = comboBox_PathDfs0.SelectedIndex == -1 ? "" : comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString();
                comboBox_PathDfs0.Items.Clear();
                comboBox_PathDfs0.Items.AddRange(sPath);
                if (_pathList.maxWidth > 0) comboBox_PathDfs0.DropDownWidth = _pathList.maxWidth;
                comboBox_PathDfs0.SelectedIndex = _pathList.GetIndex(s);

                if (op == 3 || textBox_NameSHE.Text.Length == 0) s = filePath;
                else s = comboBox_PathSHE.SelectedIndex == -1 ? "" : comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString();
                comboBox_PathSHE.Items.Clear();
                comboBox_PathSHE.Items.AddRange(sPath);
                if (_pathList.maxWidth > 0) comboBox_PathSHE.DropDownWidth = _pathList.maxWidth;
                comboBox_PathSHE.SelectedIndex = _pathList.GetIndex(s);
            }
            else
            {
                // An empty path list leaves all three combos empty.
                comboBox_PathRaw.Items.Clear();
                comboBox_PathDfs0.Items.Clear();
                comboBox_PathSHE.Items.Clear();
            }
        }

        /// <summary>
        /// Reads up to nlines non-blank lines from the selected raw file into the preview list. The
        /// first line becomes _header. The second becomes _firstLine, from which the single-column
        /// date/time case and both patterns are detected, and each data row is shown with either '
        /// =&gt; pixel, date, value' or an error note appended. Returns false after a message box
        /// when the file cannot be read or has fewer than three columns. nlines is lowered to the
        /// count read only when the file is short and more than one row was read.
        /// </summary>
        private bool Populate_listBox(ref int nlines)
        {
            string s = "Attempt to load first lines in file ...";
            toolStripStatusLabel1.Text = s;
            _logfile.WriteLine(s);

            listBox_preview.Items.Clear();
            string[] segments;
            int nRows = 0;

            long TS = -1;
            int nCols = 0;
            int[] colWidth = new int[10];
            StreamReader sr = null;

            try
            {
                // The path is the selected raw combo entry joined with the name box. The encoding
                // comes from a byte order mark if one is present, else the system default.
                sr = new StreamReader(Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text), Encoding.Default, true);

                while (sr.Peek() != -1 && nRows < nlines)
                {
                    // Lines are trimmed before splitting, so blank and whitespace-only lines never
                    // count as rows.
                    string inputLine = sr.ReadLine().Trim();

                    if (inputLine.Trim().Length > 0)
                    {
                        segments = inputLine.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
                        // Only the first non-blank line is taken as the header, whatever it
                        // contains.
                        if (nRows == 0) _header = segments;

                        if (nCols < segments.Length) nCols = segments.Length;
                        if (colWidth.Length < segments.Length) Array.Resize(ref colWidth, segments.Length);
                        for (int i = 0; i < segments.Length; i++)
                        {
                            if (colWidth[i] < segments[i].Length) colWidth[i] = segments[i].Length;
                        }

                        if (nRows > 0)
                        {

                            // Formats are detected once, from the first data row, and later rows
                            // are parsed with them.
                            if (nRows == 1)
                            {
                                _firstLine = segments;
                                // Uses the date selector's value from before this load (2 on the
                                // first load); button_FileRaw_Click runs detection again after it
                                // resets the selectors.
                                DateTimeSingleCol = segments[(int)numericUpDown_Date.Value - 1].Contains(' ');
                                ParseDateFormat();
                                ParseTimeFormat();
                            }

                            try
                            {
                                // Pixel IDs must parse as a long for the preview, though the
                                // create step keeps them as text.
                                TS = long.Parse(segments[(int)numericUpDown_PixelID.Value - 1]);
                                DateTime dt, d2;
                                // First attempt: an exact parse of the date and time joined by a
                                // space, using the detected patterns.
                                if (!DateTime.TryParseExact(segments[(int)numericUpDown_Date.Value - 1] + " " + segments[(int)numericUpDown_Time.Value - 1],
                                                        DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                                {
                                    // Fallback for dates the exact pattern rejects, such as
                                    // single-digit months. The date is split on / or - and read as
                                    // month, day, year: 1/5/2010 fails MM/dd/yyyy and becomes 5
                                    // Jan 2010. The time is parsed after a dummy date, and only
                                    // its hour, minute and second are added.
                                    string[] str;
                                    if (DateFormat.Contains("/"))
                                    {
                                        str = segments[(int)numericUpDown_Date.Value - 1].Split('/');
                                    }
                                    else
                                    {
                                        str = segments[(int)numericUpDown_Date.Value - 1].Split('-');
                                    }
                                    dt = new DateTime(Convert.ToInt32(str[2]), Convert.ToInt32(str[0]), Convert.ToInt32(str[1]));

                                    d2 = DateTime.ParseExact("1/31/2000 " + segments[(int)numericUpDown_Time.Value - 1],
                                                             "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                                    dt = dt.AddHours(d2.Hour);
                                    dt = dt.AddMinutes(d2.Minute);
                                    dt = dt.AddSeconds(d2.Second);
                                }

                                float Y = float.Parse(segments[(int)numericUpDown_Value.Value - 1]);

                                // Every data row gets a ' => ' suffix, whether parsed or not;
                                // FormatPreview relies on it to cut the row back to its raw text.
                                inputLine = inputLine + " => " + TS + ", " + dt + ", " + Y;
                            }
                            catch (Exception ex)
                            {
                                _logfile.WriteLine("Error: " + ex.Message);
                                inputLine += (" => Error: Line not parsed.");
                            }
                        }
                        listBox_preview.Items.Add(inputLine);
                        nRows++;
                    }
                }
                sr.Close();
            }
            catch
            {
                // A read failure clears the preview and returns false; per-row parse errors are
                // caught inside and never reach here.
                if (sr != null) sr.Close();
                listBox_preview.Items.Clear();
                MessageBox.Show("Unable to read file " + Environment.NewLine + textBox_NameRaw.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Example: a 40-row file read with nlines 100 sets nlines to 40, while a file holding
            // only a header leaves it at 100.
            if (nRows < nlines && nRows > 1) nlines = nRows;
            s = nRows.ToString("0") + " rows read from text file.";
            _logfile.WriteLine(s);
            toolStripStatusLabel1.Text = s;

            // Three is the minimum for pixel ID, date with time, and value; both the widest row
            // and the header must have that many fields.
            if (nCols < 3 || _header.Length < 3)
            {
                listBox_preview.Items.Clear();
                MessageBox.Show("There seems to be less than 3 number of columns in file " + Environment.NewLine + textBox_NameRaw.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Keeps the pixel column within the header and shows that header field beside the
        /// selector; it does nothing before a file is loaded.
        /// </summary>
        private void numericUpDown_PixelID_ValueChanged(object sender, EventArgs e)
        {
            if (_header != null)
            {
                if (numericUpDown_PixelID.Value > _header.Length)
                {
                    numericUpDown_PixelID.Value = _header.Length;
                }
                int i = (int)numericUpDown_PixelID.Value - 1;
                label_PixelIDH.Text = _header[i];
            }
        }

        /// <summary>
        /// Like the pixel handler, but it also detects the date pattern again at the new column and
        /// reparses the preview.
        /// </summary>
        private void numericUpDown_Date_ValueChanged(object sender, EventArgs e)
        {
            if (_header != null)
            {
                if (numericUpDown_Date.Value > _header.Length)
                {
                    numericUpDown_Date.Value = _header.Length;
                }
                int i = (int)numericUpDown_Date.Value - 1;
                label_DateH.Text = _header[i];
                ParseDateFormat();
                FormatPreview();
            }
        }

        /// <summary>
        /// Detects the time pattern again at the new column and reparses the preview.
        /// ParseTimeFormat may move this selector onto the date column, which calls this handler
        /// one more time.
        /// </summary>
        private void numericUpDown_Time_ValueChanged(object sender, EventArgs e)
        {
            if (_header != null)
            {
                if (numericUpDown_Time.Value > _header.Length)
                {
                    numericUpDown_Time.Value = _header.Length;
                }
                int i = (int)numericUpDown_Time.Value - 1;
                label_TimeH.Text = _header[i];
                ParseTimeFormat();
                FormatPreview();
            }
        }

        /// <summary>
        /// Only updates the label; the value column is read at conversion time, not detected.
        /// </summary>
        private void numericUpDown_Value_ValueChanged(object sender, EventArgs e)
        {
            if (_header != null)
            {
                if (numericUpDown_Value.Value > _header.Length)
                {
                    numericUpDown_Value.Value = _header.Length;
                }
                int i = (int)numericUpDown_Value.Value - 1;
                label_ValueH.Text = _header[i];
            }
        }

        /// <summary>
        /// Keeps the start date no later than the end date at year level. A start year above the
        /// end year is pulled down to it, which fires this handler once more with equal years;
        /// equal years hand the check to the month handler. Skipped while _okChanging is set.
        /// </summary>
        private void numericUpDown_DSyyyy_ValueChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                if (numericUpDown_DSyyyy.Value > numericUpDown_DEyyyy.Value)
                {
                    numericUpDown_DSyyyy.Value = numericUpDown_DEyyyy.Value;
                }
                else if (numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value)
                {
                    numericUpDown_DSmo_ValueChanged(null, null);
                }
                CheckDS();
            }
        }

        /// <summary>
        /// Mirror of the start-year handler: an end year below the start year is raised to it.
        /// </summary>
        private void numericUpDown_DEyyyy_ValueChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                if (numericUpDown_DSyyyy.Value > numericUpDown_DEyyyy.Value)
                {
                    numericUpDown_DEyyyy.Value = numericUpDown_DSyyyy.Value;
                }
                else if (numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value)
                {
                    numericUpDown_DEmo_ValueChanged(null, null);
                }
                CheckDE();
            }
        }

        /// <summary>
        /// Month level of the same ordering rule, applied only when start and end years match;
        /// equal months hand the check to the day handler.
        /// </summary>
        private void numericUpDown_DSmo_ValueChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                if (numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value)
                {
                    if (numericUpDown_DSmo.Value > numericUpDown_DEmo.Value)
                    {
                        numericUpDown_DSmo.Value = numericUpDown_DEmo.Value;
                    }
                    else if (numericUpDown_DSmo.Value == numericUpDown_DEmo.Value)
                    {
                        numericUpDown_DSdd_ValueChanged(null, null);
                    }
                }
                CheckDS();
            }
        }

        /// <summary>
        /// Mirror of the start-month handler: within one year, an end month before the start month
        /// is raised to it.
        /// </summary>
        private void numericUpDown_DEmo_ValueChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                if (numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value)
                {
                    if (numericUpDown_DSmo.Value > numericUpDown_DEmo.Value)
                    {
                        numericUpDown_DEmo.Value = numericUpDown_DSmo.Value;
                    }
                    else if (numericUpDown_DSmo.Value == numericUpDown_DEmo.Value)
                    {
                        numericUpDown_DEdd_ValueChanged(null, null);
                    }
                }
                CheckDE();
            }

        }

        /// <summary>
        /// Day level: only when year and month match, a start day past the end day is lowered to
        /// it.
        /// </summary>
        private void numericUpDown_DSdd_ValueChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                if (numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value && numericUpDown_DSmo.Value == numericUpDown_DEmo.Value)
                {
                    if (numericUpDown_DSdd.Value > numericUpDown_DEdd.Value)
                    {
                        numericUpDown_DSdd.Value = numericUpDown_DEdd.Value;
                    }
                }
                CheckDS();
            }
        }

        /// <summary>
        /// Mirror of the start-day handler, raising the end day.
        /// </summary>
        private void numericUpDown_DEdd_ValueChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                if (numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value && numericUpDown_DSmo.Value == numericUpDown_DEmo.Value)
                {
                    if (numericUpDown_DSdd.Value > numericUpDown_DEdd.Value)
                    {
                        numericUpDown_DEdd.Value = numericUpDown_DSdd.Value;
                    }
                }
                CheckDE();
            }
        }

        /// <summary>
        /// Replaces the start day with what Math0D.CheckDayOfMonth returns for the start year,
        /// month and day; every start-date handler ends here after its ordering checks.
        /// </summary>
        private void CheckDS()
        {
            numericUpDown_DSdd.Value = Math0D.CheckDayOfMonth((int)numericUpDown_DSyyyy.Value, (int)numericUpDown_DSmo.Value, (int)numericUpDown_DSdd.Value);
        }

        /// <summary>
        /// Same for the end date, with the end year, month and day.
        /// </summary>
        private void CheckDE()
        {
            numericUpDown_DEdd.Value = Math0D.CheckDayOfMonth((int)numericUpDown_DEyyyy.Value, (int)numericUpDown_DEmo.Value, (int)numericUpDown_DEdd.Value);
        }

        /// <summary>
        /// Scans the whole raw file to set the extraction period and detect the input time steps.
        /// The earliest timestamp becomes the start date, and the day after the latest becomes the
        /// end date. Within a run of rows for one pixel, the minute of each timestamp votes for a
        /// step; the smallest vote per side of 1 Jan 2002 is kept in TSmin1 (through 2001) and
        /// TSmin2 (2002 on). Afterwards the period is rounded to month boundaries and the matching
        /// input time-step option is selected.
        /// </summary>
        private void button_TimeFromRawData_Click(object sender, EventArgs e)
        {
            int nP = (int)numericUpDown_PixelID.Value - 1;
            int nD = (int)numericUpDown_Date.Value - 1;
            int nT = (int)numericUpDown_Time.Value - 1;
            int nV = (int)numericUpDown_Value.Value - 1;

            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Maximum = 100;
            // Disabled so that no other action starts while DoEvents below lets the form handle
            // input such as the ESC key.
            tabControl1.Enabled = false;
            // Clearing the selection makes the later assignment fire the handler even when the
            // same index results; on -1 the handler returns at once.
            comboBox_InTS.SelectedIndex = -1;

            int tsMinutes = 0;
            DateTime d = DateTime.Now;
            // Sentinels: the start begins far in the future and the end far in the past, so the
            // first parsed row replaces both.
            DateTime d1 = new DateTime(3000, 1, 1);
            DateTime d2 = new DateTime(1000, 1, 1);
            long nl = 0;
            string sP_old = "";
            string sP = "";
            char[] separators = { ',', '\t', ';', '"' };
            string lastLine = "";
            long nrow = 0;

            // Int32.MaxValue marks a side with no vote yet; Math.Min below lowers it.
            TSmin1 = Int32.MaxValue;
            TSmin2 = Int32.MaxValue;
            _okESCpressed = false;

            try
            {
                string sD, sT;
                string fn = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);
                FileInfo fi = new FileInfo(fn);
                StreamReader sr = new StreamReader(fn, Encoding.Default, true);


                while (sr.Peek() != -1 && !_okESCpressed)
                {
                    string s = sr.ReadLine().Trim();
                    nrow += s.Length + 1; //a byte per character and line end to estimate bytes


                    if (s.Trim().Length > 0)
                    {
                        nl++;

                        // The first non-blank line is the header and is skipped.
                        if (nl > 1)
                        {
                            string[] strNumbers = s.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            try
                            {
                                sP = (strNumbers[nP]);  // Pixel ID
                                DateTime dt, d3;

                                // For a combined column, the text before the first space is the
                                // date and the next piece is the time.
                                if (DateTimeSingleCol)
                                {
                                    string[] str1 = strNumbers[nD].Split(' ');
                                    sD = str1[0];
                                    sT = str1[1];
                                }
                                else
                                {
                                    sD = strNumbers[nD];
                                    sT = strNumbers[nT];
                                }

                                // Same exact parse and split fallback as the preview, so a file
                                // that previews correctly scans the same way.
                                if (!DateTime.TryParseExact(sD + " " + sT, DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                                {
                                    string[] str;
                                    if (DateFormat.Contains("/"))
                                    {
                                        str = sD.Split('/');
                                    }
                                    else
                                    {
                                        str = sD.Split('-');
                                    }
                                    dt = new DateTime(Convert.ToInt32(str[2]), Convert.ToInt32(str[0]), Convert.ToInt32(str[1]));
                                    d3 = DateTime.ParseExact("1/31/2000 " + sT, "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                                    dt = dt.AddHours(d3.Hour);
                                    dt = dt.AddMinutes(d3.Minute);
                                    dt = dt.AddSeconds(d3.Second);
                                }

                                // Date controls are set with handlers suppressed, so start and end
                                // do not pull on each other mid-scan; CheckDS and CheckDE then
                                // check the days.
                                _okChanging = true;
                                if (dt.Subtract(d1).TotalMinutes < 0)
                                {
                                    d1 = dt;
                                    numericUpDown_DSyyyy.Value = d1.Year;
                                    numericUpDown_DSmo.Value = d1.Month;
                                    numericUpDown_DSdd.Value = d1.Day;
                                }

                                // The end is the midnight after the latest timestamp: a last
                                // record at 2010-06-30 23:00 gives an end date of 2010-07-01.
                                if (d2.Subtract(dt).TotalMinutes < 0)
                                {
                                    d2 = new DateTime(dt.Year, dt.Month, dt.Day).AddDays(1);
                                    numericUpDown_DEyyyy.Value = d2.Year;
                                    numericUpDown_DEmo.Value = d2.Month;
                                    numericUpDown_DEdd.Value = d2.Day;
                                }
                                _okChanging = false;
                                CheckDS();
                                CheckDE();

                                // A new pixel ID begins a new run, and its first row casts no
                                // vote. Status and progress update only here, and DoEvents lets a
                                // pending ESC set _okESCpressed.
                                if (sP_old != sP)
                                {
                                    sP_old = sP;
                                    d = dt;
                                    toolStripStatusLabel1.Text = "Reading pixel ID = " + strNumbers[nP];
                                    // nrow is an estimate of the bytes read so far, so the
                                    // percentage is approximate.
                                    toolStripProgressBar1.Value = (int)Math.Round(100.0 * nrow / fi.Length);
                                    Application.DoEvents();
                                }
                                else
                                {
                                    // Step vote from the minute: 15, 30 or 45 means 15-minute
                                    // data. Midnight means daily only while neither side has seen
                                    // an hourly step, and any other whole hour means hourly. Other
                                    // minutes leave -1 and cast no vote; for example, 10:45 votes
                                    // 15 and 11:00 votes 60.
                                    tsMinutes = -1;
                                    if (dt.Minute == 15 || dt.Minute == 30 || dt.Minute == 45) tsMinutes = 15;
                                    else if (dt.Hour == 0 && dt.Minute == 0 && (TSmin1 != 60 && TSmin2 != 60)) tsMinutes = 1440; ///using day is not reliable, only with Hourly4day
                                    else if (dt.Minute == 0) tsMinutes = 60;

                                    if (tsMinutes > 0)
                                    {
                                        // Years up to 2001 feed TSmin1 and later years TSmin2. The
                                        // minimum wins, so a single 15-minute stamp on a side
                                        // makes that side 15.
                                        if (dt.Year <= 2001) TSmin1 = Math.Min(TSmin1, tsMinutes);
                                        else TSmin2 = Math.Min(TSmin2, tsMinutes);
                                    }
                                }
                                //as we go through all the dates we can update extraction
                            }
                            catch (Exception ex)
                            {
                                // An unparsable data row is logged and skipped, and the scan goes
                                // on.
                                _logfile.WriteLine(s + " => Error: Line not parsed.");
                            }
                        }
                    }
                    lastLine = s;
                }
                sr.Close();
                // Rounds the period outward near month boundaries. A start day below 5 becomes day
                // 1, and an end day above 25 becomes the 1st of the next month, with December
                // rolling into January of the next year; end 2010-12-28 becomes 2011-01-01. These
                // assignments run with handlers active.
                if (numericUpDown_DSdd.Value < 5) numericUpDown_DSdd.Value = 1;
                if (numericUpDown_DEdd.Value > 25)
                {
                    numericUpDown_DEdd.Value = 1;
                    if (numericUpDown_DEmo.Value < 12) numericUpDown_DEmo.Value++;
                    else
                    {
                        numericUpDown_DEmo.Value = 1;
                        numericUpDown_DEyyyy.Value++;
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure to open the file, or any error outside the per-row catch, ends the
                // scan; whatever was found so far is still applied below.
                _logfile.WriteLine("Error: " + ex.Message);
            }

            toolStripProgressBar1.Value = 100;
            tabControl1.Enabled = true;

            // A side with no votes takes the other side's step. If neither side had votes, both
            // stay Int32.MaxValue and no input option is selected.
            if (TSmin1 == Int32.MaxValue) TSmin1 = TSmin2;
            if (TSmin2 == Int32.MaxValue) TSmin2 = TSmin1;
            // Different steps before and from 2002 select the mixed option; equal steps select 15
            // Min, Hourly or Daily. Selecting runs comboBox_InTS_SelectedIndexChanged, which
            // rebuilds the output list, and selecting output index 0 then runs
            // comboBox_OutTS_SelectedIndexChanged. That handler sets TSmin1 and TSmin2 from the
            // option text, so the text boxes below show those values.
            if (TSmin1 != TSmin2) comboBox_InTS.SelectedIndex = 0;
            else if (TSmin1 == 15) comboBox_InTS.SelectedIndex = 1;
            else if (TSmin1 == 60) comboBox_InTS.SelectedIndex = 2;
            else if (TSmin1 == 1440) comboBox_InTS.SelectedIndex = 3;

            comboBox_OutTS.SelectedIndex = 0;
            textBox_2001TS.Text = "" + TSmin1;
            textBox_2002TS.Text = "" + TSmin2;
            toolStripStatusLabel1.Text = "Extraction complete for period and time step.";
            // ESC only shortens the loop; the period and steps found so far are still applied
            // above.
            if (_okESCpressed)
            {
                _logfile.WriteLine("Process aborted by user");
                toolStripStatusLabel1.Text = "Process aborted by user";
            }
            toolStripProgressBar1.Value = 100;
            Application.DoEvents();
        }

        /// <summary>
        /// Builds one time axis for the extraction period, then streams the raw file, summing each
        /// row's value into the axis slot at or just after its timestamp. A dfs0 file is written
        /// each time the pixel ID changes and once at the end. Rows must be grouped by pixel and in
        /// time order within a pixel: the slot index only moves forward, and a pixel that reappears
        /// in a later group is written again after its existing file is copied aside. Values before
        /// the start land in the first slot, and values after the last slot are dropped.
        /// </summary>
        private void button_CreateDfs0_Click(object sender, EventArgs e)
        {
            int nP = (int)numericUpDown_PixelID.Value - 1;
            int nD = (int)numericUpDown_Date.Value - 1;
            int nT = (int)numericUpDown_Time.Value - 1;
            int nV = (int)numericUpDown_Value.Value - 1;

            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Maximum = 100;
            tabControl1.Enabled = false;
            _okESCpressed = false;

            // Boundary at which the axis step changes from TSmin1 to TSmin2.
            DateTime Jan1_2002 = DateTime.Parse("1/1/2002");

            // The period runs from midnight of the start date to midnight of the end date.
            DateTime d1 = new DateTime((int)numericUpDown_DSyyyy.Value, (int)numericUpDown_DSmo.Value, (int)numericUpDown_DSdd.Value);
            DateTime d2 = new DateTime((int)numericUpDown_DEyyyy.Value, (int)numericUpDown_DEmo.Value, (int)numericUpDown_DEdd.Value);
            // Slot count is the span divided by the step, rounded, plus 2; when the span crosses 1
            // Jan 2002, each part uses its own step. Example: 30 Dec 2001 to 2 Jan 2002 with steps
            // 60 and 15 gives 2880/60 + 1440/15 + 2 = 48 + 96 + 2 = 146 slots.
            long na = (long)(Math.Round(d2.Subtract(d1).TotalMinutes / TSmin1)) + 2; //num time steps
            if (d1 < Jan1_2002 && Jan1_2002 < d2) na = (long)(Math.Round(Jan1_2002.Subtract(d1).TotalMinutes / TSmin1 + d2.Subtract(Jan1_2002).TotalMinutes / TSmin2)) + 2;
            DateTime[] aDateTime = new DateTime[na];
            float[] aValue = new float[na];
            long ni = 0;   // current index
            aDateTime[0] = d1;   // First date

            // Slots advance by TSmin1 until one lands within a minute of 1 Jan 2002, then by
            // TSmin2, but only with output Same as Input; the other output options set both steps
            // equal. In the example above, slot 48 is 1 Jan 2002 00:00 and slot 144 is 2 Jan 2002;
            // a span that does not reach 2002 uses TSmin1 throughout.
            int ts = TSmin1;
            for (long i = 1; i < na; i++)
            {
                aDateTime[i] = aDateTime[i - 1].AddMinutes(ts);
                if (comboBox_OutTS.SelectedIndex == 0 && ts == TSmin1 && Math.Abs(aDateTime[i].Subtract(Jan1_2002).TotalMinutes) < 1)
                {
                    aDateTime[i] = Jan1_2002;   // Compensate for the extra minute for 1 minute time step that DHI adds in 2002.
                    ts = TSmin2;
                }
            }

            long n1 = 0;
            string sP_old = "";
            string sP = "";
            char[] separators = { ',', '\t', ';', '"' };
            string lastLine = "";

            ts = TSmin1;
            // A row up to two minutes after a slot time still counts for that slot, so a stamp a
            // minute past the hour stays in that hour.
            int tol = 2;  // 2 minutes tolerance for date time match
            int undefinedCount = 0;
            int positiveCount = 0;
            int processCount = 0;
            long nrow = 0;
            int nChangedUndefined = 0;
            string sError = null;

            try
            {
                string fn = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);
                FileInfo fi = new FileInfo(fn);
                StreamReader sr = new StreamReader(fn, Encoding.Default, true);

                // Checked once per line, so ESC stops between lines; it is seen only after the
                // DoEvents call at a pixel change.
                while (sr.Peek() != -1 && !_okESCpressed)
                {
                    string s = sr.ReadLine().Trim();
                    nrow += s.Length * 2; //dos character to estimate bytes

                    if (s.Trim().Length > 0)
                    {
                        n1++;

                        // The first non-blank line is the header and is skipped.
                        if (n1 > 1)
                        {
                            string[] strNumbers = s.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                            try
                            {
                                string sD, sT;
                                DateTime dt, d3;
                                if (DateTimeSingleCol)
                                {
                                    string[] str1 = strNumbers[nD].Split(' ');
                                    sD = str1[0];
                                    sT = str1[1];
                                }
                                else
                                {
                                    sD = strNumbers[nD];
                                    sT = strNumbers[nT];
                                }
                                sP = strNumbers[nP];  // Pixel ID

                                if (!DateTime.TryParseExact(sD + " " + sT, DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                                {
                                    string[] str;
                                    if (DateFormat.Contains("/"))
                                    {
                                        str = sD.Split('/');
                                    }
                                    else
                                    {
                                        str = sD.Split('-');
                                    }

                                    dt = new DateTime(Convert.ToInt32(str[2]), Convert.ToInt32(str[0]), Convert.ToInt32(str[1]));
                                    d3 = DateTime.ParseExact("1/31/2000 " + sT, "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                                    dt = dt.AddHours(d3.Hour);
                                    dt = dt.AddMinutes(d3.Minute);
                                    dt = dt.AddSeconds(d3.Second);
                                }

                                if (strNumbers[nV].Trim().Length == 0) undefinedCount++;

                                float f1;
                                // With the option checked, a value that will not parse as a float
                                // becomes 0 and a warning is logged. Unchecked, the parse error
                                // goes to the per-line catch and the whole row is skipped.
                                if (checkBox_Undefined.Checked)
                                {
                                    try
                                    {
                                        f1 = float.Parse(strNumbers[nV]);
                                    }
                                    catch (Exception e1)
                                    {
                                        f1 = 0;
                                        nChangedUndefined++;
                                        _logfile.WriteLine("Line " + n1 + " => Warning: Undefined Value replaced with Zero.");
                                    }
                                }
                                else
                                {
                                    f1 = float.Parse(strNumbers[nV]);
                                }

                                if (f1 > 0) positiveCount++;

                                // Pixel change: the previous pixel's slots are written, then a
                                // fresh zeroed value array starts at slot 0; the axis array is
                                // kept, since all pixels share it.
                                if (!sP_old.Equals(sP))
                                {
                                    // ni stays 0 only when no row of the previous pixel moved past
                                    // the first slot, and such a pixel is not written.
                                    if (ni > 0)
                                    {
                                        saveRainDfs0(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), sP_old, Math1D.Copy(aDateTime), Math1D.Copy(aValue), na, !(checkBox_NonEq1.Checked));
                                    }

                                    toolStripStatusLabel1.Text = "Processing pixel " + sP + " ...";
                                    Application.DoEvents();

                                    sP_old = sP;
                                    aValue = new float[na];
                                    ni = 0;
                                    ts = TSmin1;
                                    undefinedCount = 0;
                                    positiveCount = 0;
                                    processCount++;
                                }

                                if (comboBox_OutTS.SelectedIndex == 0 && ts == TSmin1 && Math.Abs(aDateTime[ni].Subtract(Jan1_2002).TotalMinutes) < tol)
                                    ts = TSmin2;

                                // Moves ni forward while the row is at least tol minutes after the
                                // slot. With hourly slots 10:00 and 11:00, a row at 10:15 or 10:59
                                // goes to 11:00, and one at 11:01 also goes to 11:00. Within a
                                // pixel, ni never moves back.
                                while (ni < na && dt.Subtract(aDateTime[ni]).TotalMinutes >= tol) // advance index ni when dt is after aDateTime[ni]
                                {
                                    if (comboBox_OutTS.SelectedIndex == 0 && ts == TSmin1 && Math.Abs(aDateTime[ni].Subtract(Jan1_2002).TotalMinutes) < tol)
                                        ts = TSmin2;
                                    ni++;
                                }

                                // ni equal to na means the row lies past the end of the axis, so
                                // it is dropped.
                                if (ni < na)
                                {
                                    // With output Same as Input, two rows landing in one slot are
                                    // logged with both lines. With a coarser output step, this
                                    // summing is how values are aggregated: 15-minute rows at
                                    // 10:15, 10:30, 10:45 and 11:00 all sum into the 11:00 slot.
                                    if (comboBox_OutTS.SelectedIndex == 0 && aValue[ni] > 0)
                                    {
                                        _logfile.WriteLine("Warning: rainfall amount of " + f1.ToString() + " merged to previous " + aValue[ni].ToString() + " inches at line " + s);
                                        _logfile.WriteLine("    Line " + (n1 - 1) + " :" + lastLine);
                                        _logfile.WriteLine("    Line " + n1 + " :" + s);
                                    }
                                    aValue[ni] += f1;  //we don't want to lose rainfall, so we add incremental rainfall if there
                                }
                            }
                            catch (Exception ex)
                            {
                                // Any parse or index error logs the message and the raw line, and
                                // the row is skipped.
                                _logfile.WriteLine("Error: " + ex.Message);
                                _logfile.WriteLine(s + " => Error: Line not parsed.");
                            }
                        }
                    }
                    lastLine = s;
                }
                sr.Close();

                // Writes the last pixel, which no later pixel change would trigger.
                if (ni > 0)
                {
                    saveRainDfs0(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), sP_old, Math1D.Copy(aDateTime), Math1D.Copy(aValue), na, !(checkBox_NonEq1.Checked));
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-row catch, such as opening the file, end the run, and
                // the status then shows this error instead of a count.
                sError = "Error: " + ex.Message;
                _logfile.WriteLine(sError);
            }
            if ((checkBox_Undefined.Checked) && nChangedUndefined > 0) _logfile.WriteLine("--Warning: " + nChangedUndefined + " total Undefined Values replaced with Zero.");
            if (_okESCpressed) _logfile.WriteLine("Process Aborted By User");
            else if (sError == null) _logfile.WriteLine("Process Successfully Completed");
            // Status priority: ESC abort first, then the error, then the count of pixel groups
            // processed.
            toolStripStatusLabel1.Text = _okESCpressed ? "Process Aborted By User" : sError ?? processCount + " pixel data processed and dfs0 files created";
            toolStripProgressBar1.Value = 100;
            tabControl1.Enabled = true;
        }

        /// <summary>
        /// Writes one pixel's slots to &lt;pixel ID&gt;.dfs0 in sPath, the raw file's directory. An
        /// existing file of that name is first copied to a free name formed by adding underscores
        /// before the extension: 123.dfs0 goes to 123_.dfs0, or to 123__.dfs0 when that exists too.
        /// With eqCalendarAxis false the series is compressed and written on a non-equidistant
        /// calendar axis. With it true, the axis stays equidistant only if its first step matches
        /// its mean step within a second.
        /// </summary>
        private void saveRainDfs0(string sPath, string sPixelId, DateTime[] aDateTime, float[] aValue, long na, bool eqCalendarAxis)
        {
            string fn = Path.Combine(sPath, sPixelId + ".dfs0");
            string fn1;

            if (File.Exists(fn))
            {
                fn1 = fn;
                while (File.Exists(fn1))
                {
                    fn1 = fn1.Substring(0, fn1.Length - 5) + "_.dfs0";
                }
                File.Copy(fn, fn1);
            }

            // Compression requested through the checkbox, which passes eqCalendarAxis as false
            // when checked.
            if (!eqCalendarAxis)
            {
                CompressNonEqCalendarAxis(ref aDateTime, ref aValue, ref na);
            }

            DHI.TimeSeries.TSObject o = new DHI.TimeSeries.TSObject();
            o.DeleteValue = -1e-35;
            o.NrDaysInYear = 365;

            o.Connection.FilePath = fn;
            o.Connection.Bridge = "dfs Timeseries Bridge";
            o.Connection.FileTitle = "NEXRAD Data for Pixel ID = " + sPixelId;

            double current_dt = 3600;   // default to hour
            double median_dt;

            // An axis that changes step has a first step different from its mean step, so it is
            // switched to non-equidistant. Example: 146 slots from 30 Dec 2001 at 60 then 15
            // minutes span 260100 s, a mean of about 1794 s against a first step of 3600 s.
            if (eqCalendarAxis && na > 1)
            {
                current_dt = aDateTime[1].Subtract(aDateTime[0]).TotalSeconds;
                median_dt = (aDateTime[na - 1].Subtract(aDateTime[0]).TotalSeconds / (na - 1));
                eqCalendarAxis = Math.Abs(current_dt - median_dt) < 1;
                _logfile.WriteLine("  Warning: dfs0 file set as NonEqCalendarAxis");
            }

            if (eqCalendarAxis)
            {
                o.Time.TimeType = DHI.TimeSeries.TimeType.Equidistant_Calendar;
            }
            else
            {
                // Non-equidistant axes are compressed here; when compression was requested, this
                // is a second pass over the already compressed arrays.
                CompressNonEqCalendarAxis(ref aDateTime, ref aValue, ref na);
                o.Time.TimeType = DHI.TimeSeries.TimeType.Non_Equidistant_Calendar;
            }

            // na now holds the count of kept slots after any compression.
            o.Time.NrTimeSteps = (int)na;
            o.Time.SetTime(aDateTime);

            int iNew;
            o.NewItem(out iNew);

            o.Item(iNew).DataType = DHI.TimeSeries.ItemDataType.Type_Float;
            // Values are marked as step-accumulated rainfall of type float.
            o.Item(iNew).ValueType = DHI.TimeSeries.ItemValueType.Step_Accumulated;
            o.Item(iNew).SetItemEumType((int)DHI.Generic.MikeZero.eumItem.eumIRainfall);
            o.Item(iNew).Name = sPixelId + " Rain";

            float fConversion = 1f;
            // Time-step numbers passed to SetDataForTimeStepNr are 1-based, hence i + 1;
            // fConversion of 1 writes the values unchanged.
            for (int i = 0; i < na; i++)
            {
                int gTimeStep = i + 1;
                o.Item(1).SetDataForTimeStepNr(gTimeStep, aValue[i] * fConversion);
            }
            // Writes the file to the connection path set above.
            o.Connection.Save();
        }

        /// <summary>
        /// Drops zero slots that lie between two zero neighbours. It keeps the first and last
        /// slots, every positive slot, and the zero slots directly before and after rain, so each
        /// rainy step keeps a zero time stamp on either side. The short-circuit order keeps i - 1
        /// and i + 1 in range at the ends. Example: values 0,0,0.1,0,0,0 keep slots 0, 1, 2, 3 and
        /// 5, so na goes from 6 to 5. The new arrays keep their full length, and only the first na
        /// entries are meaningful.
        /// </summary>
        private void CompressNonEqCalendarAxis(ref DateTime[] aDateTime, ref float[] aValue, ref long na)
        {
            DateTime[] aDateTime1 = new DateTime[na];
            float[] aValue1 = new float[na];

            long j = 0;
            for (long i = 0; i < na; i++)
            {
                if (i == 0 || i == na-1 || aValue[i-1] > 0 || aValue[i] > 0 || aValue[i+1] > 0)
                {
                    aDateTime1[j] = aDateTime[i];
                    aValue1[j] = aValue[i];
                    j++;
                }
            }
            aDateTime = aDateTime1;
            aValue = aValue1;
            na = j;
        }

        private void saveRainICPR(string sPath, string sPixelId, DateTime[] aDateTime, float[] aValue, long na, bool eqCalendarAxis)
        {
            string fn = Path.Combine(sPath, sPixelId.Substring(3) + ".txt");
            string fn1;

            if (File.Exists(fn))
            {
                fn1 = fn;
                while (File.Exists(fn1))
                {
                    fn1 = fn1.Substring(0, fn1.Length - 5) + "_.txt";
                }
                File.Copy(fn, fn1);
            }

            StreamWriter sw = new StreamWriter(fn);
            sw.WriteLine("0");
            sw.WriteLine(TSmin1 * 60); //time step in seconds

            for (int i = 0; i < na; i++)
            {
                if (aValue[i] == 0) continue;
                int Year = aDateTime[i].Year;
                int Month = aDateTime[i].Month;
                int Day = aDateTime[i].Day;
                // Hour of day as a fraction: 13:30 gives 13.500.
                double TimeHour = aDateTime[i].TimeOfDay.TotalHours;
                sw.WriteLine(Year.ToString().PadRight(8) + Month.ToString().PadRight(8) + Day.ToString().PadRight(8) + TimeHour.ToString("F3").PadRight(8) + aValue[i].ToString("F3"));
            }
            sw.Close();
        }

        /// <summary>
        /// Picks a dfs0 file only to fix the dfs0 directory; the SHE rewrite uses the directory,
        /// not the file. The rewrite button is enabled once both a dfs0 and a SHE file name are
        /// present.
        /// </summary>
        private void button_FileDfs0_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            toolStripProgressBar1.Value = 0;
            if (comboBox_PathDfs0.SelectedIndex >= 0 && comboBox_PathDfs0.Items.Count > 0)
            {
                openFileDialog_FileDfs0.InitialDirectory = comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString();
            }
            else if (openFileDialog_FileDfs0.InitialDirectory.Length == 0 && _currentRegistration.FilePath[4] != null)
            {
                openFileDialog_FileDfs0.InitialDirectory = _currentRegistration.FilePath[4];
            }
            // The *.dfs0 pattern filters the dialog to dfs0 files when no name was chosen earlier.
            openFileDialog_FileDfs0.FileName = textBox_NameDfs0.Text.Length > 0 ? textBox_NameDfs0.Text : "*.dfs0";
            string s = "Opening a dfs0 file ...";
            toolStripStatusLabel1.Text = s;
            _logfile.WriteLine(s);

            if (openFileDialog_FileDfs0.ShowDialog() != DialogResult.Cancel)
            {
                textBox_NameDfs0.Text = Path.GetFileName(openFileDialog_FileDfs0.FileName);
                string sDir = Path.GetDirectoryName(openFileDialog_FileDfs0.FileName);
                _currentRegistration.FilePath[2] = sDir;
                UpdateInitialDir(sDir);
                // op 2 makes the dfs0 combo select this directory even if another one was
                // selected.
                updateComboBox_Path(sDir, 2);

                _logfile.WriteLine("Dfs0 file name: " + textBox_NameDfs0.Text);
                _logfile.WriteLine("File path: " + sDir);

                button_ModifySHE.Enabled = textBox_NameSHE.Text.Length > 0;
            }
            else
            {
                button_ModifySHE.Enabled = textBox_NameDfs0.Text.Length > 0 && textBox_NameSHE.Text.Length > 0;
            }
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        /// <summary>
        /// Picks the SHE file to rewrite; the same _okChanging guard and enabling rule as the dfs0
        /// picker apply.
        /// </summary>
        private void button_FileSHE_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            toolStripProgressBar1.Value = 0;
            if (comboBox_PathSHE.SelectedIndex >= 0 && comboBox_PathSHE.Items.Count > 0)
            {
                openFileDialog_FileSHE.InitialDirectory = comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString();
            }
            else if (openFileDialog_FileSHE.InitialDirectory.Length == 0 && _currentRegistration.FilePath[4] != null)
            {
                openFileDialog_FileSHE.InitialDirectory = _currentRegistration.FilePath[4];
            }
            openFileDialog_FileSHE.FileName = textBox_NameSHE.Text.Length > 0 ? textBox_NameSHE.Text : "*.she";
            string s = "Opening a SHE file ...";
            toolStripStatusLabel1.Text = s;
            _logfile.WriteLine(s);

            if (openFileDialog_FileSHE.ShowDialog() != DialogResult.Cancel)
            {
                textBox_NameSHE.Text = Path.GetFileName(openFileDialog_FileSHE.FileName);
                string sDir = Path.GetDirectoryName(openFileDialog_FileSHE.FileName);
                _currentRegistration.FilePath[3] = sDir;
                UpdateInitialDir(sDir);
                // op 3 makes the SHE combo select this directory.
                updateComboBox_Path(sDir, 3);

                _logfile.WriteLine("SHE file name: " + textBox_NameSHE.Text);
                _logfile.WriteLine("File path: " + sDir);

                button_ModifySHE.Enabled = textBox_NameDfs0.Text.Length > 0;
            }
            else
            {
                button_ModifySHE.Enabled = textBox_NameDfs0.Text.Length > 0 && textBox_NameSHE.Text.Length > 0;
            }
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        /// <summary>
        /// Copies the chosen SHE file line by line to &lt;name&gt;_rain.she in the same directory,
        /// rewriting entries in its precipitation section so each time series points at
        /// &lt;GRIDCODE&gt;.dfs0 in the dfs0 directory. Inside [PrecipitationRate] it walks the
        /// sections [TIME_SERIES_1], [TIME_SERIES_2] and so on, strictly in that order. In each it
        /// remembers the GRIDCODE value, replaces the next FILE_NAME line with the relative path to
        /// the matching dfs0 file, and sets ITEM_NUMBERS to 1. All other lines are written
        /// unchanged, and the log opened for the output name is shown at the end.
        /// </summary>
        private void button_ModifySHE_Click(object sender, EventArgs e)
        {
            tabControl1.Enabled = false;
            // Drops the last four characters, the .she extension, so model.she becomes
            // model_rain.she.
            string outFileName = textBox_NameSHE.Text.Substring(0, textBox_NameSHE.Text.Length - 4) + "_rain.she";

            _logfile.Open(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), outFileName, "Log file created by NEXRAD_Rain_SFWMD_to_dfs0.exe");

            string[] fileDfs0;
            try
            {
                // The file list only feeds the count in the log. An empty directory goes ahead;
                // only an exception, such as a nonexistent directory, stops the rewrite here.
                fileDfs0 = Directory.GetFiles(comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), "*.dfs0", SearchOption.TopDirectoryOnly);
                _logfile.WriteLine("A number of " + fileDfs0.Length.ToString("0") + " dfs0 files found in directory:");
                _logfile.WriteLine("  " + comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString());
            }
            catch
            {
                fileDfs0 = null;
            }

            if (fileDfs0 == null)
            {
                MessageBox.Show("There are not dfs0 files in the directory" + Environment.NewLine + comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logfile.Display();
                tabControl1.Enabled = true;
                return;
            }

            // Path from the SHE directory to the dfs0 directory as built by
            // RelativePath.FindRelativePathDHI, prefixed to each dfs0 file name below.
            string sDfs0Relative = RelativePath.FindRelativePathDHI(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(),
                           comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), false);
            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Maximum = 100;

            long nLine = 0;
            long nCar = 0;
            string sRainSection = "[PrecipitationRate]";
            // Section ends must match after trimming, ignoring case, with exactly two spaces
            // before //.
            string sRainSectionEnd = "EndSect  // PrecipitationRate";
            bool okRain = false;
            int nTS = 1;
            string strTS = "TIME_SERIES_";
            // Name of the next expected time-series section; only this number is recognized, so a
            // section out of order is never entered.
            string strTS_Bra = "[" + strTS + nTS.ToString("0") + "]";
            string strTS_End = "EndSect  // " + strTS + nTS.ToString("0");

            bool okTS = false;
            string sGRIDCODE = "";
            long nTS_Exist = 0;
            long nTS_Created = 0;
            string s = "";
            StreamReader srIn = null;
            StreamWriter sw = null;
            try
            {
                string fnIn = Path.Combine(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), textBox_NameSHE.Text);
                FileInfo fi = new FileInfo(fnIn);
                srIn = new StreamReader(fnIn, Encoding.Default, true);

                // false means an existing output file of that name is overwritten.
                sw = new StreamWriter(Path.Combine(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), outFileName), false);

                while (srIn.Peek() != -1)
                {
                    nLine++;
                    // s1 is what gets written; it stays the line as read unless a rewrite below
                    // replaces it.
                    s = srIn.ReadLine();
                    nCar += s.Length + 1;
                    string s1 = s;
                    string s2 = s.Trim();

                    if (s2.Length > 0)
                    {
                        // Tracks whether the current line lies inside the precipitation section;
                        // the opening line turns the flag on, and the closing line turns it off.
                        if (!okRain)
                        {
                            okRain = s2.Equals(sRainSection, StringComparison.OrdinalIgnoreCase);
                            if (okRain) _logfile.WriteLine("Starting section " + sRainSection + " at line");
                            if (okRain) _logfile.WriteLine(s);
                        }
                        else
                        {
                            okRain = !s2.Equals(sRainSectionEnd, StringComparison.OrdinalIgnoreCase);
                            if (!okRain) _logfile.WriteLine("Ending section " + sRainSectionEnd + " at line");
                            if (!okRain) _logfile.WriteLine(s);
                        }

                        if (okRain)
                        {
                            if (!okTS)
                            {
                                okTS = s2.Equals(strTS_Bra, StringComparison.OrdinalIgnoreCase);
                                if (okTS) _logfile.WriteLine("Starting section " + strTS_Bra + " at line");
                                if (okTS) _logfile.WriteLine(s);
                            }
                            else
                            {
                                // At the end of a time-series section the expected number rises,
                                // so the next section must be numbered one higher.
                                okTS = !s2.Equals(strTS_End, StringComparison.OrdinalIgnoreCase);
                                if (!okTS) _logfile.WriteLine("Ending section " + strTS_End + "at line");
                                if (!okTS) _logfile.WriteLine(s);
                                if (!okTS)
                                {
                                    ///////////  Increment TS for the next passes
                                    nTS++;
                                    strTS_Bra = "[" + strTS + nTS.ToString("0") + "]";
                                    strTS_End = "EndSect  // " + strTS + nTS.ToString("0");
                                }
                            }
                        }
                        if (okRain && okTS)
                        {
                            // Prefix compare, ignoring case. The code is the text after the ten
                            // characters of GRIDCODE =, trimmed, so GRIDCODE = 10234 stores 10234.
                            // A second GRIDCODE before any FILE_NAME replaces the first and logs a
                            // warning.
                            if (s2.Length >= "GRIDCODE =".Length && s2.Substring(0, "GRIDCODE =".Length).Equals("GRIDCODE =", StringComparison.OrdinalIgnoreCase))
                            {
                                _logfile.WriteLine("nTS=" + nTS.ToString("0") + ": GRIDCODE at line");
                                _logfile.WriteLine(s);
                                if (sGRIDCODE.Length > 0)
                                {
                                    _logfile.WriteLine("Warning: sGRIDCODE = " + sGRIDCODE);
                                }
                                sGRIDCODE = s2.Substring(10).Trim();
                                nTS_Exist++;
                            }
                            else if (s2.Length >= "FILE_NAME =".Length && s2.Substring(0, "FILE_NAME =".Length).Equals("FILE_NAME =", StringComparison.OrdinalIgnoreCase))
                            {
                                _logfile.WriteLine("nTS=" + nTS.ToString("0") + ": FILE_NAME at line");
                                _logfile.WriteLine(s);
                                if (sGRIDCODE.Length == 0)
                                {
                                    _logfile.WriteLine("Warning: sGRIDCODE is empty");
                                }
                                else
                                {
                                    // The line is rewritten when at most one GRIDCODE has been
                                    // seen so far or the registration reports full functionality;
                                    // otherwise it is kept as read and counted in nTS_Created.
                                    // Example: with a relative prefix rain\ and code 10234, the
                                    // line becomes FILE_NAME = |rain\10234.dfs0| with a
                                    // fifteen-space indent.
                                    if (nTS_Exist <= 1 || _currentRegistration.OkFullFunctionality)
                                    {
                                        s1 = "               FILE_NAME = |" + sDfs0Relative + sGRIDCODE + ".dfs0|";
                                        _logfile.WriteLine(s1);
                                    }
                                    else
                                    {
                                        nTS_Created++;
                                        _logfile.WriteLine("               FILE_NAME = |" + sDfs0Relative + sGRIDCODE + ".dfs0| ...  not created.");
                                    }
                                    // Clearing the code ties each GRIDCODE to one FILE_NAME; a
                                    // FILE_NAME with no fresh code is left unchanged and a warning
                                    // is logged.
                                    sGRIDCODE = "";
                                }
                            }
                            else if (s2.Length >= "ITEM_NUMBERS =".Length && s2.Substring(0, "ITEM_NUMBERS =".Length).Equals("ITEM_NUMBERS =", StringComparison.OrdinalIgnoreCase))
                            {
                                _logfile.WriteLine("nTS=" + nTS.ToString("0") + ": ITEM_NUMBERS at line");
                                _logfile.WriteLine(s);
                                // The dfs0 files written by this form have a single item, so every
                                // time series points at item 1.
                                s1 = "               ITEM_NUMBERS = 1";
                                _logfile.WriteLine(s1);
                            }
                        }
                    }
                    // Every input line is written, rewritten or not, so the output keeps the
                    // structure of the input.
                    sw.WriteLine(s1);
                    // Progress and DoEvents run every 100 lines; nCar counts characters plus one
                    // per line as an estimate of the file size.
                    if (nLine % 100 == 0)
                    {
                        toolStripProgressBar1.Value = (int)Math.Round(100.0 * nCar / fi.Length);
                        Application.DoEvents();
                    }
                }
                srIn.Close();
                sw.Close();
                s = "File '" + outFileName + "' was created.";
                _logfile.WriteLine(s);
                toolStripStatusLabel1.Text = s;
                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                Application.DoEvents();

                // Shown only when some FILE_NAME lines were left unchanged by the rule above.
                if (nTS_Created > 0)
                {
                    MessageBox.Show("Only the first " + _nMaxFree.ToString("0") +
                                    " lines for dfs0 files are created." + Environment.NewLine + nTS_Created.ToString("0") +  " lines for dfs0 files were not created.",
                                    "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                _UT.nExecutions++;
            }
            catch
            {
                // On failure both streams are closed and the line number and text reached are
                // reported; the partly written output file stays on disk.
                if (srIn != null) srIn.Close();
                if (sw != null) sw.Close();
                MessageBox.Show("Unable to read completely file " + Environment.NewLine + textBox_NameSHE.Text + Environment.NewLine + "At line " + nLine.ToString("0") + ":" + s,
                                "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                s = "Unable to read completely the file";
                _logfile.WriteLine(s);
                toolStripStatusLabel1.Text = s;
            }
            _logfile.Display();
            tabControl1.Enabled = true;
        }

        /// <summary>
        /// Returns up to nlines non-blank lines of a file, untrimmed, in an array of length nlines.
        /// nlines is set to the count read, so entries from that index on are null; on a read error
        /// it logs, shows a message and sets nlines to 0.
        /// </summary>
        private string[] ReadTextFile(string path, string fileName, ref long nlines)
        {
            string[] str = new string[nlines];
            int nRows = 0;

            try
            {
                StreamReader sr = new StreamReader(Path.Combine(path, fileName), Encoding.Default, true);

                while (sr.Peek() != -1 && nRows < nlines)
                {
                    string inputLine = sr.ReadLine();
                    if (inputLine.Trim().Length > 0)
                    {
                        str[nRows] = inputLine;
                        nRows++;
                    }
                }
                sr.Close();
                nlines = nRows;
            }
            catch
            {
                string s = "Unable to read file " + Environment.NewLine + fileName;
                _logfile.WriteLine(s);
                MessageBox.Show(s, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nlines = 0;
            }
            return str;
        }

        /// <summary>
        /// Gives every file dialog that has no initial directory yet the directory sDir, so the
        /// first chosen directory becomes the starting point for all four dialogs; dialogs that
        /// already have one keep it.
        /// </summary>
        private void UpdateInitialDir(string sDir)
        {
            if (!string.IsNullOrEmpty(sDir))
            {
                if (openFileDialog_FileRaw.InitialDirectory.Length == 0) openFileDialog_FileRaw.InitialDirectory = sDir;
                if (openFileDialog_FileDfs0.InitialDirectory.Length == 0) openFileDialog_FileDfs0.InitialDirectory = sDir;
                if (openFileDialog_FileSHE.InitialDirectory.Length == 0) openFileDialog_FileSHE.InitialDirectory = sDir;
                if (openFileDialog_FileCsv.InitialDirectory.Length == 0) openFileDialog_FileCsv.InitialDirectory = sDir;
            }
        }

        /// <summary>
        /// A user change of the raw path combo clears the file name and reopens the file dialog in
        /// the new directory; changes made by code are filtered out by _okChanging.
        /// </summary>
        private void comboBox_PathRaw_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_NameRaw.Text = "";
                button_FileRaw_Click(null, null);
            }
        }

        /// <summary>
        /// Same as the raw path handler, for the dfs0 directory.
        /// </summary>
        private void comboBox_PathDfs0_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_NameDfs0.Text = "";
                button_FileDfs0_Click(null, null);
            }
        }

        /// <summary>
        /// Same as the raw path handler, for the SHE directory.
        /// </summary>
        private void comboBox_PathSHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_NameSHE.Text = "";
                button_FileSHE_Click(null, null);
            }
        }

        private void NEXRAD_Rain_SFWMD_to_dfs0_Leave(object sender, EventArgs e)
        {
            // Closes the log, passing false to Log.Close.
            _logfile.Close(false);
        }

        /// <summary>
        /// KeyPreview is on, so ESC anywhere on the form sets the abort flag. The scan and create
        /// loops only see it after DoEvents lets this handler run, which they do at each pixel
        /// change.
        /// </summary>
        private void NEXRAD_Rain_SFWMD_to_dfs0_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                _okESCpressed = true;
            }
        }

        private void NEXRAD_Rain_SFWMD_to_dfs0_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Records the usage counter when the form closes.
            _UT.Record();
        }

        /// <summary>
        /// Detects the date pattern from the date sample in _firstLine, using the part before the
        /// space when date and time share a column. Separated dates are tried with two- and
        /// one-digit month and day, but any success stores the two-digit pattern; the split
        /// fallback in the parsers then handles the one-digit forms. Eight-character dates try
        /// MMddyyyy before yyyyMMdd, so 20100105 fails the first because 20 is no month and is read
        /// as yyyyMMdd. Each success selects the matching comboBox_DateF entry, whose handler sets
        /// the same pattern and rebuilds the preview.
        /// </summary>
        private void ParseDateFormat()
        {
            DateFormat = null;
            string ss;
            if (DateTimeSingleCol)
            {
                string[] str1 = _firstLine[(int)numericUpDown_Date.Value - 1].Split(' ');
                ss = str1[0];
            }
            else ss = _firstLine[(int)numericUpDown_Date.Value - 1];

            if (ss.Contains("/"))   // MM/dd/yyyy
            {
                try
                {
                    DateTime d1 = DateTime.ParseExact(ss, "MM/dd/yyyy", CultureInfo.InvariantCulture);
                    DateFormat = "MM/dd/yyyy";
                    comboBox_DateF.SelectedIndex = 0;
                }
                catch (Exception e1)
                {
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "M/dd/yyyy", CultureInfo.InvariantCulture);
                        DateFormat = "MM/dd/yyyy";
                        comboBox_DateF.SelectedIndex = 0;
                    }
                    catch (Exception e1)
                    {
                    }
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "MM/d/yyyy", CultureInfo.InvariantCulture);
                        DateFormat = "MM/dd/yyyy";
                        comboBox_DateF.SelectedIndex = 0;
                    }
                    catch (Exception e1)
                    {
                    }
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "M/d/yyyy", CultureInfo.InvariantCulture);
                        DateFormat = "MM/dd/yyyy";
                        comboBox_DateF.SelectedIndex = 0;
                    }
                    catch (Exception e1)
                    {
                    }
                }
            }
            else if (ss.Contains("-"))  // MM-dd-yyyy
            {
                try
                {
                    DateTime d1 = DateTime.ParseExact(ss, "MM-dd-yyyy", CultureInfo.InvariantCulture);
                    DateFormat = "MM-dd-yyyy";
                    comboBox_DateF.SelectedIndex = 1;
                }
                catch (Exception e1)
                {
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "M-dd-yyyy", CultureInfo.InvariantCulture);
                        DateFormat = "MM-dd-yyyy";
                        comboBox_DateF.SelectedIndex = 1;
                    }
                    catch (Exception e1)
                    {
                    }
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "MM-d-yyyy", CultureInfo.InvariantCulture);
                        DateFormat = "MM-dd-yyyy";
                        comboBox_DateF.SelectedIndex = 1;
                    }
                    catch (Exception e1)
                    {
                    }
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "M-d-yyyy", CultureInfo.InvariantCulture);
                        DateFormat = "MM-dd-yyyy";
                        comboBox_DateF.SelectedIndex = 1;
                    }
                    catch (Exception e1)
                    {
                    }
                }
            }
            else if (ss.Length == 8)  // MMddyyyy or yyyyMMdd
            {
                try
                {
                    DateTime d1 = DateTime.ParseExact(ss, "MMddyyyy", CultureInfo.InvariantCulture);
                    DateFormat = "MMddyyyy";
                    comboBox_DateF.SelectedIndex = 2;
                }
                catch (Exception e1)
                {
                }
                if (DateFormat == null)
                {
                    try
                    {
                        DateTime d1 = DateTime.ParseExact(ss, "yyyyMMdd", CultureInfo.InvariantCulture);
                        DateFormat = "yyyyMMdd";
                        comboBox_DateF.SelectedIndex = 3;
                    }
                    catch (Exception e1)
                    {
                    }
                }
            }
            // No pattern matched: DateFormat stays null, the combo is cleared and a message box
            // warns.
            if (DateFormat == null) comboBox_DateF.SelectedIndex = -1;
            if (comboBox_DateF.SelectedIndex == -1) MessageBox.Show("Cannot parse Date Format.");
        }

        /// <summary>
        /// Detects the time pattern by parsing the time sample after the dummy date 1/31/2000,
        /// which lets ParseExact check a time on its own. Five patterns are tried in order: HH:mm,
        /// HHmm, hh:mm tt, HH:mm:ss, hh:mm:ss tt. The first match wins and selects its
        /// comboBox_TimeF entry; for example, 0130 fails HH:mm and matches HHmm as 01:30.
        /// </summary>
        private void ParseTimeFormat()
        {
            TimeFormat = null;
            string ss;

            if (DateTimeSingleCol)    //time is after space in the same column than date
            {
                string[] str1 = _firstLine[(int)numericUpDown_Date.Value - 1].Split(' ');
                ss = str1[1];
            }
            else ss = _firstLine[(int)numericUpDown_Time.Value - 1];

            try
            {
                DateTime d1 = DateTime.ParseExact("1/31/2000 " + ss, "M/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
                TimeFormat = "HH:mm";
                comboBox_TimeF.SelectedIndex = 0;
            }
            catch (Exception e1)
            {
            }
            if (TimeFormat == null)
            {
                try
                {
                    DateTime d2 = DateTime.ParseExact("1/31/2000 " + ss, "M/dd/yyyy HHmm", CultureInfo.InvariantCulture);
                    TimeFormat = "HHmm";
                    comboBox_TimeF.SelectedIndex = 1;
                }
                catch (Exception e1)
                {
                }
            }
            if (TimeFormat == null)
            {
                try
                {
                    DateTime d2 = DateTime.ParseExact("1/31/2000 " + ss, "M/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
                    TimeFormat = "hh:mm tt";
                    comboBox_TimeF.SelectedIndex = 2;
                }
                catch (Exception e1)
                {
                }
            }
            if (TimeFormat == null)
            {
                try
                {
                    DateTime d2 = DateTime.ParseExact("1/31/2000 " + ss, "M/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                    TimeFormat = "HH:mm:ss";
                    comboBox_TimeF.SelectedIndex = 3;
                }
                catch (Exception e1)
                {
                }
            }
            if (TimeFormat == null)
            {
                try
                {
                    DateTime d2 = DateTime.ParseExact("1/31/2000 " + ss, "M/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
                    TimeFormat = "hh:mm:ss tt";
                    comboBox_TimeF.SelectedIndex = 4;
                }
                catch (Exception e1)
                {
                }
            }
            if (TimeFormat == null) comboBox_TimeF.SelectedIndex = -1;
            if (comboBox_TimeF.SelectedIndex == -1) MessageBox.Show("Cannot parse Time Format.");
            // Changing the Time selector fires its handler, which calls this method again; on that
            // pass the value is already equal, so no further event fires.
            if (DateTimeSingleCol) numericUpDown_Time.Value = numericUpDown_Date.Value; //when date and time in same column, DateTimeSingleCol take precedence
        }

        /// <summary>
        /// Rebuilds the preview after a column or format change. Each data row is cut back to its
        /// raw text before ' =&gt; ' and parsed again with the current selectors and patterns, with
        /// the value column shown as raw text. A row that fails gets ' =&gt; Cannot be parsed.', so
        /// the ' =&gt; ' marker is always there for the next rebuild to cut.
        /// </summary>
        private void FormatPreview()
        {
            // numericUpDown_PixelID, numericUpDown_Date, numericUpDown_Time and numericUpDown_Value are the indexes for the columns
            object[] objects = new object[listBox_preview.Items.Count];
            listBox_preview.Items.CopyTo(objects, 0);
            listBox_preview.Items.Clear();

            string sTemp;
            for (int nRows = 0; nRows < objects.Length; nRows++)
            {
                sTemp = ((string)objects[nRows]).Trim();
                // Row 0 is the header, which carries no marker and is kept whole.
                sTemp = sTemp.Substring(0, nRows == 0 ? sTemp.Length : sTemp.IndexOf(" => "));

                // try to read and format the line
                try
                {
                    if (nRows > 0)
                    {
                        string[] strNumbers = sTemp.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
                        string s = strNumbers[(int)numericUpDown_PixelID.Value - 1];
                        string sD, sT;
                        DateTime dt, d1;
                        if (DateTimeSingleCol)
                        {
                            string[] str = strNumbers[(int)numericUpDown_Date.Value - 1].Split(' ');
                            sD = str[0];
                            sT = str[1];
                        }
                        else
                        {
                            sD = strNumbers[(int)numericUpDown_Date.Value - 1];
                            sT = strNumbers[(int)numericUpDown_Time.Value - 1];
                        }

                        if (!DateTime.TryParseExact(sD + " " + sT, DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                        {
                            string[] str;
                            if (DateFormat.Contains("/"))
                            {
                                str = sD.Split('/');
                            }
                            else
                            {
                                str = sD.Split('-');
                            }
                        
                            dt = new DateTime(Convert.ToInt32(str[2]), Convert.ToInt32(str[0]), Convert.ToInt32(str[1]));
                            d1 = DateTime.ParseExact("1/31/2000 " + sT, "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                            dt = dt.AddHours(d1.Hour);
                            dt = dt.AddMinutes(d1.Minute);
                            dt = dt.AddSeconds(d1.Second);
                        }
                        string sV = strNumbers[(int)numericUpDown_Value.Value - 1];
                        sTemp = sTemp + " => " + s + ", " + dt + ", " + sV;
                    }
                }
                catch (Exception e)
                {
                    sTemp += " => Cannot be parsed.";
                }
                listBox_preview.Items.Add(sTemp);
            }
        }

        /// <summary>
        /// Manual date pattern choice. Case numbers follow the combo's item order MM/DD/YYYY,
        /// MM-DD-YYYY, MMDDYYYY, YYYYMMDD; index -1 leaves DateFormat unchanged, but the preview is
        /// still rebuilt.
        /// </summary>
        private void comboBox_DateF_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_DateF.SelectedIndex)
            {
                case (0): //MM/dd/yyyy
                    DateFormat = "MM/dd/yyyy";
                    break;
                case (1): //MM-dd-yyyy
                    DateFormat = "MM-dd-yyyy";
                    break;
                case (2): //MMddyyyy
                    DateFormat = "MMddyyyy";
                    break;
                case (3): //yyyyMMdd
                    DateFormat = "yyyyMMdd";
                    break;
            }
            FormatPreview();
        }

        /// <summary>
        /// Manual time pattern choice. Case numbers follow the item order HH:MM, HHMM, HH:MM AM,
        /// HH:MM:SS, HH:MM:SS AM, and the displayed AM stands for the tt designator.
        /// </summary>
        private void comboBox_TimeF_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_TimeF.SelectedIndex)
            {
                case (0): //HH:mm
                    TimeFormat = "HH:mm";
                    break;
                case (1): //HHmm
                    TimeFormat = "HHmm";
                    break;
                case (2): //hh:mm tt
                    TimeFormat = "hh:mm tt";
                    break;
                case (3): //HH:mm:ss
                    TimeFormat = "HH:mm:ss";
                    break;
                case (4): //hh:mm:ss tt
                    TimeFormat = "hh:mm:ss tt";
                    break;
            }
            FormatPreview();
        }

        /// <summary>
        /// Offers output steps no finer than the input. 15-minute and mixed input allow Hourly and
        /// Daily, hourly input allows Daily, and daily input allows only Same as Input. Returning
        /// on -1 keeps the current output list when the input selection is cleared.
        /// </summary>
        private void comboBox_InTS_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_InTS.SelectedIndex == -1) return;
            comboBox_OutTS.Items.Clear();
            comboBox_OutTS.Items.Add("Same as Input");

            switch (comboBox_InTS.SelectedIndex)
            {
                case 0: // special Hourly through 2001, 15 Min 2002 onward
                case 1: // 15 Min
                    comboBox_OutTS.Items.Add("Hourly");
                    comboBox_OutTS.Items.Add("Daily");
                    break;
                case 2: // Hourly
                    comboBox_OutTS.Items.Add("Daily");
                    break;
            }
        }

        /// <summary>
        /// Turns the chosen output step into TSmin1 and TSmin2 in minutes. Same as Input copies the
        /// input option: 15, 60 or 1440 for both sides, or 60 through 2001 and 15 from 2002 for the
        /// mixed option. Any coarser choice sets both sides equal. Matching is by display text, so
        /// it depends on the exact item strings in both combos.
        /// </summary>
        private void comboBox_OutTS_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox_OutTS.Text)
            {
                case "Same as Input":
                    if (comboBox_InTS.Text.Equals("15 Min"))
                    {
                        TSmin1 = 15;
                        TSmin2 = 15;
                    }
                    else if (comboBox_InTS.Text.Equals("Hourly"))
                    {
                        TSmin1 = 60;
                        TSmin2 = 60;
                    }
                    else if (comboBox_InTS.Text.Equals("Daily"))
                    {
                        TSmin1 = 1440;
                        TSmin2 = 1440;
                    }
                    else if (comboBox_InTS.Text.Equals("Hourly through 2001, 15 Min 2002 onward"))
                    {
                        TSmin1 = 60;
                        TSmin2 = 15;
                    }
                    break;
                case "15 Min":
                    TSmin1 = 15;
                    TSmin2 = TSmin1;
                    break;
                case "Hourly":
                    TSmin1 = 60;
                    TSmin2 = TSmin1;
                    break;
                case "Daily":
                    TSmin1 = 1440;
                    TSmin2 = TSmin1;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the components container along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all controls and wires their events. Defaults that matter to the
        /// logic: both option checkboxes start checked; the column selectors, the scan and create
        /// buttons and the SHE rewrite button start disabled; and KeyPreview is on, so the form
        /// sees ESC. The combo item orders set here are the indexes that the switch statements
        /// above rely on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NEXRAD_Rain_SFWMD_to_dfs0_2011));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog_FileRaw = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label_PathRaw = new System.Windows.Forms.Label();
            this.textBox_NameRaw = new System.Windows.Forms.TextBox();
            this.button_FileRaw = new System.Windows.Forms.Button();
            this.label_NameRaw = new System.Windows.Forms.Label();
            this.button_CreateDfs0Raw = new System.Windows.Forms.Button();
            this.listBox_preview = new System.Windows.Forms.ListBox();
            this.groupBox_columns = new System.Windows.Forms.GroupBox();
            this.comboBox_TimeF = new System.Windows.Forms.ComboBox();
            this.comboBox_DateF = new System.Windows.Forms.ComboBox();
            this.label_TimeH = new System.Windows.Forms.Label();
            this.numericUpDown_Time = new System.Windows.Forms.NumericUpDown();
            this.label_Time = new System.Windows.Forms.Label();
            this.label_ValueH = new System.Windows.Forms.Label();
            this.numericUpDown_Value = new System.Windows.Forms.NumericUpDown();
            this.label_Value = new System.Windows.Forms.Label();
            this.label_PixelIDH = new System.Windows.Forms.Label();
            this.numericUpDown_PixelID = new System.Windows.Forms.NumericUpDown();
            this.label_PixelID = new System.Windows.Forms.Label();
            this.label_DateH = new System.Windows.Forms.Label();
            this.numericUpDown_Date = new System.Windows.Forms.NumericUpDown();
            this.label_Date = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox_Undefined = new System.Windows.Forms.CheckBox();
            this.groupBox_TimeSteps = new System.Windows.Forms.GroupBox();
            this.label_OutTS = new System.Windows.Forms.Label();
            this.label_InTS = new System.Windows.Forms.Label();
            this.comboBox_OutTS = new System.Windows.Forms.ComboBox();
            this.comboBox_InTS = new System.Windows.Forms.ComboBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox_NonEq1 = new System.Windows.Forms.CheckBox();
            this.groupBox_Time = new System.Windows.Forms.GroupBox();
            this.textBox_2002TS = new System.Windows.Forms.TextBox();
            this.textBox_2001TS = new System.Windows.Forms.TextBox();
            this.label_2002TS = new System.Windows.Forms.Label();
            this.label_2001TS = new System.Windows.Forms.Label();
            this.label_TS = new System.Windows.Forms.Label();
            this.numericUpDown_DEyyyy = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DSyyyy = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DSmo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DEmo = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DSdd = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_DEdd = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label_days = new System.Windows.Forms.Label();
            this.label_DateEnd = new System.Windows.Forms.Label();
            this.label_DateStart = new System.Windows.Forms.Label();
            this.groupBox_Raw = new System.Windows.Forms.GroupBox();
            this.comboBox_PathRaw = new System.Windows.Forms.ComboBox();
            this.button_TimeFromRawData = new System.Windows.Forms.Button();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.button_ModifySHE = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox_PathSHE = new System.Windows.Forms.ComboBox();
            this.label_FileSHE = new System.Windows.Forms.Label();
            this.label_PathSHE = new System.Windows.Forms.Label();
            this.button_FileSHE = new System.Windows.Forms.Button();
            this.textBox_NameSHE = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.comboBox_PathDfs0 = new System.Windows.Forms.ComboBox();
            this.label_NameDfs0 = new System.Windows.Forms.Label();
            this.label_PathDfs0 = new System.Windows.Forms.Label();
            this.button_FileDfs0 = new System.Windows.Forms.Button();
            this.textBox_NameDfs0 = new System.Windows.Forms.TextBox();
            this.openFileDialog_FileDfs0 = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FileSHE = new System.Windows.Forms.OpenFileDialog();
            this.openFileDialog_FileCsv = new System.Windows.Forms.OpenFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox_columns.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Time)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PixelID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Date)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox_TimeSteps.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox_Time.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEyyyy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSyyyy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEmo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEdd)).BeginInit();
            this.groupBox_Raw.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(580, 24);
            this.menuStrip1.TabIndex = 10;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // openFileDialog_FileRaw
            // 
            this.openFileDialog_FileRaw.DefaultExt = "*.dat";
            this.openFileDialog_FileRaw.FileName = "*.dat";
            this.openFileDialog_FileRaw.Filter = "Data file|*.dat|CSV file|*.csv|Text file|*.txt|All files|*.*";
            this.openFileDialog_FileRaw.Title = "Text file with raw NexRad rainfall data from SFWMD";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar1,
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 684);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(580, 22);
            this.statusStrip1.TabIndex = 11;
            // 
            // toolStripProgressBar1
            // 
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(200, 16);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            this.toolStripStatusLabel1.Text = "...";
            // 
            // label_PathRaw
            // 
            this.label_PathRaw.AutoSize = true;
            this.label_PathRaw.Location = new System.Drawing.Point(9, 55);
            this.label_PathRaw.Name = "label_PathRaw";
            this.label_PathRaw.Size = new System.Drawing.Size(32, 13);
            this.label_PathRaw.TabIndex = 15;
            this.label_PathRaw.Text = "Path:";
            // 
            // textBox_NameRaw
            // 
            this.textBox_NameRaw.Location = new System.Drawing.Point(123, 19);
            this.textBox_NameRaw.Name = "textBox_NameRaw";
            this.textBox_NameRaw.ReadOnly = true;
            this.textBox_NameRaw.Size = new System.Drawing.Size(354, 20);
            this.textBox_NameRaw.TabIndex = 12;
            // 
            // button_FileRaw
            // 
            this.button_FileRaw.Location = new System.Drawing.Point(483, 18);
            this.button_FileRaw.Name = "button_FileRaw";
            this.button_FileRaw.Size = new System.Drawing.Size(37, 22);
            this.button_FileRaw.TabIndex = 13;
            this.button_FileRaw.Text = "...";
            this.button_FileRaw.UseVisualStyleBackColor = true;
            this.button_FileRaw.Click += new System.EventHandler(this.button_FileRaw_Click);
            // 
            // label_NameRaw
            // 
            this.label_NameRaw.AutoSize = true;
            this.label_NameRaw.Location = new System.Drawing.Point(9, 23);
            this.label_NameRaw.Name = "label_NameRaw";
            this.label_NameRaw.Size = new System.Drawing.Size(108, 13);
            this.label_NameRaw.TabIndex = 16;
            this.label_NameRaw.Text = "Raw Data File Name:";
            // 
            // button_CreateDfs0Raw
            // 
            this.button_CreateDfs0Raw.Enabled = false;
            this.button_CreateDfs0Raw.Location = new System.Drawing.Point(424, 513);
            this.button_CreateDfs0Raw.Name = "button_CreateDfs0Raw";
            this.button_CreateDfs0Raw.Size = new System.Drawing.Size(115, 36);
            this.button_CreateDfs0Raw.TabIndex = 8;
            this.button_CreateDfs0Raw.Text = "Create dfs0 files from raw data";
            this.button_CreateDfs0Raw.UseVisualStyleBackColor = true;
            this.button_CreateDfs0Raw.Click += new System.EventHandler(this.button_CreateDfs0_Click);
            // 
            // listBox_preview
            // 
            this.listBox_preview.FormattingEnabled = true;
            this.listBox_preview.Location = new System.Drawing.Point(11, 99);
            this.listBox_preview.Name = "listBox_preview";
            this.listBox_preview.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBox_preview.Size = new System.Drawing.Size(528, 82);
            this.listBox_preview.TabIndex = 2;
            this.listBox_preview.TabStop = false;
            // 
            // groupBox_columns
            // 
            this.groupBox_columns.Controls.Add(this.comboBox_TimeF);
            this.groupBox_columns.Controls.Add(this.comboBox_DateF);
            this.groupBox_columns.Controls.Add(this.label_TimeH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_Time);
            this.groupBox_columns.Controls.Add(this.label_Time);
            this.groupBox_columns.Controls.Add(this.label_ValueH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_Value);
            this.groupBox_columns.Controls.Add(this.label_Value);
            this.groupBox_columns.Controls.Add(this.label_PixelIDH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_PixelID);
            this.groupBox_columns.Controls.Add(this.label_PixelID);
            this.groupBox_columns.Controls.Add(this.label_DateH);
            this.groupBox_columns.Controls.Add(this.numericUpDown_Date);
            this.groupBox_columns.Controls.Add(this.label_Date);
            this.groupBox_columns.Location = new System.Drawing.Point(11, 187);
            this.groupBox_columns.Name = "groupBox_columns";
            this.groupBox_columns.Size = new System.Drawing.Size(292, 126);
            this.groupBox_columns.TabIndex = 3;
            this.groupBox_columns.TabStop = false;
            this.groupBox_columns.Text = "Column Selection and Format";
            // 
            // comboBox_TimeF
            // 
            this.comboBox_TimeF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TimeF.FormattingEnabled = true;
            this.comboBox_TimeF.Items.AddRange(new object[] {
            "HH:MM",
            "HHMM",
            "HH:MM AM",
            "HH:MM:SS",
            "HH:MM:SS AM"});
            this.comboBox_TimeF.Location = new System.Drawing.Point(177, 72);
            this.comboBox_TimeF.MaxDropDownItems = 1;
            this.comboBox_TimeF.Name = "comboBox_TimeF";
            this.comboBox_TimeF.Size = new System.Drawing.Size(104, 21);
            this.comboBox_TimeF.TabIndex = 30;
            this.comboBox_TimeF.SelectedIndexChanged += new System.EventHandler(this.comboBox_TimeF_SelectedIndexChanged);
            // 
            // comboBox_DateF
            // 
            this.comboBox_DateF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DateF.FormattingEnabled = true;
            this.comboBox_DateF.Items.AddRange(new object[] {
            "MM/DD/YYYY",
            "MM-DD-YYYY",
            "MMDDYYYY",
            "YYYYMMDD"});
            this.comboBox_DateF.Location = new System.Drawing.Point(177, 46);
            this.comboBox_DateF.MaxDropDownItems = 1;
            this.comboBox_DateF.Name = "comboBox_DateF";
            this.comboBox_DateF.Size = new System.Drawing.Size(104, 21);
            this.comboBox_DateF.TabIndex = 29;
            this.comboBox_DateF.SelectedIndexChanged += new System.EventHandler(this.comboBox_DateF_SelectedIndexChanged);
            // 
            // label_TimeH
            // 
            this.label_TimeH.AutoSize = true;
            this.label_TimeH.Location = new System.Drawing.Point(107, 75);
            this.label_TimeH.Name = "label_TimeH";
            this.label_TimeH.Size = new System.Drawing.Size(40, 13);
            this.label_TimeH.TabIndex = 27;
            this.label_TimeH.Text = "header";
            // 
            // numericUpDown_Time
            // 
            this.numericUpDown_Time.Enabled = false;
            this.numericUpDown_Time.Location = new System.Drawing.Point(67, 71);
            this.numericUpDown_Time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Time.Name = "numericUpDown_Time";
            this.numericUpDown_Time.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_Time.TabIndex = 28;
            this.numericUpDown_Time.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Time.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_Time.ValueChanged += new System.EventHandler(this.numericUpDown_Time_ValueChanged);
            // 
            // label_Time
            // 
            this.label_Time.AutoSize = true;
            this.label_Time.Location = new System.Drawing.Point(6, 75);
            this.label_Time.Name = "label_Time";
            this.label_Time.Size = new System.Drawing.Size(33, 13);
            this.label_Time.TabIndex = 26;
            this.label_Time.Text = "Time:";
            // 
            // label_ValueH
            // 
            this.label_ValueH.AutoSize = true;
            this.label_ValueH.Location = new System.Drawing.Point(107, 101);
            this.label_ValueH.Name = "label_ValueH";
            this.label_ValueH.Size = new System.Drawing.Size(40, 13);
            this.label_ValueH.TabIndex = 25;
            this.label_ValueH.Text = "header";
            // 
            // numericUpDown_Value
            // 
            this.numericUpDown_Value.Enabled = false;
            this.numericUpDown_Value.Location = new System.Drawing.Point(67, 97);
            this.numericUpDown_Value.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Value.Name = "numericUpDown_Value";
            this.numericUpDown_Value.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_Value.TabIndex = 22;
            this.numericUpDown_Value.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Value.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_Value.ValueChanged += new System.EventHandler(this.numericUpDown_Value_ValueChanged);
            // 
            // label_Value
            // 
            this.label_Value.AutoSize = true;
            this.label_Value.Location = new System.Drawing.Point(6, 101);
            this.label_Value.Name = "label_Value";
            this.label_Value.Size = new System.Drawing.Size(61, 13);
            this.label_Value.TabIndex = 23;
            this.label_Value.Text = "Rain (inch):";
            // 
            // label_PixelIDH
            // 
            this.label_PixelIDH.AutoSize = true;
            this.label_PixelIDH.Location = new System.Drawing.Point(107, 23);
            this.label_PixelIDH.Name = "label_PixelIDH";
            this.label_PixelIDH.Size = new System.Drawing.Size(40, 13);
            this.label_PixelIDH.TabIndex = 22;
            this.label_PixelIDH.Text = "header";
            // 
            // numericUpDown_PixelID
            // 
            this.numericUpDown_PixelID.Enabled = false;
            this.numericUpDown_PixelID.Location = new System.Drawing.Point(67, 19);
            this.numericUpDown_PixelID.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PixelID.Name = "numericUpDown_PixelID";
            this.numericUpDown_PixelID.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_PixelID.TabIndex = 20;
            this.numericUpDown_PixelID.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_PixelID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_PixelID.ValueChanged += new System.EventHandler(this.numericUpDown_PixelID_ValueChanged);
            // 
            // label_PixelID
            // 
            this.label_PixelID.AutoSize = true;
            this.label_PixelID.Location = new System.Drawing.Point(6, 23);
            this.label_PixelID.Name = "label_PixelID";
            this.label_PixelID.Size = new System.Drawing.Size(46, 13);
            this.label_PixelID.TabIndex = 20;
            this.label_PixelID.Text = "Pixel ID:";
            // 
            // label_DateH
            // 
            this.label_DateH.AutoSize = true;
            this.label_DateH.Location = new System.Drawing.Point(107, 49);
            this.label_DateH.Name = "label_DateH";
            this.label_DateH.Size = new System.Drawing.Size(40, 13);
            this.label_DateH.TabIndex = 19;
            this.label_DateH.Text = "header";
            // 
            // numericUpDown_Date
            // 
            this.numericUpDown_Date.Enabled = false;
            this.numericUpDown_Date.Location = new System.Drawing.Point(67, 45);
            this.numericUpDown_Date.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_Date.Name = "numericUpDown_Date";
            this.numericUpDown_Date.Size = new System.Drawing.Size(31, 20);
            this.numericUpDown_Date.TabIndex = 21;
            this.numericUpDown_Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_Date.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_Date.ValueChanged += new System.EventHandler(this.numericUpDown_Date_ValueChanged);
            // 
            // label_Date
            // 
            this.label_Date.AutoSize = true;
            this.label_Date.Location = new System.Drawing.Point(6, 49);
            this.label_Date.Name = "label_Date";
            this.label_Date.Size = new System.Drawing.Size(33, 13);
            this.label_Date.TabIndex = 17;
            this.label_Date.Text = "Date:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 27);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(560, 650);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.groupBox_TimeSteps);
            this.tabPage1.Controls.Add(this.groupBox5);
            this.tabPage1.Controls.Add(this.groupBox_Time);
            this.tabPage1.Controls.Add(this.groupBox_Raw);
            this.tabPage1.Controls.Add(this.button_TimeFromRawData);
            this.tabPage1.Controls.Add(this.listBox_preview);
            this.tabPage1.Controls.Add(this.groupBox_columns);
            this.tabPage1.Controls.Add(this.button_CreateDfs0Raw);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(552, 624);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Create dfs0 from Raw";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_Undefined);
            this.groupBox1.Location = new System.Drawing.Point(11, 555);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(210, 44);
            this.groupBox1.TabIndex = 8;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Undefined Option";
            // 
            // checkBox_Undefined
            // 
            this.checkBox_Undefined.AutoSize = true;
            this.checkBox_Undefined.Checked = true;
            this.checkBox_Undefined.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_Undefined.Location = new System.Drawing.Point(9, 19);
            this.checkBox_Undefined.Name = "checkBox_Undefined";
            this.checkBox_Undefined.Size = new System.Drawing.Size(197, 17);
            this.checkBox_Undefined.TabIndex = 0;
            this.checkBox_Undefined.Text = "Replace Undefined values with zero";
            this.checkBox_Undefined.UseVisualStyleBackColor = true;
            // 
            // groupBox_TimeSteps
            // 
            this.groupBox_TimeSteps.Controls.Add(this.label_OutTS);
            this.groupBox_TimeSteps.Controls.Add(this.label_InTS);
            this.groupBox_TimeSteps.Controls.Add(this.comboBox_OutTS);
            this.groupBox_TimeSteps.Controls.Add(this.comboBox_InTS);
            this.groupBox_TimeSteps.Location = new System.Drawing.Point(11, 425);
            this.groupBox_TimeSteps.Name = "groupBox_TimeSteps";
            this.groupBox_TimeSteps.Size = new System.Drawing.Size(401, 76);
            this.groupBox_TimeSteps.TabIndex = 6;
            this.groupBox_TimeSteps.TabStop = false;
            this.groupBox_TimeSteps.Text = "Time Steps in Input and Output";
            // 
            // label_OutTS
            // 
            this.label_OutTS.AutoSize = true;
            this.label_OutTS.Location = new System.Drawing.Point(6, 46);
            this.label_OutTS.Name = "label_OutTS";
            this.label_OutTS.Size = new System.Drawing.Size(110, 13);
            this.label_OutTS.TabIndex = 3;
            this.label_OutTS.Text = "Output dfs0 time step:";
            // 
            // label_InTS
            // 
            this.label_InTS.AutoSize = true;
            this.label_InTS.Location = new System.Drawing.Point(6, 22);
            this.label_InTS.Name = "label_InTS";
            this.label_InTS.Size = new System.Drawing.Size(103, 13);
            this.label_InTS.TabIndex = 2;
            this.label_InTS.Text = "Input data time step:";
            // 
            // comboBox_OutTS
            // 
            this.comboBox_OutTS.FormattingEnabled = true;
            this.comboBox_OutTS.Items.AddRange(new object[] {
            "Same as Input"});
            this.comboBox_OutTS.Location = new System.Drawing.Point(129, 46);
            this.comboBox_OutTS.Name = "comboBox_OutTS";
            this.comboBox_OutTS.Size = new System.Drawing.Size(266, 21);
            this.comboBox_OutTS.TabIndex = 1;
            this.comboBox_OutTS.SelectedIndexChanged += new System.EventHandler(this.comboBox_OutTS_SelectedIndexChanged);
            // 
            // comboBox_InTS
            // 
            this.comboBox_InTS.FormattingEnabled = true;
            this.comboBox_InTS.Items.AddRange(new object[] {
            "Hourly through 2001, 15 Min 2002 onward",
            "15 Min",
            "Hourly",
            "Daily"});
            this.comboBox_InTS.Location = new System.Drawing.Point(129, 19);
            this.comboBox_InTS.Name = "comboBox_InTS";
            this.comboBox_InTS.Size = new System.Drawing.Size(266, 21);
            this.comboBox_InTS.TabIndex = 0;
            this.comboBox_InTS.SelectedIndexChanged += new System.EventHandler(this.comboBox_InTS_SelectedIndexChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.checkBox_NonEq1);
            this.groupBox5.Location = new System.Drawing.Point(11, 504);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(401, 47);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Compression Option";
            // 
            // checkBox_NonEq1
            // 
            this.checkBox_NonEq1.AutoSize = true;
            this.checkBox_NonEq1.Checked = true;
            this.checkBox_NonEq1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox_NonEq1.Location = new System.Drawing.Point(9, 19);
            this.checkBox_NonEq1.Name = "checkBox_NonEq1";
            this.checkBox_NonEq1.Size = new System.Drawing.Size(393, 17);
            this.checkBox_NonEq1.TabIndex = 0;
            this.checkBox_NonEq1.Text = "Use Non equidistant Calendar Axis and remove most of the zero rainfall values";
            this.checkBox_NonEq1.UseVisualStyleBackColor = true;
            // 
            // groupBox_Time
            // 
            this.groupBox_Time.Controls.Add(this.textBox_2002TS);
            this.groupBox_Time.Controls.Add(this.textBox_2001TS);
            this.groupBox_Time.Controls.Add(this.label_2002TS);
            this.groupBox_Time.Controls.Add(this.label_2001TS);
            this.groupBox_Time.Controls.Add(this.label_TS);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DEyyyy);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DSyyyy);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DSmo);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DEmo);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DSdd);
            this.groupBox_Time.Controls.Add(this.numericUpDown_DEdd);
            this.groupBox_Time.Controls.Add(this.label2);
            this.groupBox_Time.Controls.Add(this.label1);
            this.groupBox_Time.Controls.Add(this.label_days);
            this.groupBox_Time.Controls.Add(this.label_DateEnd);
            this.groupBox_Time.Controls.Add(this.label_DateStart);
            this.groupBox_Time.Location = new System.Drawing.Point(11, 319);
            this.groupBox_Time.Name = "groupBox_Time";
            this.groupBox_Time.Size = new System.Drawing.Size(351, 100);
            this.groupBox_Time.TabIndex = 4;
            this.groupBox_Time.TabStop = false;
            this.groupBox_Time.Text = "Extraction period";
            // 
            // textBox_2002TS
            // 
            this.textBox_2002TS.Location = new System.Drawing.Point(302, 68);
            this.textBox_2002TS.Name = "textBox_2002TS";
            this.textBox_2002TS.Size = new System.Drawing.Size(43, 20);
            this.textBox_2002TS.TabIndex = 71;
            this.textBox_2002TS.Text = "15";
            // 
            // textBox_2001TS
            // 
            this.textBox_2001TS.Location = new System.Drawing.Point(302, 42);
            this.textBox_2001TS.Name = "textBox_2001TS";
            this.textBox_2001TS.Size = new System.Drawing.Size(43, 20);
            this.textBox_2001TS.TabIndex = 70;
            this.textBox_2001TS.Text = "60";
            // 
            // label_2002TS
            // 
            this.label_2002TS.AutoSize = true;
            this.label_2002TS.Location = new System.Drawing.Point(228, 72);
            this.label_2002TS.Name = "label_2002TS";
            this.label_2002TS.Size = new System.Drawing.Size(71, 13);
            this.label_2002TS.TabIndex = 69;
            this.label_2002TS.Text = "2002 Onward";
            // 
            // label_2001TS
            // 
            this.label_2001TS.AutoSize = true;
            this.label_2001TS.Location = new System.Drawing.Point(230, 46);
            this.label_2001TS.Name = "label_2001TS";
            this.label_2001TS.Size = new System.Drawing.Size(65, 13);
            this.label_2001TS.TabIndex = 68;
            this.label_2001TS.Text = "Before 2002";
            // 
            // label_TS
            // 
            this.label_TS.AutoSize = true;
            this.label_TS.Location = new System.Drawing.Point(233, 22);
            this.label_TS.Name = "label_TS";
            this.label_TS.Size = new System.Drawing.Size(85, 13);
            this.label_TS.TabIndex = 67;
            this.label_TS.Text = "Time Steps (min)";
            // 
            // numericUpDown_DEyyyy
            // 
            this.numericUpDown_DEyyyy.Location = new System.Drawing.Point(68, 66);
            this.numericUpDown_DEyyyy.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_DEyyyy.Name = "numericUpDown_DEyyyy";
            this.numericUpDown_DEyyyy.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_DEyyyy.TabIndex = 7;
            this.numericUpDown_DEyyyy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DEyyyy.Value = new decimal(new int[] {
            2020,
            0,
            0,
            0});
            this.numericUpDown_DEyyyy.ValueChanged += new System.EventHandler(this.numericUpDown_DEyyyy_ValueChanged);
            // 
            // numericUpDown_DSyyyy
            // 
            this.numericUpDown_DSyyyy.Location = new System.Drawing.Point(68, 39);
            this.numericUpDown_DSyyyy.Maximum = new decimal(new int[] {
            4000,
            0,
            0,
            0});
            this.numericUpDown_DSyyyy.Name = "numericUpDown_DSyyyy";
            this.numericUpDown_DSyyyy.Size = new System.Drawing.Size(50, 20);
            this.numericUpDown_DSyyyy.TabIndex = 1;
            this.numericUpDown_DSyyyy.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DSyyyy.Value = new decimal(new int[] {
            1996,
            0,
            0,
            0});
            this.numericUpDown_DSyyyy.ValueChanged += new System.EventHandler(this.numericUpDown_DSyyyy_ValueChanged);
            // 
            // numericUpDown_DSmo
            // 
            this.numericUpDown_DSmo.Location = new System.Drawing.Point(124, 39);
            this.numericUpDown_DSmo.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_DSmo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSmo.Name = "numericUpDown_DSmo";
            this.numericUpDown_DSmo.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DSmo.TabIndex = 2;
            this.numericUpDown_DSmo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DSmo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSmo.ValueChanged += new System.EventHandler(this.numericUpDown_DSmo_ValueChanged);
            // 
            // numericUpDown_DEmo
            // 
            this.numericUpDown_DEmo.Location = new System.Drawing.Point(124, 66);
            this.numericUpDown_DEmo.Maximum = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.numericUpDown_DEmo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEmo.Name = "numericUpDown_DEmo";
            this.numericUpDown_DEmo.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DEmo.TabIndex = 8;
            this.numericUpDown_DEmo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DEmo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEmo.ValueChanged += new System.EventHandler(this.numericUpDown_DEmo_ValueChanged);
            // 
            // numericUpDown_DSdd
            // 
            this.numericUpDown_DSdd.Location = new System.Drawing.Point(170, 39);
            this.numericUpDown_DSdd.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DSdd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSdd.Name = "numericUpDown_DSdd";
            this.numericUpDown_DSdd.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DSdd.TabIndex = 3;
            this.numericUpDown_DSdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DSdd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DSdd.ValueChanged += new System.EventHandler(this.numericUpDown_DSdd_ValueChanged);
            // 
            // numericUpDown_DEdd
            // 
            this.numericUpDown_DEdd.Location = new System.Drawing.Point(170, 66);
            this.numericUpDown_DEdd.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numericUpDown_DEdd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEdd.Name = "numericUpDown_DEdd";
            this.numericUpDown_DEdd.Size = new System.Drawing.Size(40, 20);
            this.numericUpDown_DEdd.TabIndex = 9;
            this.numericUpDown_DEdd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDown_DEdd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DEdd.ValueChanged += new System.EventHandler(this.numericUpDown_DEdd_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(74, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(27, 13);
            this.label2.TabIndex = 66;
            this.label2.Text = "yyyy";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(126, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(23, 13);
            this.label1.TabIndex = 65;
            this.label1.Text = "mm";
            // 
            // label_days
            // 
            this.label_days.AutoSize = true;
            this.label_days.Location = new System.Drawing.Point(174, 20);
            this.label_days.Name = "label_days";
            this.label_days.Size = new System.Drawing.Size(19, 13);
            this.label_days.TabIndex = 54;
            this.label_days.Text = "dd";
            // 
            // label_DateEnd
            // 
            this.label_DateEnd.AutoSize = true;
            this.label_DateEnd.Location = new System.Drawing.Point(6, 68);
            this.label_DateEnd.Name = "label_DateEnd";
            this.label_DateEnd.Size = new System.Drawing.Size(55, 13);
            this.label_DateEnd.TabIndex = 48;
            this.label_DateEnd.Text = "Date End:";
            // 
            // label_DateStart
            // 
            this.label_DateStart.AutoSize = true;
            this.label_DateStart.Location = new System.Drawing.Point(6, 41);
            this.label_DateStart.Name = "label_DateStart";
            this.label_DateStart.Size = new System.Drawing.Size(58, 13);
            this.label_DateStart.TabIndex = 0;
            this.label_DateStart.Text = "Date Start:";
            // 
            // groupBox_Raw
            // 
            this.groupBox_Raw.Controls.Add(this.comboBox_PathRaw);
            this.groupBox_Raw.Controls.Add(this.textBox_NameRaw);
            this.groupBox_Raw.Controls.Add(this.label_PathRaw);
            this.groupBox_Raw.Controls.Add(this.label_NameRaw);
            this.groupBox_Raw.Controls.Add(this.button_FileRaw);
            this.groupBox_Raw.Location = new System.Drawing.Point(11, 6);
            this.groupBox_Raw.Name = "groupBox_Raw";
            this.groupBox_Raw.Size = new System.Drawing.Size(528, 87);
            this.groupBox_Raw.TabIndex = 1;
            this.groupBox_Raw.TabStop = false;
            this.groupBox_Raw.Text = "Raw Data File";
            // 
            // comboBox_PathRaw
            // 
            this.comboBox_PathRaw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PathRaw.FormattingEnabled = true;
            this.comboBox_PathRaw.Location = new System.Drawing.Point(45, 50);
            this.comboBox_PathRaw.MaxDropDownItems = 1;
            this.comboBox_PathRaw.Name = "comboBox_PathRaw";
            this.comboBox_PathRaw.Size = new System.Drawing.Size(475, 21);
            this.comboBox_PathRaw.TabIndex = 14;
            this.comboBox_PathRaw.SelectedIndexChanged += new System.EventHandler(this.comboBox_PathRaw_SelectedIndexChanged);
            // 
            // button_TimeFromRawData
            // 
            this.button_TimeFromRawData.Enabled = false;
            this.button_TimeFromRawData.Location = new System.Drawing.Point(309, 190);
            this.button_TimeFromRawData.Name = "button_TimeFromRawData";
            this.button_TimeFromRawData.Size = new System.Drawing.Size(115, 64);
            this.button_TimeFromRawData.TabIndex = 5;
            this.button_TimeFromRawData.Text = "Set extraction period and minimum time step from raw data";
            this.button_TimeFromRawData.UseVisualStyleBackColor = true;
            this.button_TimeFromRawData.Click += new System.EventHandler(this.button_TimeFromRawData_Click);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.button_ModifySHE);
            this.tabPage3.Controls.Add(this.groupBox4);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(552, 624);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Modify SHE file";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // button_ModifySHE
            // 
            this.button_ModifySHE.Enabled = false;
            this.button_ModifySHE.Location = new System.Drawing.Point(359, 217);
            this.button_ModifySHE.Name = "button_ModifySHE";
            this.button_ModifySHE.Size = new System.Drawing.Size(171, 46);
            this.button_ModifySHE.TabIndex = 3;
            this.button_ModifySHE.Text = "Modify the SHE file based on <PixelID>.dfs0 files";
            this.button_ModifySHE.UseVisualStyleBackColor = true;
            this.button_ModifySHE.Click += new System.EventHandler(this.button_ModifySHE_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.comboBox_PathSHE);
            this.groupBox4.Controls.Add(this.label_FileSHE);
            this.groupBox4.Controls.Add(this.label_PathSHE);
            this.groupBox4.Controls.Add(this.button_FileSHE);
            this.groupBox4.Controls.Add(this.textBox_NameSHE);
            this.groupBox4.Location = new System.Drawing.Point(10, 103);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(528, 87);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "SHE File";
            // 
            // comboBox_PathSHE
            // 
            this.comboBox_PathSHE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PathSHE.FormattingEnabled = true;
            this.comboBox_PathSHE.Location = new System.Drawing.Point(45, 50);
            this.comboBox_PathSHE.MaxDropDownItems = 1;
            this.comboBox_PathSHE.Name = "comboBox_PathSHE";
            this.comboBox_PathSHE.Size = new System.Drawing.Size(476, 21);
            this.comboBox_PathSHE.TabIndex = 19;
            this.comboBox_PathSHE.SelectedIndexChanged += new System.EventHandler(this.comboBox_PathSHE_SelectedIndexChanged);
            // 
            // label_FileSHE
            // 
            this.label_FileSHE.AutoSize = true;
            this.label_FileSHE.Location = new System.Drawing.Point(9, 23);
            this.label_FileSHE.Name = "label_FileSHE";
            this.label_FileSHE.Size = new System.Drawing.Size(82, 13);
            this.label_FileSHE.TabIndex = 21;
            this.label_FileSHE.Text = "SHE File Name:";
            // 
            // label_PathSHE
            // 
            this.label_PathSHE.AutoSize = true;
            this.label_PathSHE.Location = new System.Drawing.Point(9, 55);
            this.label_PathSHE.Name = "label_PathSHE";
            this.label_PathSHE.Size = new System.Drawing.Size(32, 13);
            this.label_PathSHE.TabIndex = 20;
            this.label_PathSHE.Text = "Path:";
            // 
            // button_FileSHE
            // 
            this.button_FileSHE.Location = new System.Drawing.Point(483, 18);
            this.button_FileSHE.Name = "button_FileSHE";
            this.button_FileSHE.Size = new System.Drawing.Size(37, 22);
            this.button_FileSHE.TabIndex = 18;
            this.button_FileSHE.Text = "...";
            this.button_FileSHE.UseVisualStyleBackColor = true;
            this.button_FileSHE.Click += new System.EventHandler(this.button_FileSHE_Click);
            // 
            // textBox_NameSHE
            // 
            this.textBox_NameSHE.Location = new System.Drawing.Point(123, 19);
            this.textBox_NameSHE.Name = "textBox_NameSHE";
            this.textBox_NameSHE.ReadOnly = true;
            this.textBox_NameSHE.Size = new System.Drawing.Size(354, 20);
            this.textBox_NameSHE.TabIndex = 17;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.comboBox_PathDfs0);
            this.groupBox3.Controls.Add(this.label_NameDfs0);
            this.groupBox3.Controls.Add(this.label_PathDfs0);
            this.groupBox3.Controls.Add(this.button_FileDfs0);
            this.groupBox3.Controls.Add(this.textBox_NameDfs0);
            this.groupBox3.Location = new System.Drawing.Point(11, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(528, 87);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Dfs0 Files Path";
            // 
            // comboBox_PathDfs0
            // 
            this.comboBox_PathDfs0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_PathDfs0.FormattingEnabled = true;
            this.comboBox_PathDfs0.Location = new System.Drawing.Point(45, 50);
            this.comboBox_PathDfs0.MaxDropDownItems = 1;
            this.comboBox_PathDfs0.Name = "comboBox_PathDfs0";
            this.comboBox_PathDfs0.Size = new System.Drawing.Size(476, 21);
            this.comboBox_PathDfs0.TabIndex = 19;
            this.comboBox_PathDfs0.SelectedIndexChanged += new System.EventHandler(this.comboBox_PathDfs0_SelectedIndexChanged);
            // 
            // label_NameDfs0
            // 
            this.label_NameDfs0.AutoSize = true;
            this.label_NameDfs0.Location = new System.Drawing.Point(9, 23);
            this.label_NameDfs0.Name = "label_NameDfs0";
            this.label_NameDfs0.Size = new System.Drawing.Size(82, 13);
            this.label_NameDfs0.TabIndex = 21;
            this.label_NameDfs0.Text = "Dfs0 File Name:";
            // 
            // label_PathDfs0
            // 
            this.label_PathDfs0.AutoSize = true;
            this.label_PathDfs0.Location = new System.Drawing.Point(9, 55);
            this.label_PathDfs0.Name = "label_PathDfs0";
            this.label_PathDfs0.Size = new System.Drawing.Size(32, 13);
            this.label_PathDfs0.TabIndex = 20;
            this.label_PathDfs0.Text = "Path:";
            // 
            // button_FileDfs0
            // 
            this.button_FileDfs0.Location = new System.Drawing.Point(483, 18);
            this.button_FileDfs0.Name = "button_FileDfs0";
            this.button_FileDfs0.Size = new System.Drawing.Size(37, 22);
            this.button_FileDfs0.TabIndex = 18;
            this.button_FileDfs0.Text = "...";
            this.button_FileDfs0.UseVisualStyleBackColor = true;
            this.button_FileDfs0.Click += new System.EventHandler(this.button_FileDfs0_Click);
            // 
            // textBox_NameDfs0
            // 
            this.textBox_NameDfs0.Location = new System.Drawing.Point(123, 19);
            this.textBox_NameDfs0.Name = "textBox_NameDfs0";
            this.textBox_NameDfs0.ReadOnly = true;
            this.textBox_NameDfs0.Size = new System.Drawing.Size(354, 20);
            this.textBox_NameDfs0.TabIndex = 17;
            // 
            // openFileDialog_FileDfs0
            // 
            this.openFileDialog_FileDfs0.DefaultExt = "*.dfs0";
            this.openFileDialog_FileDfs0.FileName = "*.dfs0";
            this.openFileDialog_FileDfs0.Filter = "dfs0 file|*.dfs0|All files|*.*";
            this.openFileDialog_FileDfs0.Title = "Time series dfs0 file";
            // 
            // openFileDialog_FileSHE
            // 
            this.openFileDialog_FileSHE.DefaultExt = "*.she";
            this.openFileDialog_FileSHE.FileName = "*.dfs0";
            this.openFileDialog_FileSHE.Filter = "SHE file|*.she|All files|*.*";
            this.openFileDialog_FileSHE.Title = "MIKESHE file";
            // 
            // openFileDialog_FileCsv
            // 
            this.openFileDialog_FileCsv.DefaultExt = "*.csv";
            this.openFileDialog_FileCsv.FileName = "*.csv";
            this.openFileDialog_FileCsv.Filter = "CSV file|*.csv|Text file|*.txt|All files|*.*";
            this.openFileDialog_FileCsv.Title = "CSV file with GOES ET data from USGS";
            // 
            // NEXRAD_Rain_SFWMD_to_dfs0_2011
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(580, 706);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(596, 745);
            this.MinimumSize = new System.Drawing.Size(596, 745);
            this.Name = "NEXRAD_Rain_SFWMD_to_dfs0_2011";
            this.Text = "Conversion of NEXRAD Rain from SFWMD to dfs0 files";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NEXRAD_Rain_SFWMD_to_dfs0_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NEXRAD_Rain_SFWMD_to_dfs0_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox_columns.ResumeLayout(false);
            this.groupBox_columns.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Time)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Value)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PixelID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Date)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox_TimeSteps.ResumeLayout(false);
            this.groupBox_TimeSteps.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox_Time.ResumeLayout(false);
            this.groupBox_Time.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEyyyy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSyyyy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEmo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DSdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DEdd)).EndInit();
            this.groupBox_Raw.ResumeLayout(false);
            this.groupBox_Raw.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

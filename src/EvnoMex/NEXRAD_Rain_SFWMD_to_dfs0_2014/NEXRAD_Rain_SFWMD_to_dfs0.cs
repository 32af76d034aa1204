/*
 * Converts a delimited text file of per-pixel rainfall rows into one dfs0 series per pixel ID, and
 * rewrites a SHE file so its precipitation time series point at those files. On the raw tab,
 * picking a file fills a preview and the header labels, and an optional scan sets the period and
 * the time step. The create step then rereads the file, lays each pixel's rows on a zero-filled
 * grid and saves them. On the SHE tab, the SHE file is copied with its FILE_NAME and ITEM_NUMBERS
 * lines replaced. Handlers share _okChanging to suppress cascading control events and
 * _okESCpressed to stop reads at a pixel boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Globalization;

using DHI.Generic.MikeZero.DFS;
using DHI.Generic.MikeZero;

using DHI.Generic;


namespace EvnoMex
{
    public partial class NEXRAD_Rain_SFWMD_to_dfs0 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Number of files allowed without full functionality, quoted in the trial notifications;
        /// the gates in the create and SHE steps compare their own counters against 1.
        /// </summary>
        const int _nMaxFree = 1;
        /// <summary>
        /// Log writer opened beside the raw file or the output SHE file; the read loops write
        /// per-line and per-pixel diagnostics into it, and Display is called when a create or SHE
        /// run finishes.
        /// </summary>
        Log _logfile;
        /// <summary>
        /// Registration holding the FilePath slots (0 executable folder, 1 raw folder, 2 dfs0
        /// folder, 3 SHE folder, 4 toolbox folder) and the OkFullFunctionality flag that lifts the
        /// one-file limit.
        /// </summary>
        Registration _currentRegistration;
        /// <summary>
        /// Usage counter; nExecutions is incremented only when a create or SHE run reaches the end
        /// of its try block, and Record is called when the form closes.
        /// </summary>
        UsageTracking _UT;
        /// <summary>
        /// Guard set while code changes controls itself; the date handlers and the path combo
        /// handlers do nothing while it is true, so a programmatic change neither clamps dates nor
        /// reopens a file dialog.
        /// </summary>
        bool _okChanging;
        long _nIDs;
        long[] _NIDs;
        string[] _TIDs;
        long _nT;
        DateTime[] _DT;
        float[,] _value;
        /// <summary>
        /// Cells of the first non-blank line of the raw file, set by Populate_listBox; the three
        /// column pickers are limited to its length and show its entries as labels.
        /// </summary>
        string[] _header;
        /// <summary>
        /// Shared list of recent folders that fills all three path combo boxes, so a folder picked
        /// on one tab is offered on the others too.
        /// </summary>
        FilePathList _pathList;
        /// <summary>
        /// Set by the form's KeyDown handler on ESC; the read loops copy it into okBreak only when
        /// the pixel ID changes, so the group already read is finished before stopping.
        /// </summary>
        bool _okESCpressed;
        /// <summary>
        /// When true, saveRainICPR is called instead of saveRainDfs0 for every pixel group; the
        /// constructor sets it to false.
        /// </summary>
        bool _okICPR_Output; // creating txt files for icpr


        /// <summary>
        /// Cell separators for the raw file. The double quote is included so quoted CSV fields lose
        /// their quotes, and the space is left out so a date and time in one cell stay together.
        /// Example: "101","01/15/2010 14:30","0.25" splits into 101, 01/15/2010 14:30 and 0.25.
        /// </summary>
        char[] _separators = new char[] { ',', '\t', ';', '"' };

        /// <summary>
        /// Sets up logging, registration and the path lists, then the default control state.
        /// _okChanging stays true until near the end, so the date handlers raised by the CheckDS
        /// and CheckDE writes do not cascade into each other.
        /// </summary>
        public NEXRAD_Rain_SFWMD_to_dfs0()
        {
            InitializeComponent();

            _okChanging = true;
            _logfile = new Log();

            _currentRegistration = new Registration("NEXRAD_Rain_SFWMD_to_dfs0");
            // Five folder slots; indices 1 to 3 are filled later by the raw, dfs0 and SHE file
            // pickers.
            _currentRegistration.FilePath = new string[5];
            _currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
            _currentRegistration.FilePath[4] = Registration.GetGartenixToolboxPath(); // todir

            _UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[4]); // todir

            _currentRegistration.VerifyCodeInFile();

            // Brings the start day in line with the designer's default start year and month before
            // the form is shown.
            CheckDS();

            // Must exist before updateComboBox_Path, which calls into it.
            _pathList = new FilePathList();
            // Passing -1 matches none of the op codes 0, 2 or 3, so each combo selects the toolbox
            // folder only because its file-name box is still empty.
            updateComboBox_Path(_currentRegistration.FilePath[4], -1);

            CheckDE();

            // Defaults the unit to hours, index 1 of minutes, hours and days.
            comboBox_TimeStepUnit.SelectedIndex = 1;

            _okChanging = false;

            _okESCpressed = false;
            _okICPR_Output = false;
        }


        /// <summary>
        /// Verifies the registration again and hands it to the about dialog, shown modally.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _currentRegistration.VerifyCodeInFile();

            FormAbout f = new FormAbout(_currentRegistration, "Tool to Convert NEXRAD Rain from SFWMD");
            f.ShowDialog();
        }


        /// <summary>
        /// Lets the user pick the raw text file, records its folder, opens a log beside it and
        /// loads a preview; on success it enables the column pickers and both action buttons.
        /// _okChanging is held true throughout so the combo updates below do not re-enter this
        /// handler through comboBox_PathRaw_SelectedIndexChanged.
        /// </summary>
        private void button_FileRaw_Click(object sender, EventArgs e)
        {
            _okChanging = true;
            toolStripProgressBar1.Value = 0;

            // The dialog starts in the folder selected in the combo; the toolbox folder is used
            // only when nothing is selected and the dialog has no folder yet.
            if (comboBox_PathRaw.SelectedIndex >= 0 && comboBox_PathRaw.Items.Count > 0)
            {
                openFileDialog_FileRaw.InitialDirectory = comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString();
            }
            else if (openFileDialog_FileRaw.InitialDirectory.Length == 0 && _currentRegistration.FilePath[4] != null)
            {
                openFileDialog_FileRaw.InitialDirectory = _currentRegistration.FilePath[4];
            }

            // Reuses the last chosen name, otherwise shows the *.dat pattern.
            openFileDialog_FileRaw.FileName = textBox_NameRaw.Text.Length > 0 ? textBox_NameRaw.Text : "*.dat";
            String s = "Opening comma separated file ...";

            toolStripStatusLabel1.Text = s;

            if (openFileDialog_FileRaw.ShowDialog() != DialogResult.Cancel)
            {
                textBox_NameRaw.Text = Path.GetFileName(openFileDialog_FileRaw.FileName);
                string sDir = Path.GetDirectoryName(openFileDialog_FileRaw.FileName);

                _currentRegistration.FilePath[1] = sDir;

                // Gives the other dialogs this folder only if they have none yet.
                UpdateInitialDir(sDir);
                // op 0 makes the raw combo select sDir; Populate_listBox reads the file through
                // that selection, so this call has to come first.
                updateComboBox_Path(sDir, 0);
                // The log is opened in the raw file's folder and named after the raw file, so each
                // raw file gets its own log.
                _logfile.Open(sDir, textBox_NameRaw.Text, "Log file created by NEXRAD_Rain_SFWMD_to_dfs0.exe");
                _logfile.WriteLine("Text file name: " + textBox_NameRaw.Text);
                _logfile.WriteLine("File path: " + sDir);

                // Preview at most 100 non-blank lines; Populate_listBox lowers the count if the
                // file is shorter.
                int nlines = 100;

                if (Populate_listBox(ref nlines))
                {
                    button_TimeFromRawData.Enabled = true;
                    button_CreateDfs0Raw.Enabled = true;
                    numericUpDown_PixelID.Enabled = true;
                    numericUpDown_DateTime.Enabled = true;
                    numericUpDown_Value.Enabled = true;
                    // Maximum is raised to the column count before Value is set, since a Value
                    // above Maximum is rejected; Populate_listBox has already required at least 3
                    // header cells, so the defaults 1, 2 and 3 fit.
                    numericUpDown_PixelID.Maximum = _header.Length;
                    numericUpDown_DateTime.Maximum = _header.Length;
                    numericUpDown_Value.Maximum = _header.Length;

                    numericUpDown_PixelID.Value = 1;
                    numericUpDown_DateTime.Value = 2;

                    // Looks for a header cell exactly equal to VALUE (case-sensitive) and turns
                    // its 0-based index into the 1-based picker value; setting i to the length
                    // ends the loop at the first match. Example: headers ID, DATE, TIME, VALUE
                    // give 4; with no match the value column defaults to 3.
                    int iTemp = -1;
                    for (int i=0;i<_header.Length;i++)
                    {
                        if (_header[i].Equals("VALUE")) { iTemp = i+1; i = _header.Length; }
                    }
                    numericUpDown_Value.Value = iTemp != -1 ? iTemp : 3;

                    // Called directly because assigning a Value the picker already holds raises no
                    // ValueChanged, which would leave the header labels showing the previous file.
                    numericUpDown_PixelID_ValueChanged(null, null);
                    numericUpDown_DateTime_ValueChanged(null, null);
                    numericUpDown_Value_ValueChanged(null, null);

                }
                else
                {
                    // A failed preview disables everything that reads the raw file, since _header
                    // may not describe this file.
                    button_TimeFromRawData.Enabled = false;
                    button_CreateDfs0Raw.Enabled = false;
                    numericUpDown_PixelID.Enabled = false;
                    numericUpDown_DateTime.Enabled = false;
                    numericUpDown_Value.Enabled = false;
                }
            }
            else
            {
                // On cancel, the action buttons stay usable only if a raw file was chosen earlier.
                button_TimeFromRawData.Enabled = textBox_NameRaw.Text.Length > 0;
                button_CreateDfs0Raw.Enabled = textBox_NameRaw.Text.Length > 0;
            }

            // The status is cleared and the guard released only after every programmatic control
            // change above is done.
            toolStripStatusLabel1.Text = "";
            _okChanging = false;
        }

        /// <summary>
        /// Adds filePath to the shared folder list and rebuilds the raw, dfs0 and SHE combos from
        /// it. op picks the combo that must select filePath (0 raw, 2 dfs0, 3 SHE); the others find
        /// their previous folder again by text through GetIndex, unless their file-name box is
        /// empty, in which case they also select filePath. Setting SelectedIndex raises
        /// SelectedIndexChanged, so callers hold _okChanging true.
        /// </summary>
        void updateComboBox_Path(string filePath, int op)
        {
            string[] s = _pathList.updatePathList(filePath);
            if (s.Length > 0)
            {
                string sTemp="";
                // The old selection is read before Items.Clear, which drops it.
                if (op == 0 || textBox_NameRaw.Text.Length == 0) sTemp = filePath; 
                else sTemp = comboBox_PathRaw.SelectedIndex == -1 ? "" : comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString();
                comboBox_PathRaw.Items.Clear();
                comboBox_PathRaw.Items.AddRange(s);
                // Widens the drop-down to the width reported by the list, when one is reported.
                if (_pathList.maxWidth > 0) comboBox_PathRaw.DropDownWidth = _pathList.maxWidth;
                comboBox_PathRaw.SelectedIndex = _pathList.GetIndex(sTemp);

                if (op == 2 || textBox_NameDfs0.Text.Length == 0) sTemp = filePath; 
                else sTemp = comboBox_PathDfs0.SelectedIndex == -1 ? "" : comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString();
                comboBox_PathDfs0.Items.Clear();
                comboBox_PathDfs0.Items.AddRange(s);
                if (_pathList.maxWidth > 0) comboBox_PathDfs0.DropDownWidth = _pathList.maxWidth;
                comboBox_PathDfs0.SelectedIndex = _pathList.GetIndex(sTemp);

                if (op == 3 || textBox_NameSHE.Text.Length == 0) sTemp = filePath;
                else sTemp = comboBox_PathSHE.SelectedIndex == -1 ? "" : comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString();
                comboBox_PathSHE.Items.Clear();
                comboBox_PathSHE.Items.AddRange(s);
                if (_pathList.maxWidth > 0) comboBox_PathSHE.DropDownWidth = _pathList.maxWidth;
                comboBox_PathSHE.SelectedIndex = _pathList.GetIndex(sTemp);
            }
            else
            {
                // An empty list leaves all three combos without items; the file pickers then fall
                // back to the toolbox folder.
                comboBox_PathRaw.Items.Clear();
                comboBox_PathDfs0.Items.Clear();
                comboBox_PathSHE.Items.Clear();
            }
        }

        /// <summary>
        /// Reads up to nlines non-blank lines of the selected raw file, stores the first line's
        /// cleaned cells in _header and lists every line in the preview box. Returns false after a
        /// message box if the file cannot be read, or if the widest line or the header has fewer
        /// than 3 cells; nlines is lowered to the number of lines actually read.
        /// </summary>
        bool Populate_listBox(ref int nlines)
        {
            String s = "Attempt to load first lines in file ...";

            toolStripStatusLabel1.Text = s;

            _logfile.WriteLine(s);

            listBox_preview.Items.Clear();

            string[] strPreview = new string[nlines];

            int noLinesRead = 0;

            try
            {
                StreamReader sr = new StreamReader(Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text), Encoding.Default, true);
                
                // Blank or whitespace-only lines are skipped and do not count towards nlines.
                while (sr.Peek() != -1 && noLinesRead < nlines)
                {
                    string t = sr.ReadLine();
                    if (t.Trim().Length > 0)
                    {
                        strPreview[noLinesRead] = t;
                        noLinesRead++;
                    }
                }
                sr.Close();
            }
            catch
            {
                // Any open or read failure ends here with the preview box already cleared and
                // _header still holding its previous value.
                MessageBox.Show("Unable to read file " + Environment.NewLine + textBox_NameRaw.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            if (noLinesRead < nlines) nlines = noLinesRead;

            s = noLinesRead.ToString("0") + " rows read from text file.";
            _logfile.WriteLine(s);
            toolStripStatusLabel1.Text = s;

            int numberColumnsMax = 0;
            
            int[] numberCharactersMax = new int[10]; // 10 columns, more when a line has more

            string[] cells;

            // First pass: each line is split and cleaned exactly as the readers do it, the first
            // line becomes the header and the largest cell count is tracked.
            for (int lineNumber = 0; lineNumber < nlines; lineNumber++)
            {
                cells = strPreview[lineNumber].Split(_separators, StringSplitOptions.RemoveEmptyEntries);
                cells = ClearWhitespace(cells);

                if (lineNumber == 0) _header = cells;

                if (numberColumnsMax < cells.Length) numberColumnsMax = cells.Length;
                if (numberCharactersMax.Length < cells.Length) Array.Resize(ref numberCharactersMax, cells.Length);

                for (int i = 0; i < cells.Length; i++)
                {
                    if (numberCharactersMax[i] < cells[i].Length) numberCharactersMax[i] = cells[i].Length;
                }
            }

            // Three columns are needed for pixel ID, date-time and value; a header with fewer
            // cells fails even when later lines are wider.
            if (numberColumnsMax < 3 || _header.Length<3)
            {
                MessageBox.Show("There seems to be less than 3 number of columns in file " + Environment.NewLine + textBox_NameRaw.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                // Second pass fills the preview from the cleaned cells, with a comma passed to
                // Math1D.ToStringA for each line.
                for (int lineNumber = 0; lineNumber < nlines; lineNumber++)
                {
                    cells = strPreview[lineNumber].Split(_separators, StringSplitOptions.RemoveEmptyEntries);
                    cells = ClearWhitespace(cells);
                    listBox_preview.Items.Add(Math1D.ToStringA(cells, ","));
                }

                return true;
            }
        }

        /// <summary>
        /// Keeps the pixel ID picker within the header length and shows that column's header text
        /// beside it; it does nothing before a file has been previewed. The clamp assigns Value
        /// again, which re-enters this handler once with an in-range value.
        /// </summary>
        private void numericUpDown_PixelID_ValueChanged(object sender, EventArgs e)
        {
            if (_header != null)
            {
                if (numericUpDown_PixelID.Value > _header.Length)
                {
                    numericUpDown_PixelID.Value = _header.Length;
                }

                // The picker is 1-based and the header 0-based: picker value 2 shows _header[1].
                int i = (int)numericUpDown_PixelID.Value - 1;
                label_PixelIDH.Text = _header[i];
            }
        }

        /// <summary>
        /// Same clamp and label update as the pixel ID picker, for the date-time column.
        /// </summary>
        private void numericUpDown_DateTime_ValueChanged(object sender, EventArgs e)
        {
            if (_header != null)
            {
                if (numericUpDown_DateTime.Value > _header.Length)
                {
                    numericUpDown_DateTime.Value = _header.Length;
                }

                int i = (int)numericUpDown_DateTime.Value - 1;
                label_DateTimeH.Text = _header[i];
            }
        }

        /// <summary>
        /// Same clamp and label update as the pixel ID picker, for the rain value column.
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
        /// Keeps the start year at or below the end year; when they are equal the start-month check
        /// runs so month and day order are enforced as well, then CheckDS adjusts the day for the
        /// new year. Example: with end year 2010, raising the start to 2011 snaps it back to 2010.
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
        /// Mirror of the start-year handler: an end year below the start year is raised to it,
        /// equal years trigger the end-month check, and CheckDE adjusts the end day.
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
        /// Month order only matters when both years are equal; then a start month past the end
        /// month is pulled back, and equal months pass on to the start-day check.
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
        /// Within the same year an end month before the start month is raised to it; equal months
        /// defer to the end-day check.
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
        /// Day order is only compared when year and month match; a start day after the end day is
        /// set to the end day.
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
        /// With the same year and month, an end day before the start day is raised to it.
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
        /// Passes the start year, month and day to Math0D.CheckDayOfMonth and stores the returned
        /// day; every start-date handler ends with this call.
        /// </summary>
        private void CheckDS()
        {
            numericUpDown_DSdd.Value = Math0D.CheckDayOfMonth((int)numericUpDown_DSyyyy.Value, (int)numericUpDown_DSmo.Value, (int)numericUpDown_DSdd.Value);
        }

        /// <summary>
        /// Same as CheckDS for the end date; every end-date handler ends with this call.
        /// </summary>
        private void CheckDE()
        {
            numericUpDown_DEdd.Value = Math0D.CheckDayOfMonth((int)numericUpDown_DEyyyy.Value, (int)numericUpDown_DEmo.Value, (int)numericUpDown_DEdd.Value);
        }

        /// <summary>
        /// Scans the whole raw file once, without writing output, to set the extraction period to
        /// the span of all parsable rows and the time step to the smallest positive gap between
        /// successive rows of one pixel. It selects the non-equidistant option when the gaps differ
        /// by more than a minute. The tabs are disabled during the scan while Application.DoEvents
        /// lets the ESC key through.
        /// </summary>
        private void button_TimeFromRawData_Click(object sender, EventArgs e)
        {
            // The pickers are 1-based; these are 0-based cell indices.
            int iPixelID = (int)numericUpDown_PixelID.Value - 1;
            int iDateTime = (int)numericUpDown_DateTime.Value - 1;
            int iValue = (int)numericUpDown_Value.Value - 1;
                   
            int[] OrderOfColumns={iPixelID,iDateTime,iValue};
            // A row is used only if it has more cells than the largest index. Example: indices 0,
            // 1 and 2 need at least 3 cells.
            int numberColumnsMax = OrderOfColumns.Max();

            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Maximum = 100;

            tabControl1.Enabled = false;

            String Message;

                        
            Int64 numberLinesRead = 0;
            Int64 numberLinesNotRead = 0;
            Int64 pxId0 = -1;
            Int64 pxId = -1;
            Int64 numberRowsPerPixel = 0;
            Int64 numberPixels = 0;
            Int64 numberFilesNotCreated = 0;
            string msg = "";
            // Extremes of the positive gaps in minutes; they start at opposite limits so the first
            // gap sets both.
            double dtMin = double.MaxValue;
            double dtMax = double.MinValue;

            // Sentinel dates outside any expected data so the first parsed row replaces both.
            DateTime dateTimeMin = new DateTime(3000, 1, 1);
            DateTime dateTimeMax = new DateTime(1000, 1, 1);

            // Holds the previous row's time; the initial value is never used, because a gap is
            // only measured once the current pixel has a row.
            DateTime dt0 = dateTimeMax;

            // The date-time cell is split on space and colon: 01/15/2010 1430 gives two parts,
            // while 01/15/2010 14:30 gives three and goes to the full DateTime.Parse branch.
            char[] dateTimeSeparators = new char[] { ' ', ':' };

            try
            {
                string sFilePath = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);

                // Used only for the file length in the progress estimate.
                FileInfo fi = new FileInfo(sFilePath);
                StreamReader sr = new StreamReader(sFilePath, Encoding.Default, true);

                // Reset so an ESC pressed during an earlier run does not stop this one at its
                // first boundary.
                _okESCpressed = false;

                float valueTemp;
                DateTime dateTimeTemp;
                string[] cellsTemp;

                bool okBreak = false;
                // Characters consumed, counting one per line break, are compared with the file
                // length in bytes for the progress bar, so the percentage is an estimate.
                long charactersRead = 0;
                while (sr.Peek() != -1 && !okBreak)
                {
                    string t = sr.ReadLine();
                    charactersRead = charactersRead + t.Length + 1;
                    if (t.Trim().Length > 0)
                    {
                        numberLinesRead++;

                        // The first non-blank line is the header and is skipped.
                        if (numberLinesRead > 1)
                        {
                            
                            cellsTemp = t.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
                            cellsTemp = ClearWhitespace(cellsTemp);

                            // Rows too short for the chosen columns are logged and counted, not
                            // parsed.
                            if (cellsTemp.Length > numberColumnsMax)
                            {
                                try
                                {                                    
                                    // The pixel ID must parse as an integer and the value as an
                                    // invariant-culture float with a dot decimal; any failure
                                    // skips the row through the catch below.
                                    pxId = Int64.Parse(cellsTemp[iPixelID]);
                                    valueTemp = float.Parse(cellsTemp[iValue], CultureInfo.InvariantCulture);
                                    string[] cellsDateTimeSplit = cellsTemp[iDateTime].Split(dateTimeSeparators);
                                    
                                    // Data might be same into one column or separated into two columns

                                    if (cellsDateTimeSplit.Length == 2 || (cellsDateTimeSplit.Length == 1 && iDateTime + 1 != iPixelID && iDateTime + 1 != iValue))
                                    {
                                        // When the date cell has no time part, the next cell is
                                        // taken as the time unless that cell is the pixel ID or
                                        // value column. Example: separate columns holding
                                        // 01/15/2010 and 14:30 give the parts 01/15/2010 and
                                        // 14:30.
                                        if (cellsDateTimeSplit.Length == 1 && iDateTime + 1 != iPixelID && iDateTime + 1 != iValue)
                                        {
                                            cellsDateTimeSplit = new string[] { cellsDateTimeSplit[0], cellsTemp[iDateTime + 1] };
                                        }

                                        // The date part is read with the current culture's date
                                        // format.
                                        dateTimeTemp = Convert.ToDateTime(cellsDateTimeSplit[0]);
                                        
                                        // Removes the first colon so 14:30 becomes 1430 for the
                                        // integer parse below.
                                        if (cellsDateTimeSplit[1].Contains(":")) cellsDateTimeSplit[1] = cellsDateTimeSplit[1].Substring(0, cellsDateTimeSplit[1].IndexOf(":")) + cellsDateTimeSplit[1].Substring(cellsDateTimeSplit[1].IndexOf(":") + 1);
    
                                        if (cellsDateTimeSplit[1].Equals("2359"))
                                        {
                                            // the hour 23:59 is an error only found until 13-Sep-2007 in one of the pixel IDs
                                            // not clear why
                                            cellsDateTimeSplit[1] = "2400";
                                        }

                                        try
                                        {
                                            // The time is read as HHMM: 1430 adds 14 hours and 30
                                            // minutes, and 2400 adds 24 hours, moving the row to
                                            // midnight of the next day.
                                            int hourMinute = int.Parse(cellsDateTimeSplit[1]);
                                            dateTimeTemp = dateTimeTemp.AddHours(hourMinute / 100);
                                            dateTimeTemp = dateTimeTemp.AddMinutes(hourMinute % 100);
                                        }
                                        catch
                                        {
                                            // If the time part is not an integer, only the
                                            // date-time cell is parsed; in the two-column case
                                            // that keeps just the date.
                                            dateTimeTemp = DateTime.Parse(cellsTemp[iDateTime]); 
                                        }

                                    }
                                    else
                                    {
                                        // Cells split into three or more parts, or a lone date
                                        // whose next column is the pixel ID or value, are parsed
                                        // whole.
                                        dateTimeTemp = DateTime.Parse(cellsTemp[iDateTime]); 
                                    }


                                    // The guard stops the date handlers from reordering the
                                    // controls mid-scan; CheckDS and CheckDE run once right after.
                                    _okChanging = true;

                                    // The start date follows the earliest row; only its date is
                                    // shown, the time of day is dropped.
                                    if (dateTimeTemp.Subtract(dateTimeMin).TotalMinutes < 0)
                                    {
                                        dateTimeMin = dateTimeTemp;
                                        numericUpDown_DSyyyy.Value = dateTimeMin.Year;
                                        numericUpDown_DSmo.Value = dateTimeMin.Month;
                                        numericUpDown_DSdd.Value = dateTimeMin.Day;
                                    }

                                    if (dateTimeMax.Subtract(dateTimeTemp).TotalMinutes < 0)
                                    {
                                        // Example: a latest row at 2014-03-05 14:00 sets the end
                                        // date to 2014-03-06.
                                        dateTimeMax = new DateTime(dateTimeTemp.Year, dateTimeTemp.Month, dateTimeTemp.Day).AddDays(1); // Mike Hydro Basin will repeat spatial average from day to day
                                        numericUpDown_DEyyyy.Value = dateTimeMax.Year;
                                        numericUpDown_DEmo.Value = dateTimeMax.Month;
                                        numericUpDown_DEdd.Value = dateTimeMax.Day;
                                    }

                                    _okChanging = false;

                                    CheckDS();
                                    CheckDE();

                                    // Rows are expected to be grouped by pixel ID; each change
                                    // closes the previous group, logs its row count and is the
                                    // only point where ESC takes effect. A pixel ID that appears
                                    // again later is counted as another pixel.
                                    if (pxId0 != pxId) // new PixelID
                                    {
                                        if (numberRowsPerPixel > 0)
                                        {  
                                            okBreak = _okESCpressed; // it will go out after reading this PixelID                                                                                      
                                            numberPixels++;
                                            _logfile.WriteLine("  pixel ID = " + pxId0.ToString("0") + " => " + numberRowsPerPixel.ToString("0") + " values read.");
                                        }

                                        numberRowsPerPixel = 0;

                                        if (okBreak)
                                        {
                                            Message = "  ESC key was pressed => process aborted.";
                                            _logfile.WriteLine(Message);
                                        }
                                        else
                                        {
                                            pxId0 = pxId;
                                            Message = "Reading pixel ID = " + cellsTemp[iPixelID] + " ... Press ESC to abort.";
                                        }

                                        toolStripStatusLabel1.Text = Message;
                                        // Progress and DoEvents run only at pixel boundaries,
                                        // which keeps UI updates rare and lets the ESC key event
                                        // be handled.
                                        toolStripProgressBar1.Value = (int)Math.Round(100.0 * charactersRead / fi.Length);
                                        Application.DoEvents();
                                    }

                                    if (!okBreak)
                                    {
                                        // Gaps are measured only within one pixel, since
                                        // numberRowsPerPixel is reset at each boundary; the first
                                        // row of a pixel is never compared with the last row of
                                        // the previous one.
                                        if (numberRowsPerPixel > 0)
                                        {
                                            // Determine Time Step

                                            double dt = dateTimeTemp.Subtract(dt0).TotalMinutes;

                                            // Zero and negative gaps, from duplicated or unsorted
                                            // rows, are ignored.
                                            if (dt < dtMin && dt > 0)
                                            {
                                                dtMin = dt;

                                                double dtMinRound = Math.Round(dtMin, 0); // only integer values are used

                                                // The unit is chosen from the rounded gap: below 60
                                                // minutes in minutes, below 24 hours in hours,
                                                // otherwise in days. Examples: 15 gives 15 minutes,
                                                // 60 gives 1 hours, 1440 gives 1 days.
                                                if (dtMinRound < 60)
                                                {
                                                    numericUpDown_TimeStep.Value = (decimal)dtMinRound;
                                                    comboBox_TimeStepUnit.SelectedIndex = 0; // minutes
                                                }
                                                else if (dtMinRound / 60 < 24)
                                                {
                                                    numericUpDown_TimeStep.Value = (decimal)dtMinRound / 60;
                                                    comboBox_TimeStepUnit.SelectedIndex = 1; // hours
                                                }
                                                else
                                                {
                                                    numericUpDown_TimeStep.Value = (decimal)dtMinRound / 60 / 24;
                                                    comboBox_TimeStepUnit.SelectedIndex = 2; // days
                                                }

                                                // Kept for the log so the pair of rows that gave the
                                                // smallest gap can be traced.
                                                msg = "dtmin= " + numericUpDown_TimeStep.Value + " " + comboBox_TimeStepUnit.Items[comboBox_TimeStepUnit.SelectedIndex] + " between dates " + dt0.ToString() + " and " + dateTimeTemp.ToString();
                                            }

                                            // The largest gap is only used to judge whether the
                                            // spacing varies.
                                            if (dt > dtMax) dtMax = dt;

                                        }

                                        // The row is counted and its time becomes the reference
                                        // for the next gap.
                                        numberRowsPerPixel++;
                                        dt0 = dateTimeTemp;
                                    }

                                }
                                catch
                                {
                                    // A parse failure anywhere in the row, the date included,
                                    // skips only that row and the scan goes on.
                                    _logfile.WriteLine("Line # " + numberLinesRead.ToString("0") + " gave an error while parsing => not read.");
                                    _logfile.WriteLine("    " + t);
                                    numberLinesNotRead++;
                                }

                            }
                            else
                            {
                                _logfile.WriteLine("Line # " + numberLinesRead.ToString("0") + " with only " + cellsTemp.Length.ToString("0") + " columns => not read.");
                                _logfile.WriteLine("    " + t);
                                numberLinesNotRead++;
                            }  

                        }
                    }
                }

                sr.Close();

                // The last group has no following pixel change, so it is counted and logged here.
                if (numberRowsPerPixel > 0)
                {
                    numberPixels++;
                    _logfile.WriteLine("  pixel ID = " + pxId.ToString("0") + " => " + numberRowsPerPixel.ToString("0") + " values read.");
                }

                if (msg.Length > 0) _logfile.WriteLine(msg);

                // The bar is shown full at the end, also after an abort.
                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                Application.DoEvents();

                // With any skipped row only the warning is shown; the time step range is logged
                // and the equidistant choice set only after a clean read.
                if (numberLinesNotRead > 0)
                {
                    Message = "Unable to read " + numberLinesNotRead.ToString("0") + " lines out of " + numberLinesRead.ToString("0");
                    MessageBox.Show(Message, "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
                else
                {
                    Message = numberLinesRead.ToString("0") + " lines read successfully with " + numberPixels.ToString("0") + " pixels.";

                    if (numberFilesNotCreated > 0)
                    {
                        MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + " dfs0 files are created." + Environment.NewLine + numberFilesNotCreated.ToString("0") + " dfs0 files were not created.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    _logfile.WriteLine("Time step range= (" + dtMin.ToString("0") + "," + dtMax.ToString("0") + ") minutes.");

                    // Non-equidistant is selected when the smallest and largest gaps differ by
                    // more than one minute. Example: gaps of 15 and 60 minutes differ by 45 and
                    // select it; gaps that are all 60 keep the equidistant option.
                    radioButton_RawNonEquidistant.Checked = (dtMax - dtMin) > 1;
                }

                _logfile.WriteLine(Message);
                toolStripStatusLabel1.Text = Message;
                            
            }
            catch
            {
                // Reached when the file cannot be opened or an error occurs outside the per-row
                // try.
                Message = "Unable to read the file";
                _logfile.WriteLine(Message);
                _logfile.Flush();
                toolStripStatusLabel1.Text = Message;
                MessageBox.Show(Message + Environment.NewLine + textBox_NameRaw.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Flushing and re-enabling the tabs happen on both the success and the failure path.
            _logfile.Flush();

            tabControl1.Enabled = true;
        }

        /// <summary>
        /// Rereads the raw file and lays each group of consecutive same-ID rows on an equidistant
        /// grid from the start date. Steps without a row get zero rain, the grid is padded with
        /// zeros to a fixed length, and the group is saved as &lt;pixel ID&gt;.dfs0 in the raw
        /// folder. Period and step come from the controls, so running the scan first gives matching
        /// values. Rows outside the period are skipped, a repeated time keeps the last value, and a
        /// data gap more than a minute shorter than the step aborts.
        /// </summary>
        private void button_CreateDfs0_Click(object sender, EventArgs e)
        {
            _logfile.WriteLine("Creating dfs0 files ... ");

            int iPixelID = (int)numericUpDown_PixelID.Value - 1;
            int iDateTime = (int)numericUpDown_DateTime.Value - 1;
            int iValue = (int)numericUpDown_Value.Value - 1;

            int[] OrderOfColumns = { iPixelID, iDateTime, iValue };
            int numberColumnsMax = OrderOfColumns.Max();

            // Period bounds are whole dates at midnight; the end date is inclusive because rows
            // are compared by their date part.
            DateTime calendarAxisTimeStart = new DateTime((int)numericUpDown_DSyyyy.Value, (int)numericUpDown_DSmo.Value, (int)numericUpDown_DSdd.Value);
            DateTime calendarAxisTimeEnd = new DateTime((int)numericUpDown_DEyyyy.Value, (int)numericUpDown_DEmo.Value, (int)numericUpDown_DEdd.Value);
            // The time step is converted to minutes from the unit combo: index 1 hours times 60,
            // index 2 days times 1440. Example: 1 hours gives 60.
            double dtMinutes = (double)numericUpDown_TimeStep.Value;
            if (comboBox_TimeStepUnit.SelectedIndex == 1) dtMinutes = dtMinutes * 60;
            if (comboBox_TimeStepUnit.SelectedIndex == 2) dtMinutes = dtMinutes * 24 * 60;

            // Exportation of a new file with informaton of Intensity, Duration and Return Period based on given IDF curves
            bool okIDF = false;

            StreamWriter srOutIDF=null;

            if (okIDF)
            {
                try
                {
                    srOutIDF = new StreamWriter(Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), "Fitted_IDF_curves.csv"), false);
                }
                catch
                {
                    okIDF = false;
                }
            }

            // Grid length from start to end in steps, plus one for the start point. Example:
            // 2010-01-01 to 2010-01-03 at 60 minutes is 2880/60 + 1 = 49. These buffers are sized
            // once and reused for every pixel.
            Int64 maxSpaceNeeded = (Int64)Math.Round(calendarAxisTimeEnd.Subtract(calendarAxisTimeStart).TotalMinutes / dtMinutes) + 1;
            _logfile.WriteLine("Maximum number of Date-Time values to extract = " + maxSpaceNeeded.ToString("0"));

            // An end date before the start gives a count below one, and the run stops before any
            // file is touched.
            if (maxSpaceNeeded < 1)
            {
                string MessageError = "Error: Maximum number of Date-Time values to extract needs to be higher than zero." + Environment.NewLine + "Please revise the extraction period and/or the minimum time step and try again.";
                _logfile.WriteLine(MessageError);
                _logfile.Flush();
                MessageBox.Show(MessageError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DateTime[] DT;
            float[] Value;

            // A long period or a small step can make these arrays too large to allocate; the
            // failure is reported instead of ending the form.
            try
            {
                DT = new DateTime[maxSpaceNeeded];
                Value = new float[maxSpaceNeeded];
            }
            catch (Exception ex)
            {
                string MessageError = "Error: " + ex.Message + Environment.NewLine + "Please revise the extraction period and/or the minimum time step and try again.";
                _logfile.WriteLine(MessageError);
                _logfile.Flush();
                MessageBox.Show(MessageError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            toolStripProgressBar1.Value = 0;
            toolStripProgressBar1.Maximum = 100;

            // The tabs stay disabled for the run and are re-enabled on every exit path, the
            // time-step abort included.
            tabControl1.Enabled = false;

            _currentRegistration.VerifyCodeInFile();

            String Message;

            Int64 numberLinesRead = 0;
            Int64 numberLinesNotRead = 0;
            Int64 pxId0 = -1;
            Int64 pxId = -1;
            Int64 numberRowsPerPixel = 0;
            Int64 numberPixels = 0;
            // numberPixels counts groups started, numberPixelsCompleted groups padded and handed
            // to the save step, numberPixelsUndefined rows that failed to parse.
            int numberPixelsCompleted = 0;
            Int64 numberPixelsUndefined = 0;
            Int64 numberFilesNotCreated = 0;
            double dtMin = double.MaxValue;

            char[] dateTimeSeparators = new char[] { ' ' , ':' };

            try
            {
                string sFilePath = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);

                FileInfo fi = new FileInfo(sFilePath);
                StreamReader sr = new StreamReader(sFilePath, Encoding.Default, true);

                // Reset so an ESC pressed during an earlier run does not stop this one.
                _okESCpressed = false;

                bool okBreak = false;

                float valueTemp;
                DateTime dateTimeTemp;
                string[] cellsTemp;
                long charactersRead = 0;

                // Previous raw line, kept only to log both lines of a duplicated time.
                string stringLastLine = "";                

                while (sr.Peek() != -1 && !okBreak)
                {
                    string t = sr.ReadLine();
                    charactersRead = charactersRead + t.Length+1;
                    if (t.Trim().Length > 0)
                    {
                        numberLinesRead++;

                        if (numberLinesRead > 1)
                        {

                            // Cells and the date-time are parsed exactly as in
                            // button_TimeFromRawData_Click, so both passes accept the same rows.
                            cellsTemp = t.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
                            cellsTemp = ClearWhitespace(cellsTemp);

                            if (cellsTemp.Length > numberColumnsMax)
                            {
                                try
                                {
                                    pxId = Int64.Parse(cellsTemp[iPixelID]);
                                    valueTemp = float.Parse(cellsTemp[iValue], CultureInfo.InvariantCulture);
                                    string[] cellsDateTimeSplit = cellsTemp[iDateTime].Split(dateTimeSeparators);

                                    // Data might be same into one column or separated into two columns

                                    if (cellsDateTimeSplit.Length == 2 || (cellsDateTimeSplit.Length == 1 && iDateTime + 1 != iPixelID && iDateTime + 1 != iValue))
                                    {                                      
                                        if (cellsDateTimeSplit.Length == 1 && iDateTime + 1 != iPixelID && iDateTime + 1 != iValue)
                                        {
                                            cellsDateTimeSplit = new string[] { cellsDateTimeSplit[0], cellsTemp[iDateTime+1] };
                                        }

                                        dateTimeTemp = Convert.ToDateTime(cellsDateTimeSplit[0]);

                                        if (cellsDateTimeSplit[1].Contains(":")) cellsDateTimeSplit[1] = cellsDateTimeSplit[1].Substring(0, cellsDateTimeSplit[1].IndexOf(":")) + cellsDateTimeSplit[1].Substring(cellsDateTimeSplit[1].IndexOf(":") + 1);
            
                                        if (cellsDateTimeSplit[1].Equals("2359")) 
                                        {
                                            // the hour 23:59 is an error only found until 13-Sep-2007 in one of the pixel IDs
                                            // not clear why
                                            cellsDateTimeSplit[1] = "2400";                                        
                                        }

                                        try
                                        {
                                            int hourMinute = int.Parse(cellsDateTimeSplit[1]);
                                            dateTimeTemp = dateTimeTemp.AddHours(hourMinute / 100);
                                            dateTimeTemp = dateTimeTemp.AddMinutes(hourMinute % 100);
                                        }
                                        catch
                                        {
                                            dateTimeTemp = DateTime.Parse(cellsTemp[iDateTime]); 
                                        }

                                    }
                                    else
                                    {
                                        dateTimeTemp = DateTime.Parse(cellsTemp[iDateTime]); 
                                    }

                                    
                                    // A group ends when the pixel ID changes or when time goes
                                    // backwards under the same ID; in the second case a new group
                                    // starts under that ID, and its save copies the earlier file
                                    // aside under a name with an added underscore.
                                    if (pxId0 != pxId || (numberRowsPerPixel > 0 && DT[numberRowsPerPixel - 1] > dateTimeTemp))
                                    {                                       
                                        if (numberRowsPerPixel > 0) // it has read records for previous pixelID saves old records
                                        {
                                            okBreak = _okESCpressed; // it will go out after reading this PixelID

                                            {
                                                // Pads from the group's last time in whole steps
                                                // until the grid holds maxSpaceNeeded entries.
                                                // Example: 30 filled entries of 49 get 19 zero steps
                                                // after the last time.
                                                DateTime dtTemp0 = DT[numberRowsPerPixel - 1];
                                                Int64 sizeBefore = numberRowsPerPixel; 
                                                
                                                for (Int64 i = 0; i < maxSpaceNeeded - sizeBefore; i++)
                                                {
                                                    DT[numberRowsPerPixel] = dtTemp0.AddMinutes((i + 1) * dtMinutes);
                                                    Value[numberRowsPerPixel] = 0f;
                                                    numberRowsPerPixel++;
                                                }

                                                _logfile.WriteLine("  pixel ID = " + pxId0.ToString("0") + " => " + numberRowsPerPixel.ToString("0") + " values in an equidistant axis.");
                                            }


                                            // While a group is being flushed, numberPixels equals
                                            // that group's position, so without full functionality
                                            // only the first group is written.
                                            if (numberPixels <= 1 || _currentRegistration.OkFullFunctionality)
                                            {
                                                // The last argument is true when the compression box
                                                // is unchecked, which keeps the full equidistant
                                                // grid.
                                                if (_okICPR_Output)
                                                    saveRainICPR(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), 
                                                                 pxId0.ToString("0"), DT, Value, numberRowsPerPixel, !checkBox_NonEq1.Checked);
                                                else
                                                    saveRainDfs0(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(),
                                                                 pxId0.ToString("0"), DT, Value, numberRowsPerPixel, !checkBox_NonEq1.Checked);

                                                // Exportation of a new file with informaton of Intensity, Duration and Return Period based on given IDF curves

                                                if (okIDF)                                                
                                                {  
                                                    IDF idfTemp = new IDF(dtMinutes, DT[numberRowsPerPixel - 1].Subtract(DT[0]).TotalDays, "inch");
                                                    idfTemp.GetIntensity(DT, Value, (int)numberRowsPerPixel);
                                                    idfTemp.ExportIntensityCsv(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), pxId0.ToString("0"));                                           
                                                                                                      
                                                    if (idfTemp.okP) srOutIDF.WriteLine(idfTemp.FunctionToString(numberPixels == 1, pxId0.ToString("0")));                                                    
                                                   
                                                }                                               
                                      
                                            }
                                            else
                                            {
                                                // Blocked groups still count as completed in the
                                                // summary.
                                                _logfile.WriteLine("  Trial version => dfs0 file not saved.");
                                                numberFilesNotCreated++;
                                            }

                                            numberPixelsCompleted++;
                                        }

                                        // The buffers are reused: resetting the count makes the
                                        // next group overwrite from index 0.
                                        numberRowsPerPixel = 0;

                                        if (okBreak)
                                        {
                                            Message = "  ESC key was pressed => process aborted.";
                                            _logfile.WriteLine(Message);
                                        }
                                        else
                                        {
                                            // numberPixels grows only when no abort is pending, so
                                            // a group that is never read is not counted.
                                            numberPixels++;
                                            pxId0 = pxId;
                                            Message = "Reading pixel ID = " + cellsTemp[iPixelID] + " ... Press ESC to abort.";
                                        }

                                        toolStripStatusLabel1.Text = Message;
                                        toolStripProgressBar1.Value = (int)Math.Round(100.0 * charactersRead / fi.Length);                                        
                                        Application.DoEvents();
                                    }

                                    if (!okBreak)
                                    {

                                        // The period test uses the row's date at midnight, so any
                                        // time on the end date passes.
                                        DateTime calendarAxisDateTime = new DateTime(dateTimeTemp.Year, dateTimeTemp.Month, dateTimeTemp.Day);

                                        if (calendarAxisTimeStart <= calendarAxisDateTime && calendarAxisDateTime <= calendarAxisTimeEnd)
                                        {                                            
                                            // Reference for gap filling: one step before the start
                                            // for a group's first row, else the last grid entry.
                                            // Example: start 2010-01-01 00:00, 60-minute step,
                                            // first row at 03:00 gives 240/60 - 1 = 3 zero entries
                                            // at 00:00, 01:00 and 02:00, and the row lands at
                                            // index 3.
                                            DateTime dt0 = numberRowsPerPixel == 0 ? calendarAxisTimeStart.AddMinutes(-dtMinutes) : DT[numberRowsPerPixel - 1];
                                            // Rounding snaps rows slightly off the grid: a row 61
                                            // minutes after the last entry with a 60-minute step
                                            // gives round(1.02) - 1 = 0 gaps.
                                            Int64 numberGaps = (int)Math.Round(dateTimeTemp.Subtract(dt0).TotalMinutes / dtMinutes) - 1;
                                            for (Int64 i = 0; i < numberGaps; i++)
                                            {
                                                DT[numberRowsPerPixel] = dt0.AddMinutes((i + 1) * dtMinutes);
                                                Value[numberRowsPerPixel] = 0f;
                                                numberRowsPerPixel++;
                                            }

                                            // A row at the same time as the last entry rounds to
                                            // -1 gaps; stepping the count back makes the write
                                            // below replace the earlier value.
                                            if (numberGaps == -1)
                                            {
                                                // Duplicated dateTime value => last value adopted

                                                _logfile.WriteLine("Warning: date/time value seems to be duplicated => last rainfall value adopted");
                                                _logfile.WriteLine("   Line # " + (numberLinesRead - 1).ToString("0") + ": " + stringLastLine);
                                                _logfile.WriteLine("   Line # " + numberLinesRead.ToString("0") + ": " + t);
                                                numberRowsPerPixel--;
                                            }                                            

                                            DT[numberRowsPerPixel] = dateTimeTemp;
                                            Value[numberRowsPerPixel] = valueTemp;

                                            // The gap is measured against the previous grid entry,
                                            // which may be a zero-filled step.
                                            if (numberRowsPerPixel > 0)
                                            {

                                                // Determine Time Step

                                                double dt = dateTimeTemp.Subtract(DT[numberRowsPerPixel - 1]).TotalMinutes;

                                                if (dt < dtMin && dt > 0)
                                                {
                                                    dtMin = dt;

                                                    // A data gap more than one minute shorter than the
                                                    // chosen step would put rows on the same grid slot,
                                                    // so the run stops; the reader is closed and the
                                                    // tabs re-enabled here because the return skips the
                                                    // normal exit. Example: a 60-minute setting with
                                                    // 15-minute rows stops and reports 15.
                                                    if (dtMinutes - dtMin > 1)
                                                    {
                                                        string MessageError = "Error: Minimum time step in the raw data is " +
                                                        dtMin.ToString("0") + " minutes." + Environment.NewLine +
                                                        "Please revise the minimum time step specified and try again.";
                                                        _logfile.WriteLine(MessageError);
                                                        _logfile.Flush();
                                                        MessageBox.Show(MessageError, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                        tabControl1.Enabled = true;
                                                        sr.Close();
                                                        return;
                                                    }
                                                }
                                            }

                                            // Only rows inside the period advance the grid.
                                            numberRowsPerPixel++;
                                        }
                                    }
                                }
                                catch
                                {
                                    // A parse failure skips the row; it is counted both as unread
                                    // and in the undefined count written to the log.
                                    _logfile.WriteLine("Line # " + numberLinesRead.ToString("0") + " gave an error while parsing");
                                    _logfile.WriteLine("    " + t);
                                    numberLinesNotRead++;
                                    numberPixelsUndefined++;
                                }

                            }
                            else
                            {
                                _logfile.WriteLine("Line # " + numberLinesRead.ToString("0") + " with only " + cellsTemp.Length.ToString("0") + " columns => not read.");
                                _logfile.WriteLine("    " + t);
                                numberLinesNotRead++;
                            }    

                        }

                    }

                    // Recorded for every line, blank or not.
                    stringLastLine = t;
                }

                sr.Close();

                // The last group has no following boundary, so it is padded here.
                if (numberRowsPerPixel > 0)
                {
                    DateTime dt0 = DT[numberRowsPerPixel - 1];
                    Int64 sizeBefore = numberRowsPerPixel;

                    for (Int64 i = 0; i < maxSpaceNeeded - sizeBefore; i++)
                    {
                        DT[numberRowsPerPixel] = dt0.AddMinutes((i + 1) * dtMinutes);
                        Value[numberRowsPerPixel] = 0f;
                        numberRowsPerPixel++;
                    }

                    _logfile.WriteLine("  pixel ID = " + pxId.ToString("0") + " => " + numberRowsPerPixel.ToString("0") + " values in an equidistant axis.");

                    numberPixelsCompleted++;
                }

                // The last group is saved only when one group was read in total or with full
                // functionality, since numberPixels already includes it.
                if (numberPixels <= 1 || _currentRegistration.OkFullFunctionality)
                { 
                    if (numberRowsPerPixel > 0)
                    {
                        if (_okICPR_Output)
                            saveRainICPR(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(),
                                     pxId.ToString("0"), DT, Value, numberRowsPerPixel, !checkBox_NonEq1.Checked);
                        else
                            saveRainDfs0(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), 
                                     pxId.ToString("0"), DT, Value, numberRowsPerPixel, !checkBox_NonEq1.Checked);


                        // Exportation of a new file with informaton of Intensity, Duration and Return Period based on given IDF curves

                        if (okIDF)
                        {
                            IDF idfTemp = new IDF(dtMinutes, DT[numberRowsPerPixel - 1].Subtract(DT[0]).TotalDays, "inch");
                            idfTemp.GetIntensity(DT, Value, (int)numberRowsPerPixel);
                            idfTemp.ExportIntensityCsv(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), pxId0.ToString("0"));

                            if (idfTemp.okP) srOutIDF.WriteLine(idfTemp.FunctionToString(numberPixels == 1, pxId0.ToString("0")));               
                        }                

                    }
                }
                else
                {
                    _logfile.WriteLine("  Trial version => dfs0 file not saved.");
                    numberFilesNotCreated++;
                }

                toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;                                        
                Application.DoEvents();

                if (okIDF) srOutIDF.Close();

                string msgID = Environment.NewLine + "Total number of Pixel IDs= " + numberPixels;

                // Any unread row turns the summary into a warning that also shows the pixel count.
                if (numberLinesNotRead > 0)
                {
                    Message = "Unable to read " + numberLinesNotRead.ToString("0") + " lines out of " + numberLinesRead.ToString("0");
                    MessageBox.Show(Message + msgID, "Warning Message", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
                else
                {
                    Message = numberLinesRead.ToString("0") + " lines read successfully with " + numberPixelsCompleted.ToString("0") + " pixels.";

                    if (numberFilesNotCreated > 0)
                    {
                        MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + " dfs0 files are created." + Environment.NewLine + numberFilesNotCreated.ToString("0") + " dfs0 files were not created.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }

                _logfile.WriteLine(Message + (numberPixelsUndefined != 0 ? Environment.NewLine + numberPixelsUndefined + " undefined values replaced with 0" : "") + msgID);
                toolStripStatusLabel1.Text = Message;

                // Points the SHE tab at the raw folder and the last written file; the guard keeps
                // the dfs0 combo handler from reopening its file dialog.
                _okChanging = true;
                comboBox_PathDfs0.SelectedIndex = comboBox_PathRaw.SelectedIndex;
                _okChanging = false;
                textBox_NameDfs0.Text = pxId.ToString("0") + ".dfs0";

                _UT.nExecutions++; // Only successful executions

            }
            catch
            {
                // Anything not caught per row, such as an open or save failure, ends the run here;
                // groups already saved stay on disk.
                Message = "Unable to read completely the file";
                MessageBox.Show(Message + Environment.NewLine + textBox_NameRaw.Text, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                _logfile.WriteLine(Message);
                toolStripStatusLabel1.Text = Message;
            }

            tabControl1.Enabled = true;

            // The log is shown on every exit path that reaches the end of the method.
            _logfile.Display();

        }

        /// <summary>
        /// Writes one rain item for a pixel to &lt;sPath&gt;/&lt;pixel ID&gt;.dfs0 with the DFS
        /// builder. An existing file is first copied to a name with added underscores, so the new
        /// file replaces it in place. When eqCalendarAxis is false the series is compressed and
        /// written on a non-equidistant calendar axis with explicit times; otherwise the
        /// equidistant axis is kept only if the spacing is uniform.
        /// </summary>
        private void saveRainDfs0(string sPath, string sPixelId, DateTime[] aDateTime, float[] aValue, long na, bool eqCalendarAxis)
        {
            string fileName = Path.Combine(sPath, sPixelId + ".dfs0");


            // If file exists change name
            if (File.Exists(fileName))
            {
                // Each existing backup adds one more underscore: 101.dfs0 becomes 101_.dfs0, or
                // 101__.dfs0 if that exists; the five characters removed are .dfs0.
                string fileName2 = fileName;
                while (File.Exists(fileName2))
                {
                    fileName2 = fileName2.Substring(0, fileName2.Length - 5) + "_.dfs0";
                }
                File.Copy(fileName, fileName2);
            }

            // Compression reassigns the local parameters to new, shorter arrays, leaving the
            // caller's buffers unchanged.
            if (!eqCalendarAxis)
            {
                CompressNonEqCalendarAxis(ref aDateTime, ref aValue, ref na);
            }


            //grab the factory for creating other dfs-objects
            DfsFactory factory = new DfsFactory();

            ////create a builder
            DfsBuilder builder = DfsBuilder.Create("NEXRAD Data for Pixel ID = " + sPixelId, "NEXRAD_Rain_SFWMD_to_dfs0", 1);

            builder.SetDataType(0);

            builder.SetGeographicalProjection(factory.CreateProjectionUndefined());

            // One-hour default used when the series has at most one value.
            double dtSeconds = 3600;

            if (eqCalendarAxis && na>1)
            {
                // Uniformity check: the first gap must match the mean gap over the whole series
                // within one second. Example: 49 hourly values give 3600 and 48*3600/48 = 3600, so
                // the equidistant axis is kept; irregular spacing switches to the non-equidistant
                // axis and logs a warning.
                dtSeconds = (aDateTime[1]).Subtract(aDateTime[0]).TotalSeconds;
                double checkSeconds = ((aDateTime[na - 1]).Subtract(aDateTime[0]).TotalSeconds) / (na-1);
                eqCalendarAxis = Math.Abs(dtSeconds - checkSeconds) < 1;

                if (!eqCalendarAxis) _logfile.WriteLine("  Warning: dfs0 file set as NonEqCalendarAxis");
            }

            // Both axes start at the first time and count in seconds.
            if (eqCalendarAxis)
                builder.SetTemporalAxis(factory.CreateTemporalEqCalendarAxis(eumUnit.eumUsec, aDateTime[0], 0, dtSeconds));
            else
                builder.SetTemporalAxis(factory.CreateTemporalNonEqCalendarAxis(eumUnit.eumUsec, aDateTime[0]));

            // The single item set up next is rainfall in inches stored as float, marked
            // step-accumulated, on a zero-dimensional axis.
            builder.SetItemStatisticsType(StatType.RegularStat);

            // Create dynamic item builder
            DfsDynamicItemBuilder itemBuilder = builder.CreateDynamicItemBuilder();

            // Set up the header
            itemBuilder.Set(sPixelId + " Rain", eumQuantity.Create(eumItem.eumIRainfall, eumUnit.eumUinch), DfsSimpleType.Float);

            // Set data type (might be different for different items)
            itemBuilder.SetValueType(DataValueType.StepAccumulated);

            itemBuilder.SetAxis(factory.CreateAxisEqD0());

            itemBuilder.SetReferenceCoordinates(1, 2, 3);

            // Add the dynamic item to the builder
            builder.AddDynamicItem(itemBuilder.GetDynamicItemInfo());
            
            // Create file
            builder.CreateFile(fileName);

            // Get the file object
            IDfsFile file = builder.GetFile();

            // Write data
            float[] data = new float[1];

            //add data for every timestamp
            for (long i = 0; i < na; ++i)
            {
                //attach the data to the item/ adds data to internal array
                data[0] = aValue[i];

                //Write data and proceed to next timestep
                if (eqCalendarAxis)
                {
                    // On the equidistant axis times follow from the axis, so the time argument is
                    // 0.
                    file.WriteItemTimeStepNext(0.0, data);
                }
                else
                {
                    // On the non-equidistant axis each step's time is its offset in seconds from
                    // the first time, matching the axis unit.
                    file.WriteItemTimeStepNext((aDateTime[i]).Subtract(aDateTime[0]).TotalSeconds, data);
                }
            }

            // Close the file
            file.Close();
            
        }

        private void saveRainDfs0_slow(string sPath, string sPixelId, DateTime[] aDateTime, float[] aValue, long na, bool eqCalendarAxis)
        {
            if (!eqCalendarAxis)
            {
                CompressNonEqCalendarAxis(ref aDateTime, ref aValue, ref na);
            }

            DFS0_2012r fsTemp = new DFS0_2012r();
            fsTemp.FileName = sPixelId + ".dfs0";
            fsTemp.FilePath = sPath;
            fsTemp.nT = (int)na;
            fsTemp.T0 = 0;
            fsTemp.T = aDateTime;
            fsTemp.TUnit = eumUnit.eumUsec;
            double dtSeconds = 3600;

            if (eqCalendarAxis && na > 1)
            {
                dtSeconds = (aDateTime[1]).Subtract(aDateTime[0]).TotalSeconds;
                double checkSeconds = ((aDateTime[na - 1]).Subtract(aDateTime[0]).TotalSeconds) / (na - 1);
                eqCalendarAxis = Math.Abs(dtSeconds - checkSeconds) < 1;

                if (!eqCalendarAxis) _logfile.WriteLine("  Warning: dfs0 file set as NonEqCalendarAxis");
            }

            fsTemp.dT = dtSeconds;

            if (eqCalendarAxis)
                fsTemp.TType = TimeAxisType.CalendarEquidistant;
            else
                fsTemp.TType = TimeAxisType.CalendarNonEquidistant;
            fsTemp.nI = 1;
            fsTemp.NameI = new string[1] { sPixelId + " Rain" };
            fsTemp.QuantityI = new eumQuantity[1] { eumQuantity.Create(eumItem.eumIRainfall, eumUnit.eumUinch) };
            fsTemp.DataValueTypeI = new DataValueType[1] { DataValueType.StepAccumulated };
            fsTemp.CreateEmptyFile("NEXRAD Data for Pixel ID = " + sPixelId, "NEXRAD_Rain_SFWMD_to_dfs0", 1, true);
            fsTemp.OkDouble = false;
            fsTemp.OkValues = true;
            fsTemp.Values = new float[fsTemp.nI, fsTemp.nT];

            for (long j=0; j<aDateTime.Length; j++)
            {
                fsTemp.Values[0, j] = aValue[j];
            }

            fsTemp.WriteMatrix(_currentRegistration.OkFullFunctionality, fsTemp.nI, 1);
            fsTemp.Dfs0File.Close();
           
        }

        /// <summary>
        /// Keeps the first and last entries and every entry that has rain or borders a step with
        /// rain, dropping the inside of each zero run. Example: values 0,0,0,2,0,0,0 keep indices
        /// 0, 2, 3, 4 and 6. The zeros beside each rainy step remain, so on the non-equidistant
        /// axis rain still starts and stops at the right times.
        /// </summary>
        void CompressNonEqCalendarAxis(ref DateTime[] aDateTime, ref float[] aValue, ref long na)
        {
            DateTime[] _aDateTime = new DateTime[na];
            float[] _aValue = new float[na];

            long iCount = 0;

            for (long i = 0; i < na; i++)
            {
                // The i == 0 and i == na-1 tests come first, so aValue[i-1] and aValue[i+1] are
                // only read for interior indices.
                if (i == 0 || i== na-1 || aValue[i - 1] > 0 || aValue[i] > 0 || aValue[i + 1] > 0)
                {
                    _aDateTime[iCount] = aDateTime[i];
                    _aValue[iCount] = aValue[i];
                    iCount++;
                }
            }

            // The new arrays have length na but only iCount entries are filled; na carries the
            // shorter count back to the caller.
            aDateTime = _aDateTime;
            aValue = _aValue;
            na = iCount;
        }

        /// <summary>
        /// Writes a pixel's series as text: a line with 0, a line with the time step in minutes,
        /// then one row per nonzero value with year, month, day, hour of day and value, each of the
        /// first four padded to 8 characters.
        /// </summary>
        void saveRainICPR(string sPath, string sPixelId, DateTime[] aDateTime, float[] aValue, long na, bool eqCalendarAxis)
        {
            string fileName = Path.Combine(sPath, sPixelId.Substring(3) + ".txt"); //skip NID from pixel_id

            // If file exists change name
            if (File.Exists(fileName))
            {
                // Existing files are copied aside the same way as dfs0 files; the four characters
                // removed are .txt.
                string fileName2 = fileName;
                while (File.Exists(fileName2))
                {
                    fileName2 = fileName2.Substring(0, fileName2.Length - 4) + "_.txt";
                }
                File.Copy(fileName, fileName2);
            }

            using (StreamWriter sw = new StreamWriter(fileName))
            {

                sw.WriteLine(0);

                // With the equidistant option the step is the gap between the first two entries in
                // whole minutes; otherwise the time step controls are converted. Example: 1 hours
                // writes 60 and 1 days writes 1440.
                if (radioButton_RawEquidistant.Checked)
                {
                    double dtSeconds = (aDateTime[1]).Subtract(aDateTime[0]).TotalSeconds;
                    sw.WriteLine((int)(dtSeconds / 60));
                }
                else
                {
                    decimal tTemp = numericUpDown_TimeStep.Value;
                    String sUnitsTemp = comboBox_TimeStepUnit.Text; // days, hours, minutes

                    switch (sUnitsTemp)
                    {
                         case "hours":
                            sw.WriteLine((int)(tTemp * 60));
                            break;
                          case "minutes":
                            sw.WriteLine((int)tTemp);
                            break;
                          case "days":
                             sw.WriteLine((int)(tTemp * 24 * 60));
                            break;
                    }
               
                }
                // Zero values are skipped. Example: 2010-01-15 14:30 with 0.25 writes 2010, 1, 15,
                // 14.500 and 0.250, the decimals in the current culture's format.
                for (long j = 0; j < na; j++)
                {  // no check whether the value is statistical or not
                    if (aValue[j]!=0)
                    {
                        int iyear = aDateTime[j].Year;
                        int imonth = aDateTime[j].Month;
                        int iday = aDateTime[j].Day;
                        double dHours = aDateTime[j].TimeOfDay.TotalHours;
                        sw.WriteLine(iyear.ToString().PadRight(8) + imonth.ToString().PadRight(8) + iday.ToString().PadRight(8)
                            + dHours.ToString("F3").PadRight(8) + aValue[j].ToString("F3"));

                    }
                }

            }
        }

        /// <summary>
        /// Picks a dfs0 file whose folder becomes the dfs0 folder for the SHE step; only the folder
        /// and name are stored and the file is not opened. The SHE button is enabled once both a
        /// dfs0 and a SHE name are set.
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

            openFileDialog_FileDfs0.FileName = textBox_NameDfs0.Text.Length > 0 ? textBox_NameDfs0.Text : "*.dfs0";
            String s = "Opening a dfs0 file ...";
            toolStripStatusLabel1.Text = s;
            _logfile.WriteLine(s);

            if (openFileDialog_FileDfs0.ShowDialog() != DialogResult.Cancel)
            {
                textBox_NameDfs0.Text = Path.GetFileName(openFileDialog_FileDfs0.FileName);
                string sDir = Path.GetDirectoryName(openFileDialog_FileDfs0.FileName); 

                // Slot 2 of the registration paths holds the dfs0 folder.
                _currentRegistration.FilePath[2] = sDir;

                UpdateInitialDir(sDir);
                // op 2 selects the new folder in the dfs0 combo; _okChanging keeps the
                // SelectedIndexChanged handlers from reopening dialogs.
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
        /// Same flow as the dfs0 picker for the SHE file, storing its folder in slot 3 and
        /// selecting it in the SHE combo through op 3.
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
            String s = "Opening a SHE file ...";
            toolStripStatusLabel1.Text = s;
            _logfile.WriteLine(s);

            if (openFileDialog_FileSHE.ShowDialog() != DialogResult.Cancel)
            {
                textBox_NameSHE.Text = Path.GetFileName(openFileDialog_FileSHE.FileName);
                string sDir = Path.GetDirectoryName(openFileDialog_FileSHE.FileName);

                _currentRegistration.FilePath[3] = sDir;

                UpdateInitialDir(sDir);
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
        /// Creates &lt;name&gt;_rain.she beside the chosen SHE file by copying it line by line.
        /// Inside [PrecipitationRate], within each [TIME_SERIES_i] section in turn, a GRIDCODE
        /// value names the dfs0 file written into the following FILE_NAME line, and ITEM_NUMBERS is
        /// set to 1. A new log is opened beside the output file for this run.
        /// </summary>
        private void button_ModifySHE_Click(object sender, EventArgs e)
        {

            tabControl1.Enabled = false;

            // Drops the last four characters, the .she extension: model.she becomes
            // model_rain.she.
            string sNewOutputSHE = textBox_NameSHE.Text.Substring(0, textBox_NameSHE.Text.Length - 4) + "_rain.she";

            _logfile.Open(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), sNewOutputSHE, "Log file created by NEXRAD_Rain_SFWMD_to_dfs0.exe");

            // dfs0 files
            string[] sFiles;
            try
            {
                // The dfs0 files are only counted for the log; the rewrite builds names from
                // GRIDCODE values, not from this list. The error message appears only if listing
                // the folder throws.
                sFiles = Directory.GetFiles(comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), "*.dfs0", SearchOption.TopDirectoryOnly);
                _logfile.WriteLine("A number of " + sFiles.Length.ToString("0") + " dfs0 files found in directory:");
                _logfile.WriteLine("  " + comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString());
            }
            catch
            {
                sFiles = null;
            }


            if (sFiles == null)
            {
                MessageBox.Show("There are not dfs0 files in the directory" + Environment.NewLine + comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Folder prefix from the SHE folder to the dfs0 folder, placed before each grid
                // code in FILE_NAME.
                string path = RelativePath.FindRelativePathDHI(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), false);

                toolStripProgressBar1.Value = 0;
                toolStripProgressBar1.Maximum = 100;

                Int64 numberLinesRead = 0;
                Int64 charactersRead = 0;
                string LineTemp = "";

                // Section markers are matched after trimming and ignoring case; the end markers
                // need exactly two spaces before the slashes.
                string sPrecipitationRate = "[PrecipitationRate]";
                string sEndSectPrecipitationRate = "EndSect  // PrecipitationRate";
                bool okInPrecip = false;

                // Only [TIME_SERIES_1] is looked for at first; each closing EndSect advances the
                // expected number, so the sections have to appear in the order 1, 2, 3.
                int iTS = 1;
                string sTS = "TIME_SERIES_";
                string sTSiTS = "[" + sTS + iTS.ToString("0") + "]";
                string sEndSectTSiTS = "EndSect  // " + sTS + iTS.ToString("0");
                bool okInTS = false;

                // Grid code from the latest GRIDCODE line, cleared once a FILE_NAME line uses it.
                string sGRIDCODE = "";

                // noFilesCreated counts GRIDCODE lines and drives the trial gate;
                // noFilesNotCreated counts FILE_NAME lines that gate leaves unchanged.
                long noFilesCreated = 0;
                long noFilesNotCreated = 0;

                StreamReader srIn = null;
                StreamWriter srOut = null;
                try
                {
                    string sFilePath = Path.Combine(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), textBox_NameSHE.Text);

                    FileInfo fi = new FileInfo(sFilePath);
                    srIn = new StreamReader(sFilePath, Encoding.Default, true);
                    srOut = new StreamWriter(Path.Combine(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), sNewOutputSHE), false);

                    string LineTemp2;
                    string LineTemp3;
                    while (srIn.Peek() != -1)
                    {

                        numberLinesRead++;

                        LineTemp = srIn.ReadLine();
                        charactersRead = charactersRead + LineTemp.Length + 1;

                        // LineTemp2 is the line written out; it stays the original unless a
                        // rewrite rule below replaces it.
                        LineTemp2 = LineTemp;

                        LineTemp3 = LineTemp.Trim();

                        if (LineTemp3.Length > 0)
                        {
                            if (!okInPrecip)
                            {
                                // Section entry and exit are tested before the content tests on
                                // the same line, so the marker lines themselves are copied
                                // unchanged.
                                okInPrecip = LineTemp3.Equals(sPrecipitationRate, StringComparison.OrdinalIgnoreCase);
                                if (okInPrecip) { 
                                    _logfile.WriteLine("Starting section " + sPrecipitationRate + " at line"); 
                                    _logfile.WriteLine(LineTemp);
                                }
                            }
                            else
                            {
                                okInPrecip = !LineTemp3.Equals(sEndSectPrecipitationRate, StringComparison.OrdinalIgnoreCase);
                                if (!okInPrecip) { 
                                    _logfile.WriteLine("Ending section " + sEndSectPrecipitationRate + " at line"); 
                                    _logfile.WriteLine(LineTemp);
                                }
                            }

                            if (okInPrecip)  // Inside [PrecipitationRate]...EndSect
                            {

                                if (!okInTS)
                                {
                                    okInTS = LineTemp3.Equals(sTSiTS, StringComparison.OrdinalIgnoreCase);
                                    if (okInTS) { 
                                        _logfile.WriteLine("Starting section " + sTSiTS + " at line");
                                        _logfile.WriteLine(LineTemp);
                                    }
                                }
                                else
                                {
                                    // Inside Precipitation Rate : [PrecipitationRate] 
                                    // there could be one or more time series : [TIME_SERIES_i]
                                    // 
                                    // okInTS iterates TIME_SERIES_i until endig section is found:
                                    //        [TIME_SERIES_i] ... EndSect  // TIME_SERIES_i

                                    okInTS = !LineTemp3.Equals(sEndSectTSiTS, StringComparison.OrdinalIgnoreCase);
                                    if (!okInTS) { 
                                        _logfile.WriteLine("Ending section " + sEndSectTSiTS + "at line");
                                        _logfile.WriteLine(LineTemp);
                                        // After the EndSect of section i, the expected names move
                                        // on to [TIME_SERIES_i+1] and its end marker.
                                        iTS++;
                                        sTSiTS = "[" + sTS + iTS.ToString("0") + "]";
                                        sEndSectTSiTS = "EndSect  // " + sTS + iTS.ToString("0");
                                    }
                                }

                                if (okInPrecip && okInTS) // inside TIME_SERIES_i
                                {

                                    // The prefix test ignores case but needs the text GRIDCODE =
                                    // with exactly one space before the equals sign.
                                    if (LineTemp3.Length >= "GRIDCODE =".Length &&
                                        LineTemp3.Substring(0, "GRIDCODE =".Length).Equals("GRIDCODE =", StringComparison.OrdinalIgnoreCase))
                                    {
                                        _logfile.WriteLine("nTS=" + iTS.ToString("0") + ": GRIDCODE at line");
                                        _logfile.WriteLine(LineTemp);

                                        // A second GRIDCODE before a FILE_NAME is logged and
                                        // replaces the first.
                                        if (sGRIDCODE.Length > 0) {                                        
                                            _logfile.WriteLine("Warning: sGRIDCODE = " + sGRIDCODE);
                                        }

                                        // Skips the ten characters of GRIDCODE = and trims:
                                        // GRIDCODE = 10234 gives 10234.
                                        sGRIDCODE = LineTemp3.Substring(10).Trim();
                                        noFilesCreated++;
                                    }
                                    else if (LineTemp3.Length >= "FILE_NAME =".Length &&
                                             LineTemp3.Substring(0, "FILE_NAME =".Length).Equals("FILE_NAME =", StringComparison.OrdinalIgnoreCase))
                                    {
                                        _logfile.WriteLine("nTS=" + iTS.ToString("0") + ": FILE_NAME at line");
                                        _logfile.WriteLine(LineTemp);

                                        // A FILE_NAME with no preceding GRIDCODE is left as it is.
                                        if (sGRIDCODE.Length == 0)
                                        {
                                            _logfile.WriteLine("Warning: sGRIDCODE is empty");
                                        }
                                        else
                                        {

                                            // Without full functionality only the first section's
                                            // FILE_NAME is rewritten; later ones keep their
                                            // original file and are counted.
                                            if (noFilesCreated <= 1 || _currentRegistration.OkFullFunctionality)
                                            {
                                                // Rewritten with fixed indentation and the
                                                // pipe-quoted path: grid code 10234 gives
                                                // |<path>10234.dfs0|.
                                                LineTemp2 = "               FILE_NAME = |" + path + sGRIDCODE + ".dfs0|";
                                                _logfile.WriteLine(LineTemp2);
                                            }
                                            else
                                            {
                                                noFilesNotCreated++;
                                                _logfile.WriteLine("               FILE_NAME = |" + path + sGRIDCODE + ".dfs0| ...  not created.");
                                            }


                                            sGRIDCODE = "";
                                        }
                                    }
                                    else if (LineTemp3.Length >= "ITEM_NUMBERS =".Length &&
                                             LineTemp3.Substring(0, "ITEM_NUMBERS =".Length).Equals("ITEM_NUMBERS =", StringComparison.OrdinalIgnoreCase))
                                    {
                                        _logfile.WriteLine("nTS=" + iTS.ToString("0") + ": ITEM_NUMBERS at line");
                                        _logfile.WriteLine(LineTemp);
                                        // saveRainDfs0 writes a single item per file, so the item
                                        // number is set to 1.
                                        LineTemp2 = "               ITEM_NUMBERS = 1";
                                        _logfile.WriteLine(LineTemp2);
                                    }

                                }

                            } // in [PrecipitationRate]
                            
                        }

                        // Every input line is written, changed or not, so the output keeps the
                        // whole structure of the SHE file.
                        srOut.WriteLine(LineTemp2);

                        // Progress is refreshed every 100 lines to limit DoEvents calls.
                        if (numberLinesRead % 100 == 0)
                        {
                            toolStripProgressBar1.Value = (int)Math.Round(100.0 * charactersRead / fi.Length);
                            Application.DoEvents();
                        }

                    }

                    srIn.Close();
                    srOut.Close();

                    string msg = "File '" + sNewOutputSHE + "' was created.";
                    _logfile.WriteLine(msg);                    
                    toolStripStatusLabel1.Text = msg;

                    toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
                    Application.DoEvents();

                    if (noFilesNotCreated > 0)
                    {
                        MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + " lines for dfs0 files are created." + Environment.NewLine + noFilesNotCreated.ToString("0") + " lines for dfs0 files were not created.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    _UT.nExecutions++; // Only sucessful execution

                }
                catch
                {
                    // Both streams are closed before reporting, so the partial output file is
                    // released; the message shows the line where reading stopped.
                    if (srIn != null) srIn.Close();
                    if (srOut != null) srOut.Close();
                    MessageBox.Show("Unable to read completely file " + Environment.NewLine + textBox_NameSHE.Text + Environment.NewLine + "At line " + numberLinesRead.ToString("0") + ":" + LineTemp, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    string msg = "Unable to read completely the file";
                    _logfile.WriteLine(msg);
                    toolStripStatusLabel1.Text = msg;
                }

            }

            _logfile.Display();

            tabControl1.Enabled = true;
        }

        string[] ReadTextFile(String path, String fileName, ref long nlines)
        {
            string[] textLines = new string[nlines];

            int noLinesRead = 0;

            try
            {
                StreamReader sr = new StreamReader(Path.Combine(path, fileName), Encoding.Default, true);

                while (sr.Peek() != -1 && noLinesRead < nlines)
                {
                    string t = sr.ReadLine();
                    if (t.Trim().Length > 0)
                    {
                        textLines[noLinesRead] = t;
                        noLinesRead++;
                    }
                }
                sr.Close();
                nlines = noLinesRead;
            }
            catch
            {
                string message = "Unable to read file " + Environment.NewLine + fileName;
                _logfile.WriteLine(message);
                MessageBox.Show(message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                nlines = 0;
            }

            return textLines;
        }

        /// <summary>
        /// Gives each file dialog that has no starting folder yet the folder just used; dialogs
        /// that already have one keep it.
        /// </summary>
        void UpdateInitialDir(string sDir)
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
        /// A user change of the raw folder clears the file name and opens the file dialog in that
        /// folder; programmatic changes are ignored through _okChanging.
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
        /// Same as the raw folder combo, for the dfs0 folder.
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
        /// Same as the raw folder combo, for the SHE folder.
        /// </summary>
        private void comboBox_PathSHE_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_okChanging)
            {
                textBox_NameSHE.Text = "";
                button_FileSHE_Click(null, null);
            }
        }


        /// <summary>
        /// Keeps the two radio buttons opposite; each assignment fires the other handler once, and
        /// the chain ends because CheckedChanged is raised only when the value changes.
        /// </summary>
        private void radioButton_RawEquidistant_CheckedChanged(object sender, EventArgs e)
        {
            radioButton_RawNonEquidistant.Checked = !radioButton_RawEquidistant.Checked;
        }

        private void radioButton_RawNonEquidistant_CheckedChanged(object sender, EventArgs e)
        {
            radioButton_RawEquidistant.Checked = !radioButton_RawNonEquidistant.Checked;
            // The time step controls are editable only while the non-equidistant option is chosen;
            // the scan still writes them in either case.
            numericUpDown_TimeStep.Enabled = radioButton_RawNonEquidistant.Checked;
            comboBox_TimeStepUnit.Enabled = radioButton_RawNonEquidistant.Checked;
        }

        private void NEXRAD_Rain_SFWMD_to_dfs0_Leave(object sender, EventArgs e)
        {
            _logfile.Close(false);
        }

        private void NEXRAD_Rain_SFWMD_to_dfs0_KeyDown(object sender, KeyEventArgs e)
        {
            // ESC only raises a flag that the read loops check at the next pixel boundary; the
            // form's KeyPreview lets the key reach this handler while a child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                _okESCpressed = true;
            }
        }

        private void NEXRAD_Rain_SFWMD_to_dfs0_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Saves the usage data when the form closes.
            _UT.Record();
        }

        /// <summary>
        /// Trims each cell and drops cells that become empty. Example: splitting a, ,b on commas
        /// gives a, a single space and b, and this returns a and b.
        /// </summary>
        private string[] ClearWhitespace(string[] cells)
        {
            List<string> temp = new List<string>();
            for (int i = 0; i < cells.Length; i++)
            {
                if (!cells[i].Trim().Equals("")) temp.Add(cells[i].Trim());
            }
            return temp.ToArray();
        }


    }
}

/*
 * Converts a delimited text table of per-pixel rainfall rows (pixel ID, date, time, value) into
 * one dfs0 time series file per pixel, and rewrites a SHE setup file so each time-series block
 * points at those files. A raw file is loaded first: its first rows are previewed and used to
 * detect the column layout and the date and time formats. One full pass then sets the extraction
 * period and the time steps TSmin1 and TSmin2. A second pass sums values onto a time grid and
 * writes each pixel through the DHI DFS builder when the pixel ID changes, so a pixel's rows need
 * to be contiguous. Form fields carry the detected formats and steps between passes; _okChanging
 * mutes change handlers while code sets controls, and with arguments the constructor runs one
 * pipeline unattended.
 */
namespace EvnoMex
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  using System.IO;
  using System.Globalization;
  using System.Diagnostics;

  using DHI.Generic.MikeZero;
  using DHI.Generic.MikeZero.DFS;

  /// <summary>
  /// The form is both the user interface and the processing engine: every pass reads its settings
  /// straight from the controls, so the column spinners, date spinners and combo boxes must hold
  /// usable values before a button handler runs.
  /// </summary>
  public class NEXRAD_Rain_SFWMD_to_dfs0_2012 : System.Windows.Forms.Form
  {
    #region Variables

    const int _nMaxFree = 1;      // Number of dfs0 file references written without full functionality

    /// <summary>
    /// Log shared by all steps; it is reopened beside the raw file when one is loaded and beside
    /// the SHE file when that is rewritten, so messages go to whichever was opened last.
    /// </summary>
    Log _logfile;
    Registration _currentRegistration;
    UsageTracking _UT;
    bool _okChanging;
    /// <summary>
    /// Cells of the first nonblank line of the raw file; its length sets the maximum of the four
    /// column spinners and its entries feed the header labels.
    /// </summary>
    string[] _header;
    /// <summary>
    /// Source of the folder list shared by the three path combo boxes; see updateComboBox_Path.
    /// </summary>
    FilePathList _pathList;
    /// <summary>
    /// Set by the Escape key handler and polled by the two full-file passes, which stop reading at
    /// the next line; each pass resets it to false when it starts.
    /// </summary>
    bool _okESCpressed;
    bool _okICPR_Output;
    /// <summary>
    /// Any of these characters splits a row and empty entries are dropped, so ", " counts as one
    /// break and double quotes vanish; a date and a time separated by a space therefore become two
    /// cells.
    /// </summary>
    readonly char[] _separators = { ',', '\t', ';', '"', ' ' };
    /// <summary>
    /// First data row (second nonblank line), already merged by SetDateTimeToSingleColumn when
    /// needed; ParseDateFormat and ParseTimeFormat take their samples from it.
    /// </summary>
    string[] _firstLine;
    /// <summary>
    /// Exact-parse patterns chosen by ParseDateFormat and ParseTimeFormat or by the two format
    /// combo boxes; every row parser joins them with a space.
    /// </summary>
    string DateFormat;
    string TimeFormat;
    /// <summary>
    /// Time steps in minutes for the grid before the d2002 switch (TSmin1) and from it onward
    /// (TSmin2); during a scan Int32.MaxValue means no step has been seen yet.
    /// </summary>
    int TSmin1;
    int TSmin2;
    long nLines;
    /// <summary>
    /// True when data rows have one cell more than the header, read as date and time split over two
    /// cells under one header column; rows are then merged before any column index is applied.
    /// </summary>
    bool DateTimeSingleCol;
    /// <summary>
    /// True when started with arguments; it keeps the SHE step from displaying the log at the end.
    /// </summary>
    bool _quietMode;    

    #endregion

    /// <summary>
    /// Order matters here: _okChanging stays true while the date spinners, combo boxes and path
    /// lists are filled, so their change handlers neither cross-check dates nor reopen file
    /// dialogs. FilePath slots are 0 executable folder, 1 raw folder, 2 dfs0 folder, 3 SHE folder
    /// and 4 toolbox folder; slots 1 to 3 are filled as files are picked.
    /// </summary>
    public NEXRAD_Rain_SFWMD_to_dfs0_2012(String[] args)
    {
      InitializeComponent();
      _okChanging = true;
      _logfile = new Log();

      _currentRegistration = new Registration("NEXRAD_Rain_SFWMD_to_dfs0");
      _currentRegistration.FilePath = new String[5];
      _currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
      _currentRegistration.FilePath[4] = Registration.GetGartenixToolboxPath();
      _UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0], _currentRegistration.FilePath[4]);
      _currentRegistration.VerifyCodeInFile();

      numericUpDown_DEyyyy.Value = DateTime.Now.Year;
      numericUpDown_DEmo.Value = DateTime.Now.Month;
      numericUpDown_DEdd.Value = DateTime.Now.Day;

      // Moving the input step list from no selection to entry 0 refills the output list, and
      // selecting output entry 0 then sets TSmin1 to 60 and TSmin2 to 15 through
      // comboBox_OutTS_SelectedIndexChanged, from the text of the first input entry.
      comboBox_InTS.SelectedIndex = 0;
      comboBox_OutTS.SelectedIndex = 0;
      CheckDS();

      _pathList = new FilePathList();
      updateComboBox_Path(_currentRegistration.FilePath[4], -1);

      CheckDE();
      
      _okChanging = false;
      _okESCpressed = false;
      _okICPR_Output = false;
      DateTimeSingleCol = false;
      // Command-line mode. One argument is a raw data file run through loading, period and time
      // step detection, and dfs0 creation in that order, each step using what the previous one
      // left in the controls and fields. Two arguments are a dfs0 file, whose folder is what
      // matters, and a SHE file to rewrite. Close is called once the chosen steps return.
      if (_quietMode = (args.Length > 0))
      {
        if (args.Length == 1)
        {
          button_FileRaw_Click(args[0]);
          button_TimeFromRawData_Click(null, null);
          button_CreateDfs0_Click(null, null);
        }
        else
        {
          button_FileDfs0_Click(args[0]);
          button_FileSHE_Click(args[1]);
          button_ModifySHE_Click(null, null);          
        }
        Close();
      }
    }

    /// <summary>
    /// Rechecks the registration code before showing the About dialog with it.
    /// </summary>
    private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      _currentRegistration.VerifyCodeInFile();
      FormAbout ab = new FormAbout(_currentRegistration, "Tool to Convert NEXRAD Rain from SFWMD");
      ab.ShowDialog();
    }

    /// <summary>
    /// Read a Raw text file
    /// </summary>
    private void button_FileRaw_Click(object sender, EventArgs e)
    {
      _okChanging = true;
      toolStripProgressBar1.Value = 0;
      if (comboBox_PathRaw.SelectedIndex >= 0 && comboBox_PathRaw.Items.Count > 0)
      {
        openFileDialog_FileRaw.InitialDirectory = comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString();
      }
      else if (openFileDialog_FileRaw.InitialDirectory.Length == 0 && _currentRegistration.FilePath[4] != null)
      {
        openFileDialog_FileRaw.InitialDirectory = _currentRegistration.FilePath[4];
      }
      openFileDialog_FileRaw.FileName = (textBox_NameRaw.Text.Length > 0) ? textBox_NameRaw.Text : "";

      string s = "Opening text file ...";
      toolStripStatusLabel1.Text = s;
      if (openFileDialog_FileRaw.ShowDialog() == DialogResult.Cancel)
      {
        button_TimeFromRawData.Enabled = (textBox_NameRaw.Text.Length > 0);
        button_CreateDfs0Raw.Enabled = (textBox_NameRaw.Text.Length > 0);
      }
      else
      {
        button_FileRaw_Click(openFileDialog_FileRaw.FileName);
      }
      toolStripStatusLabel1.Text = "";
      _okChanging = false;
    }
    /// <summary>
    /// Loads a raw file by full path and is also the command-line entry. It records the folder,
    /// makes it the selected raw path, opens the log beside the file, previews up to 100 rows and
    /// then guesses the columns. A path that does not exist leaves the previous file and selection
    /// in place.
    /// </summary>
    private void button_FileRaw_Click(string filename)
    {
      _okChanging = true;
      toolStripProgressBar1.Value = 0;

      string s = "Opening text file ...";
      toolStripStatusLabel1.Text = s;
      if (File.Exists(filename))
      {
        textBox_NameRaw.Text = Path.GetFileName(filename);
        string filepath = Path.GetDirectoryName(filename);
        _currentRegistration.FilePath[1] = filepath;
        UpdateInitialDir(filepath);
        updateComboBox_Path(filepath, 0);

        _logfile.Open(filepath, textBox_NameRaw.Text, "Log file created by NEXRAD_Rain_SFWMD_to_dfs0.exe");
        _logfile.WriteLine("Text file name: " + textBox_NameRaw.Text);
        _logfile.WriteLine("File path: " + filepath);

        // Passed by reference; Populate_listBox lowers it to the rows actually read, though only
        // this local sees the change.
        int nLines = 100;
        if (Populate_listBox(ref nLines))
        {
          button_TimeFromRawData.Enabled = true;
          button_CreateDfs0Raw.Enabled = true;

          numericUpDown_PixelID.Enabled = true;
          numericUpDown_Date.Enabled = true;
          numericUpDown_Time.Enabled = true;
          numericUpDown_Value.Enabled = true;

          // Maximum is set before Value so that assigning any column number up to the header count
          // stays in range.
          numericUpDown_PixelID.Maximum = _header.Length;
          numericUpDown_Date.Maximum = _header.Length;
          numericUpDown_Time.Maximum = _header.Length;
          numericUpDown_Value.Maximum = _header.Length;

          numericUpDown_PixelID.Value = 1;
          numericUpDown_Date.Value = 2;
          numericUpDown_Time.Value = 3;

          // The value column is the first header cell named VALUE, ignoring case, as a 1-based
          // number, and the last column when none matches; for a header "ID,DATE,TIME,VALUE" this
          // gives 4. Setting k to the length ends the loop at the first match.
          int i = -1;
          for (int k = 0; k < _header.Length; k++)
          {
            if (_header[k].Equals("VALUE", StringComparison.OrdinalIgnoreCase))
            {
              i = k + 1;
              k = _header.Length;
            }
          }
          numericUpDown_Value.Value = ((i != -1) ? i : _header.Length);
          // A value in column 3 leaves only columns 1 and 2 for pixel ID and date, so time is
          // pointed at column 2, the case where date and time share one cell or were merged.
          if (numericUpDown_Value.Value == 3) numericUpDown_Time.Value = 2;
          // The handlers are called directly because assigning a spinner the value it already has
          // raises no ValueChanged event, and the labels, formats and preview must still be
          // refreshed for the new file.
          numericUpDown_PixelID_ValueChanged(null, null);
          numericUpDown_Date_ValueChanged(null, null);
          numericUpDown_Time_ValueChanged(null, null);
          numericUpDown_Value_ValueChanged(null, null);
        }
        else
        {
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
        button_TimeFromRawData.Enabled = (textBox_NameRaw.Text.Length > 0);
        button_CreateDfs0Raw.Enabled = (textBox_NameRaw.Text.Length > 0);
      }
      toolStripStatusLabel1.Text = "";
      _okChanging = false;
    }
    /// <summary>
    /// Joins the cell at the Date column with the next cell by a space and shifts later cells left,
    /// giving one cell fewer. For cells {"7","A","B","0.1"} with Date column 2 the result is
    /// {"7","A B","0.1"}. Cells before the Date column are copied unchanged; when the Date column
    /// is the last cell the read past it throws, which every caller catches.
    /// </summary>
    private String[] SetDateTimeToSingleColumn(String[] cells)
    {
      int i = 0;
      String[] row = new String[cells.Length - 1];
      for (; i < (int)numericUpDown_Date.Value - 1; i++)
      {
        row[i] = cells[i];
      }
      row[i] = cells[i] + " " + cells[i + 1];
      i++;
      for (; i < row.Length; i++)
      {
        row[i] = cells[i + 1];
      }
      return row;
    }
    /// <summary>
    /// Refreshes all three path lists from the same list after adding filePath. op names the list
    /// whose selection moves to filePath (0 raw, 2 dfs0, 3 SHE); a list whose file name box is
    /// still empty also moves to it, and the others keep their folder, found again by text through
    /// GetIndex. Callers set _okChanging first, since these SelectedIndex changes would otherwise
    /// trigger the path handlers that reopen file dialogs.
    /// </summary>
    private void updateComboBox_Path(String filePath, int op)
    {
      String[] paths = _pathList.updatePathList(filePath);
      if (paths.Length > 0)
      {
        String selItem = "";
        if (op == 0 || textBox_NameRaw.Text.Length == 0) selItem = filePath; else selItem = (comboBox_PathRaw.SelectedIndex == -1) ? "" : comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString();

        comboBox_PathRaw.Items.Clear();
        comboBox_PathRaw.Items.AddRange(paths);
        if (_pathList.maxWidth > 0) comboBox_PathRaw.DropDownWidth = _pathList.maxWidth;
        comboBox_PathRaw.SelectedIndex = _pathList.GetIndex(selItem);

        if (op == 2 || textBox_NameDfs0.Text.Length == 0) selItem = filePath; else selItem = (comboBox_PathDfs0.SelectedIndex == -1) ? "" : comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString();
        comboBox_PathDfs0.Items.Clear();
        comboBox_PathDfs0.Items.AddRange(paths);
        if (_pathList.maxWidth > 0) comboBox_PathDfs0.DropDownWidth = _pathList.maxWidth;
        comboBox_PathDfs0.SelectedIndex = _pathList.GetIndex(selItem);

        if (op == 3 || textBox_NameSHE.Text.Length == 0) selItem = filePath; else selItem = (comboBox_PathSHE.SelectedIndex == -1) ? "" : comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString();
        comboBox_PathSHE.Items.Clear();
        comboBox_PathSHE.Items.AddRange(paths);
        if (_pathList.maxWidth > 0) comboBox_PathSHE.DropDownWidth = _pathList.maxWidth;
        comboBox_PathSHE.SelectedIndex = _pathList.GetIndex(selItem);
      }
      else
      {
        comboBox_PathRaw.Items.Clear();
        comboBox_PathDfs0.Items.Clear();
        comboBox_PathSHE.Items.Clear();
      }
    }
    /// <summary>
    /// Reads up to nlines nonblank lines into the preview and records the header and first data
    /// row. Each data row is parsed with the current column choices and shown with " =&gt; id, date
    /// time, value" appended, or an error note if it fails; a bad row does not stop loading. It
    /// returns false, with the preview cleared and a message shown, when the file cannot be read or
    /// when the widest row or the header has fewer than 3 cells.
    /// </summary>
    private Boolean Populate_listBox(ref int nlines)
    {
      String s = "Attempt to load first lines in file ...";
      toolStripStatusLabel1.Text = s;
      _logfile.WriteLine(s);
      listBox_preview.Items.Clear();
      int iItem = 0;
      long PixelID = -1;
      int iCols = 0;
      int[] len = new int[10];
      StreamReader sr = null;
      try
      {
        // The folder comes from the selected raw path entry, so a path must be selected before
        // this runs.
        String fullpath = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);
        sr = new StreamReader(fullpath, Encoding.Default, true);
        while (sr.Peek() != -1 && iItem < nlines)
        {
          String line = sr.ReadLine().Trim();
          if (line.Length > 0)
          {
            String[] cells = line.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
            if (iItem == 0) _header = cells;
            if (iCols < cells.Length) iCols = cells.Length;
            if (len.Length < cells.Length) Array.Resize(ref len, cells.Length);
            for (int k = 0; k < cells.Length; k++)
            {
              if (len[k] < cells[k].Length) len[k] = cells[k].Length;
            }
            if (iItem > 0)
            {
              // The second nonblank line decides the layout for the whole file: a cell count
              // different from the header's marks date and time as split, and that row becomes
              // _firstLine, from which both formats are detected before it is parsed below.
              if (iItem == 1)
              {
                DateTimeSingleCol = false;
                if (cells.Length != _header.Length)
                {
                  DateTimeSingleCol = true;
                  cells = SetDateTimeToSingleColumn(cells);
                }
                _firstLine = cells;
                ParseDateFormat();
                ParseTimeFormat();
              }
              try
              {
                // Later rows are merged here; the first data row was already merged above.
                if (DateTimeSingleCol && iItem > 1)
                  cells = SetDateTimeToSingleColumn(cells);

                PixelID = Int64.Parse(cells[(int)numericUpDown_PixelID.Value - 1]);

                DateTime d;
                // The fast path is one exact parse of date and time. On failure the date is split
                // on "/" or "-" and read as month, day, year, so one-digit parts still work, while
                // the time is parsed against a fixed placeholder date and its hour, minute and
                // second are added. For time "1430" with TimeFormat "HHmm" the added part is 14
                // hours 30 minutes.
                if (!DateTime.TryParseExact(cells[(int)numericUpDown_Date.Value - 1] + " " + cells[(int)numericUpDown_Time.Value - 1],
                                      DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                {
                  String[] f;
                  if (DateFormat.Contains("/"))
                    f = cells[(int)numericUpDown_Date.Value - 1].Split('/');
                  else
                    f = cells[(int)numericUpDown_Date.Value - 1].Split('-');
                  d = new DateTime(Convert.ToInt32(f[2]), Convert.ToInt32(f[0]), Convert.ToInt32(f[1]));

                  DateTime t = DateTime.ParseExact("1/31/2000 " + cells[(int)numericUpDown_Time.Value - 1], "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                  d = d.AddHours(t.Hour);
                  d = d.AddMinutes(t.Minute);
                  d = d.AddSeconds(t.Second);
                }
                float f1 = float.Parse(cells[(int)numericUpDown_Value.Value - 1]);

                line += " => " + PixelID.ToString() + ", " + d.ToString() + ", " + f1.ToString();

              }
              catch (Exception ex)
              {
                _logfile.WriteLine("Error: " + ex.Message);
                line += " => Error: Line not parsed.";
              }
            }

            listBox_preview.Items.Add(line);
            iItem++;
          }
        }
        sr.Close();
      }
      catch (Exception)
      {
        if (sr != null) sr.Close();
        listBox_preview.Items.Clear();
        MessageBox.Show("Unable to read file " + Environment.NewLine + textBox_NameRaw.Text + Environment.NewLine + iItem + "/" + nlines + " lines read.",
          "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      // nlines is lowered to the count read only when more than one line was read and fewer than
      // requested.
      if (iItem < nlines && iItem > 1) nlines = iItem;
      s = iItem.ToString("0") + " rows read from text file.";
      _logfile.WriteLine(s);
      toolStripStatusLabel1.Text = s;

      // Pixel, date and value need at least 3 cells; fewer in the header or in every row is
      // reported as an unusable layout.
      if (iCols < 3 || _header.Length < 3)
      {
        listBox_preview.Items.Clear();
        MessageBox.Show("There seems to be less than 3 number of columns in file " + Environment.NewLine + textBox_NameRaw.Text,
          "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }

      return true;
    }
    /// <summary>
    /// Each column spinner handler clamps its value to the header length and shows the header text
    /// of the chosen column; the date, time and value handlers also re-render the preview. They do
    /// nothing before a file has set _header.
    /// </summary>
    private void numericUpDown_PixelID_ValueChanged(object sender, EventArgs e)
    {
      if (_header != null)
      {
        if (numericUpDown_PixelID.Value > _header.Length)
        {
          numericUpDown_PixelID.Value = _header.Length;
        }
        int pos = (int)numericUpDown_PixelID.Value - 1;
        label_PixelIDH.Text = _header[pos];
      }
    }
    /// <summary>
    /// Changing the date column re-detects the date format from _firstLine before re-rendering the
    /// preview.
    /// </summary>
    private void numericUpDown_Date_ValueChanged(object sender, EventArgs e)
    {
      if (_header != null)
      {
        if (numericUpDown_Date.Value > _header.Length)
        {
          numericUpDown_Date.Value = _header.Length;
        }
        int pos = (int)numericUpDown_Date.Value - 1;
        label_DateH.Text = _header[pos];
        ParseDateFormat();
        FormatPreview();
      }

    }
    /// <summary>
    /// Changing the time column re-detects the time format from _firstLine before re-rendering the
    /// preview.
    /// </summary>
    private void numericUpDown_Time_ValueChanged(object sender, EventArgs e)
    {
      if (_header != null)
      {
        if (numericUpDown_Time.Value > _header.Length)
        {
          numericUpDown_Time.Value = _header.Length;
        }
        int pos = (int)numericUpDown_Time.Value - 1;
        label_TimeH.Text = _header[pos];
        ParseTimeFormat();
        FormatPreview();
      }

    }
    private void numericUpDown_Value_ValueChanged(object sender, EventArgs e)
    {
      if (_header != null)
      {
        if (numericUpDown_Value.Value > _header.Length)
        {
          numericUpDown_Value.Value = _header.Length;
        }
        int pos = (int)numericUpDown_Value.Value - 1;
        label_ValueH.Text = _header[pos];
        FormatPreview();
      }
    }
    /// <summary>
    /// The six date spinner handlers keep the start no later than the end, field by field: a start
    /// year above the end year is pulled down to it, equal years hand the check to the month
    /// handler, and equal months to the day handler. Each ends by checking the day of its date.
    /// They are skipped while _okChanging is true, so code that sets several fields in a row is not
    /// corrected halfway.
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
    /// Mirror of the start-year rule: an end year below the start year is raised to it.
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
    /// Months are compared only when the years are equal.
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
    /// Days are compared only when both years and months are equal.
    /// </summary>
    private void numericUpDown_DSdd_ValueChanged(object sender, EventArgs e)
    {
      if (!_okChanging)
      {
        if ((numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value) && (numericUpDown_DSmo.Value == numericUpDown_DEmo.Value))
        {
          if (numericUpDown_DSdd.Value > numericUpDown_DEdd.Value)
          {
            numericUpDown_DSdd.Value = numericUpDown_DEdd.Value;
          }
        }
        CheckDS();
      }
    }

    private void numericUpDown_DEdd_ValueChanged(object sender, EventArgs e)
    {
      if (!_okChanging)
      {
        if ((numericUpDown_DSyyyy.Value == numericUpDown_DEyyyy.Value) && (numericUpDown_DSmo.Value == numericUpDown_DEmo.Value))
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
    /// Passes the start year, month and day to Math0D.CheckDayOfMonth and stores its result as the
    /// start day; it runs after every start-field change.
    /// </summary>
    private void CheckDS()
    {
      numericUpDown_DSdd.Value = Math0D.CheckDayOfMonth((int)numericUpDown_DSyyyy.Value, (int)numericUpDown_DSmo.Value, (int)numericUpDown_DSdd.Value);
    }
    /// <summary>
    /// Same as CheckDS for the end date.
    /// </summary>
    private void CheckDE()
    {
      numericUpDown_DEdd.Value = Math0D.CheckDayOfMonth((int)numericUpDown_DEyyyy.Value, (int)numericUpDown_DEmo.Value, (int)numericUpDown_DEdd.Value);
    }

    /// <summary>
    /// Read data from rain, date and time columns to define time step and simulation period
    /// </summary>
    private void button_TimeFromRawData_Click(object sender, EventArgs e)
    {
      int cPID = (int)numericUpDown_PixelID.Value - 1;
      int cDa = (int)numericUpDown_Date.Value - 1;
      int cTi = (int)numericUpDown_Time.Value - 1;
      int cRa = (int)numericUpDown_Value.Value - 1;

      toolStripProgressBar1.Value = 0;
      toolStripProgressBar1.Maximum = 100;
      tabControl1.Enabled = false;

      // Clearing the selection first makes the later assignment raise SelectedIndexChanged even
      // when the same entry is chosen again, so the output list and time steps are rebuilt.
      comboBox_InTS.SelectedIndex = -1;
      int TSmin0 = 0;
      DateTime t0 = DateTime.Now;
      // Sentinels outside any expected data range, so the first parsed row replaces both.
      DateTime dStart = new DateTime(3000, 01, 01);
      DateTime dEnd = new DateTime(1000, 01, 01);
      long iItem = 0;
      String sPID = "";
      String sPID2 = "";
      String lastLine = "";
      long nBytes = 0;
      // Int32.MaxValue marks a period with no step seen yet.
      TSmin1 = Int32.MaxValue;
      TSmin2 = Int32.MaxValue;
      _okESCpressed = false;
      try
      {
        String fullpath = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);
        FileInfo infoF = new FileInfo(fullpath);
        StreamReader sr = new StreamReader(fullpath, Encoding.Default, true);
        while (sr.Peek() != -1 && !_okESCpressed)
        {
          String line = sr.ReadLine().Trim();
          // Approximate bytes read, the trimmed length plus one for the line break, set against
          // the file size for the progress bar.
          nBytes += line.Length + 1;
          if (line.Trim().Length > 0)
          {
            iItem++;
            if (iItem > 1)
            {
              String[] cells = line.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
              try
              {
                sPID2 = cells[cPID];
                String stringDate, stringTime;
                // With merged columns the combined cell is split at its space back into date and
                // time.
                if (DateTimeSingleCol)
                {
                  cells = SetDateTimeToSingleColumn(cells);
                  String[] str = cells[cDa].Split(' ');
                  stringDate = str[0];
                  stringTime = str[1];
                }
                else
                {
                  stringDate = cells[cDa];
                  stringTime = cells[cTi];
                }

                DateTime d;
                // Same fallback parse as in Populate_listBox.
                if (!DateTime.TryParseExact(stringDate + " " + stringTime,
                                     DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                {
                  String[] f;
                  if (DateFormat.Contains("/"))
                    f = stringDate.Split('/');
                  else
                    f = stringDate.Split('-');
                  d = new DateTime(Convert.ToInt32(f[2]), Convert.ToInt32(f[0]), Convert.ToInt32(f[1]));
                  DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                  d = d.AddHours(t.Hour);
                  d = d.AddMinutes(t.Minute);
                  d = d.AddSeconds(t.Second);
                }

                // _okChanging stops the date spinner handlers from clamping start against end
                // while both are moved row by row.
                _okChanging = true;
                if ((d.Subtract(dStart).TotalMinutes < 0))
                {
                  dStart = d;
                  numericUpDown_DSyyyy.Value = dStart.Year;
                  numericUpDown_DSmo.Value = dStart.Month;
                  numericUpDown_DSdd.Value = dStart.Day;
                }

                if ((dEnd.Subtract(d).TotalMinutes < 0))
                {
                  // The end is midnight after the latest row's day, so a row at 23:45 sets the end
                  // to 00:00 of the following day.
                  dEnd = new DateTime(d.Year, d.Month, d.Day).AddDays(1);
                  numericUpDown_DEyyyy.Value = dEnd.Year;
                  numericUpDown_DEmo.Value = dEnd.Month;
                  numericUpDown_DEdd.Value = dEnd.Day;
                }

                _okChanging = false;
                CheckDS();
                CheckDE();
                // The first row of each pixel only resets the tracker and updates status and
                // progress; Application.DoEvents lets an Escape press reach the key handler. Steps
                // are voted only from later rows of the same pixel.
                if (sPID != sPID2)
                {
                  sPID = sPID2;
                  t0 = d;
                  toolStripStatusLabel1.Text = "Reading pixel ID = " + cells[cPID];
                  toolStripProgressBar1.Value = (int)Math.Round(100.0 * nBytes / infoF.Length);
                  Application.DoEvents();
                }
                else
                {
                  // The vote uses the clock time alone, not the gap to the previous row: minutes
                  // 15, 30 or 45 vote 15; exact midnight votes daily unless an hourly step has
                  // already been found; any other full hour votes 60; other minutes cast no vote.
                  // A 15-minute file ends with 15, an hourly file with 60, and a file with only
                  // midnight rows with 1440.
                  TSmin0 = -1;
                  if (d.Minute == 15 || d.Minute == 30 || d.Minute == 45)
                    TSmin0 = 15;
                  else if (d.Hour == 0 && d.Minute == 0 && TSmin1 != 60 && TSmin2 != 60)
                    TSmin0 = 24 * 60;
                  else if (d.Minute == 0)
                    TSmin0 = 60;
                  if (TSmin0 > 0)
                  {
                    // Years up to 2001 feed TSmin1 and later years TSmin2.
                    if (d.Year <= 2001)
                      TSmin1 = Math.Min(TSmin1, TSmin0);
                    else
                      TSmin2 = Math.Min(TSmin2, TSmin0);
                  }
                }
              }
              catch (Exception)
              {
                _logfile.WriteLine(line + " => Error: Line not parsed.");
              }
            }
          }
          lastLine = line;
        }
        sr.Close();

        // The period is widened toward whole months near its edges: a start day below 5 becomes 1,
        // and an end day above 25 rolls to day 1 of the next month, or of January of the next year
        // after December.
        if (numericUpDown_DSdd.Value < 5) numericUpDown_DSdd.Value = 1;
        if (numericUpDown_DEdd.Value > 25)
        {
          numericUpDown_DEdd.Value = 1;
          if (numericUpDown_DEmo.Value < 12)
            numericUpDown_DEmo.Value++;
          else
          {
            numericUpDown_DEmo.Value = 1;
            numericUpDown_DEyyyy.Value++;
          }
        }

      }
      catch (Exception ex)
      {
        _logfile.WriteLine("Error: " + ex.Message);
      }
      toolStripProgressBar1.Value = 100;
      tabControl1.Enabled = true;

      // A period with no votes takes the other period's step. Equal steps select the matching
      // single-step entry (15, 60 or daily); different steps select entry 0, the mixed
      // hourly-then-15-minute setting. With both still at Int32.MaxValue no entry is selected.
      if (TSmin1 == Int32.MaxValue) TSmin1 = TSmin2;
      if (TSmin2 == Int32.MaxValue) TSmin2 = TSmin1;
      if (TSmin1 != TSmin2)
        comboBox_InTS.SelectedIndex = 0;
      else if (TSmin1 == 15)
        comboBox_InTS.SelectedIndex = 1;
      else if (TSmin1 == 60)
        comboBox_InTS.SelectedIndex = 2;
      else if (TSmin1 == 24 * 60)
        comboBox_InTS.SelectedIndex = 3;
      // Choosing "Same as Input" can reset TSmin1 and TSmin2 from the input entry's text through
      // comboBox_OutTS_SelectedIndexChanged before they are shown below.
      comboBox_OutTS.SelectedIndex = 0;

      textBox_2001TS.Text = "" + TSmin1;
      textBox_2002TS.Text = "" + TSmin2;

      toolStripStatusLabel1.Text = "Extraction complete for period and time step.";
      if (_okESCpressed)
      {
        _logfile.WriteLine("Process aborted by user");
        toolStripStatusLabel1.Text = "Process aborted by user";
      }
      toolStripProgressBar1.Value = 100;
      Application.DoEvents();
    }
    /// <summary>
    /// Create dfs0 files with rain, date and time columns
    /// </summary>
    private void button_CreateDfs0_Click(object sender, EventArgs e)
    {
      int cPID = (int)numericUpDown_PixelID.Value - 1;
      int cDa = (int)numericUpDown_Date.Value - 1;
      int cTi = (int)numericUpDown_Time.Value - 1;
      int cRa = (int)numericUpDown_Value.Value - 1;

      toolStripProgressBar1.Value = 0;
      toolStripProgressBar1.Maximum = 100;
      tabControl1.Enabled = false;
      _okESCpressed = false;

      DateTime d2002 = DateTime.Parse("1/1/2002");
      DateTime dStart = new DateTime((int)numericUpDown_DSyyyy.Value, (int)numericUpDown_DSmo.Value, (int)numericUpDown_DSdd.Value);
      DateTime dEnd = new DateTime((int)numericUpDown_DEyyyy.Value, (int)numericUpDown_DEmo.Value, (int)numericUpDown_DEdd.Value);

      // Grid length is the period in minutes divided by the step, plus 2; when the switch falls
      // inside the period each side uses its own step. For 10 days at 60 minutes: 14400 / 60 + 2 =
      // 242 slots. For 2 days at 60 then 3 days at 15: 48 + 288 + 2 = 338 slots.
      long nValues = (long)Math.Round(dEnd.Subtract(dStart).TotalMinutes / TSmin1) + 2;
      if (dStart < d2002 && d2002 < dEnd)
        nValues = (long)Math.Round(d2002.Subtract(dStart).TotalMinutes / TSmin1 + dEnd.Subtract(d2002).TotalMinutes / TSmin2) + 2;
      DateTime[] DateValue = new DateTime[nValues];
      float[] RainValue = new float[nValues];

      _logfile.WriteLine("Options: ");
      _logfile.WriteLine("  Extraction period Date Start: " + numericUpDown_DSmo.Value + "/" + numericUpDown_DSdd.Value + "/" + numericUpDown_DSyyyy.Value);
      _logfile.WriteLine("  Extraction period Date End: " + numericUpDown_DEmo.Value + "/" + numericUpDown_DEdd.Value + "/" + numericUpDown_DEyyyy.Value);
      _logfile.WriteLine("  Minimum Time Step before 2002: " + textBox_2001TS.Text + " mins.");
      _logfile.WriteLine("  Minimum Time Step from 2002 and onward: " + textBox_2002TS.Text + " mins.");
      _logfile.WriteLine("  Input data time step: " + comboBox_InTS.Text);
      _logfile.WriteLine("  Output dfs0 time step: " + comboBox_OutTS.Text);
      _logfile.WriteLine("  Use Non equidistant Calendar Axis and remove most of the zero rainfall values: " + (checkBox_NonEq1.Checked ? "Yes" : "No"));
      _logfile.WriteLine("  Replace Undefined values with zero: " + (checkBox_Undefined.Checked ? "Yes" : "No"));

      long iDT = 0;
      DateValue[0] = dStart;
      int TSmin0 = TSmin1;
      // Grid times advance by TSmin0; with "Same as Input" the first slot within one minute of
      // d2002 is snapped onto it and all later slots use TSmin2.
      for (long i = 1; i < nValues; i++)
      {
        DateValue[i] = DateValue[i - 1].AddMinutes(TSmin0);
        if (comboBox_OutTS.SelectedIndex == 0 && TSmin0 == TSmin1)
        {
          if (Math.Abs(DateValue[i].Subtract(d2002).TotalMinutes) < 1)
          {
            DateValue[i] = d2002;
            TSmin0 = TSmin2;
          }
        }
      }

      long iItem = 0;
      String sPID = "";
      String sPID2 = "";
      String lastLine = "";
      TSmin0 = TSmin1;
      // Tolerance in minutes when matching a row time to a grid slot.
      Int32 Delta = 2;
      int nZeroes = 0;
      int nPositives = 0;
      int nFiles = 0;
      long nBytes = 0;
      int nUndefin = 0;
      String sError = null;
      try
      {
        String fullpath = Path.Combine(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(), textBox_NameRaw.Text);
        FileInfo infoF = new FileInfo(fullpath);
        StreamReader sr = new StreamReader(fullpath, Encoding.Default, true);
        while (sr.Peek() != -1 && !_okESCpressed)
        {
          String line = sr.ReadLine().Trim();
          nBytes += line.Length * 2;
          if (line.Length > 0)
          {
            iItem++;
            if (iItem > 1)
            {
              String[] cells = line.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
              try
              {
                String stringDate, stringTime;
                if (DateTimeSingleCol)
                {
                  cells = SetDateTimeToSingleColumn(cells);
                  String[] str = cells[cDa].Split(' ');
                  stringDate = str[0];
                  stringTime = str[1];
                }
                else
                {
                  stringDate = cells[cDa];
                  stringTime = cells[cTi];
                }
                sPID2 = cells[cPID];
                DateTime d;
                if (!DateTime.TryParseExact(stringDate + " " + stringTime,
                                      DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
                {
                  String[] f;
                  if (DateFormat.Contains("/"))
                    f = stringDate.Split('/');
                  else
                    f = stringDate.Split('-');
                  d = new DateTime(Convert.ToInt32(f[2]), Convert.ToInt32(f[0]), Convert.ToInt32(f[1]));
                  DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
                  d = d.AddHours(t.Hour);
                  d = d.AddMinutes(t.Minute);
                  d = d.AddSeconds(t.Second);
                }
                if (cells[cRa].Trim().Length == 0)
                  nZeroes++;
                float f1;

                // With the Undefined option a value that fails float.Parse becomes 0 and is
                // counted; without it the parse error reaches the row's catch and the whole row is
                // skipped with a log entry.
                if (checkBox_Undefined.Checked == true)
                {
                  try
                  {
                    f1 = float.Parse(cells[cRa]);
                  }
                  catch (Exception)
                  {
                    f1 = 0;
                    nUndefin++;
                    _logfile.WriteLine("Line " + iItem + " => Warning: Undefined Value replaced with Zero.");
                  }
                }
                else
                {
                  f1 = float.Parse(cells[cRa]);
                }


                if (f1 > 0) nPositives++;



                // A new pixel ID closes the previous series, which is passed as copies of the grid
                // and values. A pixel is written only when its rows moved the slot pointer past
                // slot 0, so a pixel whose rows all fall in slot 0 produces no file.
                if (sPID != sPID2)
                {
                  if (iDT > 0)
                  {
                    saveRainDfs0(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(),
                      sPID, (DateTime[])DateValue.Clone(), (float[])RainValue.Clone(), nValues, !checkBox_NonEq1.Checked);
                  }
                  toolStripStatusLabel1.Text = "Processing pixel " + sPID2 + " ...";
                  Application.DoEvents();
                  sPID = sPID2;
                  // A zeroed series and a slot pointer back at 0 start the new pixel.
                  RainValue = new float[nValues];
                  iDT = 0;
                  TSmin0 = TSmin1;
                  nZeroes = 0;
                  nPositives = 0;
                  nFiles++;
                }

                if (comboBox_OutTS.SelectedIndex == 0 && TSmin0 == TSmin1 && Math.Abs(DateValue[iDT].Subtract(d2002).TotalMinutes) < Delta)
                  TSmin0 = TSmin2;

                // Each row is summed into the first slot that lies less than Delta minutes before
                // it, or later. On an hourly grid with slots 00:00 and 01:00, a row at 00:15 is 15
                // minutes past 00:00 so the pointer moves on, and 45 minutes before 01:00 so it
                // lands there; rows at 00:30, 00:45 and 01:00 join it. The pointer never moves
                // back, so within a pixel an out-of-order row is added to the current slot.
                while (iDT < nValues && d.Subtract(DateValue[iDT]).TotalMinutes >= Delta)
                {
                  if (comboBox_OutTS.SelectedIndex == 0 && TSmin0 == TSmin1 && Math.Abs(DateValue[iDT].Subtract(d2002).TotalMinutes) < Delta)
                    TSmin0 = TSmin2;
                  iDT++;
                }
                // Rows past the last slot are dropped.
                if (iDT < nValues)
                {
                  // With the output step equal to the input, a second positive value in one slot
                  // means two rows mapped together, so both lines are logged before summing.
                  if ((comboBox_OutTS.SelectedIndex == 0) && (RainValue[iDT] > 0))
                  {
                    _logfile.WriteLine("Warning: rainfall amount of " + f1 + " merged to previous " + RainValue[iDT] + " inches at line " + line);
                    _logfile.WriteLine("    Line " + (iItem - 1) + " :" + lastLine);
                    _logfile.WriteLine("    Line " + iItem + " :" + line);
                  }
                  RainValue[iDT] += f1;
                }
              }
              catch (Exception ex)
              {
                _logfile.WriteLine("Error: " + ex.Message);
                _logfile.WriteLine(line + " => Error: Line not parsed.");
              }
            }
          }
          lastLine = line;
        }
        sr.Close();

        // The last pixel has no following ID change, so it is written here.
        if (iDT > 0)
        {
          saveRainDfs0(comboBox_PathRaw.Items[comboBox_PathRaw.SelectedIndex].ToString(),
            sPID, (DateTime[])DateValue.Clone(), (float[])RainValue.Clone(), nValues, !checkBox_NonEq1.Checked);
        }
      }
      catch (Exception e1)
      {
        sError = "Error: " + e1.Message;
        _logfile.WriteLine(sError);
      }

      if (checkBox_Undefined.Checked == true && nUndefin > 0)
        _logfile.WriteLine("--Warning: " + nUndefin + " total Undefined Values replaced with Zero.");

      if (_okESCpressed)
        _logfile.WriteLine("Process Aborted By User");
      else if (sError == null)
          _logfile.WriteLine("Process Successfully Completed");

      toolStripStatusLabel1.Text = (_okESCpressed ? "Process Aborted By User" : sError ?? (nFiles + " pixel data processed and dfs0 files created"));
      toolStripProgressBar1.Value = 100;
      tabControl1.Enabled = true;
    }
    /// <summary>
    /// Writes one pixel's series to "&lt;pixel id&gt;.dfs0" in sPath through the DHI DfsBuilder, as
    /// a single float rainfall item in inches of step-accumulated type. An existing file is first
    /// copied to a backup name and the new file is then created under the same name. When
    /// eqCalendarAxis is false the zero runs are thinned with CompressNonEqCalendarAxis and each
    /// value is written with its offset from the first time.
    /// </summary>
    private void saveRainDfs0(String sPath, String sPixelId, DateTime[] aDateTime, float[] aValue, long na, Boolean eqCalendarAxis)
    {
      String outFile = Path.Combine(sPath, sPixelId + ".dfs0");

      if (File.Exists(outFile)) // Create a copy as a backup of old file
      {
        // The backup name gets one more underscore before ".dfs0" until it is unused: with
        // "12.dfs0" and "12_.dfs0" present the copy goes to "12__.dfs0". Cutting 5 characters
        // relies on the name ending in ".dfs0".
        String backupName = outFile;
        while (File.Exists(backupName))
        {
          backupName = backupName.Substring(0, backupName.Length - 5) + "_.dfs0";
        }
        File.Copy(outFile, backupName);
      }

      if (!eqCalendarAxis)
      {
        CompressNonEqCalendarAxis(ref aDateTime, ref aValue, ref na);
      }

      DfsFactory factory = new DfsFactory();
      DfsBuilder dfsbuilder = DfsBuilder.Create("NEXRAD Data for Pixel ID = " + sPixelId, "NEXRAD_Rain_SFWMD_to_dfs0", 1);
      dfsbuilder.SetDataType(0);
      dfsbuilder.SetGeographicalProjection(factory.CreateProjectionUndefined());
      // The 3600-second default remains only for a non-equidistant axis or a single value.
      double dt = 3600;
      // An equidistant axis needs the first gap to match the average gap within one second;
      // otherwise the file gets a non-equidistant axis. A grid with a step switch, for example 60
      // then 15 minutes, fails this test because its average gap is below 3600 seconds.
      if (eqCalendarAxis && na > 1)
      {
        dt = aDateTime[1].Subtract(aDateTime[0]).TotalSeconds;
        double dt2 = aDateTime[na - 1].Subtract(aDateTime[0]).TotalSeconds / (na - 1);
        eqCalendarAxis = (Math.Abs(dt - dt2) < 1.0);
        _logfile.WriteLine("  Warning: dfs0 file set as NonEqCalendarAxis");
      }

      if (eqCalendarAxis)
        dfsbuilder.SetTemporalAxis(factory.CreateTemporalEqCalendarAxis(eumUnit.eumUsec, aDateTime[0], 0, dt));
      else
        dfsbuilder.SetTemporalAxis(factory.CreateTemporalNonEqCalendarAxis(eumUnit.eumUsec, aDateTime[0]));

      dfsbuilder.SetItemStatisticsType(StatType.RegularStat);

      DfsDynamicItemBuilder DynItem = dfsbuilder.CreateDynamicItemBuilder();
      DynItem.Set(sPixelId + " Rain", eumQuantity.Create(eumItem.eumIRainfall, eumUnit.eumUinch), DfsSimpleType.Float);
      DynItem.SetValueType(DataValueType.StepAccumulated);
      DynItem.SetAxis(factory.CreateAxisEqD0());
      DynItem.SetReferenceCoordinates(1, 2, 3);
      dfsbuilder.AddDynamicItem(DynItem.GetDynamicItemInfo());

      // The builder has been constructed with all information. Create the file.
      dfsbuilder.CreateFile(outFile);
      IDfsFile dfs = dfsbuilder.GetFile();

      // One value per time step: 0 is passed as the time for an equidistant axis, otherwise the
      // seconds since the first kept time, such as 5400 for a value 90 minutes after the start.
      float[] value = new float[1];
      for (long i = 0; i < na; i++)
      {
        value[0] = aValue[i];
        if (eqCalendarAxis)
        {
          dfs.WriteItemTimeStepNext(0, value);
        }
        else
        {
          dfs.WriteItemTimeStepNext(aDateTime[i].Subtract(aDateTime[0]).TotalSeconds, value);
          }

      }
      dfs.Close();
    } // End of saveRainDfs0, first function
    /// <summary>
    /// Alternative writer built on DFS0_2012r: it fills that object's time axis, item and value
    /// matrix settings, then calls CreateEmptyFile and WriteMatrix with the registration's
    /// full-functionality flag. The axis is chosen by the same one-second test as in saveRainDfs0,
    /// and no backup copy is made here.
    /// </summary>
    private void saveRainDfs0_slow(String sPath, String sPixelId, DateTime[] aDateTime, float[] aValue, long na, Boolean eqCalendarAxis)
    {
      if (!eqCalendarAxis)
      {
        CompressNonEqCalendarAxis(ref aDateTime, ref aValue, ref na);
      }

      DFS0_2012r dfs0rain = new DFS0_2012r();
      dfs0rain.FileName = sPixelId + ".dfs0";
      dfs0rain.FilePath = sPath;
      dfs0rain.nT = (int)na;
      dfs0rain.T0 = 0;
      dfs0rain.T = aDateTime;
      dfs0rain.TUnit = eumUnit.eumUsec;
      double dt = 3600;
      if (eqCalendarAxis && na > 1)
      {
        dt = aDateTime[1].Subtract(aDateTime[0]).TotalSeconds;
        double dt2 = aDateTime[na - 1].Subtract(aDateTime[0]).TotalSeconds / (na - 1);
        eqCalendarAxis = (Math.Abs(dt - dt2) < 1.0);
        _logfile.WriteLine("  Warning: dfs0 file set as NonEqCalendarAxis");
      }
      dfs0rain.dT = dt;
      if (eqCalendarAxis) dfs0rain.TType = TimeAxisType.CalendarEquidistant;
      else dfs0rain.TType = TimeAxisType.CalendarNonEquidistant;
      dfs0rain.nI = 1;
      dfs0rain.NameI = new string[1] { sPixelId + " Rain" };
      dfs0rain.QuantityI = new eumQuantity[1] { eumQuantity.Create(eumItem.eumIRainfall, eumUnit.eumUinch) };
      dfs0rain.DataValueTypeI = new DataValueType[1] { DataValueType.StepAccumulated };

      dfs0rain.CreateEmptyFile("NEXRAD Data for Pixel ID = " + sPixelId, "NEXRAD_Rain_SFWMD_to_dfs0", 1, true);

      dfs0rain.OkDouble = false;
      dfs0rain.OkValues = true;
      dfs0rain.Values = new float[dfs0rain.nI, dfs0rain.nT];
      for (long i = 0; i < aDateTime.Length; i++)
      {
        dfs0rain.Values[0, i] = aValue[i];
      }

      dfs0rain.WriteMatrix(_currentRegistration.OkFullFunctionality, dfs0rain.nI, 1);
      dfs0rain.Dfs0File.Close();
    } // End of saveRainDfs0, second function
    /// <summary>
    /// Keeps the first and last points and every point whose own value or a neighbour's is
    /// positive, dropping the inner points of each run of zeros, so each rain event keeps a zero on
    /// both sides. For values 0,0,0,2,0,0,0 it keeps indexes 0, 2, 3, 4 and 6 and sets na to 5. The
    /// new arrays keep the old length, so only the first na entries count, and the caller's array
    /// references are replaced rather than their contents changed.
    /// </summary>
    private void CompressNonEqCalendarAxis(ref DateTime[] aDateTime, ref float[] aValue, ref long na)
    {
      DateTime[] newDateTime = new DateTime[na];
      float[] newValue = new float[na];

      long n = 0;
      for (long i = 0; i < na; i++)
      {
        // The i == 0 and i == na - 1 tests come first so the reads at i - 1 and i + 1 never leave
        // the array.
        if (i == 0 || i == na - 1 || (aValue[i - 1] > 0) || (aValue[i] > 0) || (aValue[i + 1] > 0))
        {
          newDateTime[n] = aDateTime[i];
          newValue[n] = aValue[i];
          n++;
        }
      }

      aDateTime = newDateTime;
      aValue = newValue;
      na = n;
    } // End of CompressNonEqCalendarAxis
    /// <summary>
    /// Writes a text series named by the pixel ID without its first three characters plus ".txt",
    /// backing up an existing file the same way as saveRainDfs0. After a line "0" and a line with
    /// TSmin1 in seconds, each nonzero value is written as year, month, day and decimal hours, each
    /// padded to 8 characters, then the value with 3 decimals; a value at 14:30 has hours 14.500.
    /// Zero values are left out and eqCalendarAxis is not read.
    /// </summary>
    private void saveRainICPR(String sPath, String sPixelId, DateTime[] aDateTime, float[] aValue, long na, Boolean eqCalendarAxis)
    {
      String outFile = Path.Combine(sPath, sPixelId.Substring(3) + ".txt");

      if (File.Exists(outFile)) // Create a copy as a backup of old file
      {
        String backupName = outFile;
        while (File.Exists(backupName))
        {
          backupName = backupName.Substring(0, backupName.Length - 4) + "_.txt";
        }
        File.Copy(outFile, backupName);
      }

      StreamWriter sw = new StreamWriter(outFile);
      sw.WriteLine("0");
      sw.WriteLine(TSmin1 * 60);

      for (int i = 0; i < na; i++)
      {
        if (aValue[i] != 0)
        {
          int year = aDateTime[i].Year;
          int month = aDateTime[i].Month;
          int day = aDateTime[i].Day;
          Double hours = aDateTime[i].TimeOfDay.TotalHours;
          sw.WriteLine(year.ToString().PadRight(8) + month.ToString().PadRight(8) + day.ToString().PadRight(8) + hours.ToString("F3").PadRight(8) + aValue[i].ToString("F3"));
        }
      }
      sw.Close();
    }
    /// <summary>
    /// Select a dfs0 file whose folder holds the dfs0 files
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
      openFileDialog_FileDfs0.FileName = (textBox_NameDfs0.Text.Length > 0) ? textBox_NameDfs0.Text : "*.dfs0";

      String s = "Opening a dfs0 file ...";
      toolStripStatusLabel1.Text = s;
      _logfile.WriteLine(s);
      if (openFileDialog_FileDfs0.ShowDialog() == DialogResult.Cancel)
      {
        button_ModifySHE.Enabled = (textBox_NameDfs0.Text.Length > 0) && (textBox_NameSHE.Text.Length > 0);
      }
      else
      {
        button_FileDfs0_Click(openFileDialog_FileDfs0.FileName);
      }
      toolStripStatusLabel1.Text = "";
      _okChanging = false;
    }
    /// <summary>
    /// Records the dfs0 folder in FilePath[2] and selects it in the dfs0 path list; the SHE rewrite
    /// becomes available once a SHE file is also set.
    /// </summary>
    private void button_FileDfs0_Click(string filename)
    {
      _okChanging = true;
      toolStripProgressBar1.Value = 0;

      String s = "Opening a dfs0 file ...";
      toolStripStatusLabel1.Text = s;
      _logfile.WriteLine(s);
      if (File.Exists(filename))
      {
        textBox_NameDfs0.Text = Path.GetFileName(filename);
        string filepath = Path.GetDirectoryName(filename);
        _currentRegistration.FilePath[2] = filepath;
        UpdateInitialDir(filepath);
        updateComboBox_Path(filepath, 2);

        _logfile.WriteLine("Dfs0 file name: " + textBox_NameDfs0.Text);
        _logfile.WriteLine("File path: " + filepath);

        button_ModifySHE.Enabled = (textBox_NameSHE.Text.Length > 0);
      }
      else
      {
        button_ModifySHE.Enabled = (textBox_NameDfs0.Text.Length > 0) && (textBox_NameSHE.Text.Length > 0);
      }
      toolStripStatusLabel1.Text = "";
      _okChanging = false;
    }
    /// <summary>
    /// Select a SHE file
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
      openFileDialog_FileSHE.FileName = (textBox_NameSHE.Text.Length > 0) ? textBox_NameSHE.Text : "*.she";

      String s = "Opening a SHE file ...";
      toolStripStatusLabel1.Text = s;
      _logfile.WriteLine(s);
      if (openFileDialog_FileSHE.ShowDialog() == DialogResult.Cancel)
      {
        button_ModifySHE.Enabled = (textBox_NameDfs0.Text.Length > 0) && (textBox_NameSHE.Text.Length > 0);
      }
      else
      {
        button_FileSHE_Click(openFileDialog_FileSHE.FileName);
      }
      toolStripStatusLabel1.Text = "";
      _okChanging = false;
    }
    /// <summary>
    /// Records the SHE folder in FilePath[3]; the rewritten file and its log are written there.
    /// </summary>
    private void button_FileSHE_Click(string filename)
    {
      _okChanging = true;
      toolStripProgressBar1.Value = 0;

      String s = "Opening a SHE file ...";
      toolStripStatusLabel1.Text = s;
      _logfile.WriteLine(s);
      if (File.Exists(filename))
      {
        textBox_NameSHE.Text = Path.GetFileName(filename);
        string filepath = Path.GetDirectoryName(filename);
        _currentRegistration.FilePath[3] = filepath;
        UpdateInitialDir(filepath);
        updateComboBox_Path(filepath, 3);

        _logfile.WriteLine("SHE file name: " + textBox_NameSHE.Text);
        _logfile.WriteLine("File path: " + filepath);

        button_ModifySHE.Enabled = (textBox_NameDfs0.Text.Length > 0);
      }
      else
      {
        button_ModifySHE.Enabled = (textBox_NameDfs0.Text.Length > 0) && (textBox_NameSHE.Text.Length > 0);
      }
      toolStripStatusLabel1.Text = "";
      _okChanging = false;
    }
    /// <summary>
    /// Modify SHE files replacing GRIDCODE by dfs0 main filename and ITEM_NUMBERS = 1, Rainfall
    /// </summary>
    private void button_ModifySHE_Click(object sender, EventArgs e)
    {
      tabControl1.Enabled = false;

      // Cuts a four-character extension: "model.she" becomes "model_rain.she".
      String outName = textBox_NameSHE.Text.Substring(0, textBox_NameSHE.Text.Length - 4) + "_rain.she";
      // The log is reopened next to the output, so later messages go there rather than beside the
      // raw file.
      _logfile.Open(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), outName, "Log file created by NEXRAD_Rain_SFWMD_to_dfs0.exe");

      String[] dfs0files;
      try
      {
        // The listing only feeds the count in the log. A folder that cannot be listed shows the
        // message below and nothing is written; a folder with no dfs0 files gives an empty array
        // and the rewrite still runs.
        dfs0files = Directory.GetFiles(comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), // path
                                          "*.dfs0", // extension
                                          SearchOption.TopDirectoryOnly);
        _logfile.WriteLine("A number of " + dfs0files.Length.ToString("0") + " dfs0 files found in directory:");
        _logfile.WriteLine("  " + comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString());
      }
      catch
      {
        dfs0files = null;
      }

      if (dfs0files == null)
      {
        MessageBox.Show("There are not dfs0 files in the directory" + Environment.NewLine +
        comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(),
        "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      else
      {
        // Prefix placed before each grid code in FILE_NAME, leading from the SHE folder to the
        // dfs0 folder as computed by RelativePath.FindRelativePathDHI.
        String Folder_SHE_Dfs0 = RelativePath.FindRelativePathDHI(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(),
          comboBox_PathDfs0.Items[comboBox_PathDfs0.SelectedIndex].ToString(), false);

        toolStripProgressBar1.Value = 0;
        toolStripProgressBar1.Maximum = 100;
        Int64 nLines = 0;
        Int64 LineBytes = 0;
        String PrecipRate_init = "[PrecipitationRate]";
        String PrecipRate_last = "EndSect  // PrecipitationRate";
        Boolean ok_PrecipRate = false;
        // Time series blocks are matched by number in order: the first expected block is
        // [TIME_SERIES_1], and only after its EndSect line does the expected name move to 2. A
        // block out of that sequence is not recognised and its lines are copied unchanged.
        Int32 nTS = 1;
        String TimeSeries_init = "TIME_SERIES_";
        String TimeSeries_Sect1 = "[" + TimeSeries_init + nTS.ToString("0") + "]";
        String TimeSeries_Sect2 = "EndSect  // " + TimeSeries_init + nTS.ToString("0");
        Boolean okTS = false;
        String sGRIDCODE = "";
        String readline = "";
        Int64 nHasFile = 0;
        Int64 nNotCreated = 0;
        StreamReader sr = null;
        StreamWriter sw = null;
        try
        {
          String fullpath = Path.Combine(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), textBox_NameSHE.Text);
          FileInfo infoF = new FileInfo(fullpath);
          sr = new StreamReader(fullpath, Encoding.Default, true);
          sw = new StreamWriter(Path.Combine(comboBox_PathSHE.Items[comboBox_PathSHE.SelectedIndex].ToString(), outName), false);
          while (sr.Peek() != -1)
          {
            nLines++;
            readline = sr.ReadLine();
            LineBytes += (readline.Length + 1);
            String line = readline;
            String trimmedLine = readline.Trim();
            if (trimmedLine.Length > 0)
            {
              // Section tracking compares trimmed lines without case. The start line turns the
              // flag on before the block check below, and the EndSect line turns it off, so that
              // line is never searched for keys.
              if (!ok_PrecipRate)
              {
                ok_PrecipRate = trimmedLine.Equals(PrecipRate_init, StringComparison.OrdinalIgnoreCase);
                if (ok_PrecipRate)
                {
                  _logfile.WriteLine("Starting section " + PrecipRate_init + " at line");
                  _logfile.WriteLine(readline);
                }
              }
              else
              {
                ok_PrecipRate = !trimmedLine.Equals(PrecipRate_last, StringComparison.OrdinalIgnoreCase);
                if (!ok_PrecipRate)
                {
                  _logfile.WriteLine("Ending section " + PrecipRate_last + " at line");
                  _logfile.WriteLine(readline);
                }
              }

              if (ok_PrecipRate)
              {
                if (!okTS)
                {
                  okTS = trimmedLine.Equals(TimeSeries_Sect1, StringComparison.OrdinalIgnoreCase);
                  if (okTS)
                  {
                    _logfile.WriteLine("Starting section " + TimeSeries_Sect1 + " at line");
                    _logfile.WriteLine(readline);
                  }
                }
                else
                {
                  okTS = !trimmedLine.Equals(TimeSeries_Sect2, StringComparison.OrdinalIgnoreCase);
                  if (!okTS)
                  {
                    _logfile.WriteLine("Ending section " + TimeSeries_Sect2 + "at line");
                    _logfile.WriteLine(readline);
                    nTS++;
                    TimeSeries_Sect1 = "[" + TimeSeries_init + nTS.ToString("0") + "]";
                    TimeSeries_Sect2 = "EndSect  // " + TimeSeries_init + nTS.ToString("0");
                  }
                }
              }

              if (ok_PrecipRate && okTS)
              {
                // "GRIDCODE =" is 10 characters, so Substring(10) is the text after the equals
                // sign. A second GRIDCODE before a FILE_NAME logs a warning and replaces the
                // first; nHasFile counts GRIDCODE lines for the limit below.
                if (trimmedLine.Length >= "GRIDCODE =".Length && trimmedLine.Substring(0, "GRIDCODE =".Length).Equals("GRIDCODE =", StringComparison.OrdinalIgnoreCase))
                {
                  _logfile.WriteLine("nTS=" + nTS.ToString("0") + ": GRIDCODE at line");
                  _logfile.WriteLine(readline);
                  if (sGRIDCODE.Length > 0)
                  {
                    _logfile.WriteLine("Warning: sGRIDCODE = " + sGRIDCODE);
                  }
                  sGRIDCODE = trimmedLine.Substring(10).Trim();
                  nHasFile++;
                }
                else if (trimmedLine.Length >= "FILE_NAME =".Length && trimmedLine.Substring(0, "FILE_NAME =".Length).Equals("FILE_NAME =", StringComparison.OrdinalIgnoreCase))
                {
                  _logfile.WriteLine("nTS=" + nTS.ToString("0") + ": FILE_NAME at line");
                  _logfile.WriteLine(readline);
                  // A FILE_NAME line with no stored grid code is written as it was.
                  if (sGRIDCODE.Length == 0)
                  {
                    _logfile.WriteLine("Warning: sGRIDCODE is empty");
                  }
                  else
                  {
                    // Only the first _nMaxFree grid codes are rewritten unless the registration
                    // grants full functionality; with _nMaxFree = 1 the second GRIDCODE gets count
                    // 2, so its FILE_NAME stays as it was and is counted in nNotCreated. The
                    // stored code is cleared either way so it pairs with one FILE_NAME only.
                    if (nHasFile <= _nMaxFree || _currentRegistration.OkFullFunctionality)
                    {
                      // The replacement uses a fixed indentation and "|" delimiters around the
                      // path.
                      line = "               FILE_NAME = |" + Folder_SHE_Dfs0 + sGRIDCODE + ".dfs0|";
                      _logfile.WriteLine(line);
                    }
                    else
                    {
                      nNotCreated++;
                      _logfile.WriteLine("               FILE_NAME = |" + Folder_SHE_Dfs0 + sGRIDCODE + ".dfs0| ...  not created.");
                    }
                    sGRIDCODE = "";
                  }
                }
                else if (trimmedLine.Length >= "ITEM_NUMBERS =".Length && trimmedLine.Substring(0, "ITEM_NUMBERS =".Length).Equals("ITEM_NUMBERS =", StringComparison.OrdinalIgnoreCase))
                {
                  _logfile.WriteLine("nTS=" + nTS.ToString("0") + ": ITEM_NUMBERS at line");
                  _logfile.WriteLine(readline);
                  line = "               ITEM_NUMBERS = 1";
                  _logfile.WriteLine(line);
                }
              }
            }
            sw.WriteLine(line);
            // Progress and DoEvents run every 100 lines; LineBytes counts one byte per line break.
            if (nLines % 100 == 0)
            {
              toolStripProgressBar1.Value = (int)Math.Round(100.0 * LineBytes / infoF.Length);
              Application.DoEvents();
            }
          }
          sr.Close();
          sw.Close();
          String s2 = "File '" + outName + "' was created.";
          _logfile.WriteLine(s2);
          toolStripStatusLabel1.Text = s2;
          toolStripProgressBar1.Value = toolStripProgressBar1.Maximum;
          Application.DoEvents();

          if (nNotCreated > 0)
          {
            MessageBox.Show("Only the first " + _nMaxFree.ToString("0") + " lines for dfs0 files are created." + Environment.NewLine + nNotCreated.ToString("0") + " lines for dfs0 files were not created.", "Trial version notification", MessageBoxButtons.OK, MessageBoxIcon.Information);
          }
          // Only a completed rewrite increases the execution count used for usage tracking.
          _UT.nExecutions++;
        }
        catch
        {
          // Any read or write error closes both streams and reports the line number and text
          // reached.
          if (sr != null) sr.Close();
          if (sw != null) sw.Close();
          MessageBox.Show("Unable to read completely file " + Environment.NewLine +
            textBox_NameSHE.Text + Environment.NewLine + "At line " + nLines.ToString("0") +":" + readline,
             "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
          String s2 = "Unable to read completely the file";
          _logfile.WriteLine(s2);
          toolStripStatusLabel1.Text = s2;
        }
      }
      // The log is shown only in interactive use.
      if (!_quietMode) _logfile.Display();
      tabControl1.Enabled = true;
    }
    /// <summary>
    /// Read text file
    /// </summary>
    private String[] ReadTextFile(String path, String fileName, ref Int64 nlines)
    {
      String[] lines = new String[nlines];
      int iItem = 0;
      try
      {
        String fullpath = Path.Combine(path, fileName);
        StreamReader sr = new StreamReader(fullpath, Encoding.Default, true);
        while (sr.Peek() != -1 && iItem < nlines)
        {
          String line = sr.ReadLine().Trim();
          if (line.Length > 0)
          {
            lines[iItem] = line;
            iItem++;
          }
        }
        sr.Close();
        nlines = iItem;
      }
      catch
      {
        String s = "Unable to read file " + Environment.NewLine + fileName + Environment.NewLine + iItem + " lines read.";
        _logfile.WriteLine(s);
        MessageBox.Show(s, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
        nlines = 0;
      }
      return lines;
    }
    /// <summary>
    /// Seeds each file dialog's start folder only where none is set yet, so the first folder chosen
    /// for any file type becomes the default for the others until each has its own.
    /// </summary>
    private void UpdateInitialDir(String sDir)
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
    /// Picking another folder in a path list by hand clears the file name and opens the dialog in
    /// that folder; the guard skips this when code changes the selection.
    /// </summary>
    private void comboBox_PathRaw_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_okChanging)
      {
        textBox_NameRaw.Text = "";
        button_FileRaw_Click(null, null);
      }
    }
    private void comboBox_PathDfs0_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_okChanging)
      {
        textBox_NameDfs0.Text = "";
        button_FileDfs0_Click(null, null);
      }
    }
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
      _logfile.Close(false);
    }
    /// <summary>
    /// KeyPreview is on, so Escape reaches this handler even when a child control has focus; the
    /// long passes see the flag only after they call Application.DoEvents.
    /// </summary>
    private void NEXRAD_Rain_SFWMD_to_dfs0_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Escape)
      {
        _okESCpressed = true;
      }
    }
    /// <summary>
    /// Collect a tracking signature
    /// </summary>
    private void NEXRAD_Rain_SFWMD_to_dfs0_FormClosing(object sender, FormClosingEventArgs e)
    {
      _UT.Record();
    }
    /// <summary>
    /// Detects the date pattern from _firstLine by trial parses in a fixed order: with "/" four
    /// month and day digit widths are tried, with "-" the same four, and an 8-character date is
    /// tried as MMddyyyy and then yyyyMMdd. The one-digit variants all store the two-digit pattern,
    /// so rows with one-digit parts are read by the split fallback in the row parsers. Setting the
    /// combo index also raises its handler, which re-renders the preview; with no match the
    /// selection is cleared and a message shown.
    /// </summary>
    private void ParseDateFormat()
    {
      DateFormat = null;
      String stringDate;
      if (DateTimeSingleCol)
      {
        // With merged date and time the date is the part before the space.
        String[] str = _firstLine[(int)numericUpDown_Date.Value - 1].Split(' ');
        stringDate = str[0];
      }
      else
        stringDate = _firstLine[(int)numericUpDown_Date.Value - 1];
      if (stringDate.Contains("/"))
      {
        try
        {
          DateTime d = DateTime.ParseExact(stringDate, "MM/dd/yyyy", CultureInfo.InvariantCulture);
          DateFormat = "MM/dd/yyyy";
          comboBox_DateF.SelectedIndex = 0;
        }
        catch (Exception)
        { }

        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "M/dd/yyyy", CultureInfo.InvariantCulture);
            DateFormat = "MM/dd/yyyy";
            comboBox_DateF.SelectedIndex = 0;
          }
          catch (Exception)
          { }
        }
        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "MM/d/yyyy", CultureInfo.InvariantCulture);
            DateFormat = "MM/dd/yyyy";
            comboBox_DateF.SelectedIndex = 0;
          }
          catch (Exception)
          { }
        }
        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "M/d/yyyy", CultureInfo.InvariantCulture);
            DateFormat = "MM/dd/yyyy";
            comboBox_DateF.SelectedIndex = 0;
          }
          catch (Exception)
          { }
        }
      }
      else if (stringDate.Contains("-"))
      {
        try
        {
          DateTime d = DateTime.ParseExact(stringDate, "MM-dd-yyyy", CultureInfo.InvariantCulture);
          DateFormat = "MM-dd-yyyy";
          comboBox_DateF.SelectedIndex = 1;
        }
        catch (Exception)
        { }
        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "M-dd-yyyy", CultureInfo.InvariantCulture);
            DateFormat = "MM-dd-yyyy";
            comboBox_DateF.SelectedIndex = 1;
          }
          catch (Exception)
          { }
        }
        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "MM-d-yyyy", CultureInfo.InvariantCulture);
            DateFormat = "MM-dd-yyyy";
            comboBox_DateF.SelectedIndex = 1;
          }
          catch (Exception)
          { }
        }
        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "M-d-yyyy", CultureInfo.InvariantCulture);
            DateFormat = "MM-dd-yyyy";
            comboBox_DateF.SelectedIndex = 1;
          }
          catch (Exception)
          { }
        }
      }
      else if (stringDate.Length == 8)
      {
        try
        {
          DateTime d = DateTime.ParseExact(stringDate, "MMddyyyy", CultureInfo.InvariantCulture);
          DateFormat = "MMddyyyy";
          comboBox_DateF.SelectedIndex = 2;
        }
        catch (Exception)
        { }

        if (DateFormat == null)
        {
          try
          {
            DateTime d = DateTime.ParseExact(stringDate, "yyyyMMdd", CultureInfo.InvariantCulture);
            DateFormat = "yyyyMMdd";
            comboBox_DateF.SelectedIndex = 3;
          }
          catch (Exception)
          { }
        }
      }
      if (DateFormat == null) comboBox_DateF.SelectedIndex = -1;
      if (comboBox_DateF.SelectedIndex == -1)
        MessageBox.Show("Cannot parse Date Format.");
    }
    /// <summary>
    /// Tries five time patterns in order against the sample time attached to a fixed placeholder
    /// date: "HH:mm", "HHmm", "hh:mm tt", "HH:mm:ss", "hh:mm:ss tt"; the first that parses sets
    /// TimeFormat and the matching combo entry. Order matters: "14:30:00" fails "HH:mm" and is
    /// caught by "HH:mm:ss".
    /// </summary>
    private void ParseTimeFormat()
    {
      TimeFormat = null;
      String stringTime;
      if (DateTimeSingleCol)
      {
        String[] str = _firstLine[(int)numericUpDown_Date.Value - 1].Split(' ');
        stringTime = str[1];
      }
      else
        stringTime = _firstLine[(int)numericUpDown_Time.Value - 1];
      try
      {
        DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy HH:mm", CultureInfo.InvariantCulture);
        TimeFormat = "HH:mm";
        comboBox_TimeF.SelectedIndex = 0;
      }
      catch (Exception)
      { }

      if (TimeFormat == null)
      {
        try
        {
          DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy HHmm", CultureInfo.InvariantCulture);
          TimeFormat = "HHmm";
          comboBox_TimeF.SelectedIndex = 1;
        }
        catch (Exception)
        { }
      }
      if (TimeFormat == null)
      {
        try
        {
          DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture);
          TimeFormat = "hh:mm tt";
          comboBox_TimeF.SelectedIndex = 2;
        }
        catch (Exception)
        { }
      }
      if (TimeFormat == null)
      {
        try
        {
          DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
          TimeFormat = "HH:mm:ss";
          comboBox_TimeF.SelectedIndex = 3;
        }
        catch (Exception)
        { }
      }
      if (TimeFormat == null)
      {
        try
        {
          DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
          TimeFormat = "hh:mm:ss tt";
          comboBox_TimeF.SelectedIndex = 4;
        }
        catch (Exception)
        { }
      }
      if (TimeFormat == null) comboBox_TimeF.SelectedIndex = -1;
      if (comboBox_TimeF.SelectedIndex == -1)
        MessageBox.Show("Cannot parse Time Format.");

      // With merged columns the Time spinner is pointed at the combined date cell; when this
      // changes its value, its handler runs this method once more, and that second assignment
      // changes nothing and stops there.
      if (DateTimeSingleCol)
        numericUpDown_Time.Value = numericUpDown_Date.Value;
    }
    /// <summary>
    /// Re-renders the preview after a column or format change: the header row is kept, and each
    /// later row is cut back to its text before " =&gt; " and parsed again with the current columns
    /// and formats. Every row after the first must carry that suffix, which Populate_listBox and
    /// this method add. A failing row gets " =&gt; Cannot be parsed." instead, and the value is
    /// shown as text without float parsing.
    /// </summary>
    private void FormatPreview()
    {

      String[] lines = new String[listBox_preview.Items.Count];
      listBox_preview.Items.CopyTo(lines, 0);
      listBox_preview.Items.Clear();
      for (int i = 0; i < lines.Length; i++)
      {
        String line = lines[i].Trim();
        line = line.Substring(0, (i == 0) ? line.Length : line.IndexOf(" => "));
        try
        {
          if (i > 0)
          {
            String[] cells = line.Split(_separators, StringSplitOptions.RemoveEmptyEntries);
            String tempPixelID = cells[(int)numericUpDown_PixelID.Value - 1];

            String stringDate, stringTime;
            if (DateTimeSingleCol)
            {
              cells = SetDateTimeToSingleColumn(cells);
              String[] str = cells[(int)numericUpDown_Date.Value - 1].Split(' ');
              stringDate = str[0];
              stringTime = str[1];
            }
            else
            {
              stringDate = cells[(int)numericUpDown_Date.Value - 1];
              stringTime = cells[(int)numericUpDown_Time.Value - 1];
            }

            DateTime d;
            if (!DateTime.TryParseExact(stringDate + " " + stringTime,
                                  DateFormat + " " + TimeFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
            {
              String[] f;
              if (DateFormat.Contains("/"))
                f = stringDate.Split('/');
              else
                f = stringDate.Split('-');
              d = new DateTime(Convert.ToInt32(f[2]), Convert.ToInt32(f[0]), Convert.ToInt32(f[1]));
              DateTime t = DateTime.ParseExact("1/31/2000 " + stringTime, "M/dd/yyyy " + TimeFormat, CultureInfo.InvariantCulture);
              d = d.AddHours(t.Hour);
              d = d.AddMinutes(t.Minute);
              d = d.AddSeconds(t.Second);
            }

            String tempRain = cells[(int)numericUpDown_Value.Value - 1];
            line += " => " + tempPixelID + ", " + d.ToString() + ", " + tempRain;
          }
        }
        catch (Exception)
        {
          line += " => Cannot be parsed.";
        }
        listBox_preview.Items.Add(line);
      }
    }

    /// <summary>
    /// Maps the four list entries to exact-parse patterns; a cleared selection (-1) keeps the
    /// previous pattern.
    /// </summary>
    private void comboBox_DateF_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (comboBox_DateF.SelectedIndex)
      {
        case 0: DateFormat = "MM/dd/yyyy"; break;
        case 1: DateFormat = "MM-dd-yyyy"; break;
        case 2: DateFormat = "MMddyyyy"; break;
        case 3: DateFormat = "yyyyMMdd"; break;
      }
      FormatPreview();
    }

    /// <summary>
    /// Maps the five list entries to exact-parse patterns; a cleared selection (-1) keeps the
    /// previous pattern.
    /// </summary>
    private void comboBox_TimeF_SelectedIndexChanged(object sender, EventArgs e)
    {
      switch (comboBox_TimeF.SelectedIndex)
      {
        case 0: TimeFormat = "HH:mm"; break;
        case 1: TimeFormat = "HHmm"; break;
        case 2: TimeFormat = "hh:mm tt"; break;
        case 3: TimeFormat = "HH:mm:ss"; break;
        case 4: TimeFormat = "hh:mm:ss tt"; break;
      }
      FormatPreview();
    }

    /// <summary>
    /// Rebuilds the output step list so it offers only steps at least as coarse as the input: mixed
    /// or 15-minute input offers hourly and daily, hourly input offers daily, and daily input
    /// offers only "Same as Input".
    /// </summary>
    private void comboBox_InTS_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (comboBox_InTS.SelectedIndex != -1)
      {
        comboBox_OutTS.Items.Clear();
        comboBox_OutTS.Items.Add("Same as Input");
        switch (comboBox_InTS.SelectedIndex)
        {
          case 0:
          case 1:
            comboBox_OutTS.Items.Add("Hourly");
            comboBox_OutTS.Items.Add("Daily");
            break;
          case 2:
            comboBox_OutTS.Items.Add("Daily");
            break;
        }
      }
    }

    /// <summary>
    /// Sets TSmin1 and TSmin2 in minutes from the output choice. "Same as Input" copies the input
    /// entry, where the mixed entry gives 60 before the switch and 15 after; a fixed choice sets
    /// both to one step, so the grid never switches. Text that matches no case leaves both
    /// unchanged.
    /// </summary>
    private void comboBox_OutTS_SelectedIndexChanged(object sender, EventArgs e)
    {
      String ts = comboBox_OutTS.Text;
      switch (ts)
      {
        case "Same as Input":
          if (comboBox_InTS.Text.Equals("15 Min"))
          {
            TSmin1 = 15; TSmin2 = 15;
          }
          else if (comboBox_InTS.Text.Equals("Hourly"))
          {
            TSmin1 = 60; TSmin2 = 60;
          }
          else if (comboBox_InTS.Text.Equals("Daily"))
          {
            TSmin1 = 24 * 60; TSmin2 = 24 * 60;
          }
          else if (comboBox_InTS.Text.Equals("Hourly through 2001, 15 Min 2002 onward"))
          {
            TSmin1 = 60; TSmin2 = 15;
          }
          break;

        case "15 Min":
          TSmin1 = 15; TSmin2 = TSmin1;
          break;

        case "Hourly":
          TSmin1 = 60; TSmin2 = TSmin1;
          break;

        case "Daily":
          TSmin1 = 24 * 60; TSmin2 = TSmin1;
          break;
      }
    }

    #region Windows Form Designer generated code

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the designer components before the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: creates the controls of both tabs, sets their defaults (column spinners 1
    /// to 4, compression and Undefined options on, KeyPreview on) and attaches the handlers above
    /// to their events.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NEXRAD_Rain_SFWMD_to_dfs0_2012));
      menuStrip1 = new MenuStrip();
      aboutToolStripMenuItem = new ToolStripMenuItem();
      openFileDialog_FileRaw = new OpenFileDialog();
      statusStrip1 = new StatusStrip();
      toolStripProgressBar1 = new ToolStripProgressBar();
      toolStripStatusLabel1 = new ToolStripStatusLabel();
      label_PathRaw = new Label();
      textBox_NameRaw = new TextBox();
      button_FileRaw = new Button();
      label_NameRaw = new Label();
      button_CreateDfs0Raw = new Button();
      listBox_preview = new ListBox();
      groupBox_columns = new GroupBox();
      comboBox_TimeF = new ComboBox();
      comboBox_DateF = new ComboBox();
      label_TimeH = new Label();
      numericUpDown_Time = new NumericUpDown();
      label_Time = new Label();
      label_ValueH = new Label();
      numericUpDown_Value = new NumericUpDown();
      label_Value = new Label();
      label_PixelIDH = new Label();
      numericUpDown_PixelID = new NumericUpDown();
      label_PixelID = new Label();
      label_DateH = new Label();
      numericUpDown_Date = new NumericUpDown();
      label_Date = new Label();
      tabControl1 = new TabControl();
      tabPage1 = new TabPage();
      groupBox1 = new GroupBox();
      checkBox_Undefined = new CheckBox();
      groupBox_TimeSteps = new GroupBox();
      label_OutTS = new Label();
      label_InTS = new Label();
      comboBox_OutTS = new ComboBox();
      comboBox_InTS = new ComboBox();
      groupBox5 = new GroupBox();
      checkBox_NonEq1 = new CheckBox();
      groupBox_Time = new GroupBox();
      textBox_2002TS = new TextBox();
      textBox_2001TS = new TextBox();
      label_2002TS = new Label();
      label_2001TS = new Label();
      label_TS = new Label();
      numericUpDown_DEyyyy = new NumericUpDown();
      numericUpDown_DSyyyy = new NumericUpDown();
      numericUpDown_DSmo = new NumericUpDown();
      numericUpDown_DEmo = new NumericUpDown();
      numericUpDown_DSdd = new NumericUpDown();
      numericUpDown_DEdd = new NumericUpDown();
      label2 = new Label();
      label1 = new Label();
      label_days = new Label();
      label_DateEnd = new Label();
      label_DateStart = new Label();
      groupBox_Raw = new GroupBox();
      comboBox_PathRaw = new ComboBox();
      button_TimeFromRawData = new Button();
      tabPage3 = new TabPage();
      button_ModifySHE = new Button();
      groupBox4 = new GroupBox();
      comboBox_PathSHE = new ComboBox();
      label_FileSHE = new Label();
      label_PathSHE = new Label();
      button_FileSHE = new Button();
      textBox_NameSHE = new TextBox();
      groupBox3 = new GroupBox();
      comboBox_PathDfs0 = new ComboBox();
      label_NameDfs0 = new Label();
      label_PathDfs0 = new Label();
      button_FileDfs0 = new Button();
      textBox_NameDfs0 = new TextBox();
      openFileDialog_FileDfs0 = new OpenFileDialog();
      openFileDialog_FileSHE = new OpenFileDialog();
      openFileDialog_FileCsv = new OpenFileDialog();
      menuStrip1.SuspendLayout();
      statusStrip1.SuspendLayout();
      groupBox_columns.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_Time)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_Value)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_PixelID)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_Date)).BeginInit();
      tabControl1.SuspendLayout();
      tabPage1.SuspendLayout();
      groupBox1.SuspendLayout();
      groupBox_TimeSteps.SuspendLayout();
      groupBox5.SuspendLayout();
      groupBox_Time.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DEyyyy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DSyyyy)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DSmo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DEmo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DSdd)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DEdd)).BeginInit();
      groupBox_Raw.SuspendLayout();
      tabPage3.SuspendLayout();
      groupBox4.SuspendLayout();
      groupBox3.SuspendLayout();
      SuspendLayout();

      menuStrip1.Items.AddRange(new ToolStripItem[] { aboutToolStripMenuItem });
      menuStrip1.Location = new Point(0, 0);
      menuStrip1.Name = "menuStrip1";
      menuStrip1.Size = new Size(580, 24);
      menuStrip1.TabIndex = 10;
      menuStrip1.Text = "menuStrip1";

      aboutToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
      aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
      aboutToolStripMenuItem.Size = new Size(52, 20);
      aboutToolStripMenuItem.Text = "About";
      aboutToolStripMenuItem.Click += new EventHandler(aboutToolStripMenuItem_Click);

      openFileDialog_FileRaw.DefaultExt = "*.dat";
      openFileDialog_FileRaw.FileName = "*.dat";
      openFileDialog_FileRaw.Filter = "Data file|*.dat|CSV file|*.csv|Text file|*.txt|All files|*.*";
      openFileDialog_FileRaw.Title = "Text file with raw NexRad rainfall data from SFWMD";

      statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripProgressBar1, toolStripStatusLabel1 });
      statusStrip1.Location = new Point(0, 684);
      statusStrip1.Name = "statusStrip1";
      statusStrip1.Size = new Size(580, 22);
      statusStrip1.TabIndex = 11;

      toolStripProgressBar1.Name = "toolStripProgressBar1";
      toolStripProgressBar1.Size = new Size(200, 16);

      toolStripStatusLabel1.Name = "toolStripStatusLabel1";
      toolStripStatusLabel1.Size = new Size(16, 17);
      toolStripStatusLabel1.Text = "...";

      label_PathRaw.AutoSize = true;
      label_PathRaw.Location = new Point(9, 55);
      label_PathRaw.Name = "label_PathRaw";
      label_PathRaw.Size = new Size(32, 13);
      label_PathRaw.TabIndex = 15;
      label_PathRaw.Text = "Path:";

      textBox_NameRaw.Location = new Point(123, 19);
      textBox_NameRaw.Name = "textBox_NameRaw";
      textBox_NameRaw.ReadOnly = true;
      textBox_NameRaw.Size = new Size(354, 20);
      textBox_NameRaw.TabIndex = 12;

      button_FileRaw.Location = new Point(483, 18);
      button_FileRaw.Name = "button_FileRaw";
      button_FileRaw.Size = new Size(37, 22);
      button_FileRaw.TabIndex = 13;
      button_FileRaw.Text = "...";
      button_FileRaw.UseVisualStyleBackColor = true;
      button_FileRaw.Click += new EventHandler(button_FileRaw_Click);

      label_NameRaw.AutoSize = true;
      label_NameRaw.Location = new Point(9, 23);
      label_NameRaw.Name = "label_NameRaw";
      label_NameRaw.Size = new Size(108, 13);
      label_NameRaw.TabIndex = 16;
      label_NameRaw.Text = "Raw Data File Name:";

      button_CreateDfs0Raw.Enabled = false;
      button_CreateDfs0Raw.Location = new Point(424, 513);
      button_CreateDfs0Raw.Name = "button_CreateDfs0Raw";
      button_CreateDfs0Raw.Size = new Size(115, 36);
      button_CreateDfs0Raw.TabIndex = 8;
      button_CreateDfs0Raw.Text = "Create dfs0 files from raw data";
      button_CreateDfs0Raw.UseVisualStyleBackColor = true;
      button_CreateDfs0Raw.Click += new EventHandler(button_CreateDfs0_Click);

      listBox_preview.FormattingEnabled = true;
      listBox_preview.Location = new Point(11, 99);
      listBox_preview.Name = "listBox_preview";
      listBox_preview.SelectionMode = SelectionMode.MultiExtended;
      listBox_preview.Size = new Size(528, 82);
      listBox_preview.TabIndex = 2;
      listBox_preview.TabStop = false;

      groupBox_columns.Controls.Add(comboBox_TimeF);
      groupBox_columns.Controls.Add(comboBox_DateF);
      groupBox_columns.Controls.Add(label_TimeH);
      groupBox_columns.Controls.Add(numericUpDown_Time);
      groupBox_columns.Controls.Add(label_Time);
      groupBox_columns.Controls.Add(label_ValueH);
      groupBox_columns.Controls.Add(numericUpDown_Value);
      groupBox_columns.Controls.Add(label_Value);
      groupBox_columns.Controls.Add(label_PixelIDH);
      groupBox_columns.Controls.Add(numericUpDown_PixelID);
      groupBox_columns.Controls.Add(label_PixelID);
      groupBox_columns.Controls.Add(label_DateH);
      groupBox_columns.Controls.Add(numericUpDown_Date);
      groupBox_columns.Controls.Add(label_Date);
      groupBox_columns.Location = new Point(11, 187);
      groupBox_columns.Name = "groupBox_columns";
      groupBox_columns.Size = new Size(292, 126);
      groupBox_columns.TabIndex = 3;
      groupBox_columns.TabStop = false;
      groupBox_columns.Text = "Column Selection and Format";

      comboBox_TimeF.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox_TimeF.FormattingEnabled = true;
      comboBox_TimeF.Items.AddRange(new object[] { "HH:MM", "HHMM", "HH:MM AM", "HH:MM:SS", "HH:MM:SS AM" });
      comboBox_TimeF.Location = new Point(177, 72);
      comboBox_TimeF.MaxDropDownItems = 1;
      comboBox_TimeF.Name = "comboBox_TimeF";
      comboBox_TimeF.Size = new Size(104, 21);
      comboBox_TimeF.TabIndex = 30;
      comboBox_TimeF.SelectedIndexChanged += new EventHandler(comboBox_TimeF_SelectedIndexChanged);

      comboBox_DateF.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox_DateF.FormattingEnabled = true;
      comboBox_DateF.Items.AddRange(new object[] { "MM/DD/YYYY", "MM-DD-YYYY", "MMDDYYYY", "YYYYMMDD" });
      comboBox_DateF.Location = new Point(177, 46);
      comboBox_DateF.MaxDropDownItems = 1;
      comboBox_DateF.Name = "comboBox_DateF";
      comboBox_DateF.Size = new Size(104, 21);
      comboBox_DateF.TabIndex = 29;
      comboBox_DateF.SelectedIndexChanged += new EventHandler(comboBox_DateF_SelectedIndexChanged);

      label_TimeH.AutoSize = true;
      label_TimeH.Location = new Point(107, 75);
      label_TimeH.Name = "label_TimeH";
      label_TimeH.Size = new Size(40, 13);
      label_TimeH.TabIndex = 27;
      label_TimeH.Text = "header";

      numericUpDown_Time.Enabled = false;
      numericUpDown_Time.Location = new Point(67, 71);
      numericUpDown_Time.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_Time.Name = "numericUpDown_Time";
      numericUpDown_Time.Size = new Size(31, 20);
      numericUpDown_Time.TabIndex = 28;
      numericUpDown_Time.TextAlign = HorizontalAlignment.Center;
      numericUpDown_Time.Value = new decimal(new int[] { 3, 0, 0, 0 });
      numericUpDown_Time.ValueChanged += new EventHandler(numericUpDown_Time_ValueChanged);

      label_Time.AutoSize = true;
      label_Time.Location = new Point(6, 75);
      label_Time.Name = "label_Time";
      label_Time.Size = new Size(33, 13);
      label_Time.TabIndex = 26;
      label_Time.Text = "Time:";

      label_ValueH.AutoSize = true;
      label_ValueH.Location = new Point(107, 101);
      label_ValueH.Name = "label_ValueH";
      label_ValueH.Size = new Size(40, 13);
      label_ValueH.TabIndex = 25;
      label_ValueH.Text = "header";

      numericUpDown_Value.Enabled = false;
      numericUpDown_Value.Location = new Point(67, 97);
      numericUpDown_Value.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_Value.Name = "numericUpDown_Value";
      numericUpDown_Value.Size = new Size(31, 20);
      numericUpDown_Value.TabIndex = 22;
      numericUpDown_Value.TextAlign = HorizontalAlignment.Center;
      numericUpDown_Value.Value = new decimal(new int[] { 4, 0, 0, 0 });
      numericUpDown_Value.ValueChanged += new EventHandler(numericUpDown_Value_ValueChanged);

      label_Value.AutoSize = true;
      label_Value.Location = new Point(6, 101);
      label_Value.Name = "label_Value";
      label_Value.Size = new Size(61, 13);
      label_Value.TabIndex = 23;
      label_Value.Text = "Rain (inch):";

      label_PixelIDH.AutoSize = true;
      label_PixelIDH.Location = new Point(107, 23);
      label_PixelIDH.Name = "label_PixelIDH";
      label_PixelIDH.Size = new Size(40, 13);
      label_PixelIDH.TabIndex = 22;
      label_PixelIDH.Text = "header";

      numericUpDown_PixelID.Enabled = false;
      numericUpDown_PixelID.Location = new Point(67, 19);
      numericUpDown_PixelID.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_PixelID.Name = "numericUpDown_PixelID";
      numericUpDown_PixelID.Size = new Size(31, 20);
      numericUpDown_PixelID.TabIndex = 20;
      numericUpDown_PixelID.TextAlign = HorizontalAlignment.Center;
      numericUpDown_PixelID.Value = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_PixelID.ValueChanged += new EventHandler(numericUpDown_PixelID_ValueChanged);

      label_PixelID.AutoSize = true;
      label_PixelID.Location = new Point(6, 23);
      label_PixelID.Name = "label_PixelID";
      label_PixelID.Size = new Size(46, 13);
      label_PixelID.TabIndex = 20;
      label_PixelID.Text = "Pixel ID:";

      label_DateH.AutoSize = true;
      label_DateH.Location = new Point(107, 49);
      label_DateH.Name = "label_DateH";
      label_DateH.Size = new Size(40, 13);
      label_DateH.TabIndex = 19;
      label_DateH.Text = "header";

      numericUpDown_Date.Enabled = false;
      numericUpDown_Date.Location = new Point(67, 45);
      numericUpDown_Date.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_Date.Name = "numericUpDown_Date";
      numericUpDown_Date.Size = new Size(31, 20);
      numericUpDown_Date.TabIndex = 21;
      numericUpDown_Date.TextAlign = HorizontalAlignment.Center;
      numericUpDown_Date.Value = new decimal(new int[] { 2, 0, 0, 0 });
      numericUpDown_Date.ValueChanged += new EventHandler(numericUpDown_Date_ValueChanged);

      label_Date.AutoSize = true;
      label_Date.Location = new Point(6, 49);
      label_Date.Name = "label_Date";
      label_Date.Size = new Size(33, 13);
      label_Date.TabIndex = 17;
      label_Date.Text = "Date:";

      tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tabControl1.Controls.Add(tabPage1);
      tabControl1.Controls.Add(tabPage3);
      tabControl1.Location = new Point(12, 27);
      tabControl1.Name = "tabControl1";
      tabControl1.SelectedIndex = 0;
      tabControl1.Size = new Size(560, 650);
      tabControl1.TabIndex = 31;

      tabPage1.Controls.Add(groupBox1);
      tabPage1.Controls.Add(groupBox_TimeSteps);
      tabPage1.Controls.Add(groupBox5);
      tabPage1.Controls.Add(groupBox_Time);
      tabPage1.Controls.Add(groupBox_Raw);
      tabPage1.Controls.Add(button_TimeFromRawData);
      tabPage1.Controls.Add(listBox_preview);
      tabPage1.Controls.Add(groupBox_columns);
      tabPage1.Controls.Add(button_CreateDfs0Raw);
      tabPage1.Location = new Point(4, 22);
      tabPage1.Name = "tabPage1";
      tabPage1.Padding = new Padding(3);
      tabPage1.Size = new Size(552, 624);
      tabPage1.TabIndex = 0;
      tabPage1.Text = "Create dfs0 from Raw";
      tabPage1.UseVisualStyleBackColor = true;

      groupBox1.Controls.Add(checkBox_Undefined);
      groupBox1.Location = new Point(11, 555);
      groupBox1.Name = "groupBox1";
      groupBox1.Size = new Size(210, 44);
      groupBox1.TabIndex = 8;
      groupBox1.TabStop = false;
      groupBox1.Text = "Undefined Option";

      checkBox_Undefined.AutoSize = true;
      checkBox_Undefined.Checked = true;
      checkBox_Undefined.CheckState = CheckState.Checked;
      checkBox_Undefined.Location = new Point(9, 19);
      checkBox_Undefined.Name = "checkBox_Undefined";
      checkBox_Undefined.Size = new Size(197, 17);
      checkBox_Undefined.TabIndex = 0;
      checkBox_Undefined.Text = "Replace Undefined values with zero";
      checkBox_Undefined.UseVisualStyleBackColor = true;

      groupBox_TimeSteps.Controls.Add(label_OutTS);
      groupBox_TimeSteps.Controls.Add(label_InTS);
      groupBox_TimeSteps.Controls.Add(comboBox_OutTS);
      groupBox_TimeSteps.Controls.Add(comboBox_InTS);
      groupBox_TimeSteps.Location = new Point(11, 425);
      groupBox_TimeSteps.Name = "groupBox_TimeSteps";
      groupBox_TimeSteps.Size = new Size(413, 76);
      groupBox_TimeSteps.TabIndex = 6;
      groupBox_TimeSteps.TabStop = false;
      groupBox_TimeSteps.Text = "Time Steps in Input and Output";

      label_OutTS.AutoSize = true;
      label_OutTS.Location = new Point(6, 46);
      label_OutTS.Name = "label_OutTS";
      label_OutTS.Size = new Size(110, 13);
      label_OutTS.TabIndex = 3;
      label_OutTS.Text = "Output dfs0 time step:";

      label_InTS.AutoSize = true;
      label_InTS.Location = new Point(6, 22);
      label_InTS.Name = "label_InTS";
      label_InTS.Size = new Size(103, 13);
      label_InTS.TabIndex = 2;
      label_InTS.Text = "Input data time step:";

      comboBox_OutTS.FormattingEnabled = true;
      comboBox_OutTS.Items.AddRange(new object[] { "Same as Input" });
      comboBox_OutTS.Location = new Point(129, 46);
      comboBox_OutTS.Name = "comboBox_OutTS";
      comboBox_OutTS.Size = new Size(266, 21);
      comboBox_OutTS.TabIndex = 1;
      comboBox_OutTS.SelectedIndexChanged += new EventHandler(comboBox_OutTS_SelectedIndexChanged);

      comboBox_InTS.FormattingEnabled = true;
      comboBox_InTS.Items.AddRange(new object[] { "Hourly through 2001, 15 Min 2002 onward", "15 Min", "Hourly", "Daily" });
      comboBox_InTS.Location = new Point(129, 19);
      comboBox_InTS.Name = "comboBox_InTS";
      comboBox_InTS.Size = new Size(266, 21);
      comboBox_InTS.TabIndex = 0;
      comboBox_InTS.SelectedIndexChanged += new EventHandler(comboBox_InTS_SelectedIndexChanged);

      groupBox5.Controls.Add(checkBox_NonEq1);
      groupBox5.Location = new Point(11, 504);
      groupBox5.Name = "groupBox5";
      groupBox5.Size = new Size(401, 47);
      groupBox5.TabIndex = 7;
      groupBox5.TabStop = false;
      groupBox5.Text = "Compression Option";

      checkBox_NonEq1.AutoSize = true;
      checkBox_NonEq1.Checked = true;
      checkBox_NonEq1.CheckState = CheckState.Checked;
      checkBox_NonEq1.Location = new Point(9, 19);
      checkBox_NonEq1.Name = "checkBox_NonEq1";
      checkBox_NonEq1.Size = new Size(393, 17);
      checkBox_NonEq1.TabIndex = 0;
      checkBox_NonEq1.Text = "Use Non equidistant Calendar Axis and remove most of the zero rainfall values";
      checkBox_NonEq1.UseVisualStyleBackColor = true;

      groupBox_Time.Controls.Add(textBox_2002TS);
      groupBox_Time.Controls.Add(textBox_2001TS);
      groupBox_Time.Controls.Add(label_2002TS);
      groupBox_Time.Controls.Add(label_2001TS);
      groupBox_Time.Controls.Add(label_TS);
      groupBox_Time.Controls.Add(numericUpDown_DEyyyy);
      groupBox_Time.Controls.Add(numericUpDown_DSyyyy);
      groupBox_Time.Controls.Add(numericUpDown_DSmo);
      groupBox_Time.Controls.Add(numericUpDown_DEmo);
      groupBox_Time.Controls.Add(numericUpDown_DSdd);
      groupBox_Time.Controls.Add(numericUpDown_DEdd);
      groupBox_Time.Controls.Add(label2);
      groupBox_Time.Controls.Add(label1);
      groupBox_Time.Controls.Add(label_days);
      groupBox_Time.Controls.Add(label_DateEnd);
      groupBox_Time.Controls.Add(label_DateStart);
      groupBox_Time.Location = new Point(11, 319);
      groupBox_Time.Name = "groupBox_Time";
      groupBox_Time.Size = new Size(351, 100);
      groupBox_Time.TabIndex = 4;
      groupBox_Time.TabStop = false;
      groupBox_Time.Text = "Extraction period";

      textBox_2002TS.Location = new Point(302, 68);
      textBox_2002TS.Name = "textBox_2002TS";
      textBox_2002TS.Size = new Size(43, 20);
      textBox_2002TS.TabIndex = 71;
      textBox_2002TS.Text = "15";

      textBox_2001TS.Location = new Point(302, 42);
      textBox_2001TS.Name = "textBox_2001TS";
      textBox_2001TS.Size = new Size(43, 20);
      textBox_2001TS.TabIndex = 70;
      textBox_2001TS.Text = "60";

      label_2002TS.AutoSize = true;
      label_2002TS.Location = new Point(228, 72);
      label_2002TS.Name = "label_2002TS";
      label_2002TS.Size = new Size(71, 13);
      label_2002TS.TabIndex = 69;
      label_2002TS.Text = "2002 Onward";

      label_2001TS.AutoSize = true;
      label_2001TS.Location = new Point(230, 46);
      label_2001TS.Name = "label_2001TS";
      label_2001TS.Size = new Size(65, 13);
      label_2001TS.TabIndex = 68;
      label_2001TS.Text = "Before 2002";

      label_TS.AutoSize = true;
      label_TS.Location = new Point(233, 22);
      label_TS.Name = "label_TS";
      label_TS.Size = new Size(85, 13);
      label_TS.TabIndex = 67;
      label_TS.Text = "Time Steps (min)";

      numericUpDown_DEyyyy.Location = new Point(68, 66);
      numericUpDown_DEyyyy.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
      numericUpDown_DEyyyy.Name = "numericUpDown_DEyyyy";
      numericUpDown_DEyyyy.Size = new Size(50, 20);
      numericUpDown_DEyyyy.TabIndex = 7;
      numericUpDown_DEyyyy.TextAlign = HorizontalAlignment.Center;
      numericUpDown_DEyyyy.Value = new decimal(new int[] { 2020, 0, 0, 0 });
      numericUpDown_DEyyyy.ValueChanged += new EventHandler(numericUpDown_DEyyyy_ValueChanged);

      numericUpDown_DSyyyy.Location = new Point(68, 39);
      numericUpDown_DSyyyy.Maximum = new decimal(new int[] { 4000, 0, 0, 0 });
      numericUpDown_DSyyyy.Name = "numericUpDown_DSyyyy";
      numericUpDown_DSyyyy.Size = new Size(50, 20);
      numericUpDown_DSyyyy.TabIndex = 1;
      numericUpDown_DSyyyy.TextAlign = HorizontalAlignment.Center;
      numericUpDown_DSyyyy.Value = new decimal(new int[] { 1996, 0, 0, 0 });
      numericUpDown_DSyyyy.ValueChanged += new EventHandler(numericUpDown_DSyyyy_ValueChanged);

      numericUpDown_DSmo.Location = new Point(124, 39);
      numericUpDown_DSmo.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
      numericUpDown_DSmo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DSmo.Name = "numericUpDown_DSmo";
      numericUpDown_DSmo.Size = new Size(40, 20);
      numericUpDown_DSmo.TabIndex = 2;
      numericUpDown_DSmo.TextAlign = HorizontalAlignment.Center;
      numericUpDown_DSmo.Value = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DSmo.ValueChanged += new EventHandler(numericUpDown_DSmo_ValueChanged);

      numericUpDown_DEmo.Location = new Point(124, 66);
      numericUpDown_DEmo.Maximum = new decimal(new int[] { 12, 0, 0, 0 });
      numericUpDown_DEmo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DEmo.Name = "numericUpDown_DEmo";
      numericUpDown_DEmo.Size = new Size(40, 20);
      numericUpDown_DEmo.TabIndex = 8;
      numericUpDown_DEmo.TextAlign = HorizontalAlignment.Center;
      numericUpDown_DEmo.Value = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DEmo.ValueChanged += new EventHandler(numericUpDown_DEmo_ValueChanged);

      numericUpDown_DSdd.Location = new Point(170, 39);
      numericUpDown_DSdd.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
      numericUpDown_DSdd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DSdd.Name = "numericUpDown_DSdd";
      numericUpDown_DSdd.Size = new Size(40, 20);
      numericUpDown_DSdd.TabIndex = 3;
      numericUpDown_DSdd.TextAlign = HorizontalAlignment.Center;
      numericUpDown_DSdd.Value = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DSdd.ValueChanged += new EventHandler(numericUpDown_DSdd_ValueChanged);

      numericUpDown_DEdd.Location = new Point(170, 66);
      numericUpDown_DEdd.Maximum = new decimal(new int[] { 31, 0, 0, 0 });
      numericUpDown_DEdd.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DEdd.Name = "numericUpDown_DEdd";
      numericUpDown_DEdd.Size = new Size(40, 20);
      numericUpDown_DEdd.TabIndex = 9;
      numericUpDown_DEdd.TextAlign = HorizontalAlignment.Center;
      numericUpDown_DEdd.Value = new decimal(new int[] { 1, 0, 0, 0 });
      numericUpDown_DEdd.ValueChanged += new EventHandler(numericUpDown_DEdd_ValueChanged);

      label2.AutoSize = true;
      label2.Location = new Point(74, 20);
      label2.Name = "label2";
      label2.Size = new Size(27, 13);
      label2.TabIndex = 66;
      label2.Text = "yyyy";

      label1.AutoSize = true;
      label1.Location = new Point(126, 20);
      label1.Name = "label1";
      label1.Size = new Size(23, 13);
      label1.TabIndex = 65;
      label1.Text = "mm";

      label_days.AutoSize = true;
      label_days.Location = new Point(174, 20);
      label_days.Name = "label_days";
      label_days.Size = new Size(19, 13);
      label_days.TabIndex = 54;
      label_days.Text = "dd";

      label_DateEnd.AutoSize = true;
      label_DateEnd.Location = new Point(6, 68);
      label_DateEnd.Name = "label_DateEnd";
      label_DateEnd.Size = new Size(55, 13);
      label_DateEnd.TabIndex = 48;
      label_DateEnd.Text = "Date End:";

      label_DateStart.AutoSize = true;
      label_DateStart.Location = new Point(6, 41);
      label_DateStart.Name = "label_DateStart";
      label_DateStart.Size = new Size(58, 13);
      label_DateStart.TabIndex = 0;
      label_DateStart.Text = "Date Start:";

      groupBox_Raw.Controls.Add(comboBox_PathRaw);
      groupBox_Raw.Controls.Add(textBox_NameRaw);
      groupBox_Raw.Controls.Add(label_PathRaw);
      groupBox_Raw.Controls.Add(label_NameRaw);
      groupBox_Raw.Controls.Add(button_FileRaw);
      groupBox_Raw.Location = new Point(11, 6);
      groupBox_Raw.Name = "groupBox_Raw";
      groupBox_Raw.Size = new Size(528, 87);
      groupBox_Raw.TabIndex = 1;
      groupBox_Raw.TabStop = false;
      groupBox_Raw.Text = "Raw Data File";

      comboBox_PathRaw.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox_PathRaw.FormattingEnabled = true;
      comboBox_PathRaw.Location = new Point(45, 50);
      comboBox_PathRaw.MaxDropDownItems = 1;
      comboBox_PathRaw.Name = "comboBox_PathRaw";
      comboBox_PathRaw.Size = new Size(475, 21);
      comboBox_PathRaw.TabIndex = 14;
      comboBox_PathRaw.SelectedIndexChanged += new EventHandler(comboBox_PathRaw_SelectedIndexChanged);

      button_TimeFromRawData.Enabled = false;
      button_TimeFromRawData.Location = new Point(309, 190);
      button_TimeFromRawData.Name = "button_TimeFromRawData";
      button_TimeFromRawData.Size = new Size(115, 64);
      button_TimeFromRawData.TabIndex = 5;
      button_TimeFromRawData.Text = "Set extraction period and minimum time step from raw data";
      button_TimeFromRawData.UseVisualStyleBackColor = true;
      button_TimeFromRawData.Click += new EventHandler(button_TimeFromRawData_Click);

      tabPage3.Controls.Add(button_ModifySHE);
      tabPage3.Controls.Add(groupBox4);
      tabPage3.Controls.Add(groupBox3);
      tabPage3.Location = new Point(4, 22);
      tabPage3.Name = "tabPage3";
      tabPage3.Padding = new Padding(3);
      tabPage3.Size = new Size(552, 624);
      tabPage3.TabIndex = 1;
      tabPage3.Text = "Modify SHE file";
      tabPage3.UseVisualStyleBackColor = true;

      button_ModifySHE.Enabled = false;
      button_ModifySHE.Location = new Point(359, 217);
      button_ModifySHE.Name = "button_ModifySHE";
      button_ModifySHE.Size = new Size(171, 46);
      button_ModifySHE.TabIndex = 3;
      button_ModifySHE.Text = "Modify the SHE file based on <PixelID>.dfs0 files";
      button_ModifySHE.UseVisualStyleBackColor = true;
      button_ModifySHE.Click += new EventHandler(button_ModifySHE_Click);

      groupBox4.Controls.Add(comboBox_PathSHE);
      groupBox4.Controls.Add(label_FileSHE);
      groupBox4.Controls.Add(label_PathSHE);
      groupBox4.Controls.Add(button_FileSHE);
      groupBox4.Controls.Add(textBox_NameSHE);
      groupBox4.Location = new Point(10, 103);
      groupBox4.Name = "groupBox4";
      groupBox4.Size = new Size(528, 87);
      groupBox4.TabIndex = 2;
      groupBox4.TabStop = false;
      groupBox4.Text = "SHE File";

      comboBox_PathSHE.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox_PathSHE.FormattingEnabled = true;
      comboBox_PathSHE.Location = new Point(45, 50);
      comboBox_PathSHE.MaxDropDownItems = 1;
      comboBox_PathSHE.Name = "comboBox_PathSHE";
      comboBox_PathSHE.Size = new Size(476, 21);
      comboBox_PathSHE.TabIndex = 19;
      comboBox_PathSHE.SelectedIndexChanged += new EventHandler(comboBox_PathSHE_SelectedIndexChanged);

      label_FileSHE.AutoSize = true;
      label_FileSHE.Location = new Point(9, 23);
      label_FileSHE.Name = "label_FileSHE";
      label_FileSHE.Size = new Size(82, 13);
      label_FileSHE.TabIndex = 21;
      label_FileSHE.Text = "SHE File Name:";

      label_PathSHE.AutoSize = true;
      label_PathSHE.Location = new Point(9, 55);
      label_PathSHE.Name = "label_PathSHE";
      label_PathSHE.Size = new Size(32, 13);
      label_PathSHE.TabIndex = 20;
      label_PathSHE.Text = "Path:";

      button_FileSHE.Location = new Point(483, 18);
      button_FileSHE.Name = "button_FileSHE";
      button_FileSHE.Size = new Size(37, 22);
      button_FileSHE.TabIndex = 18;
      button_FileSHE.Text = "...";
      button_FileSHE.UseVisualStyleBackColor = true;
      button_FileSHE.Click += new EventHandler(button_FileSHE_Click);

      textBox_NameSHE.Location = new Point(123, 19);
      textBox_NameSHE.Name = "textBox_NameSHE";
      textBox_NameSHE.ReadOnly = true;
      textBox_NameSHE.Size = new Size(354, 20);
      textBox_NameSHE.TabIndex = 17;

      groupBox3.Controls.Add(comboBox_PathDfs0);
      groupBox3.Controls.Add(label_NameDfs0);
      groupBox3.Controls.Add(label_PathDfs0);
      groupBox3.Controls.Add(button_FileDfs0);
      groupBox3.Controls.Add(textBox_NameDfs0);
      groupBox3.Location = new Point(11, 6);
      groupBox3.Name = "groupBox3";
      groupBox3.Size = new Size(528, 87);
      groupBox3.TabIndex = 1;
      groupBox3.TabStop = false;
      groupBox3.Text = "Dfs0 Files Path";

      comboBox_PathDfs0.DropDownStyle = ComboBoxStyle.DropDownList;
      comboBox_PathDfs0.FormattingEnabled = true;
      comboBox_PathDfs0.Location = new Point(45, 50);
      comboBox_PathDfs0.MaxDropDownItems = 1;
      comboBox_PathDfs0.Name = "comboBox_PathDfs0";
      comboBox_PathDfs0.Size = new Size(476, 21);
      comboBox_PathDfs0.TabIndex = 19;
      comboBox_PathDfs0.SelectedIndexChanged += new EventHandler(comboBox_PathDfs0_SelectedIndexChanged);

      label_NameDfs0.AutoSize = true;
      label_NameDfs0.Location = new Point(9, 23);
      label_NameDfs0.Name = "label_NameDfs0";
      label_NameDfs0.Size = new Size(82, 13);
      label_NameDfs0.TabIndex = 21;
      label_NameDfs0.Text = "Dfs0 File Name:";

      label_PathDfs0.AutoSize = true;
      label_PathDfs0.Location = new Point(9, 55);
      label_PathDfs0.Name = "label_PathDfs0";
      label_PathDfs0.Size = new Size(32, 13);
      label_PathDfs0.TabIndex = 20;
      label_PathDfs0.Text = "Path:";

      button_FileDfs0.Location = new Point(483, 18);
      button_FileDfs0.Name = "button_FileDfs0";
      button_FileDfs0.Size = new Size(37, 22);
      button_FileDfs0.TabIndex = 18;
      button_FileDfs0.Text = "...";
      button_FileDfs0.UseVisualStyleBackColor = true;
      button_FileDfs0.Click += new EventHandler(button_FileDfs0_Click);

      textBox_NameDfs0.Location = new Point(123, 19);
      textBox_NameDfs0.Name = "textBox_NameDfs0";
      textBox_NameDfs0.ReadOnly = true;
      textBox_NameDfs0.Size = new Size(354, 20);
      textBox_NameDfs0.TabIndex = 17;

      openFileDialog_FileDfs0.DefaultExt = "*.dfs0";
      openFileDialog_FileDfs0.FileName = "*.dfs0";
      openFileDialog_FileDfs0.Filter = "dfs0 file|*.dfs0|All files|*.*";
      openFileDialog_FileDfs0.Title = "Time series dfs0 file";

      openFileDialog_FileSHE.DefaultExt = "*.she";
      openFileDialog_FileSHE.FileName = "*.dfs0";
      openFileDialog_FileSHE.Filter = "SHE file|*.she|All files|*.*";
      openFileDialog_FileSHE.Title = "MIKESHE file";

      openFileDialog_FileCsv.DefaultExt = "*.csv";
      openFileDialog_FileCsv.FileName = "*.csv";
      openFileDialog_FileCsv.Filter = "CSV file|*.csv|Text file|*.txt|All files|*.*";
      openFileDialog_FileCsv.Title = "CSV file with GOES ET data from USGS";

      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(580, 706);
      Controls.Add(tabControl1);
      Controls.Add(statusStrip1);
      Controls.Add(menuStrip1);
      Icon = ((Icon)(resources.GetObject("$this.Icon")));
      KeyPreview = true;
      MaximizeBox = false;
      MaximumSize = new Size(596, 745);
      MinimumSize = new Size(596, 745);
      Name = "NEXRAD_Rain_SFWMD_to_dfs0_2012";
      Text = "Conversion of NEXRAD Rain from SFWMD to dfs0 files";
      FormClosing += new FormClosingEventHandler(NEXRAD_Rain_SFWMD_to_dfs0_FormClosing);
      KeyDown += new KeyEventHandler(NEXRAD_Rain_SFWMD_to_dfs0_KeyDown);
      menuStrip1.ResumeLayout(false);
      menuStrip1.PerformLayout();
      statusStrip1.ResumeLayout(false);
      statusStrip1.PerformLayout();
      groupBox_columns.ResumeLayout(false);
      groupBox_columns.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_Time)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_Value)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_PixelID)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_Date)).EndInit();
      tabControl1.ResumeLayout(false);
      tabPage1.ResumeLayout(false);
      groupBox1.ResumeLayout(false);
      groupBox1.PerformLayout();
      groupBox_TimeSteps.ResumeLayout(false);
      groupBox_TimeSteps.PerformLayout();
      groupBox5.ResumeLayout(false);
      groupBox5.PerformLayout();
      groupBox_Time.ResumeLayout(false);
      groupBox_Time.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DEyyyy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DSyyyy)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DSmo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DEmo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DSdd)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(numericUpDown_DEdd)).EndInit();
      groupBox_Raw.ResumeLayout(false);
      groupBox_Raw.PerformLayout();
      tabPage3.ResumeLayout(false);
      groupBox4.ResumeLayout(false);
      groupBox4.PerformLayout();
      groupBox3.ResumeLayout(false);
      groupBox3.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }

    /// <summary>
    /// Designer-owned controls; the processing methods read their settings directly from these.
    /// </summary>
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

    #endregion
  }
}

/*
 * Builds a Windows form that reads a result dfs2 or dfs3 file and a dfs2 grid code file, then
 * writes one csv table of a chosen statistic per grid code for each time step and starts excel
 * with it. The two browse buttons pick files, refresh the shared path list in both path combo
 * boxes through updateComboBox_Path and read the file headers, filling the item and layer lists.
 * The _okChanging flag is raised while code changes those combo boxes, so their
 * SelectedIndexChanged handlers do not reopen a file dialog. Compute Stats first checks both
 * headers and the grid match in VerifyInputs. It then reads the chosen grid code matrix once and
 * the result matrices in item, layer and time order, appending rows to the csv. Closing the form
 * closes the log and records usage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace EvnoMex
{
    /// <summary>
    /// Class to process DFS grid code files
    /// </summary>
    public class FormGridCodeStats_2012 : Form
    {
        private const int _nMaxFree = 1;
        /// <summary>
        /// dfs2 file open for read
        /// </summary>
        private DFS2_2012r _dfs2FileRIn;
        /// <summary>
        /// dfs3 file open for read
        /// </summary>
        private DFS3_2012r _dfs3FileRIn;
        /// <summary>
        /// dfs2 file open for read
        /// </summary>
        private DFS2_2012r _dfs2FileGIn;
        /// <summary>
        /// List of file paths for both read and write
        /// </summary>
        private FilePathList _pathList;
        /// <summary>
        /// flag to keep events in chages to a minimum
        /// </summary>
        private bool _okChanging;
        /// <summary>
        /// flag to indicate whether _dfs2FileRIn or _dfs3FileRIn is being used
        /// </summary>
        private bool _okDfs3;
        /// <summary>
        /// Log File
        /// </summary>
        private Log _logfile;
        /// <summary>
        /// Collection of Registration Information for Licensed version
        /// </summary>
        private Registration _currentRegistration;
        /// <summary>
        /// Its nExecutions is raised after each successful run, and Record is called from
        /// FormClosing.
        /// </summary>
        private UsageTracking _UT;
        /// <summary>
        /// Short codes for the comparison signs, in the same order as the items of comboBox_Sign
        /// ("&lt;", "&lt;=", "&gt;", "&gt;=", "=", "&lt;&gt;"), so the selected index picks the
        /// text that goes into the Number of Values output file name.
        /// </summary>
        private string[] _sSign;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem licenseToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private OpenFileDialog openFileDialog_RFileIn;
        private OpenFileDialog openFileDialog_GFileIn;
        private TabControl tabControl1;
        private TabPage tabPage_options;
        private Button button_Execute;
        private GroupBox groupBox_resultsFrom;
        private RadioButton radioButton_Min;
        private RadioButton radioButton_Max;
        private TabPage tabPage_files;
        private GroupBox groupBox_RIn;
        private ComboBox comboBox_RItems;
        private Label label_RItems;
        private Label label_RPathIn;
        private TextBox textBox_RNameIn;
        private Button button_RFileIn;
        private Label label_RNameIn;
        private GroupBox groupBox_GIn;
        private ComboBox comboBox_GItems;
        private Label label_GItems;
        private Label label_GPathIn;
        private TextBox textBox_GNameIn;
        private Button button_GFileIn;
        private Label label_GNameIn;
        private RadioButton radioButton_NumValues;
        private RadioButton radioButton_Mean;
        private ComboBox comboBox_Sign;
        private RadioButton radioButton_Range;
        private RadioButton radioButton_StDev;
        private RadioButton radioButton_Median;
        private TextBox textBox_Value;
        private ComboBox comboBox_Layer;
        private Label label_Layer;
        private ComboBox comboBox_RPathIn;
        private ComboBox comboBox_GPathIn;
        private Label label_Percentile;
        private TextBox textBox_Percentile;
        private RadioButton radioButton_Percentile;
        private RadioButton radioButton_Count;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// constructor of the tool
        /// </summary>
        public FormGridCodeStats_2012()
        {
            // The controls must exist before the lines below touch button_Execute, comboBox_Sign
            // or the path combo boxes.
            InitializeComponent();

            // The Compute Stats button gets the focus when the form opens.
            this.ActiveControl = button_Execute;

            // The readers are created up front so that VerifyInputs and button_Execute_Click can
            // read OkHeader and nT before any file has been chosen.
            _dfs2FileRIn = new DFS2_2012r();
            _dfs3FileRIn = new DFS3_2012r();
            _dfs2FileGIn = new DFS2_2012r();
            _okDfs3 = false;
            // Held for the rest of the constructor so that filling the path combo boxes below does
            // not open the browse dialogs through their SelectedIndexChanged handlers.
            _okChanging = true;

            _logfile = new Log();

            _currentRegistration = new Registration("GridCodeStats");

            // Four path slots: 0 is the executable folder, 1 the last result file folder, 2 the
            // last grid code file folder and 3 the toolbox folder, used as the dialogs' fallback
            // start folder.
            _currentRegistration.FilePath = new string[4];
            _currentRegistration.FilePath[0] = Path.GetDirectoryName(Application.ExecutablePath);
            _currentRegistration.FilePath[3] = Registration.GetGartenixToolboxPath();
            // Usage tracking is keyed by the MAC address, the first tool name and the toolbox
            // folder.
            _UT = new UsageTracking(_currentRegistration.MacAddress, _currentRegistration.ToolName[0],
                _currentRegistration.FilePath[3]);

            _currentRegistration.VerifyCodeInFile();
                 

            // The index of this box is passed to Math1D.CountIf and also looks up _sSign, so both
            // lists must keep the same order.
            comboBox_Sign.SelectedIndex = 0;
            _sSign = new String[] {"lt", "le", "gt", "ge", "eq", "ne" };
            _pathList = new FilePathList();
			// Seeds both path lists with the toolbox folder; op -1 forces neither box, but both
			// file name boxes are still empty, so both select this folder.
			updateComboBox_Path(_currentRegistration.FilePath[3], -1);

            // From here on, path changes made by the user reopen the dialogs.
            _okChanging = false;
        }

        #region Button and Command Events

        /// <summary>
        /// function to open the about form
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void licenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // VerifyCodeInFile is run again before the registration is handed to the About form.
            _currentRegistration.VerifyCodeInFile();
            FormAbout FInfo = new FormAbout(_currentRegistration, "Tool to Compute Statistics in Grid Code Areas");
            FInfo.ShowDialog();
        }

        /// <summary>
        /// function to choose the result file to process
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void button_RFileIn_Click(object sender, EventArgs e)
        {
            // Guards against re-entry: updateComboBox_Path below changes comboBox_RPathIn, whose
            // handler would otherwise call this method again.
            _okChanging = true;
            
            // The selected path wins as start folder; otherwise the toolbox folder in FilePath[3]
            // is used when it is set or when the dialog has no start folder yet.
            if (comboBox_RPathIn.SelectedIndex >= 0 && comboBox_RPathIn.Items.Count > 0)
            {
                openFileDialog_RFileIn.InitialDirectory =
                    comboBox_RPathIn.Items[comboBox_RPathIn.SelectedIndex].ToString();
            }
            else if (openFileDialog_RFileIn.InitialDirectory.Length == 0 ||
                _currentRegistration.FilePath[3] != null)
            {
                openFileDialog_RFileIn.InitialDirectory = _currentRegistration.FilePath[3];
            }

            // Reopening with the current name keeps the previous file preselected; with no name
            // the dialog starts on the dfs2 pattern.
            if (textBox_RNameIn.Text.Length > 0) 
                openFileDialog_RFileIn.FileName = textBox_RNameIn.Text;
            else
                openFileDialog_RFileIn.FileName = "*.dfs2";

            toolStripStatusLabel1.Text = "Opening file ...";

            openFileDialog_RFileIn.Title = groupBox_RIn.Text;
            openFileDialog_RFileIn.DefaultExt = ".dfs2";
            openFileDialog_RFileIn.Filter = "dfs2 files|*.dfs2|dfs3 files|*.dfs3|All files|*.*";


            // Any result other than Cancel is taken as a file choice.
            if (openFileDialog_RFileIn.ShowDialog() != DialogResult.Cancel)
            {
                textBox_RNameIn.Text = Path.GetFileName(openFileDialog_RFileIn.FileName);
                String sFilePath = Path.GetDirectoryName(openFileDialog_RFileIn.FileName);
                // Slot 1 of the registration paths keeps the result folder.
                _currentRegistration.FilePath[1] = sFilePath;
                // The grid code dialog starts in the same folder when it has no start folder of
                // its own yet.
                if (openFileDialog_GFileIn.InitialDirectory.Length == 0)
                    openFileDialog_GFileIn.InitialDirectory = sFilePath;
                // The log is opened with the result file's folder and name before any reading is
                // written to it.
                _logfile.Open(sFilePath, textBox_RNameIn.Text, "Log file created by GridCodeStats.exe");
                // op 0 makes the result path box select this folder, which open_RFileIn then reads
                // back as the file's folder; the grid box keeps its own selection unless its name
                // box is empty.
                updateComboBox_Path(sFilePath, 0);
                // A failed header read clears the name, so the next browse starts from the pattern
                // and VerifyInputs still sees no valid header.
                if (!open_RFileIn()) textBox_RNameIn.Text = "";
            }
            else
            {
                // Cancel keeps any earlier file; the status reports failure only when no file has
                // been chosen at all.
                _logfile.WriteLine("Canceled. Input " + groupBox_RIn.Text + " file not read.");
                if (textBox_RNameIn.Text.Trim().Length == 0) toolStripStatusLabel1.Text = "Input file not read.";
                else toolStripStatusLabel1.Text = "";
            }
            _okChanging = false;
        }

        /// <summary>
        /// Merges filePath into the shared path list and rebuilds both path combo boxes from it,
        /// keeping a selection in each. op 0 forces the result box to filePath and op 1 the grid
        /// box; any other box keeps its old selection unless its file name box is empty, in which
        /// case filePath is selected. Callers raise _okChanging first, because Clear and the
        /// SelectedIndex changes fire SelectedIndexChanged.
        /// </summary>
        private void updateComboBox_Path(String filePath, int op)
        {
            String[] pathList = _pathList.updatePathList(filePath);
            String s;

            // An empty list clears both boxes and leaves no selection.
            if (pathList.Length > 0)
            {
                s = "";
                // The text to reselect is read before Clear, since clearing the items resets
                // SelectedIndex to -1.
                if ( 0 == op || textBox_RNameIn.Text.Length == 0 )
                    s = filePath;
                else
                    s = comboBox_RPathIn.SelectedIndex == -1 ? "" :
                        comboBox_RPathIn.Items[comboBox_RPathIn.SelectedIndex].ToString();
                comboBox_RPathIn.Items.Clear();
                comboBox_RPathIn.Items.AddRange(pathList);
                // A width of zero or less leaves the current drop-down width.
                if (_pathList.maxWidth > 0) 
                    comboBox_RPathIn.DropDownWidth = _pathList.maxWidth;
                // GetIndex maps the saved text back to its position in the rebuilt list.
                comboBox_RPathIn.SelectedIndex = _pathList.GetIndex(s);

                // Same choice for the grid box, with op 1 forcing filePath.
                if (1 == op || textBox_GNameIn.Text.Length == 0)
                    s = filePath;
                else
                    s = comboBox_GPathIn.SelectedIndex == -1 ? "" :
                        comboBox_GPathIn.Items[comboBox_GPathIn.SelectedIndex].ToString();
                comboBox_GPathIn.Items.Clear();
                comboBox_GPathIn.Items.AddRange(pathList);
                if (_pathList.maxWidth > 0)
                    comboBox_GPathIn.DropDownWidth = _pathList.maxWidth;
                comboBox_GPathIn.SelectedIndex = _pathList.GetIndex(s);
            }
            else
            {
                comboBox_RPathIn.Items.Clear();
                comboBox_GPathIn.Items.Clear();
            }
        }

        /// <summary>
        /// function to read the content of the result file
        /// </summary>
        private bool open_RFileIn()
        {
            // The type is taken from the last character of the name: 'flow.dfs3' ends in '3' and
            // is read as dfs3, 'flow.dfs2' as dfs2; names of one character or less are read as
            // dfs2.
            _okDfs3 = textBox_RNameIn.Text.Length >1 &&
                textBox_RNameIn.Text.Substring(textBox_RNameIn.Text.Length - 1).Equals("3");
            bool okHeader;
            if (_okDfs3)
            {
                _dfs3FileRIn.FileName = textBox_RNameIn.Text;
                // The folder comes from the selected path entry, which the caller has just set to
                // this file's folder.
                _dfs3FileRIn.FilePath = comboBox_RPathIn.Items[comboBox_RPathIn.SelectedIndex].ToString();

                _logfile.WriteLine("Reading " + _dfs3FileRIn.FileName);
                _logfile.WriteLine("In " + _dfs3FileRIn.FilePath);

                _dfs3FileRIn.ReadHeader(true, false);
                okHeader = _dfs3FileRIn.OkHeader;
                // Later code reads ListI, nI, nT, T, Values and CheckGridMatch from _dfs2FileRIn
                // for both file types, so the dfs3 header is passed to it through Copy.
                _dfs2FileRIn.Copy(_dfs3FileRIn);
            }
            else
            {
                _dfs2FileRIn.FileName = textBox_RNameIn.Text;
                _dfs2FileRIn.FilePath = comboBox_RPathIn.Items[comboBox_RPathIn.SelectedIndex].ToString();

                _logfile.WriteLine("Reading " + _dfs2FileRIn.FileName);
                _logfile.WriteLine("In " + _dfs2FileRIn.FilePath);

                _dfs2FileRIn.ReadHeader(true, false);
                okHeader = _dfs2FileRIn.OkHeader;
            }
            if (okHeader)
            {
                comboBox_RItems.Items.Clear();
                comboBox_RItems.MaxDropDownItems = 10;
                // When nI is below 10 the drop-down shows nI rows instead, e.g. 3 rows for nI = 3.
                if (_dfs2FileRIn.nI < 10) comboBox_RItems.MaxDropDownItems = _dfs2FileRIn.nI;
                for (int k = 0; k < _dfs2FileRIn.nI; k++)
                {
                    comboBox_RItems.Items.Add(_dfs2FileRIn.ListI[k]);
                }
                // The extra entry sits at index nI, and button_Execute_Click compares
                // SelectedIndex with nI to detect it; it is added only when nI is above 1.
                if (_dfs2FileRIn.nI > 1) comboBox_RItems.Items.Add("All Items");

                // Setting the index fires comboBox_RItems_SelectedIndexChanged, which decides
                // whether the Count option is shown.
                comboBox_RItems.SelectedIndex = 0;

                // Layers apply only to dfs3 files; for dfs2 the box is disabled and keeps whatever
                // entries it had.
                comboBox_Layer.Enabled = _okDfs3;

                if (_okDfs3)
                {
                    comboBox_Layer.Items.Clear();
                    comboBox_Layer.MaxDropDownItems = 10;
                    if (_dfs3FileRIn.nZ < 10) comboBox_Layer.MaxDropDownItems = _dfs3FileRIn.nZ;
                    for (int k = 0; k < _dfs3FileRIn.nZ; k++)
                    {
                        // Entries are listed in reverse: with nZ = 4 they read 3, 2, 1, 0, so list
                        // index z is turned back into kZ = nZ - 1 - z when the matrix is read.
                        comboBox_Layer.Items.Add((_dfs3FileRIn.nZ - 1 - k).ToString("0"));
                    }
                    // As with items, the all-layers entry sits at index nZ and is only added when
                    // nZ is above 1.
                    if (_dfs3FileRIn.nZ > 1) comboBox_Layer.Items.Add("All Layers");

                    comboBox_Layer.SelectedIndex = 0;
                }
            }

            if (okHeader)
            {
                toolStripStatusLabel1.Text = "Input file read successfully";
                _logfile.WriteLine("Input " + groupBox_RIn.Text + " file read successfully.");
            }
            else
            {
                toolStripStatusLabel1.Text = "Input file not read";
                _logfile.WriteLine("Input " + groupBox_RIn.Text + " file not read.");
            }

            return okHeader;
        }

        /// <summary>
        /// function to choose the grid code file
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void button_GFileIn_Click(object sender, EventArgs e)
        {
            // Same re-entry guard as for the result file, since updateComboBox_Path below changes
            // comboBox_GPathIn.
            _okChanging = true;

            if (comboBox_GPathIn.SelectedIndex >= 0 && comboBox_GPathIn.Items.Count > 0)
                openFileDialog_GFileIn.InitialDirectory =
                    comboBox_GPathIn.Items[comboBox_GPathIn.SelectedIndex].ToString();
            else if (openFileDialog_GFileIn.InitialDirectory.Length == 0 ||
                _currentRegistration.FilePath[3] != null)
                openFileDialog_GFileIn.InitialDirectory = _currentRegistration.FilePath[3];

            openFileDialog_GFileIn.FileName = textBox_GNameIn.Text.Length>0? 
                textBox_GNameIn.Text: "*.dfs2";

            toolStripStatusLabel1.Text = "Opening file ...";

            _logfile.WriteLine("Opening " + groupBox_GIn.Text + " file ...");

            openFileDialog_GFileIn.Title = groupBox_GIn.Text;
            openFileDialog_GFileIn.DefaultExt = ".dfs2";
            // Grid code files are offered as dfs2 only.
            openFileDialog_GFileIn.Filter = "dfs2 files|*.dfs2|All files|*.*";

            if (openFileDialog_GFileIn.ShowDialog() != DialogResult.Cancel)
            {
                textBox_GNameIn.Text = Path.GetFileName(openFileDialog_GFileIn.FileName);
                String sFilePath = Path.GetDirectoryName(openFileDialog_GFileIn.FileName);
                // Slot 2 of the registration paths keeps the grid code folder.
                _currentRegistration.FilePath[2] = sFilePath;
                if (openFileDialog_RFileIn.InitialDirectory.Length == 0)
                    openFileDialog_RFileIn.InitialDirectory = sFilePath;
                // op 1 makes the grid path box select this folder, which open_GFileIn reads back
                // below.
                updateComboBox_Path(sFilePath, 1);
                if (!open_GFileIn()) textBox_GNameIn.Text = "";
            }
            else
            {
                _logfile.WriteLine("Canceled. Input " + groupBox_GIn.Text + " file not read.");
                if (textBox_GNameIn.Text.Trim().Length == 0) toolStripStatusLabel1.Text = "Input file not read.";
                else toolStripStatusLabel1.Text = "";
            }
            _okChanging = false;
        }

        /// <summary>
        /// function to read the content of the grid code file
        /// </summary>
        private bool open_GFileIn()
        {
            // Only the header is read here; the grid code matrix itself is read in
            // button_Execute_Click.
            _dfs2FileGIn.FileName = textBox_GNameIn.Text;
            _dfs2FileGIn.FilePath = comboBox_GPathIn.Items[comboBox_GPathIn.SelectedIndex].ToString();

            _logfile.WriteLine("Reading " + _dfs2FileGIn.FileName);
            _logfile.WriteLine("In " + _dfs2FileGIn.FilePath);

            _dfs2FileGIn.ReadHeader(true, false);
            if (_dfs2FileGIn.OkHeader)
            {
                comboBox_GItems.Items.Clear();
                comboBox_GItems.MaxDropDownItems = 10;
                if (_dfs2FileGIn.nI < 10) comboBox_GItems.MaxDropDownItems = _dfs2FileGIn.nI;
                // Each item is scored by EUM_2012r.ScoreItems against an empty name, the
                // description 'Grid Codes' and the unit 'Integer', and the best scoring item is
                // preselected.
                String s = "";
                String sDes = "Grid Codes";
                String sUnitAbbr = "Integer";
                int nScore = 0;
                int nScoreMax = 0;
                int nIndexBest = 0;
                for (int i = 0; i < _dfs2FileGIn.nI; i++) 
                {
                    comboBox_GItems.Items.Add(_dfs2FileGIn.ListI[i]);
                    nScore = EUM_2012r.ScoreItems(_dfs2FileGIn.NameI[i],
                        _dfs2FileGIn.QuantityI[i].ItemDescription,
                        _dfs2FileGIn.QuantityI[i].UnitAbbreviation,
                        s, sDes, sUnitAbbr);
                    // Strictly greater means the first of equal scores wins; if no item scores
                    // above 0, item 0 stays selected.
                    if (nScore > nScoreMax)
                    {
                        nScoreMax = nScore;
                        nIndexBest = i;
                    }
                }

                comboBox_GItems.SelectedIndex = nIndexBest;

                toolStripStatusLabel1.Text = "Input file read successfully";
                _logfile.WriteLine("Input " + groupBox_GIn.Text + " file read successfully.");
            }
            else
            {
                toolStripStatusLabel1.Text = "Input file not read";
                _logfile.WriteLine("Input " + groupBox_GIn.Text + " file not read.");
            }

            return _dfs2FileGIn.OkHeader;
        }

        /// <summary>
        /// execution of calculations
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void button_Execute_Click(object sender, EventArgs e)
        {
            // The bar is first sized for one pass over the time steps; the maximum is multiplied
            // later when all items or all layers are processed.
            toolStripProgressBar1.Minimum = 0;
            toolStripProgressBar1.Maximum = _dfs2FileRIn.nT;
            toolStripProgressBar1.Value = 0;

            // VerifyInputs shows its own message for missing files, so nothing else is done here
            // when it fails.
            if (VerifyInputs())
            {
                // Disabling the tabs blocks new input while Application.DoEvents keeps the window
                // responsive inside the loop.
                tabControl1.Enabled = false;
                _currentRegistration.VerifyCodeInFile();

                // The grid code file is read again with ReadHeader(false, false) before its matrix
                // is taken; the result file gets the same call inside the try block.
                _dfs2FileGIn.ReadHeader(false, false);

                // Only the selected grid item at time index 0 is read, and that single matrix
                // serves as the zone map for every result step.
                _dfs2FileGIn.kI = comboBox_GItems.SelectedIndex;
                _dfs2FileGIn.kT = 0;
                _dfs2FileGIn.ReadMatrix();
                _dfs2FileGIn.Close();
                int[] nIndexes, nCount;
                // Ia gives the grid code values used as csv columns; IGrid holds, for each cell,
                // an index into Ia or -1, and nCount gives how many cells each index can receive.
                int[] Ia = _dfs2FileGIn.GetGridCodesArray();
                int[,] IGrid = _dfs2FileGIn.GetGridCodesIndexes(Ia, out nCount);
                int i;

                // The last five characters are cut from the name, so 'flow.dfs2' becomes 'flow',
                // and a suffix is added below, e.g. 'flow_Max.csv'.
                String sOutFile = textBox_RNameIn.Text.Substring(0, textBox_RNameIn.Text.Length-5);
                double p, percentile;

                p = 0.0;
                percentile = 0.0;

                // The suffix follows the first checked option in this order; when none of these is
                // checked, the Count branch is taken.
                if (radioButton_Max.Checked)
                {
                    sOutFile = sOutFile + "_Max.csv";
                }
                else if (radioButton_Min.Checked)
                {
                    sOutFile = sOutFile + "_Min.csv";
                }
                else if (radioButton_Mean.Checked)
                {
                    sOutFile = sOutFile + "_Mean.csv";
                }
                else if (radioButton_StDev.Checked)
                {
                    sOutFile = sOutFile + "_StDev.csv";
                }
                else if (radioButton_Median.Checked)
                {
                    sOutFile = sOutFile + "_Median.csv";
                }
                else if (radioButton_Range.Checked)
                {
                    sOutFile = sOutFile + "_Range.csv";
                }
                else if (radioButton_NumValues.Checked)
                {
                    // The name uses the raw text before it is parsed, e.g. sign index 2 and text
                    // '5' give 'flow_Number_gt_5.csv'.
                    sOutFile = sOutFile + "_Number_" + _sSign[comboBox_Sign.SelectedIndex] +
                        "_" + textBox_Value.Text + ".csv";
                    // p becomes the threshold handed to Math1D.CountIf; a parse failure re-enables
                    // the tabs and returns before any file is created.
                    if (!Math0D.TryParse(textBox_Value.Text, 0.0, out p))
                    {
                        MessageBox.Show("Entered value '" + textBox_Value.Text +
                            "' can not be parsed." + Environment.NewLine +
                            "Please, enter a numeric value.",
                            "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControl1.Enabled = true;
                        return;
                    }
                }
                else if (radioButton_Percentile.Checked)
                {
                    if (!Math0D.TryParse(textBox_Percentile.Text, 0.0, out percentile))
                    {
                        MessageBox.Show("Entered percentile '" + textBox_Percentile.Text +
                            "' can not be parsed." + Environment.NewLine +
                            "Please, enter a numeric value.",
                            "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tabControl1.Enabled = true;
                        return;
                    }
                    // Out-of-range entries are clamped and the text box is rewritten, so the file
                    // name shows the clamped value: '120' becomes 100 and '_Percentile_100.csv'.
                    if (percentile < 0)
                    {
                        percentile = 0.0;
                        textBox_Percentile.Text = "0";
                    }
                    else if (percentile> 100)
                    {
                        percentile = 100;
                        textBox_Percentile.Text = "100";
                    }
                    sOutFile = sOutFile + "_Percentile_" + textBox_Percentile.Text + ".csv";
                }
                else
                {
                    sOutFile = sOutFile + "_Count.csv";
                }

                // Declared outside the try so that the catch can close it.
                StreamWriter FPostFile = null;
                try
                {
                    // The csv is written next to the result file; append is false, so an existing
                    // file of the same name is overwritten.
                    FPostFile = new StreamWriter(
                        Path.Combine(comboBox_RPathIn.Items[comboBox_RPathIn.SelectedIndex].ToString(),
                        sOutFile), false);
                    // Header row: 'Date & Time' followed by every grid code, e.g. codes 1, 2 and 5
                    // give 'Date & Time,1,2,5'.
                    String s = "Date & Time";
                    for (i = 0; i < Ia.Length; i++) s = s + "," + Ia[i].ToString("0");

                    if (_okDfs3) _dfs3FileRIn.ReadHeader(false, false);
                    else _dfs2FileRIn.ReadHeader(false, false);
                    
                    // A single item gives k0 = k1 = the selected index; the 'All Items' entry at
                    // index nI widens the range to 0 .. nI - 1.
                    int k0 = comboBox_RItems.SelectedIndex;
                    int k1 = k0;
                    bool okAllItems = comboBox_RItems.SelectedIndex == _dfs2FileRIn.nI;
                    if (okAllItems)
                    {
                        k0 = 0;
                        k1 = _dfs2FileRIn.nI - 1;
                        // The bar maximum grows with the passes, e.g. nT = 24 with nI = 3 gives
                        // 72.
                        toolStripProgressBar1.Maximum *= _dfs2FileRIn.nI;
                    }
                    
                    // dfs2 files run one pass with z = 0; for dfs3, z is the list index, not the
                    // layer number.
                    int z0 = _okDfs3? comboBox_Layer.SelectedIndex: 0;
                    int z1 = z0;
                    bool okAllLayers = _okDfs3 && comboBox_Layer.SelectedIndex == _dfs3FileRIn.nZ;
                    if (okAllLayers)
                    {
                        z0 = 0;
                        z1 = _dfs3FileRIn.nZ - 1;
                        toolStripProgressBar1.Maximum *= _dfs3FileRIn.nZ;
                    }

                    // Start time for the remaining time estimates of Math0D.GetRemainingTime.
                    DateTime tStart = DateTime.Now;
                   
                    // Items run outermost, then layers, then time steps, writing one block per
                    // item and layer pair.
                    for(int k=k0; k<=k1; k++)
                    {
                        String sIt = okAllItems ? "Item= " + (k + 1).ToString("0") + "/" +
                            _dfs2FileRIn.nI.ToString("0") + ", " : "";

                        for (int z = z0; z <= z1; z++)
                        {
                            String sLy = okAllLayers ? "Layer= " + (z + 1).ToString("0") + "/" +
                                _dfs3FileRIn.nZ.ToString("0") + ", " : "";
                            // With several blocks, each gets a label line such as 'Item= 2/3,
                            // Layer= 1/4, ' and every block after the first is preceded by a blank
                            // line.
                            if (okAllItems || okAllLayers)
                            {
                                if (k > k0 || z > z0) FPostFile.WriteLine();
                                FPostFile.WriteLine(sIt + sLy);
                            }
                            // Every block repeats the header row, so each can be read on its own.
                            FPostFile.WriteLine(s);
                            for (int j = 0; j < _dfs2FileRIn.nT; j++)
                            {
                                toolStripProgressBar1.Value += 1;
                                String sWork = "Processing " + sIt + sLy +
                                    "Time= " + (j + 1).ToString("0") + "/" + _dfs2FileRIn.nT.ToString("0");
                                // The remaining time is added from the second step on, from j, nT
                                // and tStart.
                                if (j > 0) sWork += ". Remaining " +
                                        Math0D.GetRemainingTime(j, _dfs2FileRIn.nT, tStart);
                                sWork += "...";
                                toolStripStatusLabel1.Text = sWork;
                                _logfile.WriteLine(sWork);
                                // Lets the status text and progress bar repaint during the long
                                // loop.
                                Application.DoEvents();

                                if (_okDfs3)
                                {
                                    _dfs3FileRIn.kT = j;
                                    // Turns the list index back into the file layer: with nZ = 4,
                                    // list index 0, shown as '3', reads kZ = 3.
                                    _dfs3FileRIn.kZ = _dfs3FileRIn.nZ - 1-z;
                                    _dfs3FileRIn.kI = k;
                                    _dfs3FileRIn.ReadMatrix();
                                    // The dfs3 slice is handed to _dfs2FileRIn, so the statistics
                                    // code below reads Values and NoDataValue from one object for
                                    // both file types.
                                    _dfs2FileRIn.Values = _dfs3FileRIn.Values;
                                }
                                else
                                {
                                    _dfs2FileRIn.kT = j;
                                    _dfs2FileRIn.kI = k;
                                    _dfs2FileRIn.ReadMatrix();
                                }

                                String sRow;
                                if (!radioButton_Count.Checked)
                                {
                                    // One array per grid code, sized by nCount from the grid file,
                                    // collects the result values of that code's cells.
                                    double[][] x = new double[Ia.Length][];
                                    for (i = 0; i < Ia.Length; i++)
                                    {
                                        x[i] = new double[nCount[i]];
                                    }
                                    int[] ni = new int[Ia.Length];
                                    for (int l = 0; l < _dfs2FileRIn.Values.GetLength(0); l++)
                                    {
                                        for (int c = 0; c < _dfs2FileRIn.Values.GetLength(1); c++)
                                        {
                                            // Cells holding NoDataValue in the result are skipped,
                                            // so an array can end up with fewer values than its
                                            // nCount.
                                            if (_dfs2FileRIn.Values[l, c] != _dfs2FileRIn.NoDataValue)
                                            {
                                                i = IGrid[l, c];
                                                // Index -1 marks a cell that belongs to no code in
                                                // Ia.
                                                if (i != -1)
                                                {
                                                    x[i][ni[i]] = _dfs2FileRIn.Values[l, c];
                                                    ni[i]++;
                                                }
                                            }
                                        }
                                    }
                                    // Partly filled arrays are cut down to the ni[i] stored
                                    // values, e.g. 7 values in 10 slots call Math1D.Copy(x[i], 0,
                                    // 6), so the statistics never see unused zero slots.
                                    for (i = 0; i < Ia.Length; i++) if (ni[i] < nCount[i]) x[i] = Math1D.Copy(x[i], 0, ni[i] - 1);
                                    double[] value = new double[Ia.Length];
                                    for (i = 0; i < Ia.Length; i++)
                                    {
                                        // An empty array writes NaN; otherwise the first checked
                                        // option picks the statistic, and the percentile is passed
                                        // as a fraction, 50 becoming 0.5.
                                        if (x[i].Length == 0) value[i] = double.NaN;
                                        else if (radioButton_Max.Checked) value[i] = x[i].Max();
                                        else if (radioButton_Min.Checked) value[i] = x[i].Min();
                                        else if (radioButton_Mean.Checked) value[i] = x[i].Average();
                                        else if (radioButton_StDev.Checked) value[i] = Math1D.GetStDev(x[i]);
                                        else if (radioButton_Median.Checked) value[i] = Math1D.GetMedian(x[i]);
                                        else if (radioButton_Range.Checked) value[i] = x[i].Max() - x[i].Min();
                                        else if (radioButton_NumValues.Checked) value[i] = Math1D.CountIf(x[i],
                                                comboBox_Sign.SelectedIndex, p);
                                        else if (radioButton_Percentile.Checked)
                                            value[i] = Math1D.GetPercentile(x[i], percentile/100.0);
                                        else value[i] = double.NaN;
                                    }
                                    // Each row starts with the step's date and time in the current
                                    // culture's short formats.
                                    sRow = _dfs2FileRIn.T[j].ToShortDateString() + " " +
                                        _dfs2FileRIn.T[j].ToShortTimeString();
                                    for (i = 0; i < Ia.Length; i++)
                                    {
                                        // Without full functionality only the first grid code
                                        // column, i < 1, is written.
                                        if (_currentRegistration.OkFullFunctionality || (i<1))
                                            sRow = sRow + "," + value[i].ToString();
                                    }
                                }
                                else
                                {
                                    // Count mode treats the result matrix itself as codes: Ib
                                    // holds its code values and IGrid2 maps each cell to an index
                                    // into Ib or -1.
                                    int[] Ib = _dfs2FileRIn.GetGridCodesArray();
                                    int[,] IGrid2 = _dfs2FileRIn.GetGridCodesIndexes(Ib, out nIndexes);
                                    
                                    // value[l, i] counts cells holding result code Ib[l] inside
                                    // grid code Ia[i]; a cell is counted only when both maps give
                                    // a valid index.
                                    int[,] value = new int[Ib.Length, Ia.Length];
                                    
                                    for (int l = 0; l < _dfs2FileRIn.Values.GetLength(0); l++)
                                    {
                                        for (int c = 0; c < _dfs2FileRIn.Values.GetLength(1); c++)
                                        {
                                            if (_dfs2FileRIn.Values[l, c] != _dfs2FileRIn.NoDataValue)
                                            {
                                                i = IGrid[l, c];
                                                int i2 = IGrid2[l, c];
                                                if (i != -1 && i2 != -1) value[i2, i]++;
                                            }
                                        }
                                    }
                                    // Count mode writes one line per result code, starting with
                                    // the code and no date, e.g. code 3 with 4 and 0 cells in two
                                    // grid codes gives '3,4,0'; the lines are joined by newlines
                                    // into one string.
                                    sRow = "";
                                    for (int l = 0; l < Ib.Length; l++)
                                    {
                                        sRow = sRow + Ib[l].ToString();
                                        for (i = 0; i < Ia.Length; i++)
                                        {
                                            if (_currentRegistration.OkFullFunctionality || (i < 1))
                                                sRow = sRow + "," + value[l, i].ToString();
                                        }
                                        if (l < Ib.Length - 1) sRow += Environment.NewLine;
                                    }
                                }
                                FPostFile.WriteLine(sRow);
                            }
                        }
                    }
                    // The csv is closed before excel is started on it.
                    FPostFile.Close();

                    if (_okDfs3) _dfs3FileRIn.Close();
                    else _dfs2FileRIn.Close();

                    _logfile.WriteLine("Successful attempt to create file " + sOutFile);
                    _logfile.WriteLine("In " + _dfs2FileRIn.FilePath);

                    toolStripStatusLabel1.Text = "Output csv file created.";

                    // Columns were dropped only when there was more than one grid code, so only
                    // then is the notice shown.
                    if (!_currentRegistration.OkFullFunctionality && Ia.Length > 1)
                    {
                        MessageBox.Show("Only the first grid code was saved.", "Trial version notification",
                           MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    // Character 34 is the double quote; the path is quoted so that spaces in it
                    // stay one argument to excel.
                    string sChar = ((char)34).ToString();
                    System.Diagnostics.Process.Start("excel", 
                        sChar + Path.Combine(comboBox_RPathIn.Items[comboBox_RPathIn.SelectedIndex].ToString(),
                        sOutFile) + sChar);

                    // Only runs that reach this point are counted.
                    _UT.nExecutions++;
                }
                catch (Exception ex)
                {
                    // Any failure while writing or reading ends up here. The csv and result files
                    // are closed, so that neither stays locked, and the tabs are enabled again
                    // after this block in both cases.
                    if (FPostFile != null) FPostFile.Close();
                    if (_okDfs3) _dfs3FileRIn.Close();
                    else _dfs2FileRIn.Close();
                    MessageBox.Show("Unable to create the csv output file labeled as" + Environment.NewLine +
                        sOutFile + Environment.NewLine + ex.Message,
                        "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    _logfile.WriteLine("Failed attempt to create file " + sOutFile);
                    _logfile.WriteLine("In " + _dfs2FileRIn.FilePath);

                    toolStripStatusLabel1.Text = "Failed attempt to create csv file.";
                }
                tabControl1.Enabled = true;
            }
            // Display is called on every click, also when VerifyInputs rejected the inputs.
            _logfile.Display();
        }

        /// <summary>
        /// Returns true only when both headers were read and CheckGridMatch accepts the pair.
        /// Missing files are gathered into one message naming each group box, with 'files' in the
        /// plural when both are missing.
        /// </summary>
        private bool VerifyInputs()
        {
            toolStripStatusLabel1.Text = "";

            String s = "";
            int nfiles = 0;
            bool okInput = true;
            if (!_dfs2FileRIn.OkHeader)
            {
                okInput = false;
                s += Environment.NewLine + groupBox_RIn.Text + Environment.NewLine;
                nfiles++;
            }

            if (!_dfs2FileGIn.OkHeader)
            {
                okInput = false;
                s += Environment.NewLine + groupBox_GIn.Text + Environment.NewLine;
                nfiles++;
            }

            if (!okInput)
            {

                // Tab 0 is the "Input Files" tab, because it is added to the tab control first.
                String s2 = "Please go to the '" + tabControl1.TabPages[0].Text + "' tab and specify the following file";
                if(nfiles>1) s2 += "s";
                s2 += ":"+ Environment.NewLine + s;
                MessageBox.Show(s2, "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The grid match is checked only after both headers pass; it runs on the result
            // reader, which holds the dfs3 header too through Copy.
            if (okInput) okInput = _dfs2FileRIn.CheckGridMatch(_dfs2FileGIn);

            return okInput;
        }

        #endregion

        #region CheckChanged Events

        /// <summary>
        /// set to table of results with the maximum values
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_Max_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecks the other six options listed here when Maximum becomes checked; each
            // uncheck raises that option's own handler, which does nothing because its test is
            // false.
            if (radioButton_Max.Checked)
            {
                radioButton_Min.Checked = false;
                radioButton_Mean.Checked = false;
                radioButton_Median.Checked = false;
                radioButton_Range.Checked = false;
                radioButton_StDev.Checked = false;
                radioButton_NumValues.Checked = false;
            }
        }

        /// <summary>
        /// set to table of results with the minimum values
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_Min_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as for Maximum, keeping Minimum.
            if (radioButton_Min.Checked)
            {
                radioButton_Max.Checked = false;
                radioButton_Mean.Checked = false;
                radioButton_Median.Checked = false;
                radioButton_Range.Checked = false;
                radioButton_StDev.Checked = false;
                radioButton_NumValues.Checked = false;
            }
        }

        /// <summary>
        /// set to table of results with the mean values
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_Mean_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as for Maximum, keeping Mean.
            if (radioButton_Mean.Checked)
            {
                radioButton_Max.Checked = false;
                radioButton_Min.Checked = false;
                radioButton_Median.Checked = false;
                radioButton_Range.Checked = false;
                radioButton_StDev.Checked = false;
                radioButton_NumValues.Checked = false;
            }
        }

        /// <summary>
        /// set to table of results with the median values
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_Median_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as for Maximum, keeping Median.
            if (radioButton_Median.Checked)
            {
                radioButton_Max.Checked = false;
                radioButton_Min.Checked = false;
                radioButton_Mean.Checked = false;
                radioButton_Range.Checked = false;
                radioButton_StDev.Checked = false;
                radioButton_NumValues.Checked = false;
            }
        }

        /// <summary>
        /// set to table of results with the range
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_Range_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as for Maximum, keeping Range.
            if (radioButton_Range.Checked)
            {
                radioButton_Max.Checked = false;
                radioButton_Min.Checked = false;
                radioButton_Mean.Checked = false;
                radioButton_Median.Checked = false;
                radioButton_StDev.Checked = false;
                radioButton_NumValues.Checked = false;
            }
        }
        
        /// <summary>
        /// set to table of results with the standard deviation
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_StDev_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as for Maximum, keeping Standard Deviation.
            if (radioButton_StDev.Checked)
            {
                radioButton_Max.Checked = false;
                radioButton_Min.Checked = false;
                radioButton_Mean.Checked = false;
                radioButton_Median.Checked = false;
                radioButton_Range.Checked = false;
                radioButton_NumValues.Checked = false;
            }
        }
        
        /// <summary>
        /// set to table of the number of values
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void radioButton_NumValues_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern as for Maximum, keeping Number of Values.
            if (radioButton_NumValues.Checked)
            {
                radioButton_Max.Checked = false;
                radioButton_Min.Checked = false;
                radioButton_Mean.Checked = false;
                radioButton_Median.Checked = false;
                radioButton_Range.Checked = false;
                radioButton_StDev.Checked = false;
            }
        }

        #endregion

        #region SelectedIndexChanged Events

        /// <summary>
        /// function to change the drive and path of the result file to process
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void comboBox_RPathIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking another folder by hand clears the name and opens the dialog in that folder;
            // changes made by code are ignored while _okChanging is set.
            if (!_okChanging)
            {
                textBox_RNameIn.Text = "";
                button_RFileIn_Click(null, null);
            }
        }

        /// <summary>
        /// function to change the drive and path of the grid code file
        /// </summary>
		/// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void comboBox_GPathIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same as for the result path box, opening the grid code dialog.
            if (!_okChanging)
            {
                textBox_GNameIn.Text = "";
                button_GFileIn_Click(null, null);
            }
        }

        #endregion
        
        /// <summary>
        /// event to close files while exiting 
        /// </summary>
        /// <param name="sender">original sender</param>
        /// <param name="e">General Event Argumentes</param>
        private void FormGridCodeStats_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes the log and writes the usage record when the form closes.
            _logfile.Close(false);
            _UT.Record();
        }

		private void comboBox_RItems_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Count is shown only for a dfs2 result with nT equal to 1 whose selected item has the
            // description 'Grid Codes' and the unit 'Integer', compared ignoring case; the 'All
            // Items' index nI fails the k < nI test.
            int k = comboBox_RItems.SelectedIndex;
            bool okCount = comboBox_RItems.Items.Count > 0 && !_okDfs3 && _dfs2FileRIn.OkHeader && _dfs2FileRIn.nT==1 &&
                k > -1 && k < _dfs2FileRIn.nI &&
                _dfs2FileRIn.QuantityI[k].ItemDescription.Equals("Grid Codes", StringComparison.OrdinalIgnoreCase) && 
                _dfs2FileRIn.QuantityI[k].UnitAbbreviation.Equals("Integer", StringComparison.OrdinalIgnoreCase);
            radioButton_Count.Visible = okCount;
            // If Count was checked when it gets hidden, Number of Values is checked instead, so a
            // visible option stays selected.
            if(!okCount && radioButton_Count.Checked) radioButton_NumValues.Checked = true;
       }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only when called from Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormGridCodeStats_2012));
            menuStrip1 = new MenuStrip();
            licenseToolStripMenuItem = new ToolStripMenuItem();
            statusStrip1 = new StatusStrip();
            toolStripProgressBar1 = new ToolStripProgressBar();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            openFileDialog_RFileIn = new OpenFileDialog();
            openFileDialog_GFileIn = new OpenFileDialog();
            tabControl1 = new TabControl();
            tabPage_files = new TabPage();
            groupBox_RIn = new GroupBox();
            comboBox_RPathIn = new ComboBox();
            comboBox_Layer = new ComboBox();
            label_Layer = new Label();
            comboBox_RItems = new ComboBox();
            label_RItems = new Label();
            label_RPathIn = new Label();
            textBox_RNameIn = new TextBox();
            button_RFileIn = new Button();
            label_RNameIn = new Label();
            groupBox_GIn = new GroupBox();
            comboBox_GPathIn = new ComboBox();
            comboBox_GItems = new ComboBox();
            label_GItems = new Label();
            label_GPathIn = new Label();
            textBox_GNameIn = new TextBox();
            button_GFileIn = new Button();
            label_GNameIn = new Label();
            tabPage_options = new TabPage();
            button_Execute = new Button();
            groupBox_resultsFrom = new GroupBox();
            label_Percentile = new Label();
            textBox_Percentile = new TextBox();
            radioButton_Percentile = new RadioButton();
            textBox_Value = new TextBox();
            comboBox_Sign = new ComboBox();
            radioButton_Range = new RadioButton();
            radioButton_StDev = new RadioButton();
            radioButton_Median = new RadioButton();
            radioButton_NumValues = new RadioButton();
            radioButton_Mean = new RadioButton();
            radioButton_Min = new RadioButton();
            radioButton_Max = new RadioButton();
            radioButton_Count = new RadioButton();
            menuStrip1.SuspendLayout();
            statusStrip1.SuspendLayout();
            tabControl1.SuspendLayout();
            tabPage_files.SuspendLayout();
            groupBox_RIn.SuspendLayout();
            groupBox_GIn.SuspendLayout();
            tabPage_options.SuspendLayout();
            groupBox_resultsFrom.SuspendLayout();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.Items.AddRange(new ToolStripItem[] { licenseToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.RightToLeft = RightToLeft.No;
            menuStrip1.Size = new System.Drawing.Size(519, 24);
            menuStrip1.TabIndex = 50;
            menuStrip1.Text = "menuStrip1";
            // 
            // licenseToolStripMenuItem
            // 
            licenseToolStripMenuItem.Alignment = ToolStripItemAlignment.Right;
            licenseToolStripMenuItem.Name = "licenseToolStripMenuItem";
            licenseToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            licenseToolStripMenuItem.Text = "About";
            licenseToolStripMenuItem.Click += licenseToolStripMenuItem_Click;
            // 
            // statusStrip1
            // 
            statusStrip1.Items.AddRange(new ToolStripItem[] { toolStripProgressBar1, toolStripStatusLabel1 });
            statusStrip1.Location = new System.Drawing.Point(0, 321);
            statusStrip1.Name = "statusStrip1";
            statusStrip1.Size = new System.Drawing.Size(519, 22);
            statusStrip1.TabIndex = 53;
            statusStrip1.Text = "statusStrip1";
            // 
            // toolStripProgressBar1
            // 
            toolStripProgressBar1.Name = "toolStripProgressBar1";
            toolStripProgressBar1.Size = new System.Drawing.Size(150, 16);
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(16, 17);
            toolStripStatusLabel1.Text = "...";
            // 
            // openFileDialog_RFileIn
            // 
            openFileDialog_RFileIn.DefaultExt = "*.dfs2";
            openFileDialog_RFileIn.FileName = "*.dfs2";
            openFileDialog_RFileIn.Filter = "dfs2 files|*.dfs2|dfs3 files|*.dfs3|All files|*.*";
            openFileDialog_RFileIn.Title = "Result dfs2 file to process";
            // 
            // openFileDialog_GFileIn
            // 
            openFileDialog_GFileIn.DefaultExt = "*.dfs2";
            openFileDialog_GFileIn.FileName = "*.dfs2";
            openFileDialog_GFileIn.Filter = "dfs2 files|*.dfs2|All files|*.*";
            openFileDialog_GFileIn.Title = "Grid codes dfs2 file for areas";
            // 
            // tabControl1
            // 
            tabControl1.Controls.Add(tabPage_files);
            tabControl1.Controls.Add(tabPage_options);
            tabControl1.Location = new System.Drawing.Point(12, 29);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(500, 289);
            tabControl1.TabIndex = 54;
            // 
            // tabPage_files
            // 
            tabPage_files.Controls.Add(groupBox_RIn);
            tabPage_files.Controls.Add(groupBox_GIn);
            tabPage_files.Location = new System.Drawing.Point(4, 22);
            tabPage_files.Name = "tabPage_files";
            tabPage_files.Padding = new Padding(3);
            tabPage_files.Size = new System.Drawing.Size(492, 263);
            tabPage_files.TabIndex = 1;
            tabPage_files.Tag = "0";
            tabPage_files.Text = "Input Files";
            tabPage_files.UseVisualStyleBackColor = true;
            // 
            // groupBox_RIn
            // 
            groupBox_RIn.Controls.Add(comboBox_RPathIn);
            groupBox_RIn.Controls.Add(comboBox_Layer);
            groupBox_RIn.Controls.Add(label_Layer);
            groupBox_RIn.Controls.Add(comboBox_RItems);
            groupBox_RIn.Controls.Add(label_RItems);
            groupBox_RIn.Controls.Add(label_RPathIn);
            groupBox_RIn.Controls.Add(textBox_RNameIn);
            groupBox_RIn.Controls.Add(button_RFileIn);
            groupBox_RIn.Controls.Add(label_RNameIn);
            groupBox_RIn.Location = new System.Drawing.Point(6, 14);
            groupBox_RIn.Name = "groupBox_RIn";
            groupBox_RIn.Size = new System.Drawing.Size(473, 126);
            groupBox_RIn.TabIndex = 1;
            groupBox_RIn.TabStop = false;
            groupBox_RIn.Text = "Dfs2/Dfs3 File to be Processed";
            // 
            // comboBox_RPathIn
            // 
            comboBox_RPathIn.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_RPathIn.FormattingEnabled = true;
            comboBox_RPathIn.Location = new System.Drawing.Point(68, 44);
            comboBox_RPathIn.MaxDropDownItems = 10;
            comboBox_RPathIn.Name = "comboBox_RPathIn";
            comboBox_RPathIn.Size = new System.Drawing.Size(395, 21);
            comboBox_RPathIn.TabIndex = 3;
            comboBox_RPathIn.SelectedIndexChanged += comboBox_RPathIn_SelectedIndexChanged;
            // 
            // comboBox_Layer
            // 
            comboBox_Layer.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Layer.FormattingEnabled = true;
            comboBox_Layer.Items.AddRange(new object[] { "0" });
            comboBox_Layer.Location = new System.Drawing.Point(68, 97);
            comboBox_Layer.MaxDropDownItems = 10;
            comboBox_Layer.Name = "comboBox_Layer";
            comboBox_Layer.Size = new System.Drawing.Size(59, 21);
            comboBox_Layer.TabIndex = 5;
            // 
            // label_Layer
            // 
            label_Layer.AutoSize = true;
            label_Layer.Location = new System.Drawing.Point(8, 100);
            label_Layer.Name = "label_Layer";
            label_Layer.Size = new System.Drawing.Size(36, 13);
            label_Layer.TabIndex = 24;
            label_Layer.Text = "Layer:";
            // 
            // comboBox_RItems
            // 
            comboBox_RItems.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_RItems.FormattingEnabled = true;
            comboBox_RItems.Location = new System.Drawing.Point(68, 71);
            comboBox_RItems.MaxDropDownItems = 10;
            comboBox_RItems.Name = "comboBox_RItems";
            comboBox_RItems.Size = new System.Drawing.Size(350, 21);
            comboBox_RItems.TabIndex = 4;
            comboBox_RItems.SelectedIndexChanged += comboBox_RItems_SelectedIndexChanged;
            // 
            // label_RItems
            // 
            label_RItems.AutoSize = true;
            label_RItems.Location = new System.Drawing.Point(8, 75);
            label_RItems.Name = "label_RItems";
            label_RItems.Size = new System.Drawing.Size(30, 13);
            label_RItems.TabIndex = 0;
            label_RItems.Text = "Item:";
            // 
            // label_RPathIn
            // 
            label_RPathIn.AutoSize = true;
            label_RPathIn.Location = new System.Drawing.Point(8, 50);
            label_RPathIn.Name = "label_RPathIn";
            label_RPathIn.Size = new System.Drawing.Size(32, 13);
            label_RPathIn.TabIndex = 0;
            label_RPathIn.Text = "Path:";
            // 
            // textBox_RNameIn
            // 
            textBox_RNameIn.Location = new System.Drawing.Point(68, 21);
            textBox_RNameIn.Name = "textBox_RNameIn";
            textBox_RNameIn.ReadOnly = true;
            textBox_RNameIn.Size = new System.Drawing.Size(350, 20);
            textBox_RNameIn.TabIndex = 1;
            // 
            // button_RFileIn
            // 
            button_RFileIn.Location = new System.Drawing.Point(424, 20);
            button_RFileIn.Name = "button_RFileIn";
            button_RFileIn.Size = new System.Drawing.Size(37, 22);
            button_RFileIn.TabIndex = 2;
            button_RFileIn.Text = "...";
            button_RFileIn.UseVisualStyleBackColor = true;
            button_RFileIn.Click += button_RFileIn_Click;
            // 
            // label_RNameIn
            // 
            label_RNameIn.AutoSize = true;
            label_RNameIn.Location = new System.Drawing.Point(8, 25);
            label_RNameIn.Name = "label_RNameIn";
            label_RNameIn.Size = new System.Drawing.Size(57, 13);
            label_RNameIn.TabIndex = 0;
            label_RNameIn.Text = "File Name:";
            // 
            // groupBox_GIn
            // 
            groupBox_GIn.Controls.Add(comboBox_GPathIn);
            groupBox_GIn.Controls.Add(comboBox_GItems);
            groupBox_GIn.Controls.Add(label_GItems);
            groupBox_GIn.Controls.Add(label_GPathIn);
            groupBox_GIn.Controls.Add(textBox_GNameIn);
            groupBox_GIn.Controls.Add(button_GFileIn);
            groupBox_GIn.Controls.Add(label_GNameIn);
            groupBox_GIn.Location = new System.Drawing.Point(6, 148);
            groupBox_GIn.Name = "groupBox_GIn";
            groupBox_GIn.Size = new System.Drawing.Size(473, 102);
            groupBox_GIn.TabIndex = 2;
            groupBox_GIn.TabStop = false;
            groupBox_GIn.Text = "Grid Codes dfs2 File";
            // 
            // comboBox_GPathIn
            // 
            comboBox_GPathIn.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_GPathIn.FormattingEnabled = true;
            comboBox_GPathIn.Location = new System.Drawing.Point(68, 44);
            comboBox_GPathIn.MaxDropDownItems = 10;
            comboBox_GPathIn.Name = "comboBox_GPathIn";
            comboBox_GPathIn.Size = new System.Drawing.Size(395, 21);
            comboBox_GPathIn.TabIndex = 3;
            comboBox_GPathIn.SelectedIndexChanged += comboBox_GPathIn_SelectedIndexChanged;
            // 
            // comboBox_GItems
            // 
            comboBox_GItems.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_GItems.FormattingEnabled = true;
            comboBox_GItems.Location = new System.Drawing.Point(68, 70);
            comboBox_GItems.MaxDropDownItems = 10;
            comboBox_GItems.Name = "comboBox_GItems";
            comboBox_GItems.Size = new System.Drawing.Size(350, 21);
            comboBox_GItems.TabIndex = 4;
            // 
            // label_GItems
            // 
            label_GItems.AutoSize = true;
            label_GItems.Location = new System.Drawing.Point(8, 74);
            label_GItems.Name = "label_GItems";
            label_GItems.Size = new System.Drawing.Size(30, 13);
            label_GItems.TabIndex = 43;
            label_GItems.Text = "Item:";
            // 
            // label_GPathIn
            // 
            label_GPathIn.AutoSize = true;
            label_GPathIn.Location = new System.Drawing.Point(8, 49);
            label_GPathIn.Name = "label_GPathIn";
            label_GPathIn.Size = new System.Drawing.Size(32, 13);
            label_GPathIn.TabIndex = 0;
            label_GPathIn.Text = "Path:";
            // 
            // textBox_GNameIn
            // 
            textBox_GNameIn.Location = new System.Drawing.Point(68, 21);
            textBox_GNameIn.Name = "textBox_GNameIn";
            textBox_GNameIn.ReadOnly = true;
            textBox_GNameIn.Size = new System.Drawing.Size(350, 20);
            textBox_GNameIn.TabIndex = 1;
            // 
            // button_GFileIn
            // 
            button_GFileIn.Location = new System.Drawing.Point(424, 20);
            button_GFileIn.Name = "button_GFileIn";
            button_GFileIn.Size = new System.Drawing.Size(37, 22);
            button_GFileIn.TabIndex = 2;
            button_GFileIn.Text = "...";
            button_GFileIn.UseVisualStyleBackColor = true;
            button_GFileIn.Click += button_GFileIn_Click;
            // 
            // label_GNameIn
            // 
            label_GNameIn.AutoSize = true;
            label_GNameIn.Location = new System.Drawing.Point(8, 25);
            label_GNameIn.Name = "label_GNameIn";
            label_GNameIn.Size = new System.Drawing.Size(57, 13);
            label_GNameIn.TabIndex = 0;
            label_GNameIn.Text = "File Name:";
            // 
            // tabPage_options
            // 
            tabPage_options.Controls.Add(button_Execute);
            tabPage_options.Controls.Add(groupBox_resultsFrom);
            tabPage_options.Location = new System.Drawing.Point(4, 22);
            tabPage_options.Name = "tabPage_options";
            tabPage_options.Padding = new Padding(3);
            tabPage_options.Size = new System.Drawing.Size(492, 263);
            tabPage_options.TabIndex = 0;
            tabPage_options.Tag = "0";
            tabPage_options.Text = "Options";
            tabPage_options.UseVisualStyleBackColor = true;
            // 
            // button_Execute
            // 
            button_Execute.Location = new System.Drawing.Point(386, 209);
            button_Execute.Name = "button_Execute";
            button_Execute.Size = new System.Drawing.Size(81, 39);
            button_Execute.TabIndex = 2;
            button_Execute.Text = "Compute Stats";
            button_Execute.UseVisualStyleBackColor = true;
            button_Execute.Click += button_Execute_Click;
            // 
            // groupBox_resultsFrom
            // 
            groupBox_resultsFrom.Controls.Add(radioButton_Count);
            groupBox_resultsFrom.Controls.Add(label_Percentile);
            groupBox_resultsFrom.Controls.Add(textBox_Percentile);
            groupBox_resultsFrom.Controls.Add(radioButton_Percentile);
            groupBox_resultsFrom.Controls.Add(textBox_Value);
            groupBox_resultsFrom.Controls.Add(comboBox_Sign);
            groupBox_resultsFrom.Controls.Add(radioButton_Range);
            groupBox_resultsFrom.Controls.Add(radioButton_StDev);
            groupBox_resultsFrom.Controls.Add(radioButton_Median);
            groupBox_resultsFrom.Controls.Add(radioButton_NumValues);
            groupBox_resultsFrom.Controls.Add(radioButton_Mean);
            groupBox_resultsFrom.Controls.Add(radioButton_Min);
            groupBox_resultsFrom.Controls.Add(radioButton_Max);
            groupBox_resultsFrom.Location = new System.Drawing.Point(8, 6);
            groupBox_resultsFrom.Name = "groupBox_resultsFrom";
            groupBox_resultsFrom.Size = new System.Drawing.Size(347, 242);
            groupBox_resultsFrom.TabIndex = 1;
            groupBox_resultsFrom.TabStop = false;
            groupBox_resultsFrom.Text = "Results to process from";
            // 
            // label_Percentile
            // 
            label_Percentile.AutoSize = true;
            label_Percentile.Location = new System.Drawing.Point(219, 221);
            label_Percentile.Name = "label_Percentile";
            label_Percentile.Size = new System.Drawing.Size(15, 13);
            label_Percentile.TabIndex = 28;
            label_Percentile.Text = "%";
            // 
            // textBox_Percentile
            // 
            textBox_Percentile.Location = new System.Drawing.Point(84, 218);
            textBox_Percentile.Name = "textBox_Percentile";
            textBox_Percentile.Size = new System.Drawing.Size(129, 20);
            textBox_Percentile.TabIndex = 11;
            textBox_Percentile.Text = "50";
            // 
            // radioButton_Percentile
            // 
            radioButton_Percentile.AutoSize = true;
            radioButton_Percentile.Location = new System.Drawing.Point(6, 219);
            radioButton_Percentile.Name = "radioButton_Percentile";
            radioButton_Percentile.Size = new System.Drawing.Size(72, 17);
            radioButton_Percentile.TabIndex = 10;
            radioButton_Percentile.Text = "Percentile";
            radioButton_Percentile.UseVisualStyleBackColor = true;
            // 
            // textBox_Value
            // 
            textBox_Value.Location = new System.Drawing.Point(198, 191);
            textBox_Value.Name = "textBox_Value";
            textBox_Value.Size = new System.Drawing.Size(129, 20);
            textBox_Value.TabIndex = 9;
            textBox_Value.Text = "0";
            // 
            // comboBox_Sign
            // 
            comboBox_Sign.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox_Sign.FormattingEnabled = true;
            comboBox_Sign.Items.AddRange(new object[] { "<", "<=", ">", ">=", "=", "<>" });
            comboBox_Sign.Location = new System.Drawing.Point(121, 190);
            comboBox_Sign.MaxDropDownItems = 4;
            comboBox_Sign.Name = "comboBox_Sign";
            comboBox_Sign.Size = new System.Drawing.Size(59, 21);
            comboBox_Sign.TabIndex = 8;
            // 
            // radioButton_Range
            // 
            radioButton_Range.AutoSize = true;
            radioButton_Range.Location = new System.Drawing.Point(6, 135);
            radioButton_Range.Name = "radioButton_Range";
            radioButton_Range.Size = new System.Drawing.Size(57, 17);
            radioButton_Range.TabIndex = 5;
            radioButton_Range.Text = "Range";
            radioButton_Range.UseVisualStyleBackColor = true;
            radioButton_Range.CheckedChanged += radioButton_Range_CheckedChanged;
            // 
            // radioButton_StDev
            // 
            radioButton_StDev.AutoSize = true;
            radioButton_StDev.Location = new System.Drawing.Point(6, 163);
            radioButton_StDev.Name = "radioButton_StDev";
            radioButton_StDev.Size = new System.Drawing.Size(116, 17);
            radioButton_StDev.TabIndex = 6;
            radioButton_StDev.Text = "Standard Deviation";
            radioButton_StDev.UseVisualStyleBackColor = true;
            radioButton_StDev.CheckedChanged += radioButton_StDev_CheckedChanged;
            // 
            // radioButton_Median
            // 
            radioButton_Median.AutoSize = true;
            radioButton_Median.Location = new System.Drawing.Point(6, 107);
            radioButton_Median.Name = "radioButton_Median";
            radioButton_Median.Size = new System.Drawing.Size(60, 17);
            radioButton_Median.TabIndex = 4;
            radioButton_Median.Text = "Median";
            radioButton_Median.UseVisualStyleBackColor = true;
            radioButton_Median.CheckedChanged += radioButton_Median_CheckedChanged;
            // 
            // radioButton_NumValues
            // 
            radioButton_NumValues.AutoSize = true;
            radioButton_NumValues.Location = new System.Drawing.Point(6, 191);
            radioButton_NumValues.Name = "radioButton_NumValues";
            radioButton_NumValues.Size = new System.Drawing.Size(109, 17);
            radioButton_NumValues.TabIndex = 7;
            radioButton_NumValues.Text = "Number of Values";
            radioButton_NumValues.UseVisualStyleBackColor = true;
            radioButton_NumValues.CheckedChanged += radioButton_NumValues_CheckedChanged;
            // 
            // radioButton_Mean
            // 
            radioButton_Mean.AutoSize = true;
            radioButton_Mean.Location = new System.Drawing.Point(6, 79);
            radioButton_Mean.Name = "radioButton_Mean";
            radioButton_Mean.Size = new System.Drawing.Size(52, 17);
            radioButton_Mean.TabIndex = 3;
            radioButton_Mean.Text = "Mean";
            radioButton_Mean.UseVisualStyleBackColor = true;
            radioButton_Mean.CheckedChanged += radioButton_Mean_CheckedChanged;
            // 
            // radioButton_Min
            // 
            radioButton_Min.AutoSize = true;
            radioButton_Min.Location = new System.Drawing.Point(6, 51);
            radioButton_Min.Name = "radioButton_Min";
            radioButton_Min.Size = new System.Drawing.Size(66, 17);
            radioButton_Min.TabIndex = 2;
            radioButton_Min.Text = "Minimum";
            radioButton_Min.UseVisualStyleBackColor = true;
            radioButton_Min.CheckedChanged += radioButton_Min_CheckedChanged;
            // 
            // radioButton_Max
            // 
            radioButton_Max.AutoSize = true;
            radioButton_Max.Checked = true;
            radioButton_Max.Location = new System.Drawing.Point(6, 23);
            radioButton_Max.Name = "radioButton_Max";
            radioButton_Max.Size = new System.Drawing.Size(69, 17);
            radioButton_Max.TabIndex = 1;
            radioButton_Max.TabStop = true;
            radioButton_Max.Text = "Maximum";
            radioButton_Max.UseVisualStyleBackColor = true;
            radioButton_Max.CheckedChanged += radioButton_Max_CheckedChanged;
            // 
            // radioButton_Count
            // 
            radioButton_Count.AutoSize = true;
            radioButton_Count.Location = new System.Drawing.Point(198, 23);
            radioButton_Count.Name = "radioButton_Count";
            radioButton_Count.Size = new System.Drawing.Size(53, 17);
            radioButton_Count.TabIndex = 29;
            radioButton_Count.Text = "Count";
            radioButton_Count.UseVisualStyleBackColor = true;
            // 
            // FormGridCodeStats_2012
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(519, 343);
            Controls.Add(tabControl1);
            Controls.Add(statusStrip1);
            Controls.Add(menuStrip1);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new System.Drawing.Size(535, 382);
            MinimumSize = new System.Drawing.Size(535, 382);
            Name = "FormGridCodeStats_2012";
            Text = "Statistics Calculations in Grid Code Areas";
            FormClosing += FormGridCodeStats_FormClosing;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            statusStrip1.ResumeLayout(false);
            statusStrip1.PerformLayout();
            tabControl1.ResumeLayout(false);
            tabPage_files.ResumeLayout(false);
            groupBox_RIn.ResumeLayout(false);
            groupBox_RIn.PerformLayout();
            groupBox_GIn.ResumeLayout(false);
            groupBox_GIn.PerformLayout();
            tabPage_options.ResumeLayout(false);
            groupBox_resultsFrom.ResumeLayout(false);
            groupBox_resultsFrom.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}

/*
 * Runs pairs of database queries as saved tests and edits those tests, keeping them in one XML
 * test file. Main is the program's entry point: with no arguments it opens this window, and with a
 * test file on the command line it runs that file's tests without a window. Every test lives in
 * one DataSet held by the static myDBSerializer. LoadTestQueryData copies the selected test's rows
 * into the controls, and UpDateXMLFile writes the controls back and saves the file; most edits
 * call it at once. The static myTestID names the test the controls belong to, and BeforeSelect
 * saves that test before the selection moves, unless myTestID holds the sentinel 1000000000 while
 * the tree is rebuilt. Runs either queue the checked tests on a suspended thread pool and start
 * it, or call them one by one on the UI thread, and controlsLock orders window updates from pool
 * threads.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using Microsoft.Win32;
using Infralution.Licensing;
using ADODB;
using Amib.Threading;
using MSDASC;

namespace SqlDbValidator
{
    /// <summary>
    /// Most state is public and static, so other classes and the windowless run in Main can reach
    /// it without a form instance. Instance members hold the controls, the pool and the stop flag
    /// of the current window.
    /// </summary>
    public class MainForm : Form
    {
        /// <summary>
        /// Registry slot for the current test file. The constructor reads the same slot.
        /// </summary>
        public const int currentFilePath = 1;

        #region License

        /// <summary>
        /// Parameters handed, together with LICENSE_FILE, to the license provider in Main when it
        /// looks for a license.
        /// </summary>
        private const string LICENSE_PARAMETERS =
                @"<LicenseParameters>
                <RSAKeyValue>
                    <Modulus>3g2L3fxXGTsUI55CEbvKdzm1iNUo0Y8No9XE/gayWcz0LJSbWbxoX3g7SOeDpCfjr6KW/VVQvDu3fGi1q49H5cNdnMfk8Rm6qNNRc//ebEbSXTd0b1fGVf2dLpTVkSybxMzeL7+QzIsf/rZorp+AIUZHp+hWTeSQfo/gp9k3pGk=</Modulus>
                    <Exponent>AQAB</Exponent>
                </RSAKeyValue>
                <DesignSignature>xgi/E/FhDTPsWCNq+ea5PrLiVmVgVoGQd20rb1TyuasletkChf/hvMOLbS3mk13PYUkMGhQ+7fYC1XUYF4jCjKj7RHSegyh62RF9E4YK9tQw016bPhvr8yL1JpHBv8tbTlGiaBQU8KJDqD34dK1LxyjZAnsXm/Cqo25rtLopGw8=</DesignSignature>
                <RuntimeSignature>060+A1qLt/tK6LrwyYAxVaD7u2hOBQm3XtU4VDt0RoeBsTOo1GXP42doAl/8ahGOZupYefT76OlonJ6Bde5h7ugNUPu3rPFllyEHF8vCX+IOoRA8Z+kDyqtqTRcIgou05wpZIQRGF09nMlidLQ2Y+E91UmsgQyWqANtEl6t7PMA=</RuntimeSignature>
                <KeyStrength>7</KeyStrength>
            </LicenseParameters>";

        /// <summary>
        /// File name used both for the provider lookup and for the install form shown in Main.
        /// </summary>
        private const string LICENSE_FILE = "SQL_DB_Validator.lic";

        #endregion License

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem FileMenu;
        private System.Windows.Forms.MenuItem HelpMenu;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        public System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Label TestFileNameLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button SourceConnectionWizardButton;
        private System.Windows.Forms.Button TargetConnectionWizardButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton SourceODBCButton;
        private System.Windows.Forms.RadioButton SourceOLEDBButton;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton TargetOLEDBButton;
        private System.Windows.Forms.Button RunButton;
        private System.Windows.Forms.Button NewButton;
        private System.Windows.Forms.Button RemoveButton;
        private System.Windows.Forms.Button MoveUpButton;
        private System.Windows.Forms.Button StopButton;
        private System.Windows.Forms.TextBox SourceCommandTimeoutTextbox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TargetCommandTimeoutTextbox;
        private System.Windows.Forms.TabControl RunResults;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.TabPage tabPage7;
        private System.Windows.Forms.TabPage tabPage8;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label StatusLabel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton DataTypeRadiobutton;
        private System.Windows.Forms.RadioButton DateTypeRadiobutton;
        private System.Windows.Forms.RadioButton RecordCountRadiobutton;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton ComparisonEqualsRadiobutton;
        private System.Windows.Forms.RadioButton ComparisonNotEqualRadiobutton;
        private System.Windows.Forms.RadioButton ComparisonLessThanRadiobutton;
        private System.Windows.Forms.RadioButton ComparisonGreaterThanRadiobutton;
        private System.Windows.Forms.RadioButton ComparisonLessThanOrEqualsRadiobutton;
        private System.Windows.Forms.RadioButton ComparisonGreaterThanOrEqualsRadiobutton;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.MenuItem OpenMenu;
        private System.Windows.Forms.MenuItem SaveMenu;
        private System.Windows.Forms.MenuItem SaveAsMenu;
        private System.Windows.Forms.MenuItem NewMenu;
        private System.Windows.Forms.MenuItem HelpContentMenu;
        private System.Windows.Forms.MenuItem HelpIndexMenu;
        private System.Windows.Forms.MenuItem HelpSearchMenu;
        private System.Windows.Forms.MenuItem HelpDivider;
        private System.Windows.Forms.MenuItem HelpAboutMenu;
        private System.Windows.Forms.MenuItem ExitMenu;
        private System.Windows.Forms.RadioButton TargetODBCButton;
        private System.Windows.Forms.MenuItem UtilitiesMenu;
        private System.Windows.Forms.MenuItem GlobalDateReplacementMenu;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabControl tabControl3;

        /// <summary>
        /// Holds the single DataSet of the open test file. Every handler reads and writes
        /// myDataSet, and UpdateXmlDBFile writes that DataSet back to a path.
        /// </summary>
        public static DBSerializer myDBSerializer = new DBSerializer();
        public static int maxErrorCount = 3;
        /// <summary>
        /// NewMenu_Click reads each entry as an XML node whose InnerText is a test name and whose
        /// next sibling's InnerText is that test's status.
        /// </summary>
        public static System.Collections.ArrayList TestNameData = new ArrayList();
        /// <summary>
        /// Chooses the run mode in RunButton_Click. It is set from the Options menu item or from
        /// the third command-line argument.
        /// </summary>
        public static bool useConcurrency = true;

        public static string runCommand;
        /// <summary>
        /// Path of the open test file. UpDateXMLFile does nothing while it is empty, and in Main it
        /// holds the path given as the first argument.
        /// </summary>
        public static string testFile;
        public static string startUpDirectory;
        /// <summary>
        /// These five carry values to and from the dialogs. A handler sets them before ShowDialog
        /// and reads them back after the dialog closes, so the order of those two steps matters.
        /// </summary>
        public static string dateTextToReplace;
        public static string dateReplacementText;
        public static string textToReplace;
        public static string replacementText;
        public static string formattedValue;

        public static string teststatus = "";
        public static string sourceQueryText = "";
        public static string sourceConnectionString = "";
        public static string sourceCommandTimeout = "";
        public static string sourceDB_Type = "";
        public static string targetQueryText = "";
        public static string targetConnectionString = "";
        public static string targetCommandTimeout = "";
        public static string targetDB_Type = "";
        public static string testType = "";
        public static string comparisonOperator = "";
        public static string notesText = "";
        /// <summary>
        /// Name the node had when a label edit began. AfterLabelEdit finds the Test row by this old
        /// name.
        /// </summary>
        public static string treeView1SelectedNodeText;

        /// <summary>
        /// Static aliases of treeView1 and progressBar1, so ExecuteTestRun and code outside the
        /// form can reach them. Main fills them with fresh controls when it runs tests without a
        /// window.
        /// </summary>
        public static TreeView myTreeView;
        public static System.Windows.Forms.ProgressBar myProgressBar;
        /// <summary>
        /// Taken by the pool threads of a run around each change to the window, one at a time.
        /// </summary>
        public static readonly object controlsLock = new object();
        /// <summary>
        /// Name of the test last loaded through a selection, check or rename.
        /// </summary>
        public string mySelectedTestName;

        /// <summary>
        /// Test_Id of the test shown in the controls. 1000000000 means no test is loaded:
        /// BeforeSelect skips its save while it holds that value, and OpenFile and both move
        /// buttons set it before changing the tree.
        /// </summary>
        public static int myTestID = 1000000000;

        public static XmlNode CurrentNode;

        /// <summary>
        /// Font shared by all editor dialogs. Each editor opens with it and stores the font it
        /// closes with, so a font chosen in one editor carries into the next. It starts as 12-point
        /// sans serif.
        /// </summary>
        public static Font persistantFont;

        public ListViewItem mySourceItem;
        public ListViewItem myTargetItem;

        /// <summary>
        /// Connection-string keyword that the wizards strip. With its '=' it is 20 characters long,
        /// which the Remove calls rely on.
        /// </summary>
        public static string extended = "Extended Properties=";
        /// <summary>
        /// The double quote. myQuote is used to strip quotes from connection strings and imported
        /// values.
        /// </summary>
        public static char myQuoteChar = '"';
        public static string myQuote = myQuoteChar.ToString();

        /// <summary>
        /// Read only by the one-at-a-time loop in RunButton_Click, which checks it between tests.
        /// StopButton_Click sets it, and each run clears it.
        /// </summary>
        public bool globalStop;
        public static int globalErrorCount;
        public static string timeStamp;
        public static string startTimeStamp;
        public static string currentTestName;
        public static string resultsFilePath;
        /// <summary>
        /// Folder searched for the selected test's result files. It starts empty, and UpDateXMLFile
        /// stores it in the FilePaths table.
        /// </summary>
        public static string resultsFolderPath = string.Empty;

        /// <summary>
        /// Carries the tree node to a pool work item. StartTest reads the node's Text as the test
        /// name.
        /// </summary>
        private class State
        {
            public TreeNode Test;
        }

        /// <summary>
        /// Built once in the constructor. Each concurrent run creates a new pool from these
        /// settings.
        /// </summary>
        public Amib.Threading.STPStartInfo stpStartInfo;
        /// <summary>
        /// Pool of the latest concurrent run. StopButton_Click shuts it down when one exists.
        /// </summary>
        public Amib.Threading.SmartThreadPool smartThreadPool;

        /// <summary>
        /// Highlighting files given to the two query editors. They are chosen from the Options menu
        /// and stored in the SyntaxFilePaths table.
        /// </summary>
        public static string database1SyntaxFile;
        public static string database2SyntaxFile;
        private TabPage tabPage11;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button SourceClearAllButton;
        private Button SourceClearSelectedButton;
        private TabPage tabPage9;
        private Button TargetClearAllButton;
        private Button TargetClearSelectedButton;
        private ListView TargetTextSubListView;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private OpenFileDialog openFileDialog1;
        private ListView SourceTextSubListView;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Button SourceAddNewButton;
        private Button TargetAddNewButton;
        private SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.Button MoveDownButton;
        private TabPage tabPage10;
        private TabPage tabPage12;
        private Button SelectRunButton;
        private TabPage tabPage13;
        private ListBox SelectRunListbox;
        private System.Windows.Forms.Button DeleteButton;
        private System.Windows.Forms.Button SourceSubstitutionImport;
        private System.Windows.Forms.Button TargetSubstitutionImport;
        private System.Windows.Forms.Button SelectAllButton;
        public System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private RichTextBox SourceConnectionStringTextbox;
        private RichTextBox SourceQueryTextbox;
        private RichTextBox TargetConnectionStringTextbox;
        private RichTextBox TargetQueryTextbox;
        private RichTextBox NotesTextBox;
        private System.Windows.Forms.Button copyButton;
        private System.Windows.Forms.MenuItem runConcurrentlyMenuItem;
        private RichTextBox ResultsTextBox;
        private RichTextBox SourceQuerySentTextbox;
        private RichTextBox SourceDatasetReturnedTextbox;
        private RichTextBox TargetQuerySentTextbox;
        private RichTextBox TargetDatasetReturnedTextbox;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.MenuItem syntaxHighlightingMenuItem;
        private System.Windows.Forms.MenuItem database1SyntaxFileMenu;
        private System.Windows.Forms.MenuItem database2SyntaxFileMenu;
        private System.Windows.Forms.MenuItem syntaxUtilityMenuItem;
        private MenuItem menuItem2;
        private MenuItem menuItem3;
        private MenuItem recentFilesMenuItem;
        private MostRecentlyUsedHandler.MRUHandler mruHandler1;
        private MenuItem menuItem4;
        private MenuItem resultsFolderMenuItem;
        private FolderBrowserDialog folderBrowserDialog1;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Builds the window, points help at the .chm file beside the executable, and prepares the
        /// pool settings. It then reopens the test file recorded in the registry if that file still
        /// exists.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            // InitializeComponent sets HelpNamespace to an empty string, so the real path has to
            // be set after that call.
            helpProvider1.HelpNamespace = Application.StartupPath + "\\SQL DB Validator Help.chm";

            startUpDirectory = Directory.GetCurrentDirectory();

            // Until a test file loads there is nothing to run, move or edit, so these controls
            // start disabled.
            this.SelectAllButton.Enabled = false;
            this.RunButton.Enabled = false;
            this.StopButton.Enabled = false;
            this.NewButton.Enabled = false;
            this.RemoveButton.Enabled = false;
            this.MoveDownButton.Enabled = false;
            this.MoveUpButton.Enabled = false;
            this.tabControl1.Enabled = false;

            myTreeView = this.treeView1;
            myProgressBar = this.progressBar1;

            // The tree stays disabled while the startup file loads and is enabled at the end,
            // whether or not a file was found.
            treeView1.Enabled = false;

            // IdleTimeout is 120000 ms, two minutes, and each run may use 5 to 25 worker threads.
            // StartSuspended keeps queued items from starting until RunButton_Click calls Start,
            // after it has queued every test and set the progress maximum.
            this.stpStartInfo = new Amib.Threading.STPStartInfo();
            this.stpStartInfo.IdleTimeout = 120000;
            this.stpStartInfo.MaxWorkerThreads = 25;
            this.stpStartInfo.MinWorkerThreads = 5;
            this.stpStartInfo.UseCallerCallContext = false;
            this.stpStartInfo.UseCallerHttpContext = false;
            this.stpStartInfo.DisposeOfStateObjects = true;
            this.stpStartInfo.CallToPostExecute = Amib.Threading.CallToPostExecute.Never;
            this.stpStartInfo.PostExecuteWorkItemCallback = null;
            this.stpStartInfo.StartSuspended = true;

            GetSetRegistry myReg = new GetSetRegistry();
            persistantFont = new System.Drawing.Font(FontFamily.GenericSansSerif, 12.0f);
            // Schema file name used by the serializer. Main sets the same name for windowless
            // runs.
            myDBSerializer.xmlFormatFile = "SQL_DB_Validator_Schema.xml";
            // The registry slot currentFilePath is written when a file opens, so the last test
            // file is loaded again at start. LoadTestQueryData clears the slot when loading
            // fails, which keeps the next start from loading that file again.
            testFile = myReg.GetRegistryValue(currentFilePath);
            if (testFile != string.Empty && File.Exists(testFile))
            {
                TestOps testOps1 = new TestOps();
                // The DataSet is filled before TestOps loads the same file. The tree and buttons
                // are set up only if that load succeeds.
                myDBSerializer.ReadXmlDBFile(testFile);
                if (testOps1.LoadTestFile(testFile))
                {
                    treeView1.Nodes.Clear();
                    this.TestFileNameLabel.Text = "Tests in: " + testFile;
                    // One node is added per Test row, in row order. Colour shows status: blue for
                    // Not Ready, black for Ready, green for Passed and red for Failed; any other
                    // status keeps the default colour. Blue matters beyond looks, because runs
                    // skip blue nodes.
                    foreach (DataRow myDataRow in myDBSerializer.myDataSet.Tables["Test"].Rows)
                    {
                        treeView1.Nodes.Add(((string)myDataRow["Test_Name"]));
                        // Each new row's name is matched against every node added so far, so a
                        // repeated name recolours each node that carries it.
                        foreach (TreeNode myNode in treeView1.Nodes)
                        {
                            if (myNode.Text == ((string)myDataRow["Test_Name"]))
                            {
                                switch (((string)myDataRow["Status"]))
                                {
                                    case "Not Ready":
                                        {
                                            myNode.ForeColor = Color.Blue;
                                            break;
                                        }
                                    case "Ready":
                                        {
                                            myNode.ForeColor = Color.Black;
                                            break;
                                        }
                                    case "Passed":
                                        {
                                            myNode.ForeColor = Color.Green;
                                            break;
                                        }
                                    case "Failed":
                                        {
                                            myNode.ForeColor = Color.Red;
                                            break;
                                        }
                                }
                            }
                        }
                    }

                    // The tab pages stay disabled here; AfterSelect enables them once a test is
                    // selected.
                    this.SelectAllButton.Enabled = true;
                    this.RunButton.Enabled = true;
                    this.StopButton.Enabled = true;
                    this.NewButton.Enabled = true;
                    this.RemoveButton.Enabled = true;
                    this.MoveDownButton.Enabled = true;
                    this.MoveUpButton.Enabled = true;

                    // The reopened file is also put in the recent-files list.
                    mruHandler1.AddRecentlyUsedFile(testFile);
                }
            }
            treeView1.Enabled = true;
        }


        /// <summary>
        /// Disposes the designer's container, which owns the main menu, the tool tip and the
        /// recent-files handler created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Three handlers are shared: copyButton uses NewButton_Click, the inner
        /// RunResults tabs use tabControl1_Click, and a double-click on SelectRunListbox uses
        /// SelectRunButton_Click. Tab pages are added to tabControl1 in the order 1, 2, 5, 4, 3, so
        /// index 4 is Run Results.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.FileMenu = new System.Windows.Forms.MenuItem();
            this.OpenMenu = new System.Windows.Forms.MenuItem();
            this.NewMenu = new System.Windows.Forms.MenuItem();
            this.SaveMenu = new System.Windows.Forms.MenuItem();
            this.SaveAsMenu = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.recentFilesMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.ExitMenu = new System.Windows.Forms.MenuItem();
            this.HelpMenu = new System.Windows.Forms.MenuItem();
            this.HelpContentMenu = new System.Windows.Forms.MenuItem();
            this.HelpIndexMenu = new System.Windows.Forms.MenuItem();
            this.HelpSearchMenu = new System.Windows.Forms.MenuItem();
            this.HelpDivider = new System.Windows.Forms.MenuItem();
            this.HelpAboutMenu = new System.Windows.Forms.MenuItem();
            this.UtilitiesMenu = new System.Windows.Forms.MenuItem();
            this.GlobalDateReplacementMenu = new System.Windows.Forms.MenuItem();
            this.runConcurrentlyMenuItem = new System.Windows.Forms.MenuItem();
            this.syntaxHighlightingMenuItem = new System.Windows.Forms.MenuItem();
            this.database1SyntaxFileMenu = new System.Windows.Forms.MenuItem();
            this.database2SyntaxFileMenu = new System.Windows.Forms.MenuItem();
            this.syntaxUtilityMenuItem = new System.Windows.Forms.MenuItem();
            this.resultsFolderMenuItem = new System.Windows.Forms.MenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.SourceConnectionStringTextbox = new System.Windows.Forms.RichTextBox();
            this.SourceQueryTextbox = new System.Windows.Forms.RichTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SourceCommandTimeoutTextbox = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.SourceOLEDBButton = new System.Windows.Forms.RadioButton();
            this.SourceODBCButton = new System.Windows.Forms.RadioButton();
            this.SourceConnectionWizardButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TargetConnectionStringTextbox = new System.Windows.Forms.RichTextBox();
            this.TargetQueryTextbox = new System.Windows.Forms.RichTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TargetCommandTimeoutTextbox = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TargetOLEDBButton = new System.Windows.Forms.RadioButton();
            this.TargetODBCButton = new System.Windows.Forms.RadioButton();
            this.TargetConnectionWizardButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.NotesTextBox = new System.Windows.Forms.RichTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ComparisonGreaterThanOrEqualsRadiobutton = new System.Windows.Forms.RadioButton();
            this.ComparisonLessThanOrEqualsRadiobutton = new System.Windows.Forms.RadioButton();
            this.ComparisonGreaterThanRadiobutton = new System.Windows.Forms.RadioButton();
            this.ComparisonLessThanRadiobutton = new System.Windows.Forms.RadioButton();
            this.ComparisonNotEqualRadiobutton = new System.Windows.Forms.RadioButton();
            this.ComparisonEqualsRadiobutton = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RecordCountRadiobutton = new System.Windows.Forms.RadioButton();
            this.DateTypeRadiobutton = new System.Windows.Forms.RadioButton();
            this.DataTypeRadiobutton = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabControl3 = new System.Windows.Forms.TabControl();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.SourceSubstitutionImport = new System.Windows.Forms.Button();
            this.SourceAddNewButton = new System.Windows.Forms.Button();
            this.SourceTextSubListView = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.SourceClearAllButton = new System.Windows.Forms.Button();
            this.SourceClearSelectedButton = new System.Windows.Forms.Button();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.TargetSubstitutionImport = new System.Windows.Forms.Button();
            this.TargetAddNewButton = new System.Windows.Forms.Button();
            this.TargetClearAllButton = new System.Windows.Forms.Button();
            this.TargetClearSelectedButton = new System.Windows.Forms.Button();
            this.TargetTextSubListView = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.RunResults = new System.Windows.Forms.TabControl();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.DeleteButton = new System.Windows.Forms.Button();
            this.SelectRunListbox = new System.Windows.Forms.ListBox();
            this.SelectRunButton = new System.Windows.Forms.Button();
            this.tabPage13 = new System.Windows.Forms.TabPage();
            this.ResultsTextBox = new System.Windows.Forms.RichTextBox();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.SourceQuerySentTextbox = new System.Windows.Forms.RichTextBox();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.SourceDatasetReturnedTextbox = new System.Windows.Forms.RichTextBox();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.TargetQuerySentTextbox = new System.Windows.Forms.RichTextBox();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.TargetDatasetReturnedTextbox = new System.Windows.Forms.RichTextBox();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.TestFileNameLabel = new System.Windows.Forms.Label();
            this.RunButton = new System.Windows.Forms.Button();
            this.NewButton = new System.Windows.Forms.Button();
            this.RemoveButton = new System.Windows.Forms.Button();
            this.MoveUpButton = new System.Windows.Forms.Button();
            this.StopButton = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.StatusLabel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.MoveDownButton = new System.Windows.Forms.Button();
            this.SelectAllButton = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.copyButton = new System.Windows.Forms.Button();
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.mruHandler1 = new MostRecentlyUsedHandler.MRUHandler(this.components);
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage9.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.RunResults.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage13.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mruHandler1)).BeginInit();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.FileMenu,
            this.HelpMenu,
            this.UtilitiesMenu});
            // 
            // FileMenu
            // 
            this.FileMenu.Index = 0;
            this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.OpenMenu,
            this.NewMenu,
            this.SaveMenu,
            this.SaveAsMenu,
            this.menuItem3,
            this.recentFilesMenuItem,
            this.menuItem2,
            this.ExitMenu});
            this.FileMenu.Text = "&File";
            // 
            // OpenMenu
            // 
            this.OpenMenu.Index = 0;
            this.OpenMenu.Text = "&Open";
            this.OpenMenu.Click += new System.EventHandler(this.OpenMenu_Click);
            // 
            // NewMenu
            // 
            this.NewMenu.Index = 1;
            this.NewMenu.Text = "&New";
            this.NewMenu.Click += new System.EventHandler(this.NewMenu_Click);
            // 
            // SaveMenu
            // 
            this.SaveMenu.Index = 2;
            this.SaveMenu.Text = "&Save";
            this.SaveMenu.Click += new System.EventHandler(this.SaveMenu_Click);
            // 
            // SaveAsMenu
            // 
            this.SaveAsMenu.Index = 3;
            this.SaveAsMenu.Text = "Save &As";
            this.SaveAsMenu.Click += new System.EventHandler(this.SaveAsMenu_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 4;
            this.menuItem3.Text = "-";
            // 
            // recentFilesMenuItem
            // 
            this.recentFilesMenuItem.Index = 5;
            this.recentFilesMenuItem.Text = "&Recent Files";
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 6;
            this.menuItem2.Text = "-";
            // 
            // ExitMenu
            // 
            this.ExitMenu.Index = 7;
            this.ExitMenu.Text = "E&xit";
            this.ExitMenu.Click += new System.EventHandler(this.ExitMenu_Click);
            // 
            // HelpMenu
            // 
            this.HelpMenu.Index = 1;
            this.HelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.HelpContentMenu,
            this.HelpIndexMenu,
            this.HelpSearchMenu,
            this.HelpDivider,
            this.HelpAboutMenu});
            this.HelpMenu.Text = "&Help";
            // 
            // HelpContentMenu
            // 
            this.HelpContentMenu.Index = 0;
            this.HelpContentMenu.Text = "&Content";
            this.HelpContentMenu.Click += new System.EventHandler(this.HelpContentMenu_Click);
            // 
            // HelpIndexMenu
            // 
            this.HelpIndexMenu.Index = 1;
            this.HelpIndexMenu.Text = "&Index";
            this.HelpIndexMenu.Click += new System.EventHandler(this.HelpIndexMenu_Click);
            // 
            // HelpSearchMenu
            // 
            this.HelpSearchMenu.Index = 2;
            this.HelpSearchMenu.Text = "&Search";
            this.HelpSearchMenu.Click += new System.EventHandler(this.HelpSearchMenu_Click);
            // 
            // HelpDivider
            // 
            this.HelpDivider.Index = 3;
            this.HelpDivider.Text = "-";
            // 
            // HelpAboutMenu
            // 
            this.HelpAboutMenu.Index = 4;
            this.HelpAboutMenu.Text = "&About";
            this.HelpAboutMenu.Click += new System.EventHandler(this.HelpAboutMenu_Click);
            // 
            // UtilitiesMenu
            // 
            this.UtilitiesMenu.Index = 2;
            this.UtilitiesMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.GlobalDateReplacementMenu,
            this.runConcurrentlyMenuItem,
            this.syntaxHighlightingMenuItem,
            this.syntaxUtilityMenuItem,
            this.resultsFolderMenuItem});
            this.UtilitiesMenu.Text = "&Options";
            // 
            // GlobalDateReplacementMenu
            // 
            this.GlobalDateReplacementMenu.Index = 0;
            this.GlobalDateReplacementMenu.Text = "&Global Date Replacement";
            this.GlobalDateReplacementMenu.Click += new System.EventHandler(this.GlobalDateReplacementMenu_Click);
            // 
            // runConcurrentlyMenuItem
            // 
            this.runConcurrentlyMenuItem.Checked = true;
            this.runConcurrentlyMenuItem.Index = 1;
            this.runConcurrentlyMenuItem.Text = "&Run Concurrently";
            this.runConcurrentlyMenuItem.Click += new System.EventHandler(this.runConcurrentlyMenuItem_Click);
            // 
            // syntaxHighlightingMenuItem
            // 
            this.syntaxHighlightingMenuItem.Index = 2;
            this.syntaxHighlightingMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.database1SyntaxFileMenu,
            this.database2SyntaxFileMenu});
            this.syntaxHighlightingMenuItem.Text = "&Syntax Highlighting";
            // 
            // database1SyntaxFileMenu
            // 
            this.database1SyntaxFileMenu.Index = 0;
            this.database1SyntaxFileMenu.Text = "Database &1 Syntax File";
            this.database1SyntaxFileMenu.Click += new System.EventHandler(this.database1SyntaxFileMenu_Click);
            // 
            // database2SyntaxFileMenu
            // 
            this.database2SyntaxFileMenu.Index = 1;
            this.database2SyntaxFileMenu.Text = "Database &2 Syntax File";
            this.database2SyntaxFileMenu.Click += new System.EventHandler(this.database2SyntaxFileMenu_Click);
            // 
            // syntaxUtilityMenuItem
            // 
            this.syntaxUtilityMenuItem.Index = 3;
            this.syntaxUtilityMenuItem.Text = "Syntax &Highlighting Utility";
            this.syntaxUtilityMenuItem.Click += new System.EventHandler(this.syntaxUtilityMenuItem_Click);
            // 
            // resultsFolderMenuItem
            // 
            this.resultsFolderMenuItem.Index = 4;
            this.resultsFolderMenuItem.Text = "Run Results &Folder";
            this.resultsFolderMenuItem.Click += new System.EventHandler(this.resultsFolderMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.helpProvider1.SetHelpKeyword(this.tabControl1, "Tabbed Control");
            this.helpProvider1.SetHelpNavigator(this.tabControl1, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.tabControl1.Location = new System.Drawing.Point(352, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.helpProvider1.SetShowHelp(this.tabControl1, true);
            this.tabControl1.Size = new System.Drawing.Size(571, 438);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.SourceConnectionStringTextbox);
            this.tabPage1.Controls.Add(this.SourceQueryTextbox);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.SourceCommandTimeoutTextbox);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.SourceConnectionWizardButton);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(563, 412);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Database 1 Query";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // SourceConnectionStringTextbox
            // 
            this.SourceConnectionStringTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.SourceConnectionStringTextbox, "Connection String Editor");
            this.helpProvider1.SetHelpNavigator(this.SourceConnectionStringTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceConnectionStringTextbox.Location = new System.Drawing.Point(19, 251);
            this.SourceConnectionStringTextbox.Name = "SourceConnectionStringTextbox";
            this.helpProvider1.SetShowHelp(this.SourceConnectionStringTextbox, true);
            this.SourceConnectionStringTextbox.Size = new System.Drawing.Size(530, 82);
            this.SourceConnectionStringTextbox.TabIndex = 1;
            this.SourceConnectionStringTextbox.Text = "";
            this.SourceConnectionStringTextbox.DoubleClick += new System.EventHandler(this.SourceConnectionStringTextbox_DoubleClick);
            this.SourceConnectionStringTextbox.LostFocus += new System.EventHandler(this.SourceConnectionStringTextbox_LostFocus);
            // 
            // SourceQueryTextbox
            // 
            this.SourceQueryTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.SourceQueryTextbox, "Query Editor");
            this.helpProvider1.SetHelpNavigator(this.SourceQueryTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceQueryTextbox.Location = new System.Drawing.Point(16, 27);
            this.SourceQueryTextbox.Name = "SourceQueryTextbox";
            this.helpProvider1.SetShowHelp(this.SourceQueryTextbox, true);
            this.SourceQueryTextbox.Size = new System.Drawing.Size(533, 190);
            this.SourceQueryTextbox.TabIndex = 0;
            this.SourceQueryTextbox.Text = "";
            this.SourceQueryTextbox.DoubleClick += new System.EventHandler(this.SourceQueryTextbox_DoubleClick);
            this.SourceQueryTextbox.LostFocus += new System.EventHandler(this.SourceQueryTextbox_LostFocus);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(360, 373);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(32, 24);
            this.label15.TabIndex = 8;
            this.label15.Text = "Secs.";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(296, 357);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(104, 16);
            this.label6.TabIndex = 7;
            this.label6.Text = "Command Timeout:";
            // 
            // SourceCommandTimeoutTextbox
            // 
            this.SourceCommandTimeoutTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.SourceCommandTimeoutTextbox, "Command Timeout");
            this.helpProvider1.SetHelpNavigator(this.SourceCommandTimeoutTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceCommandTimeoutTextbox.Location = new System.Drawing.Point(296, 373);
            this.SourceCommandTimeoutTextbox.MaxLength = 6;
            this.SourceCommandTimeoutTextbox.Name = "SourceCommandTimeoutTextbox";
            this.helpProvider1.SetShowHelp(this.SourceCommandTimeoutTextbox, true);
            this.SourceCommandTimeoutTextbox.Size = new System.Drawing.Size(60, 22);
            this.SourceCommandTimeoutTextbox.TabIndex = 4;
            this.toolTip1.SetToolTip(this.SourceCommandTimeoutTextbox, "Enter the command timeout for database 1 here.");
            this.SourceCommandTimeoutTextbox.LostFocus += new System.EventHandler(this.SourceCommandTimeoutTextbox_LostFocus);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.SourceOLEDBButton);
            this.groupBox1.Controls.Add(this.SourceODBCButton);
            this.helpProvider1.SetHelpKeyword(this.groupBox1, "Database Type");
            this.helpProvider1.SetHelpNavigator(this.groupBox1, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.groupBox1.Location = new System.Drawing.Point(16, 349);
            this.groupBox1.Name = "groupBox1";
            this.helpProvider1.SetShowHelp(this.groupBox1, true);
            this.groupBox1.Size = new System.Drawing.Size(152, 48);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Database Driver Type";
            // 
            // SourceOLEDBButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceOLEDBButton, "Database Type");
            this.helpProvider1.SetHelpNavigator(this.SourceOLEDBButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceOLEDBButton.Location = new System.Drawing.Point(80, 24);
            this.SourceOLEDBButton.Name = "SourceOLEDBButton";
            this.helpProvider1.SetShowHelp(this.SourceOLEDBButton, true);
            this.SourceOLEDBButton.Size = new System.Drawing.Size(64, 16);
            this.SourceOLEDBButton.TabIndex = 1;
            this.SourceOLEDBButton.Text = "OLEDB";
            this.toolTip1.SetToolTip(this.SourceOLEDBButton, "Select this if the database driver type is OLEDB for database 1.");
            this.SourceOLEDBButton.Click += new System.EventHandler(this.SourceOLEDBButton_Click);
            // 
            // SourceODBCButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceODBCButton, "Database Type");
            this.helpProvider1.SetHelpNavigator(this.SourceODBCButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceODBCButton.Location = new System.Drawing.Point(16, 24);
            this.SourceODBCButton.Name = "SourceODBCButton";
            this.helpProvider1.SetShowHelp(this.SourceODBCButton, true);
            this.SourceODBCButton.Size = new System.Drawing.Size(56, 16);
            this.SourceODBCButton.TabIndex = 0;
            this.SourceODBCButton.Text = "ODBC";
            this.toolTip1.SetToolTip(this.SourceODBCButton, "Select this if the database driver type is ODBC for database 1.");
            this.SourceODBCButton.Click += new System.EventHandler(this.SourceODBCButton_Click);
            // 
            // SourceConnectionWizardButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceConnectionWizardButton, "Connection Wizard");
            this.helpProvider1.SetHelpNavigator(this.SourceConnectionWizardButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceConnectionWizardButton.Location = new System.Drawing.Point(192, 357);
            this.SourceConnectionWizardButton.Name = "SourceConnectionWizardButton";
            this.helpProvider1.SetShowHelp(this.SourceConnectionWizardButton, true);
            this.SourceConnectionWizardButton.Size = new System.Drawing.Size(80, 40);
            this.SourceConnectionWizardButton.TabIndex = 3;
            this.SourceConnectionWizardButton.Text = "Connection Wizard";
            this.toolTip1.SetToolTip(this.SourceConnectionWizardButton, "Click this to activate the connection wizard for database 1.");
            this.SourceConnectionWizardButton.Click += new System.EventHandler(this.SourceConnectionWizardButton_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(16, 231);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(104, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Connection String:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(16, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "Query:";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TargetConnectionStringTextbox);
            this.tabPage2.Controls.Add(this.TargetQueryTextbox);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.TargetCommandTimeoutTextbox);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.TargetConnectionWizardButton);
            this.tabPage2.Controls.Add(this.label5);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(563, 412);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Database 2 Query";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TargetConnectionStringTextbox
            // 
            this.TargetConnectionStringTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.TargetConnectionStringTextbox, "Connection String Editor");
            this.helpProvider1.SetHelpNavigator(this.TargetConnectionStringTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetConnectionStringTextbox.Location = new System.Drawing.Point(19, 251);
            this.TargetConnectionStringTextbox.Name = "TargetConnectionStringTextbox";
            this.helpProvider1.SetShowHelp(this.TargetConnectionStringTextbox, true);
            this.TargetConnectionStringTextbox.Size = new System.Drawing.Size(530, 82);
            this.TargetConnectionStringTextbox.TabIndex = 1;
            this.TargetConnectionStringTextbox.Text = "";
            this.TargetConnectionStringTextbox.DoubleClick += new System.EventHandler(this.TargetConnectionStringTextbox_DoubleClick);
            this.TargetConnectionStringTextbox.LostFocus += new System.EventHandler(this.TargetConnectionStringTextbox_LostFocus);
            // 
            // TargetQueryTextbox
            // 
            this.TargetQueryTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.TargetQueryTextbox, "Query Editor");
            this.helpProvider1.SetHelpNavigator(this.TargetQueryTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetQueryTextbox.Location = new System.Drawing.Point(16, 27);
            this.TargetQueryTextbox.Name = "TargetQueryTextbox";
            this.helpProvider1.SetShowHelp(this.TargetQueryTextbox, true);
            this.TargetQueryTextbox.Size = new System.Drawing.Size(533, 190);
            this.TargetQueryTextbox.TabIndex = 0;
            this.TargetQueryTextbox.Text = "";
            this.TargetQueryTextbox.DoubleClick += new System.EventHandler(this.TargetQueryTextbox_DoubleClick);
            this.TargetQueryTextbox.LostFocus += new System.EventHandler(this.TargetQueryTextbox_LostFocus);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(360, 373);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(32, 24);
            this.label16.TabIndex = 10;
            this.label16.Text = "Secs.";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(296, 357);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(104, 16);
            this.label7.TabIndex = 9;
            this.label7.Text = "Command Timeout:";
            // 
            // TargetCommandTimeoutTextbox
            // 
            this.TargetCommandTimeoutTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.TargetCommandTimeoutTextbox, "Command Timeout");
            this.helpProvider1.SetHelpNavigator(this.TargetCommandTimeoutTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetCommandTimeoutTextbox.Location = new System.Drawing.Point(296, 373);
            this.TargetCommandTimeoutTextbox.MaxLength = 6;
            this.TargetCommandTimeoutTextbox.Name = "TargetCommandTimeoutTextbox";
            this.helpProvider1.SetShowHelp(this.TargetCommandTimeoutTextbox, true);
            this.TargetCommandTimeoutTextbox.Size = new System.Drawing.Size(60, 22);
            this.TargetCommandTimeoutTextbox.TabIndex = 4;
            this.toolTip1.SetToolTip(this.TargetCommandTimeoutTextbox, "Enter the command timeout for database 2 here.");
            this.TargetCommandTimeoutTextbox.LostFocus += new System.EventHandler(this.TargetCommandTimeoutTextbox_LostFocus);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.TargetOLEDBButton);
            this.groupBox2.Controls.Add(this.TargetODBCButton);
            this.helpProvider1.SetHelpKeyword(this.groupBox2, "Database Type");
            this.helpProvider1.SetHelpNavigator(this.groupBox2, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.groupBox2.Location = new System.Drawing.Point(16, 349);
            this.groupBox2.Name = "groupBox2";
            this.helpProvider1.SetShowHelp(this.groupBox2, true);
            this.groupBox2.Size = new System.Drawing.Size(152, 48);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Database Driver Type";
            // 
            // TargetOLEDBButton
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetOLEDBButton, "Database Type");
            this.helpProvider1.SetHelpNavigator(this.TargetOLEDBButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetOLEDBButton.Location = new System.Drawing.Point(80, 24);
            this.TargetOLEDBButton.Name = "TargetOLEDBButton";
            this.helpProvider1.SetShowHelp(this.TargetOLEDBButton, true);
            this.TargetOLEDBButton.Size = new System.Drawing.Size(64, 16);
            this.TargetOLEDBButton.TabIndex = 1;
            this.TargetOLEDBButton.Text = "OLEDB";
            this.toolTip1.SetToolTip(this.TargetOLEDBButton, "Select this if the database driver type is OLEDB for database 2.");
            this.TargetOLEDBButton.Click += new System.EventHandler(this.TargetOLEDBButton_Click);
            // 
            // TargetODBCButton
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetODBCButton, "Database Type");
            this.helpProvider1.SetHelpNavigator(this.TargetODBCButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetODBCButton.Location = new System.Drawing.Point(16, 24);
            this.TargetODBCButton.Name = "TargetODBCButton";
            this.helpProvider1.SetShowHelp(this.TargetODBCButton, true);
            this.TargetODBCButton.Size = new System.Drawing.Size(56, 16);
            this.TargetODBCButton.TabIndex = 0;
            this.TargetODBCButton.Text = "ODBC";
            this.toolTip1.SetToolTip(this.TargetODBCButton, "Select this if the database driver type is ODBC for database 2.");
            this.TargetODBCButton.Click += new System.EventHandler(this.TargetODBCButton_Click);
            // 
            // TargetConnectionWizardButton
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetConnectionWizardButton, "Connection Wizard");
            this.helpProvider1.SetHelpNavigator(this.TargetConnectionWizardButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetConnectionWizardButton.Location = new System.Drawing.Point(192, 357);
            this.TargetConnectionWizardButton.Name = "TargetConnectionWizardButton";
            this.helpProvider1.SetShowHelp(this.TargetConnectionWizardButton, true);
            this.TargetConnectionWizardButton.Size = new System.Drawing.Size(80, 40);
            this.TargetConnectionWizardButton.TabIndex = 3;
            this.TargetConnectionWizardButton.Text = "Connection Wizard";
            this.toolTip1.SetToolTip(this.TargetConnectionWizardButton, "Click this to activate the connection wizard for database 2.");
            this.TargetConnectionWizardButton.Click += new System.EventHandler(this.TargetConnectionWizardButton_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(104, 16);
            this.label5.TabIndex = 4;
            this.label5.Text = "Connection String:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(40, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "Query:";
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.NotesTextBox);
            this.tabPage5.Controls.Add(this.label10);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.groupBox3);
            this.tabPage5.Location = new System.Drawing.Point(4, 22);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(563, 412);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Test Conditions";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // NotesTextBox
            // 
            this.NotesTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.NotesTextBox, "Notes Editor");
            this.helpProvider1.SetHelpNavigator(this.NotesTextBox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.NotesTextBox.Location = new System.Drawing.Point(19, 163);
            this.NotesTextBox.Name = "NotesTextBox";
            this.helpProvider1.SetShowHelp(this.NotesTextBox, true);
            this.NotesTextBox.Size = new System.Drawing.Size(531, 233);
            this.NotesTextBox.TabIndex = 4;
            this.NotesTextBox.Text = "";
            this.NotesTextBox.DoubleClick += new System.EventHandler(this.NotesTextBox_DoubleClick);
            this.NotesTextBox.LostFocus += new System.EventHandler(this.NotesTextBox_LostFocus);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 144);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 16);
            this.label10.TabIndex = 3;
            this.label10.Text = "Notes:";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ComparisonGreaterThanOrEqualsRadiobutton);
            this.groupBox4.Controls.Add(this.ComparisonLessThanOrEqualsRadiobutton);
            this.groupBox4.Controls.Add(this.ComparisonGreaterThanRadiobutton);
            this.groupBox4.Controls.Add(this.ComparisonLessThanRadiobutton);
            this.groupBox4.Controls.Add(this.ComparisonNotEqualRadiobutton);
            this.groupBox4.Controls.Add(this.ComparisonEqualsRadiobutton);
            this.helpProvider1.SetHelpKeyword(this.groupBox4, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.groupBox4, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.groupBox4.Location = new System.Drawing.Point(16, 80);
            this.groupBox4.Name = "groupBox4";
            this.helpProvider1.SetShowHelp(this.groupBox4, true);
            this.groupBox4.Size = new System.Drawing.Size(392, 48);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Database 1 Dataset to Database 2 Dataset Comparison Operations";
            // 
            // ComparisonGreaterThanOrEqualsRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.ComparisonGreaterThanOrEqualsRadiobutton, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.ComparisonGreaterThanOrEqualsRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ComparisonGreaterThanOrEqualsRadiobutton.Location = new System.Drawing.Point(344, 24);
            this.ComparisonGreaterThanOrEqualsRadiobutton.Name = "ComparisonGreaterThanOrEqualsRadiobutton";
            this.helpProvider1.SetShowHelp(this.ComparisonGreaterThanOrEqualsRadiobutton, true);
            this.ComparisonGreaterThanOrEqualsRadiobutton.Size = new System.Drawing.Size(40, 16);
            this.ComparisonGreaterThanOrEqualsRadiobutton.TabIndex = 5;
            this.ComparisonGreaterThanOrEqualsRadiobutton.Text = ">=";
            this.toolTip1.SetToolTip(this.ComparisonGreaterThanOrEqualsRadiobutton, "Test that Database 1 query results are greater than or equal to Database 2 query" +
                    " results");
            this.ComparisonGreaterThanOrEqualsRadiobutton.Click += new System.EventHandler(this.ComparisonGreaterThanOrEqualsRadiobutton_Click);
            // 
            // ComparisonLessThanOrEqualsRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.ComparisonLessThanOrEqualsRadiobutton, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.ComparisonLessThanOrEqualsRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ComparisonLessThanOrEqualsRadiobutton.Location = new System.Drawing.Point(280, 24);
            this.ComparisonLessThanOrEqualsRadiobutton.Name = "ComparisonLessThanOrEqualsRadiobutton";
            this.helpProvider1.SetShowHelp(this.ComparisonLessThanOrEqualsRadiobutton, true);
            this.ComparisonLessThanOrEqualsRadiobutton.Size = new System.Drawing.Size(40, 16);
            this.ComparisonLessThanOrEqualsRadiobutton.TabIndex = 4;
            this.ComparisonLessThanOrEqualsRadiobutton.Text = "<=";
            this.toolTip1.SetToolTip(this.ComparisonLessThanOrEqualsRadiobutton, "Test that Database 1 query results are less than or equal to Database 2 query re" +
                    "sults");
            this.ComparisonLessThanOrEqualsRadiobutton.Click += new System.EventHandler(this.ComparisonLessThanOrEqualsRadiobutton_Click);
            // 
            // ComparisonGreaterThanRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.ComparisonGreaterThanRadiobutton, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.ComparisonGreaterThanRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ComparisonGreaterThanRadiobutton.Location = new System.Drawing.Point(216, 24);
            this.ComparisonGreaterThanRadiobutton.Name = "ComparisonGreaterThanRadiobutton";
            this.helpProvider1.SetShowHelp(this.ComparisonGreaterThanRadiobutton, true);
            this.ComparisonGreaterThanRadiobutton.Size = new System.Drawing.Size(40, 16);
            this.ComparisonGreaterThanRadiobutton.TabIndex = 3;
            this.ComparisonGreaterThanRadiobutton.Text = ">";
            this.toolTip1.SetToolTip(this.ComparisonGreaterThanRadiobutton, "Test that Database 1 query results are greater than Database 2 query results");
            this.ComparisonGreaterThanRadiobutton.Click += new System.EventHandler(this.ComparisonGreaterThanRadiobutton_Click);
            // 
            // ComparisonLessThanRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.ComparisonLessThanRadiobutton, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.ComparisonLessThanRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ComparisonLessThanRadiobutton.Location = new System.Drawing.Point(152, 24);
            this.ComparisonLessThanRadiobutton.Name = "ComparisonLessThanRadiobutton";
            this.helpProvider1.SetShowHelp(this.ComparisonLessThanRadiobutton, true);
            this.ComparisonLessThanRadiobutton.Size = new System.Drawing.Size(40, 16);
            this.ComparisonLessThanRadiobutton.TabIndex = 2;
            this.ComparisonLessThanRadiobutton.Text = "<";
            this.toolTip1.SetToolTip(this.ComparisonLessThanRadiobutton, "Test that Database 1 query results are less than Database 2 query results");
            this.ComparisonLessThanRadiobutton.Click += new System.EventHandler(this.ComparisonLessThanRadiobutton_Click);
            // 
            // ComparisonNotEqualRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.ComparisonNotEqualRadiobutton, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.ComparisonNotEqualRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ComparisonNotEqualRadiobutton.Location = new System.Drawing.Point(88, 24);
            this.ComparisonNotEqualRadiobutton.Name = "ComparisonNotEqualRadiobutton";
            this.helpProvider1.SetShowHelp(this.ComparisonNotEqualRadiobutton, true);
            this.ComparisonNotEqualRadiobutton.Size = new System.Drawing.Size(40, 16);
            this.ComparisonNotEqualRadiobutton.TabIndex = 1;
            this.ComparisonNotEqualRadiobutton.Text = "!=";
            this.toolTip1.SetToolTip(this.ComparisonNotEqualRadiobutton, "Test that Database 1 query results are not equal to Database 2 query results.");
            this.ComparisonNotEqualRadiobutton.Click += new System.EventHandler(this.ComparisonNotEqualRadiobutton_Click);
            // 
            // ComparisonEqualsRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.ComparisonEqualsRadiobutton, "Comparison Operators");
            this.helpProvider1.SetHelpNavigator(this.ComparisonEqualsRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ComparisonEqualsRadiobutton.Location = new System.Drawing.Point(24, 24);
            this.ComparisonEqualsRadiobutton.Name = "ComparisonEqualsRadiobutton";
            this.helpProvider1.SetShowHelp(this.ComparisonEqualsRadiobutton, true);
            this.ComparisonEqualsRadiobutton.Size = new System.Drawing.Size(40, 16);
            this.ComparisonEqualsRadiobutton.TabIndex = 0;
            this.ComparisonEqualsRadiobutton.Text = "==";
            this.toolTip1.SetToolTip(this.ComparisonEqualsRadiobutton, "Test that Database 1 query results are equal to Database 2 query results.");
            this.ComparisonEqualsRadiobutton.Click += new System.EventHandler(this.ComparisonEqualsRadiobutton_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RecordCountRadiobutton);
            this.groupBox3.Controls.Add(this.DateTypeRadiobutton);
            this.groupBox3.Controls.Add(this.DataTypeRadiobutton);
            this.helpProvider1.SetHelpKeyword(this.groupBox3, "Test Type");
            this.helpProvider1.SetHelpNavigator(this.groupBox3, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.groupBox3.Location = new System.Drawing.Point(16, 8);
            this.groupBox3.Name = "groupBox3";
            this.helpProvider1.SetShowHelp(this.groupBox3, true);
            this.groupBox3.Size = new System.Drawing.Size(392, 56);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Test Type";
            // 
            // RecordCountRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.RecordCountRadiobutton, "Test Type");
            this.helpProvider1.SetHelpNavigator(this.RecordCountRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.RecordCountRadiobutton.Location = new System.Drawing.Point(280, 25);
            this.RecordCountRadiobutton.Name = "RecordCountRadiobutton";
            this.helpProvider1.SetShowHelp(this.RecordCountRadiobutton, true);
            this.RecordCountRadiobutton.Size = new System.Drawing.Size(93, 16);
            this.RecordCountRadiobutton.TabIndex = 2;
            this.RecordCountRadiobutton.Text = "Record Count";
            this.toolTip1.SetToolTip(this.RecordCountRadiobutton, "Compares the record (row) count in the datasets returned by the queries.");
            this.RecordCountRadiobutton.Click += new System.EventHandler(this.RecordCountRadiobutton_Click);
            // 
            // DateTypeRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.DateTypeRadiobutton, "Test Type");
            this.helpProvider1.SetHelpNavigator(this.DateTypeRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.DateTypeRadiobutton.Location = new System.Drawing.Point(152, 24);
            this.DateTypeRadiobutton.Name = "DateTypeRadiobutton";
            this.helpProvider1.SetShowHelp(this.DateTypeRadiobutton, true);
            this.DateTypeRadiobutton.Size = new System.Drawing.Size(112, 16);
            this.DateTypeRadiobutton.TabIndex = 1;
            this.DateTypeRadiobutton.Text = "Date Comparison";
            this.toolTip1.SetToolTip(this.DateTypeRadiobutton, "Compares dates in each dataset returned by the queries.");
            this.DateTypeRadiobutton.Click += new System.EventHandler(this.DateTypeRadiobutton_Click);
            // 
            // DataTypeRadiobutton
            // 
            this.helpProvider1.SetHelpKeyword(this.DataTypeRadiobutton, "Test Type");
            this.helpProvider1.SetHelpNavigator(this.DataTypeRadiobutton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.DataTypeRadiobutton.Location = new System.Drawing.Point(24, 24);
            this.DataTypeRadiobutton.Name = "DataTypeRadiobutton";
            this.helpProvider1.SetShowHelp(this.DataTypeRadiobutton, true);
            this.DataTypeRadiobutton.Size = new System.Drawing.Size(112, 16);
            this.DataTypeRadiobutton.TabIndex = 0;
            this.DataTypeRadiobutton.Text = "Data Comparison";
            this.toolTip1.SetToolTip(this.DataTypeRadiobutton, "Compares the data in each dataset returned by the queries.");
            this.DataTypeRadiobutton.Click += new System.EventHandler(this.DataTypeRadiobutton_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.tabControl3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(563, 412);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Text Substitutions";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage11);
            this.tabControl3.Controls.Add(this.tabPage9);
            this.tabControl3.Location = new System.Drawing.Point(8, 8);
            this.tabControl3.Name = "tabControl3";
            this.tabControl3.SelectedIndex = 0;
            this.tabControl3.Size = new System.Drawing.Size(541, 393);
            this.tabControl3.TabIndex = 0;
            // 
            // tabPage11
            // 
            this.tabPage11.Controls.Add(this.SourceSubstitutionImport);
            this.tabPage11.Controls.Add(this.SourceAddNewButton);
            this.tabPage11.Controls.Add(this.SourceTextSubListView);
            this.tabPage11.Controls.Add(this.SourceClearAllButton);
            this.tabPage11.Controls.Add(this.SourceClearSelectedButton);
            this.tabPage11.Location = new System.Drawing.Point(4, 22);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(533, 367);
            this.tabPage11.TabIndex = 2;
            this.tabPage11.Text = "Database 1 Query";
            this.tabPage11.UseVisualStyleBackColor = true;
            // 
            // SourceSubstitutionImport
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceSubstitutionImport, "Import Button");
            this.helpProvider1.SetHelpNavigator(this.SourceSubstitutionImport, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceSubstitutionImport.Location = new System.Drawing.Point(311, 332);
            this.SourceSubstitutionImport.Name = "SourceSubstitutionImport";
            this.helpProvider1.SetShowHelp(this.SourceSubstitutionImport, true);
            this.SourceSubstitutionImport.Size = new System.Drawing.Size(71, 24);
            this.SourceSubstitutionImport.TabIndex = 4;
            this.SourceSubstitutionImport.Text = "Import";
            this.toolTip1.SetToolTip(this.SourceSubstitutionImport, "Click this to launch the import wizard.");
            this.SourceSubstitutionImport.UseVisualStyleBackColor = true;
            this.SourceSubstitutionImport.Click += new System.EventHandler(this.SourceSubstitutionImport_Click);
            // 
            // SourceAddNewButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceAddNewButton, "Add New Button");
            this.helpProvider1.SetHelpNavigator(this.SourceAddNewButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceAddNewButton.Location = new System.Drawing.Point(12, 332);
            this.SourceAddNewButton.Name = "SourceAddNewButton";
            this.helpProvider1.SetShowHelp(this.SourceAddNewButton, true);
            this.SourceAddNewButton.Size = new System.Drawing.Size(78, 24);
            this.SourceAddNewButton.TabIndex = 1;
            this.SourceAddNewButton.Text = "Add New";
            this.toolTip1.SetToolTip(this.SourceAddNewButton, "Click this to launch the Text Substitution Editor.");
            this.SourceAddNewButton.Click += new System.EventHandler(this.SourceAddNewButton_Click);
            // 
            // SourceTextSubListView
            // 
            this.SourceTextSubListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.SourceTextSubListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SourceTextSubListView.FullRowSelect = true;
            this.SourceTextSubListView.GridLines = true;
            this.SourceTextSubListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.helpProvider1.SetHelpKeyword(this.SourceTextSubListView, "Text Substitution");
            this.helpProvider1.SetHelpNavigator(this.SourceTextSubListView, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceTextSubListView.HideSelection = false;
            this.SourceTextSubListView.Location = new System.Drawing.Point(13, 15);
            this.SourceTextSubListView.MultiSelect = false;
            this.SourceTextSubListView.Name = "SourceTextSubListView";
            this.helpProvider1.SetShowHelp(this.SourceTextSubListView, true);
            this.SourceTextSubListView.Size = new System.Drawing.Size(507, 303);
            this.SourceTextSubListView.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SourceTextSubListView, "This shows the text items to be replaced and the text to replace them.");
            this.SourceTextSubListView.UseCompatibleStateImageBehavior = false;
            this.SourceTextSubListView.View = System.Windows.Forms.View.Details;
            this.SourceTextSubListView.DoubleClick += new System.EventHandler(this.SourceTextSubListView_DoubleClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Text To Replace";
            this.columnHeader5.Width = 178;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Replacement Text";
            this.columnHeader6.Width = 250;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Formatted";
            this.columnHeader7.Width = 75;
            // 
            // SourceClearAllButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceClearAllButton, "Clear All Button");
            this.helpProvider1.SetHelpNavigator(this.SourceClearAllButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceClearAllButton.Location = new System.Drawing.Point(220, 332);
            this.SourceClearAllButton.Name = "SourceClearAllButton";
            this.helpProvider1.SetShowHelp(this.SourceClearAllButton, true);
            this.SourceClearAllButton.Size = new System.Drawing.Size(71, 24);
            this.SourceClearAllButton.TabIndex = 3;
            this.SourceClearAllButton.Text = "Clear All";
            this.toolTip1.SetToolTip(this.SourceClearAllButton, "Click this to remove all of the replacement items.");
            this.SourceClearAllButton.UseVisualStyleBackColor = true;
            this.SourceClearAllButton.Click += new System.EventHandler(this.SourceClearAllButton_Click);
            // 
            // SourceClearSelectedButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SourceClearSelectedButton, "Clear Selected Button");
            this.helpProvider1.SetHelpNavigator(this.SourceClearSelectedButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceClearSelectedButton.Location = new System.Drawing.Point(110, 332);
            this.SourceClearSelectedButton.Name = "SourceClearSelectedButton";
            this.helpProvider1.SetShowHelp(this.SourceClearSelectedButton, true);
            this.SourceClearSelectedButton.Size = new System.Drawing.Size(90, 24);
            this.SourceClearSelectedButton.TabIndex = 2;
            this.SourceClearSelectedButton.Text = "Clear Selected";
            this.toolTip1.SetToolTip(this.SourceClearSelectedButton, "Click this to remove the selected replacement item.");
            this.SourceClearSelectedButton.UseVisualStyleBackColor = true;
            this.SourceClearSelectedButton.Click += new System.EventHandler(this.SourceClearSelectedButton_Click);
            // 
            // tabPage9
            // 
            this.tabPage9.Controls.Add(this.TargetSubstitutionImport);
            this.tabPage9.Controls.Add(this.TargetAddNewButton);
            this.tabPage9.Controls.Add(this.TargetClearAllButton);
            this.tabPage9.Controls.Add(this.TargetClearSelectedButton);
            this.tabPage9.Controls.Add(this.TargetTextSubListView);
            this.tabPage9.Location = new System.Drawing.Point(4, 22);
            this.tabPage9.Name = "tabPage9";
            this.tabPage9.Size = new System.Drawing.Size(533, 367);
            this.tabPage9.TabIndex = 3;
            this.tabPage9.Text = "Database 2 Query";
            this.tabPage9.UseVisualStyleBackColor = true;
            // 
            // TargetSubstitutionImport
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetSubstitutionImport, "Import Button");
            this.helpProvider1.SetHelpNavigator(this.TargetSubstitutionImport, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetSubstitutionImport.Location = new System.Drawing.Point(311, 332);
            this.TargetSubstitutionImport.Name = "TargetSubstitutionImport";
            this.helpProvider1.SetShowHelp(this.TargetSubstitutionImport, true);
            this.TargetSubstitutionImport.Size = new System.Drawing.Size(71, 24);
            this.TargetSubstitutionImport.TabIndex = 4;
            this.TargetSubstitutionImport.Text = "Import";
            this.toolTip1.SetToolTip(this.TargetSubstitutionImport, "Click this to launch the import wizard.");
            this.TargetSubstitutionImport.UseVisualStyleBackColor = true;
            this.TargetSubstitutionImport.Click += new System.EventHandler(this.TargetSubstitutionImport_Click);
            // 
            // TargetAddNewButton
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetAddNewButton, "Add New Button");
            this.helpProvider1.SetHelpNavigator(this.TargetAddNewButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetAddNewButton.Location = new System.Drawing.Point(12, 332);
            this.TargetAddNewButton.Name = "TargetAddNewButton";
            this.helpProvider1.SetShowHelp(this.TargetAddNewButton, true);
            this.TargetAddNewButton.Size = new System.Drawing.Size(78, 24);
            this.TargetAddNewButton.TabIndex = 1;
            this.TargetAddNewButton.Text = "Add New";
            this.toolTip1.SetToolTip(this.TargetAddNewButton, "Click this to launch the Text Substitution Editor.");
            this.TargetAddNewButton.Click += new System.EventHandler(this.TargetAddNewButton_Click);
            // 
            // TargetClearAllButton
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetClearAllButton, "Clear All Button");
            this.helpProvider1.SetHelpNavigator(this.TargetClearAllButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetClearAllButton.Location = new System.Drawing.Point(220, 332);
            this.TargetClearAllButton.Name = "TargetClearAllButton";
            this.helpProvider1.SetShowHelp(this.TargetClearAllButton, true);
            this.TargetClearAllButton.Size = new System.Drawing.Size(71, 24);
            this.TargetClearAllButton.TabIndex = 3;
            this.TargetClearAllButton.Text = "Clear All";
            this.toolTip1.SetToolTip(this.TargetClearAllButton, "Click this to remove all of the replacement items.");
            this.TargetClearAllButton.UseVisualStyleBackColor = true;
            this.TargetClearAllButton.Click += new System.EventHandler(this.TargetClearAllButton_Click);
            // 
            // TargetClearSelectedButton
            // 
            this.helpProvider1.SetHelpKeyword(this.TargetClearSelectedButton, "Clear Selected Button");
            this.helpProvider1.SetHelpNavigator(this.TargetClearSelectedButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetClearSelectedButton.Location = new System.Drawing.Point(110, 332);
            this.TargetClearSelectedButton.Name = "TargetClearSelectedButton";
            this.helpProvider1.SetShowHelp(this.TargetClearSelectedButton, true);
            this.TargetClearSelectedButton.Size = new System.Drawing.Size(90, 24);
            this.TargetClearSelectedButton.TabIndex = 2;
            this.TargetClearSelectedButton.Text = "Clear Selected";
            this.toolTip1.SetToolTip(this.TargetClearSelectedButton, "Click this to remove the selected replacement item.");
            this.TargetClearSelectedButton.UseVisualStyleBackColor = true;
            this.TargetClearSelectedButton.Click += new System.EventHandler(this.TargetClearSelectedButton_Click);
            // 
            // TargetTextSubListView
            // 
            this.TargetTextSubListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader8});
            this.TargetTextSubListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TargetTextSubListView.FullRowSelect = true;
            this.TargetTextSubListView.GridLines = true;
            this.TargetTextSubListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.helpProvider1.SetHelpKeyword(this.TargetTextSubListView, "Text Substitution");
            this.helpProvider1.SetHelpNavigator(this.TargetTextSubListView, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetTextSubListView.Location = new System.Drawing.Point(13, 15);
            this.TargetTextSubListView.MultiSelect = false;
            this.TargetTextSubListView.Name = "TargetTextSubListView";
            this.helpProvider1.SetShowHelp(this.TargetTextSubListView, true);
            this.TargetTextSubListView.Size = new System.Drawing.Size(507, 303);
            this.TargetTextSubListView.TabIndex = 0;
            this.toolTip1.SetToolTip(this.TargetTextSubListView, "This shows the text items to be replaced and the text to replace them.");
            this.TargetTextSubListView.UseCompatibleStateImageBehavior = false;
            this.TargetTextSubListView.View = System.Windows.Forms.View.Details;
            this.TargetTextSubListView.DoubleClick += new System.EventHandler(this.TargetTextSubListView_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Text To Replace";
            this.columnHeader3.Width = 176;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Replacement Text";
            this.columnHeader4.Width = 253;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Formatted";
            this.columnHeader8.Width = 75;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.RunResults);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(563, 412);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Run Results";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // RunResults
            // 
            this.RunResults.Controls.Add(this.tabPage12);
            this.RunResults.Controls.Add(this.tabPage13);
            this.RunResults.Controls.Add(this.tabPage7);
            this.RunResults.Controls.Add(this.tabPage6);
            this.RunResults.Controls.Add(this.tabPage8);
            this.RunResults.Controls.Add(this.tabPage10);
            this.RunResults.Location = new System.Drawing.Point(8, 8);
            this.RunResults.Name = "RunResults";
            this.RunResults.SelectedIndex = 0;
            this.RunResults.Size = new System.Drawing.Size(541, 394);
            this.RunResults.TabIndex = 0;
            this.RunResults.Click += new System.EventHandler(this.tabControl1_Click);
            // 
            // tabPage12
            // 
            this.tabPage12.Controls.Add(this.DeleteButton);
            this.tabPage12.Controls.Add(this.SelectRunListbox);
            this.tabPage12.Controls.Add(this.SelectRunButton);
            this.tabPage12.Location = new System.Drawing.Point(4, 22);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(533, 368);
            this.tabPage12.TabIndex = 4;
            this.tabPage12.Text = "Select Run";
            this.tabPage12.UseVisualStyleBackColor = true;
            // 
            // DeleteButton
            // 
            this.helpProvider1.SetHelpKeyword(this.DeleteButton, "Delete Results File");
            this.helpProvider1.SetHelpNavigator(this.DeleteButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.DeleteButton.Location = new System.Drawing.Point(128, 325);
            this.DeleteButton.Name = "DeleteButton";
            this.helpProvider1.SetShowHelp(this.DeleteButton, true);
            this.DeleteButton.Size = new System.Drawing.Size(90, 32);
            this.DeleteButton.TabIndex = 2;
            this.DeleteButton.Text = "Delete File";
            this.toolTip1.SetToolTip(this.DeleteButton, "Click this to delete the selected results file.");
            this.DeleteButton.UseVisualStyleBackColor = true;
            this.DeleteButton.Click += new System.EventHandler(this.DeleteButton_Click);
            // 
            // SelectRunListbox
            // 
            this.SelectRunListbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SelectRunListbox.FormattingEnabled = true;
            this.helpProvider1.SetHelpKeyword(this.SelectRunListbox, "Results File List");
            this.helpProvider1.SetHelpNavigator(this.SelectRunListbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SelectRunListbox.HorizontalScrollbar = true;
            this.SelectRunListbox.ItemHeight = 16;
            this.SelectRunListbox.Location = new System.Drawing.Point(15, 15);
            this.SelectRunListbox.Name = "SelectRunListbox";
            this.helpProvider1.SetShowHelp(this.SelectRunListbox, true);
            this.SelectRunListbox.Size = new System.Drawing.Size(505, 276);
            this.SelectRunListbox.TabIndex = 0;
            this.toolTip1.SetToolTip(this.SelectRunListbox, "This shows all of the results files available.");
            this.SelectRunListbox.DoubleClick += new System.EventHandler(this.SelectRunButton_Click);
            this.SelectRunListbox.Click += new System.EventHandler(this.SelectRunListbox_Click);
            // 
            // SelectRunButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SelectRunButton, "Load Results File");
            this.helpProvider1.SetHelpNavigator(this.SelectRunButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SelectRunButton.Location = new System.Drawing.Point(16, 325);
            this.SelectRunButton.Name = "SelectRunButton";
            this.helpProvider1.SetShowHelp(this.SelectRunButton, true);
            this.SelectRunButton.Size = new System.Drawing.Size(90, 32);
            this.SelectRunButton.TabIndex = 1;
            this.SelectRunButton.Text = "Load File";
            this.toolTip1.SetToolTip(this.SelectRunButton, "Click this to view the selected results file.");
            this.SelectRunButton.UseVisualStyleBackColor = true;
            this.SelectRunButton.Click += new System.EventHandler(this.SelectRunButton_Click);
            // 
            // tabPage13
            // 
            this.tabPage13.Controls.Add(this.ResultsTextBox);
            this.tabPage13.Location = new System.Drawing.Point(4, 22);
            this.tabPage13.Name = "tabPage13";
            this.tabPage13.Size = new System.Drawing.Size(533, 368);
            this.tabPage13.TabIndex = 5;
            this.tabPage13.Text = "Results Text";
            this.tabPage13.UseVisualStyleBackColor = true;
            // 
            // ResultsTextBox
            // 
            this.ResultsTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.ResultsTextBox, "Results Text");
            this.helpProvider1.SetHelpNavigator(this.ResultsTextBox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.ResultsTextBox.Location = new System.Drawing.Point(15, 15);
            this.ResultsTextBox.Name = "ResultsTextBox";
            this.helpProvider1.SetShowHelp(this.ResultsTextBox, true);
            this.ResultsTextBox.Size = new System.Drawing.Size(505, 342);
            this.ResultsTextBox.TabIndex = 0;
            this.ResultsTextBox.Text = "";
            this.toolTip1.SetToolTip(this.ResultsTextBox, "This shows the .LOG results file message or the .XML results file message.");
            // 
            // tabPage7
            // 
            this.tabPage7.Controls.Add(this.SourceQuerySentTextbox);
            this.tabPage7.Location = new System.Drawing.Point(4, 22);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(533, 368);
            this.tabPage7.TabIndex = 1;
            this.tabPage7.Text = "DB 1 Query Sent";
            this.tabPage7.UseVisualStyleBackColor = true;
            // 
            // SourceQuerySentTextbox
            // 
            this.SourceQuerySentTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.SourceQuerySentTextbox, "DB 1 Query Sent Text");
            this.helpProvider1.SetHelpNavigator(this.SourceQuerySentTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceQuerySentTextbox.Location = new System.Drawing.Point(15, 15);
            this.SourceQuerySentTextbox.Name = "SourceQuerySentTextbox";
            this.helpProvider1.SetShowHelp(this.SourceQuerySentTextbox, true);
            this.SourceQuerySentTextbox.Size = new System.Drawing.Size(505, 342);
            this.SourceQuerySentTextbox.TabIndex = 0;
            this.SourceQuerySentTextbox.Text = "";
            this.toolTip1.SetToolTip(this.SourceQuerySentTextbox, "This shows the query sent to Database 1.");
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.SourceDatasetReturnedTextbox);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(533, 368);
            this.tabPage6.TabIndex = 0;
            this.tabPage6.Text = "DB 1 Dataset";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // SourceDatasetReturnedTextbox
            // 
            this.SourceDatasetReturnedTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.SourceDatasetReturnedTextbox, "DB 1 Dataset Text");
            this.helpProvider1.SetHelpNavigator(this.SourceDatasetReturnedTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SourceDatasetReturnedTextbox.Location = new System.Drawing.Point(15, 15);
            this.SourceDatasetReturnedTextbox.Name = "SourceDatasetReturnedTextbox";
            this.helpProvider1.SetShowHelp(this.SourceDatasetReturnedTextbox, true);
            this.SourceDatasetReturnedTextbox.Size = new System.Drawing.Size(505, 342);
            this.SourceDatasetReturnedTextbox.TabIndex = 0;
            this.SourceDatasetReturnedTextbox.Text = "";
            this.toolTip1.SetToolTip(this.SourceDatasetReturnedTextbox, "This shows the dataset returned by the Database 1 query, in XML format.");
            // 
            // tabPage8
            // 
            this.tabPage8.Controls.Add(this.TargetQuerySentTextbox);
            this.tabPage8.Location = new System.Drawing.Point(4, 22);
            this.tabPage8.Name = "tabPage8";
            this.tabPage8.Size = new System.Drawing.Size(533, 368);
            this.tabPage8.TabIndex = 2;
            this.tabPage8.Text = "DB 2 Query Sent";
            this.tabPage8.UseVisualStyleBackColor = true;
            // 
            // TargetQuerySentTextbox
            // 
            this.TargetQuerySentTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.TargetQuerySentTextbox, "DB 2 Query Sent Text");
            this.helpProvider1.SetHelpNavigator(this.TargetQuerySentTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetQuerySentTextbox.Location = new System.Drawing.Point(15, 15);
            this.TargetQuerySentTextbox.Name = "TargetQuerySentTextbox";
            this.helpProvider1.SetShowHelp(this.TargetQuerySentTextbox, true);
            this.TargetQuerySentTextbox.Size = new System.Drawing.Size(505, 342);
            this.TargetQuerySentTextbox.TabIndex = 0;
            this.TargetQuerySentTextbox.Text = "";
            this.toolTip1.SetToolTip(this.TargetQuerySentTextbox, "This shows the query sent to Database 2.");
            // 
            // tabPage10
            // 
            this.tabPage10.Controls.Add(this.TargetDatasetReturnedTextbox);
            this.tabPage10.Location = new System.Drawing.Point(4, 22);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(533, 368);
            this.tabPage10.TabIndex = 3;
            this.tabPage10.Text = "DB 2 Dataset";
            this.tabPage10.UseVisualStyleBackColor = true;
            // 
            // TargetDatasetReturnedTextbox
            // 
            this.TargetDatasetReturnedTextbox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.TargetDatasetReturnedTextbox, "DB 2 Dataset Text");
            this.helpProvider1.SetHelpNavigator(this.TargetDatasetReturnedTextbox, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TargetDatasetReturnedTextbox.Location = new System.Drawing.Point(15, 15);
            this.TargetDatasetReturnedTextbox.Name = "TargetDatasetReturnedTextbox";
            this.helpProvider1.SetShowHelp(this.TargetDatasetReturnedTextbox, true);
            this.TargetDatasetReturnedTextbox.Size = new System.Drawing.Size(505, 342);
            this.TargetDatasetReturnedTextbox.TabIndex = 0;
            this.TargetDatasetReturnedTextbox.Text = "";
            this.toolTip1.SetToolTip(this.TargetDatasetReturnedTextbox, "This shows the dataset returned by the Database 2 query, in XML format.");
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Text To Replace";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Replacement Text";
            this.columnHeader2.Width = 300;
            // 
            // treeView1
            // 
            this.treeView1.CheckBoxes = true;
            this.treeView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.treeView1, "Test Tree View");
            this.helpProvider1.SetHelpNavigator(this.treeView1, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.treeView1.HideSelection = false;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(16, 68);
            this.treeView1.Name = "treeView1";
            this.treeView1.PathSeparator = "";
            this.helpProvider1.SetShowHelp(this.treeView1, true);
            this.treeView1.Size = new System.Drawing.Size(216, 410);
            this.treeView1.TabIndex = 1;
            this.toolTip1.SetToolTip(this.treeView1, "Test names are shown here.");
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            // 
            // TestFileNameLabel
            // 
            this.TestFileNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.helpProvider1.SetHelpKeyword(this.TestFileNameLabel, "Test File Path");
            this.helpProvider1.SetHelpNavigator(this.TestFileNameLabel, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.TestFileNameLabel.Location = new System.Drawing.Point(8, 16);
            this.TestFileNameLabel.Name = "TestFileNameLabel";
            this.helpProvider1.SetShowHelp(this.TestFileNameLabel, true);
            this.TestFileNameLabel.Size = new System.Drawing.Size(320, 41);
            this.TestFileNameLabel.TabIndex = 12;
            this.TestFileNameLabel.Text = "Tests in :";
            this.toolTip1.SetToolTip(this.TestFileNameLabel, "Displays the currently loaded file path.");
            // 
            // RunButton
            // 
            this.helpProvider1.SetHelpKeyword(this.RunButton, "Run Button");
            this.helpProvider1.SetHelpNavigator(this.RunButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.RunButton.Location = new System.Drawing.Point(256, 181);
            this.RunButton.Name = "RunButton";
            this.helpProvider1.SetShowHelp(this.RunButton, true);
            this.RunButton.Size = new System.Drawing.Size(72, 35);
            this.RunButton.TabIndex = 3;
            this.RunButton.Text = "&Run";
            this.toolTip1.SetToolTip(this.RunButton, "Click this to run the selected tests.");
            this.RunButton.Click += new System.EventHandler(this.RunButton_Click);
            // 
            // NewButton
            // 
            this.helpProvider1.SetHelpKeyword(this.NewButton, "Add Button");
            this.helpProvider1.SetHelpNavigator(this.NewButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.NewButton.Location = new System.Drawing.Point(256, 281);
            this.NewButton.Name = "NewButton";
            this.helpProvider1.SetShowHelp(this.NewButton, true);
            this.NewButton.Size = new System.Drawing.Size(72, 32);
            this.NewButton.TabIndex = 5;
            this.NewButton.Text = "&Add";
            this.toolTip1.SetToolTip(this.NewButton, "Click this to add a new test to the list.");
            this.NewButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // RemoveButton
            // 
            this.helpProvider1.SetHelpKeyword(this.RemoveButton, "Delete Button");
            this.helpProvider1.SetHelpNavigator(this.RemoveButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.RemoveButton.Location = new System.Drawing.Point(256, 329);
            this.RemoveButton.Name = "RemoveButton";
            this.helpProvider1.SetShowHelp(this.RemoveButton, true);
            this.RemoveButton.Size = new System.Drawing.Size(72, 32);
            this.RemoveButton.TabIndex = 6;
            this.RemoveButton.Text = "&Delete";
            this.toolTip1.SetToolTip(this.RemoveButton, "Click this to remove the currently selected test.");
            this.RemoveButton.Click += new System.EventHandler(this.RemoveButton_Click);
            // 
            // MoveUpButton
            // 
            this.helpProvider1.SetHelpKeyword(this.MoveUpButton, "Move Up");
            this.helpProvider1.SetHelpNavigator(this.MoveUpButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.MoveUpButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveUpButton.Image")));
            this.MoveUpButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.MoveUpButton.Location = new System.Drawing.Point(304, 454);
            this.MoveUpButton.Name = "MoveUpButton";
            this.MoveUpButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.helpProvider1.SetShowHelp(this.MoveUpButton, true);
            this.MoveUpButton.Size = new System.Drawing.Size(24, 24);
            this.MoveUpButton.TabIndex = 9;
            this.toolTip1.SetToolTip(this.MoveUpButton, "Click this to move the selected test up in the list.");
            this.MoveUpButton.Click += new System.EventHandler(this.MoveUpButton_Click);
            // 
            // StopButton
            // 
            this.helpProvider1.SetHelpKeyword(this.StopButton, "Stop Button");
            this.helpProvider1.SetHelpNavigator(this.StopButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.StopButton.Location = new System.Drawing.Point(256, 233);
            this.StopButton.Name = "StopButton";
            this.helpProvider1.SetShowHelp(this.StopButton, true);
            this.StopButton.Size = new System.Drawing.Size(72, 34);
            this.StopButton.TabIndex = 4;
            this.StopButton.Text = "&Stop";
            this.toolTip1.SetToolTip(this.StopButton, "Click this to stop the tests that are running.");
            this.StopButton.Click += new System.EventHandler(this.StopButton_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(253, 433);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(80, 16);
            this.label8.TabIndex = 11;
            this.label8.Text = "Adjust Position";
            // 
            // StatusLabel
            // 
            this.StatusLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StatusLabel.ForeColor = System.Drawing.Color.Blue;
            this.StatusLabel.Location = new System.Drawing.Point(256, 95);
            this.StatusLabel.Name = "StatusLabel";
            this.StatusLabel.Size = new System.Drawing.Size(72, 16);
            this.StatusLabel.TabIndex = 9;
            this.StatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.StatusLabel, "Click this to change the status of the currently selected test.");
            this.StatusLabel.Click += new System.EventHandler(this.StatusLabel_Click);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(256, 68);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 16);
            this.label9.TabIndex = 14;
            this.label9.Text = "Status:";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // MoveDownButton
            // 
            this.helpProvider1.SetHelpKeyword(this.MoveDownButton, "Move Down");
            this.helpProvider1.SetHelpNavigator(this.MoveDownButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.MoveDownButton.Image = ((System.Drawing.Image)(resources.GetObject("MoveDownButton.Image")));
            this.MoveDownButton.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.MoveDownButton.Location = new System.Drawing.Point(256, 454);
            this.MoveDownButton.Name = "MoveDownButton";
            this.MoveDownButton.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.helpProvider1.SetShowHelp(this.MoveDownButton, true);
            this.MoveDownButton.Size = new System.Drawing.Size(24, 24);
            this.MoveDownButton.TabIndex = 8;
            this.toolTip1.SetToolTip(this.MoveDownButton, "Click this to move the selected test down in the list.");
            this.MoveDownButton.Click += new System.EventHandler(this.MoveDownButton_Click);
            // 
            // SelectAllButton
            // 
            this.helpProvider1.SetHelpKeyword(this.SelectAllButton, "Select All Button");
            this.helpProvider1.SetHelpNavigator(this.SelectAllButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.SelectAllButton.Location = new System.Drawing.Point(256, 129);
            this.SelectAllButton.Name = "SelectAllButton";
            this.helpProvider1.SetShowHelp(this.SelectAllButton, true);
            this.SelectAllButton.Size = new System.Drawing.Size(72, 35);
            this.SelectAllButton.TabIndex = 2;
            this.SelectAllButton.Text = "Select &All";
            this.toolTip1.SetToolTip(this.SelectAllButton, "Click this to mark all of the tests in the list.");
            this.SelectAllButton.Click += new System.EventHandler(this.SelectAllButton_Click);
            // 
            // progressBar1
            // 
            this.helpProvider1.SetHelpKeyword(this.progressBar1, "Test Progress Bar");
            this.helpProvider1.SetHelpNavigator(this.progressBar1, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.progressBar1.Location = new System.Drawing.Point(352, 12);
            this.progressBar1.Name = "progressBar1";
            this.helpProvider1.SetShowHelp(this.progressBar1, true);
            this.progressBar1.Size = new System.Drawing.Size(567, 17);
            this.progressBar1.TabIndex = 17;
            this.toolTip1.SetToolTip(this.progressBar1, "This shows the progress of the tests running.");
            // 
            // copyButton
            // 
            this.helpProvider1.SetHelpKeyword(this.copyButton, "Copy Button");
            this.helpProvider1.SetHelpNavigator(this.copyButton, System.Windows.Forms.HelpNavigator.KeywordIndex);
            this.copyButton.Location = new System.Drawing.Point(256, 379);
            this.copyButton.Name = "copyButton";
            this.helpProvider1.SetShowHelp(this.copyButton, true);
            this.copyButton.Size = new System.Drawing.Size(72, 32);
            this.copyButton.TabIndex = 7;
            this.copyButton.Text = "&Copy";
            this.toolTip1.SetToolTip(this.copyButton, "Click this to copy the currently selected test.");
            this.copyButton.Click += new System.EventHandler(this.NewButton_Click);
            // 
            // helpProvider1
            // 
            this.helpProvider1.HelpNamespace = "";
            // 
            // mruHandler1
            // 
            this.mruHandler1.MruItem = this.recentFilesMenuItem;
            this.mruHandler1.StorageName = "mru";
            this.mruHandler1.StorageStyle = MostRecentlyUsedHandler.StorageStyle.File;
            this.mruHandler1.MRUItemClicked += new MostRecentlyUsedHandler.MRUItemClickedHandler(this.mruHandler1_MRUItemClicked);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = -1;
            this.menuItem4.Text = "&Recent Files";
            // 
            // MainForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(935, 493);
            this.Controls.Add(this.copyButton);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.SelectAllButton);
            this.Controls.Add(this.MoveDownButton);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.StatusLabel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.StopButton);
            this.Controls.Add(this.MoveUpButton);
            this.Controls.Add(this.RemoveButton);
            this.Controls.Add(this.NewButton);
            this.Controls.Add(this.RunButton);
            this.Controls.Add(this.TestFileNameLabel);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SQL DB Validator";
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage9.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.RunResults.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage13.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mruHandler1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Checks the license or the evaluation period first. It then opens the window when there
        /// are no arguments, starts msiexec for a '/u=' argument, or treats the first argument as a
        /// test file to run without a window.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // Pool threads in a concurrent run change StatusLabel and the progress bar directly.
            // With this check off, WinForms does not throw on those cross-thread calls, and
            // controlsLock keeps them one at a time.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Concurrency starts on at every launch; only a third command-line argument can turn
            // it off.
            useConcurrency = true;

            #region Licensing

            EncryptedLicenseProvider licenseProvider = new EncryptedLicenseProvider();
            EncryptedLicense license = licenseProvider.GetLicense(LICENSE_PARAMETERS, LICENSE_FILE);
            // The evaluation branch runs whenever the lookup returns no license.
            if (license == null)
            {
                // allow 15-day trial in evaluation mode
                EvaluationMonitor evaluationMonitor =
                    new EvaluationMonitor("SQLDBVALIDATOR");
                // After 15 days, or when the monitor reports itself invalid, the program continues
                // only if the install form returns a license; otherwise Main returns and nothing
                // opens. Within the period the same form is offered, but declining it still
                // continues in evaluation mode.
                if (evaluationMonitor.DaysInUse > 15 || evaluationMonitor.Invalid)
                {
                    MessageBox.Show("Your evaluation has expired", "SQL DB Validator");
                    LicenseInstallForm licForm = new LicenseInstallForm();
                    license = licForm.ShowDialog("SQL DB Validator", "www.pelsano.example", LICENSE_FILE);
                    if (license == null)
                    {
                        return;
                    }
                }
                else
                {
                    MessageBox.Show(string.Format("You are on day {0} of your 15 day evaluation",
                        evaluationMonitor.DaysInUse), "SQL DB Validator");
                    LicenseInstallForm licForm = new LicenseInstallForm();
                    license = licForm.ShowDialog("SQL DB Validator", "www.pelsano.example", LICENSE_FILE);
                    if (license == null)
                    {
                        MessageBox.Show("Running in Evaluation Mode",
                            "Unlicensed SQL DB Validator");
                    }
                }
            }

            #endregion Licensing

            // GetCommandLineArgs puts the executable path first, so a length of 1 means the user
            // gave no arguments.
            string[] arguments = Environment.GetCommandLineArgs();

            if (arguments.Length <= 1)
            {
                // The form's constructor reopens the last test file recorded in the registry.
                Application.Run(new MainForm());
            }
            else if (arguments.Length >= 2)
            {
                string myArgument = arguments[1];
                // The switch is matched in any case: '/u=C:\setup.msi' starts msiexec with '/i
                // "C:\setup.msi"', without the shell. The path is the text after the first '=' up
                // to any second '='.
                if (myArgument.Split('=')[0].ToLower() == "/u")
                {
                    string myMSIPath = myArgument.Split('=')[1];
                    string systemPath = Environment.GetFolderPath(Environment.SpecialFolder.System);
                    string pathMSIEXEC = systemPath + "\\msiexec.exe";
                    ProcessStartInfo msiStart = new ProcessStartInfo(pathMSIEXEC);
                    msiStart.Arguments = "/i \"" + myMSIPath + "\"";
                    msiStart.UseShellExecute = false;
                    Process.Start(msiStart);
                }
                else
                {
                    // Any other first argument is taken as a test file path, and the window is
                    // never created in this branch.
                    testFile = arguments[1];
                    string myConcurrency = "";

                    // The concurrency argument is read before the run, which uses it.
                    if (arguments.Length == 3)
                    {
                        // The third argument is read only when there are exactly three. It is
                        // compared without regard to case: 'True' gives true, and anything else,
                        // such as 'yes', gives false. With two arguments the default true stays.
                        myConcurrency = arguments[2];
                        myConcurrency = myConcurrency.ToLower();
                        if (myConcurrency == "true")
                        {
                            useConcurrency = true;
                        }
                        else
                        {
                            useConcurrency = false;
                        }
                    }

                    if (File.Exists(testFile))
                    {
                        // The constructor sets these for the window; this run has none.
                        startUpDirectory = Directory.GetCurrentDirectory();
                        myDBSerializer.xmlFormatFile = "SQL_DB_Validator_Schema.xml";
                        // Fresh controls that belong to no window fill the static aliases the test
                        // code uses.
                        myProgressBar = new ProgressBar();
                        myTreeView = new TreeView();
                        TestOps testOps1 = new TestOps();
                        // A file that does not load is reported on the console, and no tests run.
                        if (!testOps1.LoadTestFile(testFile))
                        {
                            Console.Write("Test file " + testFile + " does not load.");
                            Console.WriteLine("");
                            testOps1 = null;
                        }
                        else
                        {
                            // RunTests returns 0 on success. Any other value prints the failure
                            // line, and nothing is printed on success.
                            if (testOps1.RunTests() != 0)
                            {
                                Console.Write("Test file " + testFile + " tests cannot run.");
                                Console.WriteLine("");
                                testOps1 = null;
                            }
                        }
                    }
                    else
                    {
                        Console.Write("Test file " + testFile + " does not exist.");
                        Console.WriteLine("");
                        Console.Write("Usage: SQLDBValidator.exe C:\\testfile.xml [concurrency value, set to true or false]");
                        Console.WriteLine("");
                    }
                }

            }
            else
            {
                Console.Write("Usage: SQLDBValidator.exe C:\\testfile.xml [concurrency value, set to true or false]");
                Console.WriteLine("");
            }
        }

        private void ExitMenu_Click(System.Object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the test whose Test_Id equals myTestID from the DataSet into every editing
        /// control and both substitution lists. Each radio group is cleared first and then set from
        /// the stored text, so an empty or unknown value leaves no button checked. UpDateXMLFile
        /// writes that state back as an empty string.
        /// </summary>
        private void LoadTestQueryData()
        {
            string myTextToReplace = string.Empty;
            // The lists are emptied before the search. A myTestID that matches no row, such as the
            // sentinel, therefore leaves them empty, while the other controls keep what they
            // showed.
            SourceTextSubListView.Items.Clear();
            TargetTextSubListView.Items.Clear();
            try
            {
                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    if (myTestID == (int)dr["Test_Id"])
                    {
                        StatusLabel.Text = (string)dr["Status"];
                        SourceQueryTextbox.Text = (string)dr["DB_1_Query"];
                        SourceConnectionStringTextbox.Text = (string)dr["DB_1_Connection_String"];
                        SourceCommandTimeoutTextbox.Text = (string)dr["DB_1_Command_Timeout"];
                        SourceOLEDBButton.Checked = false;
                        SourceODBCButton.Checked = false;
                        // The database type is 'ODBC' or 'OLEDB'. Any other text, including an
                        // empty string, leaves both buttons clear.
                        if ((string)dr["DB_1_DB_Type"] == "ODBC")
                        {
                            SourceODBCButton.Checked = true;
                        }
                        else if ((string)dr["DB_1_DB_Type"] == "OLEDB")
                        {
                            SourceOLEDBButton.Checked = true;
                        }

                        TargetQueryTextbox.Text = (string)dr["DB_2_Query"];
                        TargetConnectionStringTextbox.Text = (string)dr["DB_2_Connection_String"];
                        TargetCommandTimeoutTextbox.Text = (string)dr["DB_2_Command_Timeout"];
                        TargetOLEDBButton.Checked = false;
                        TargetODBCButton.Checked = false;
                        if ((string)dr["DB_2_DB_Type"] == "ODBC")
                        {
                            TargetODBCButton.Checked = true;
                        }
                        else if ((string)dr["DB_2_DB_Type"] == "OLEDB")
                        {
                            TargetOLEDBButton.Checked = true;
                        }

                        // Test_Type holds 'Data Test', 'Date Test' or 'Record Count Test', the
                        // same strings that UpDateXMLFile and NewButton_Click write.
                        DataTypeRadiobutton.Checked = false;
                        DateTypeRadiobutton.Checked = false;
                        RecordCountRadiobutton.Checked = false;
                        if ((string)dr["Test_Type"] == "Data Test")
                        {
                            DataTypeRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Test_Type"] == "Date Test")
                        {
                            DateTypeRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Test_Type"] == "Record Count Test")
                        {
                            RecordCountRadiobutton.Checked = true;
                        }

                        ComparisonEqualsRadiobutton.Checked = false;
                        ComparisonNotEqualRadiobutton.Checked = false;
                        ComparisonLessThanRadiobutton.Checked = false;
                        ComparisonGreaterThanRadiobutton.Checked = false;
                        ComparisonLessThanOrEqualsRadiobutton.Checked = false;
                        ComparisonGreaterThanOrEqualsRadiobutton.Checked = false;
                        // The six operator names map one-to-one to the six buttons, using the
                        // strings UpDateXMLFile writes.
                        if ((string)dr["Comparison_Operator"] == "Equals")
                        {
                            ComparisonEqualsRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Comparison_Operator"] == "Not Equals")
                        {
                            ComparisonNotEqualRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Comparison_Operator"] == "Less Than")
                        {
                            ComparisonLessThanRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Comparison_Operator"] == "Greater Than")
                        {
                            ComparisonGreaterThanRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Comparison_Operator"] == "Less Or Equals")
                        {
                            ComparisonLessThanOrEqualsRadiobutton.Checked = true;
                        }
                        else if ((string)dr["Comparison_Operator"] == "Greater Or Equals")
                        {
                            ComparisonGreaterThanOrEqualsRadiobutton.Checked = true;
                        }

                        NotesTextBox.Text = (string)dr["Notes"];

                        foreach (DataRow dr1 in myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows)
                        {
                            // A substitution row belongs to a test through Test_Id. Rows whose
                            // text to replace is null or empty are skipped. The three values
                            // become the item text and two sub-items, the column order
                            // UpDateXMLFile reads back.
                            if (myTestID == (int)dr1["Test_Id"] && !Convert.IsDBNull(dr1["DB_1_Text_To_Replace"]))
                            {
                                myTextToReplace = (string)dr1["DB_1_Text_To_Replace"];
                                if (myTextToReplace.Length > 0)
                                {
                                    ListViewItem mySourceItem = new ListViewItem((string)dr1["DB_1_Text_To_Replace"], 0);
                                    mySourceItem.SubItems.Add((string)dr1["DB_1_Replacement_Text"]);
                                    mySourceItem.SubItems.Add((string)dr1["DB_1_Formatted_Text"]);
                                    SourceTextSubListView.Items.Add(mySourceItem);
                                    mySourceItem = null;
                                }
                            }
                        }

                        foreach (DataRow dr1 in myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows)
                        {
                            if (myTestID == (int)dr1["Test_Id"] && !Convert.IsDBNull(dr1["DB_2_Text_To_Replace"]))
                            {
                                myTextToReplace = (string)dr1["DB_2_Text_To_Replace"];
                                if (myTextToReplace.Length > 0)
                                {
                                    ListViewItem myTargetItem = new ListViewItem((string)dr1["DB_2_Text_To_Replace"], 0);
                                    myTargetItem.SubItems.Add((string)dr1["DB_2_Replacement_Text"]);
                                    myTargetItem.SubItems.Add((string)dr1["DB_2_Formatted_Text"]);
                                    TargetTextSubListView.Items.Add(myTargetItem);
                                    myTargetItem = null;
                                }
                            }
                        }

                        // Colours the selected node to match the loaded status. With no node
                        // selected this step throws, and the catch below handles it.
                        switch (this.StatusLabel.Text)
                        {
                            case "Ready":
                                {
                                    this.treeView1.SelectedNode.ForeColor = Color.Black;
                                    break;
                                }
                            case "Passed":
                                {
                                    this.treeView1.SelectedNode.ForeColor = Color.Green;
                                    break;
                                }
                            case "Failed":
                                {
                                    this.treeView1.SelectedNode.ForeColor = Color.Red;
                                    break;
                                }
                            case "Not Ready":
                                {
                                    this.treeView1.SelectedNode.ForeColor = Color.Blue;
                                    break;
                                }
                        }

                        StatusLabel.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any error, such as a missing column or a null cell cast to string, ends here,
                // after the controls filled so far have changed.
                System.Windows.Forms.MessageBox.Show("Error in loading data." + System.Environment.NewLine + ex.Message, "File Load Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                GetSetRegistry myReg = new GetSetRegistry();
                myReg.SetRegistryValue(currentFilePath, "");
            }
        }

        /// <summary>
        /// Only a file that OpenFile accepts is added to the recent-files list.
        /// </summary>
        private void OpenMenu_Click(System.Object sender, System.EventArgs e)
        {
            this.openFileDialog1.Filter = "Test files (*.xml)|*.xml";
            this.openFileDialog1.FileName = "";
            System.Windows.Forms.DialogResult result1 = this.openFileDialog1.ShowDialog();
            if (result1 == System.Windows.Forms.DialogResult.OK)
            {
                string myFilePath = this.openFileDialog1.FileName;
                if (myFilePath.Length > 0)
                {
                    bool didOpenFile = OpenFile(myFilePath);
                    if (didOpenFile)
                    {
                        mruHandler1.AddRecentlyUsedFile(myFilePath);
                    }
                }
            }
        }

        /// <summary>
        /// Makes fileName the current test file. TestOps must load it first; then the DataSet is
        /// read and the tree rebuilt from its Test rows, and only then are testFile, the label and
        /// the registry slot updated. It returns false and keeps the current file when TestOps
        /// refuses. Only ArgumentException is caught here.
        /// </summary>
        private bool OpenFile(string fileName)
        {
            GetSetRegistry myReg = new GetSetRegistry();
            try
            {
                TestOps testOps1 = new TestOps();
                if (!testOps1.LoadTestFile(fileName))
                {
                    System.Windows.Forms.MessageBox.Show("File could not be loaded.", "File Load Error",
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    return false;
                }

                // Only after TestOps accepts the file is the DataSet replaced with its contents.
                myDBSerializer.ReadXmlDBFile(fileName);
                this.SelectAllButton.Enabled = true;
                this.RunButton.Enabled = true;
                this.StopButton.Enabled = true;
                this.NewButton.Enabled = true;
                this.RemoveButton.Enabled = true;
                this.MoveDownButton.Enabled = true;
                this.MoveUpButton.Enabled = true;
                this.tabControl1.Enabled = true;
                // The sentinel and an empty selection keep BeforeSelect from saving into the file
                // being left while the tree is cleared, since the DataSet already holds this file.
                myTestID = 1000000000;
                treeView1.SelectedNode = null;
                treeView1.Nodes.Clear();
                SourceTextSubListView.Items.Clear();
                TargetTextSubListView.Items.Clear();
                // The tree stays disabled while it is refilled and is enabled again at the end of
                // the success path.
                treeView1.Enabled = false;

                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    treeView1.Nodes.Add(((string)dr["Test_Name"]));
                    foreach (TreeNode myNode in treeView1.Nodes)
                    {
                        if (myNode.Text == ((string)dr["Test_Name"]))
                        {
                            switch (((string)dr["Status"]))
                            {
                                case "Not Ready":
                                    {
                                        myNode.ForeColor = Color.Blue;
                                        break;
                                    }
                                case "Ready":
                                    {
                                        myNode.ForeColor = Color.Black;
                                        break;
                                    }
                                case "Passed":
                                    {
                                        myNode.ForeColor = Color.Green;
                                        break;
                                    }
                                case "Failed":
                                    {
                                        myNode.ForeColor = Color.Red;
                                        break;
                                    }
                            }
                        }
                    }
                }
                if (this.treeView1.SelectedNode != null)
                {
                    foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                    {
                        if (this.treeView1.SelectedNode.Text == (string)dr["Test_Name"])
                        {
                            mySelectedTestName = (string)dr["Test_Name"];
                            myTestID = (int)dr["Test_Id"];
                            LoadTestQueryData();
                        }
                    }
                }

                testFile = fileName;
                this.TestFileNameLabel.Text = "Tests in: " + Path.GetFileName(testFile);
                // Recorded so that the next start reopens this file.
                myReg.SetRegistryValue(currentFilePath, testFile);
                treeView1.Enabled = true;
                return true;
            }
            catch (ArgumentException myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "Internal Software Error.", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }
        }

        private void treeView1_BeforeLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // Captured before the user types, because once the edit ends the row is found by this
            // name.
            if (treeView1.SelectedNode != null)
            {
                treeView1SelectedNodeText = treeView1.SelectedNode.Text;
            }
        }

        private void treeView1_AfterLabelEdit(object sender, System.Windows.Forms.NodeLabelEditEventArgs e)
        {
            // e.Label is null when the edit ends without a change or is cancelled, so nothing is
            // renamed.
            if (e.Label == null)
            {
                return;
            }

            string myText = e.Label;
            int myIndex;
            // Characters refused in a test name; for example, 'Row-Count' is refused at '-'. The
            // apostrophe is checked separately below. Only the first bad character is reported,
            // and CancelEdit keeps the old label.
            char[] ArrInvalidChar = {'/', '?', '<', '>', '~', '`', ':', ';', ',', '.', '[', ']', '{', '}', '|',
                                  '=', '\\', '=', '+', '-', '(', ')', '*', '&', '^', '%', '$', '#', '@', '!'};

            if (e.Label.IndexOfAny(ArrInvalidChar) >= 0)
            {
                myIndex = e.Label.IndexOfAny(ArrInvalidChar);
                System.Windows.Forms.MessageBox.Show("Invalid character " + myText.Substring(myIndex, 1), "Input Value Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }
            if (e.Label.IndexOf("'") >= 0)
            {
                myIndex = e.Label.IndexOf("'");
                System.Windows.Forms.MessageBox.Show("Invalid character " + myText.Substring(myIndex, 1), "Input Value Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                e.CancelEdit = true;
                return;
            }
            // The row that still has the old name gets the new one. UpDateXMLFile then saves the
            // controls into myTestID's row and writes the file, and the renamed test is reloaded
            // into the controls.
            if (this.treeView1.SelectedNode != null)
            {
                try
                {
                    foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                    {
                        if (treeView1SelectedNodeText == (string)dr["Test_Name"])
                        {
                            dr["Test_Name"] = e.Label;
                            this.UpDateXMLFile();
                            mySelectedTestName = (string)dr["Test_Name"];
                            myTestID = (int)dr["Test_Id"];
                            LoadTestQueryData();
                        }
                    }
                }
                catch (System.IO.IOException myError)
                {
                    System.Windows.Forms.MessageBox.Show(myError.Message, "Error Loading Data",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Putting the selection on the checked node raises BeforeSelect and AfterSelect, which
        /// save the previous test and load this one. The loop below loads it again and sets the
        /// status colours, and the result list is refilled for the node's name.
        /// </summary>
        private void treeView1_AfterCheck(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // Need to do this to setup the Test params when moving away from a changed Test name
            // which has not yet been checked.
            this.treeView1.SelectedNode = e.Node;
            foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
            {
                if (this.treeView1.SelectedNode.Text == (string)dr["Test_Name"])
                {
                    mySelectedTestName = (string)dr["Test_Name"];
                    myTestID = (int)dr["Test_Id"];
                    LoadTestQueryData();
                    switch (((string)dr["Status"]))
                    {
                        case "Not Ready":
                            {
                                this.StatusLabel.ForeColor = Color.Blue;
                                this.StatusLabel.Text = "Not Ready";
                                treeView1.SelectedNode.ForeColor = Color.Blue;
                                break;
                            }
                        case "Ready":
                            {
                                this.StatusLabel.ForeColor = Color.Black;
                                this.StatusLabel.Text = "Ready";
                                treeView1.SelectedNode.ForeColor = Color.Black;
                                break;
                            }
                        case "Passed":
                            {
                                this.StatusLabel.ForeColor = Color.Green;
                                this.StatusLabel.Text = "Passed";
                                treeView1.SelectedNode.ForeColor = Color.Green;
                                break;
                            }
                        case "Failed":
                            {
                                this.StatusLabel.ForeColor = Color.Red;
                                this.StatusLabel.Text = "Failed";
                                treeView1.SelectedNode.ForeColor = Color.Red;
                                break;
                            }
                    }
                }
            }
            // The list is emptied first, so a name with no result files shows an empty list.
            SelectRunListbox.Items.Clear();
            {
                string[] myResultFiles;
                string myDirectory = resultsFolderPath + "\\";
                // As in AfterSelect, the results folder is searched with spaces as underscores: a
                // test named "Row Count" gives the pattern "*Row_Count*".
                string mysearchpattern = treeView1.SelectedNode.Text;
                mysearchpattern = mysearchpattern.Replace(" ", "_");
                mysearchpattern = "*" + mysearchpattern + "*";
                myResultFiles = System.IO.Directory.GetFiles(myDirectory, mysearchpattern);
                if (myResultFiles.Length > 0)
                {
                    foreach (string myFile in myResultFiles)
                    {
                        SelectRunListbox.Items.Add(myFile);
                    }
                }
                SelectRunListbox.Refresh();
            }
        }

        /// <summary>
        /// Loads the newly selected test into the controls, shows its status and lists its result
        /// files. A null selection, as after the tree is cleared, does nothing.
        /// </summary>
        private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                // The tab pages are enabled once a test is selected; tabControl1_Click disables
                // them again when it is clicked with none selected.
                tabControl1.Enabled = true;
                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    if (this.treeView1.SelectedNode.Text == (string)dr["Test_Name"])
                    {
                        mySelectedTestName = (string)dr["Test_Name"];
                        myTestID = (int)dr["Test_Id"];
                        LoadTestQueryData();
                        switch (((string)dr["Status"]))
                        {
                            case "Not Ready":
                                {
                                    this.StatusLabel.ForeColor = Color.Blue;
                                    this.StatusLabel.Text = "Not Ready";
                                    treeView1.SelectedNode.ForeColor = Color.Blue;
                                    break;
                                }
                            case "Ready":
                                {
                                    this.StatusLabel.ForeColor = Color.Black;
                                    this.StatusLabel.Text = "Ready";
                                    treeView1.SelectedNode.ForeColor = Color.Black;
                                    break;
                                }
                            case "Passed":
                                {
                                    this.StatusLabel.ForeColor = Color.Green;
                                    this.StatusLabel.Text = "Passed";
                                    treeView1.SelectedNode.ForeColor = Color.Green;
                                    break;
                                }
                            case "Failed":
                                {
                                    this.StatusLabel.ForeColor = Color.Red;
                                    this.StatusLabel.Text = "Failed";
                                    treeView1.SelectedNode.ForeColor = Color.Red;
                                    break;
                                }
                        }
                    }
                }
                {
                    string[] myResultFiles;
                    string myDirectory = resultsFolderPath + "\\";
                    string mysearchpattern = treeView1.SelectedNode.Text;
                    mysearchpattern = mysearchpattern.Replace(" ", "_");
                    mysearchpattern = "*" + mysearchpattern + "*";
                    myResultFiles = System.IO.Directory.GetFiles(myDirectory, mysearchpattern);
                    SelectRunListbox.Items.Clear();
                    if (myResultFiles.Length > 0)
                    {
                        foreach (string myFile in myResultFiles)
                        {
                            SelectRunListbox.Items.Add(myFile);
                        }
                        SelectRunListbox.Refresh();
                    }
                }
            }
        }

        /// <summary>
        /// Leaving an editing control saves at once: each LostFocus handler and each option click
        /// below calls UpDateXMLFile, which writes the whole current test and then the file.
        /// </summary>
        private void SourceQueryTextbox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void SourceConnectionStringTextbox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void SourceCommandTimeoutTextbox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        /// <summary>
        /// Opens the query in a larger modal editor with the Database 1 syntax file. The text and
        /// font are copied back after the dialog closes. This handler does not save by itself.
        /// </summary>
        private void SourceQueryTextbox_DoubleClick(object sender, System.EventArgs e)
        {
            EditorForm myForm = new EditorForm();
            myForm.Text = "Database 1 Query Editor";
            myForm.myRichTextBoxExtended.RichTextBox.Text = SourceQueryTextbox.Text;
            myForm.myRichTextBoxExtended.syntaxFile = database1SyntaxFile;
            myForm.myRichTextBoxExtended.RichTextBox.Font = persistantFont;
            myForm.ShowDialog();
            SourceQueryTextbox.Text = myForm.myRichTextBoxExtended.RichTextBox.Text;
            persistantFont = myForm.myRichTextBoxExtended.RichTextBox.Font;
        }

        /// <summary>
        /// Connection strings and notes open the same editor with no syntax file set.
        /// </summary>
        private void SourceConnectionStringTextbox_DoubleClick(object sender, System.EventArgs e)
        {
            EditorForm myForm = new EditorForm();
            myForm.Text = "Database 1 Connection String Editor";
            myForm.myRichTextBoxExtended.RichTextBox.Text = SourceConnectionStringTextbox.Text;
            myForm.myRichTextBoxExtended.RichTextBox.Font = persistantFont;
            myForm.ShowDialog();
            SourceConnectionStringTextbox.Text = myForm.myRichTextBoxExtended.RichTextBox.Text;
            persistantFont = myForm.myRichTextBoxExtended.RichTextBox.Font;
        }

        private void TargetQueryTextbox_DoubleClick(object sender, System.EventArgs e)
        {
            EditorForm myForm = new EditorForm();
            myForm.Text = "Database 2 Query Editor";
            myForm.myRichTextBoxExtended.RichTextBox.Text = TargetQueryTextbox.Text;
            myForm.myRichTextBoxExtended.syntaxFile = database2SyntaxFile;
            myForm.myRichTextBoxExtended.RichTextBox.Font = persistantFont;
            myForm.ShowDialog();
            TargetQueryTextbox.Text = myForm.myRichTextBoxExtended.RichTextBox.Text;
            persistantFont = myForm.myRichTextBoxExtended.RichTextBox.Font;
        }

        private void TargetConnectionStringTextbox_DoubleClick(object sender, System.EventArgs e)
        {
            EditorForm myForm = new EditorForm();
            myForm.Text = "Database 2 Connection String Editor";
            myForm.myRichTextBoxExtended.RichTextBox.Text = TargetConnectionStringTextbox.Text;
            myForm.myRichTextBoxExtended.RichTextBox.Font = persistantFont;
            myForm.ShowDialog();
            TargetConnectionStringTextbox.Text = myForm.myRichTextBoxExtended.RichTextBox.Text;
            persistantFont = myForm.myRichTextBoxExtended.RichTextBox.Font;
        }

        private void NotesTextBox_DoubleClick(object sender, System.EventArgs e)
        {
            EditorForm myForm = new EditorForm();
            myForm.Text = "Notes Editor";
            myForm.myRichTextBoxExtended.RichTextBox.Text = NotesTextBox.Text;
            myForm.myRichTextBoxExtended.RichTextBox.Font = persistantFont;
            myForm.ShowDialog();
            NotesTextBox.Text = myForm.myRichTextBoxExtended.RichTextBox.Text;
            persistantFont = myForm.myRichTextBoxExtended.RichTextBox.Font;
        }

        /// <summary>
        /// Both buttons are set before the save, so UpDateXMLFile finds OLEDB checked and ODBC
        /// clear.
        /// </summary>
        private void SourceOLEDBButton_Click(object sender, System.EventArgs e)
        {
            SourceOLEDBButton.Checked = true;
            SourceODBCButton.Checked = false;
            this.UpDateXMLFile();
        }

        private void SourceODBCButton_Click(object sender, System.EventArgs e)
        {
            SourceODBCButton.Checked = true;
            SourceOLEDBButton.Checked = false;
            this.UpDateXMLFile();
        }

        private void TargetQueryTextbox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void TargetConnectionStringTextbox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void TargetCommandTimeoutTextbox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void NotesTextBox_LostFocus(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void TargetOLEDBButton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void TargetODBCButton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void DataTypeRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void DateTypeRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void RecordCountRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void ComparisonEqualsRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void ComparisonNotEqualRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void ComparisonLessThanRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void ComparisonLessThanOrEqualsRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void ComparisonGreaterThanRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        private void ComparisonGreaterThanOrEqualsRadiobutton_Click(object sender, System.EventArgs e)
        {
            this.UpDateXMLFile();
        }

        /// <summary>
        /// Clears the shared text fields, opens the substitution editor, and adds the values it
        /// leaves behind as a new row of text to replace, replacement and formatted flag. It then
        /// saves.
        /// </summary>
        private void SourceAddNewButton_Click(object sender, System.EventArgs e)
        {
            textToReplace = string.Empty;
            replacementText = string.Empty;
            ListViewItem mySourceItem;
            TestSubstitutionEditor myForm = new TestSubstitutionEditor();
            myForm.ShowDialog();
            // Cancel, or Exit with nothing applied, leaves no text to replace and adds nothing.
            if (textToReplace.Length == 0)
            {
                return;
            }
            mySourceItem = new ListViewItem(textToReplace, 0);
            mySourceItem.SubItems.Add(replacementText);
            mySourceItem.SubItems.Add(formattedValue);
            SourceTextSubListView.Items.Add(mySourceItem);
            mySourceItem = null;
            SourceTextSubListView.Refresh();
            this.UpDateXMLFile();
        }

        private void TargetAddNewButton_Click(object sender, System.EventArgs e)
        {
            textToReplace = string.Empty;
            replacementText = string.Empty;
            ListViewItem myTargetItem;
            TestSubstitutionEditor myForm = new TestSubstitutionEditor();
            myForm.ShowDialog();
            // Cancel, or Exit with nothing applied, leaves no text to replace and adds nothing.
            if (textToReplace.Length == 0)
            {
                return;
            }
            myTargetItem = new ListViewItem(textToReplace, 0);
            myTargetItem.SubItems.Add(replacementText);
            myTargetItem.SubItems.Add(formattedValue);
            TargetTextSubListView.Items.Add(myTargetItem);
            myTargetItem = null;
            TargetTextSubListView.Refresh();
            this.UpDateXMLFile();
        }

        /// <summary>
        /// MultiSelect is off, so this loop runs for one item at most. The editor is filled from
        /// the item through the shared fields, and the item is updated and saved after it closes.
        /// </summary>
        private void SourceTextSubListView_DoubleClick(object sender, System.EventArgs e)
        {
            ListViewItem.ListViewSubItemCollection mySourceCollection;
            TestSubstitutionEditor myForm;
            foreach (ListViewItem item in SourceTextSubListView.SelectedItems)
            {
                textToReplace = item.Text;
                mySourceCollection = item.SubItems;
                replacementText = mySourceCollection[1].Text;
                formattedValue = mySourceCollection[2].Text;
                myForm = new TestSubstitutionEditor();
                myForm.ShowDialog();
                // The double-clicked item takes the editor's values.
                mySourceCollection[1].Text = replacementText;
                mySourceCollection[2].Text = formattedValue;
                item.Text = textToReplace;
                SourceTextSubListView.Refresh();
                this.UpDateXMLFile();
            }
        }

        private void TargetTextSubListView_DoubleClick(object sender, System.EventArgs e)
        {
            ListViewItem.ListViewSubItemCollection myTargetCollection;
            TestSubstitutionEditor myForm;
            foreach (ListViewItem item in TargetTextSubListView.SelectedItems)
            {
                textToReplace = item.Text;
                myTargetCollection = item.SubItems;
                replacementText = myTargetCollection[1].Text;
                formattedValue = myTargetCollection[2].Text;
                myForm = new TestSubstitutionEditor();
                myForm.ShowDialog();
                // The double-clicked item takes the editor's values.
                myTargetCollection[1].Text = replacementText;
                myTargetCollection[2].Text = formattedValue;
                item.Text = textToReplace;
                TargetTextSubListView.Refresh();
                this.UpDateXMLFile();
            }
        }

        private void SourceClearSelectedButton_Click(object sender, System.EventArgs e)
        {
            // Removing an item changes SelectedItems, so the loop keeps removing the first
            // selected item until none is left.
            while (SourceTextSubListView.SelectedIndices.Count > 0)
            {
                SourceTextSubListView.SelectedItems[0].Remove();
            }
            SourceTextSubListView.Refresh();
            this.UpDateXMLFile();
        }

        private void SourceClearAllButton_Click(object sender, System.EventArgs e)
        {
            SourceTextSubListView.Items.Clear();
            SourceTextSubListView.Refresh();
            this.UpDateXMLFile();
        }

        private void TargetClearSelectedButton_Click(object sender, System.EventArgs e)
        {
            while (TargetTextSubListView.SelectedIndices.Count > 0)
            {
                TargetTextSubListView.SelectedItems[0].Remove();
            }
            TargetTextSubListView.Refresh();
            this.UpDateXMLFile();
        }

        private void TargetClearAllButton_Click(object sender, System.EventArgs e)
        {
            TargetTextSubListView.Items.Clear();
            TargetTextSubListView.Refresh();
            this.UpDateXMLFile();
        }

        /// <summary>
        /// Writes the shared settings, and the test named by myTestID, from the controls into the
        /// DataSet. It then writes the file and has TestOps load it again. When myTestID is the
        /// sentinel, or any id with no Test row, only the shared settings are written. Only
        /// IOException is caught.
        /// </summary>
        public void UpDateXMLFile()
        {
            if (testFile.Length == 0)
            {
                return;
            }

            try
            {
                int rows;
                // Every row of these two settings tables takes the current values. NewMenu_Click
                // creates one row in each; a file whose table has no rows stores nothing for it.
                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Global_Date_Replacement"].Rows)
                {
                    dr["Date_Text_To_Replace"] = dateTextToReplace;
                    dr["Date_Replacement_Text"] = dateReplacementText;
                }

                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["SyntaxFilePaths"].Rows)
                {
                    dr["Database1SyntaxFile"] = database1SyntaxFile;
                    dr["Database2SyntaxFile"] = database2SyntaxFile;
                }

                // A FilePaths row is created when there is none, so the results folder is always
                // stored.
                if (myDBSerializer.myDataSet.Tables["FilePaths"].Rows.Count == 0)
                {
                    DataRow dr = myDBSerializer.myDataSet.Tables["FilePaths"].NewRow();
                    dr["ResultsFilePath"] = resultsFolderPath;
                    myDBSerializer.myDataSet.Tables["FilePaths"].Rows.Add(dr);
                    myDBSerializer.myDataSet.AcceptChanges();
                }

                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["FilePaths"].Rows)
                {
                    dr["ResultsFilePath"] = resultsFolderPath;
                }

                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    // Only the first Test row with this id is written; the break after the
                    // substitutions ends the search.
                    if ((int)dr["Test_Id"] == myTestID)
                    {
                        // Status is taken from StatusLabel, so every save writes the label's text
                        // as the test's status.
                        dr["Status"] = this.StatusLabel.Text;
                        dr["DB_1_Query"] = SourceQueryTextbox.Text;
                        dr["DB_1_Connection_String"] = SourceConnectionStringTextbox.Text;
                        dr["DB_1_Command_Timeout"] = SourceCommandTimeoutTextbox.Text;
                        if (SourceODBCButton.Checked)
                        {
                            dr["DB_1_DB_Type"] = "ODBC";
                        }
                        else if (SourceOLEDBButton.Checked)
                        {
                            dr["DB_1_DB_Type"] = "OLEDB";
                        }
                        else
                        {
                            dr["DB_1_DB_Type"] = String.Empty;
                        }
                        dr["DB_2_Query"] = TargetQueryTextbox.Text;
                        dr["DB_2_Connection_String"] = TargetConnectionStringTextbox.Text;
                        dr["DB_2_Command_Timeout"] = TargetCommandTimeoutTextbox.Text;
                        if (TargetODBCButton.Checked)
                        {
                            dr["DB_2_DB_Type"] = "ODBC";
                        }
                        else if (TargetOLEDBButton.Checked)
                        {
                            dr["DB_2_DB_Type"] = "OLEDB";
                        }
                        else
                        {
                            dr["DB_2_DB_Type"] = String.Empty;
                        }
                        if (DataTypeRadiobutton.Checked)
                        {
                            dr["Test_Type"] = "Data Test";
                        }
                        else if (DateTypeRadiobutton.Checked)
                        {
                            dr["Test_Type"] = "Date Test";
                        }
                        else if (RecordCountRadiobutton.Checked)
                        {
                            dr["Test_Type"] = "Record Count Test";
                        }
                        else
                        {
                            dr["Test_Type"] = String.Empty;
                        }
                        if (ComparisonEqualsRadiobutton.Checked)
                        {
                            dr["Comparison_Operator"] = "Equals";
                        }
                        else if (ComparisonNotEqualRadiobutton.Checked)
                        {
                            dr["Comparison_Operator"] = "Not Equals";
                        }
                        else if (ComparisonLessThanRadiobutton.Checked)
                        {
                            dr["Comparison_Operator"] = "Less Than";
                        }
                        else if (ComparisonGreaterThanRadiobutton.Checked)
                        {
                            dr["Comparison_Operator"] = "Greater Than";
                        }
                        else if (ComparisonLessThanOrEqualsRadiobutton.Checked)
                        {
                            dr["Comparison_Operator"] = "Less Or Equals";
                        }
                        else if (ComparisonGreaterThanOrEqualsRadiobutton.Checked)
                        {
                            dr["Comparison_Operator"] = "Greater Or Equals";
                        }
                        else
                        {
                            dr["Comparison_Operator"] = String.Empty;
                        }
                        dr["Notes"] = NotesTextBox.Text;
                        myTestID = (int)dr["Test_Id"];

                        // Remove PreExisting rows for DS1
                        rows = myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows.Count;
                        // Column 3 is Test_Id. AcceptChanges after each Delete removes the row at
                        // once, so the count and indexes shift, and setting i to -1 restarts the
                        // scan at 0. For ids [5, 7, 5] and test 5: the first row goes, leaving [7,
                        // 5]; the rescan passes 7 and removes the 5, leaving [7].
                        for (int i = 0; i < rows; i++)
                        {
                            if (myTestID == (int)myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows[i].ItemArray[3])
                            {
                                myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows[i].Delete();
                                myDBSerializer.myDataSet.AcceptChanges();
                                rows = myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows.Count;
                                i = -1;
                            }
                        }

                        // Each list item becomes a new row in the column order text, replacement,
                        // formatted, Test_Id, the order LoadTestQueryData reads.
                        foreach (ListViewItem item in this.SourceTextSubListView.Items)
                        {
                            object[] insertArray_A = new object[4];
                            DataRowCollection insert_A = myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows;
                            insertArray_A[0] = item.Text;
                            insertArray_A[1] = item.SubItems[1].Text;
                            insertArray_A[2] = item.SubItems[2].Text;
                            insertArray_A[3] = myTestID;
                            insert_A.Add(insertArray_A);
                            insertArray_A = null;
                        }

                        // Remove PreExisting rows for DS2
                        rows = myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows.Count;
                        // The same delete-and-reinsert runs for the database 2 substitution rows.
                        for (int i = 0; i < rows; i++)
                        {
                            if (myTestID == (int)myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows[i].ItemArray[3])
                            {
                                myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows[i].Delete();
                                myDBSerializer.myDataSet.AcceptChanges();
                                rows = myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows.Count;
                                i = -1;
                            }
                        }

                        foreach (ListViewItem item in this.TargetTextSubListView.Items)
                        {
                            object[] insertArray_B = new object[4];
                            DataRowCollection insert_B = myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows;
                            insertArray_B[0] = item.Text;
                            insertArray_B[1] = item.SubItems[1].Text;
                            insertArray_B[2] = item.SubItems[2].Text;
                            insertArray_B[3] = myTestID;
                            insert_B.Add(insertArray_B);
                            insertArray_B = null;
                        }

                        break;
                    }
                }
                myDBSerializer.myDataSet.AcceptChanges();
                myDBSerializer.UpdateXmlDBFile(testFile);
                // TestOps loads the newly written file; the result of that load is not checked.
                TestOps testOps1 = new TestOps();
                testOps1.LoadTestFile(testFile);
                testOps1 = null;
            }
            catch (System.IO.IOException myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "Error Saving Changes", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the current file as an XmlDocument and saves it with whitespace not preserved. The
        /// serializer then writes the DataSet to the same path.
        /// </summary>
        private void SaveMenu_Click(object sender, System.EventArgs e)
        {
            XmlDocument myDocument = null;
            try
            {
                myDocument = new XmlDocument();
                myDocument.PreserveWhitespace = false;
                myDocument.Load(testFile);
                myDocument.PreserveWhitespace = false;
                myDocument.Save(testFile);
                myDBSerializer.UpdateXmlDBFile(testFile);
            }
            catch (System.IO.IOException myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "Error Saving File", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
                myDocument = null;
            }
            finally
            {
                myDocument = null;
            }
        }

        /// <summary>
        /// Loads the current file, asks for a new path, saves the document there and writes the
        /// DataSet over it. It then opens the new copy with OpenFile, which makes it the current
        /// file and records it in the registry, and in the recent-files list on success. Cancelling
        /// the dialog changes nothing.
        /// </summary>
        private void SaveAsMenu_Click(object sender, System.EventArgs e)
        {
            XmlDocument myDocument = null;
            try
            {
                myDocument = new XmlDocument();
                myDocument.PreserveWhitespace = false;
                myDocument.Load(testFile);
                this.saveFileDialog1.FileName = testFile;
                this.saveFileDialog1.Title = "Save As:";
                if (this.saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK
                     && this.saveFileDialog1.FileName.Length > 0)
                {
                    myDocument.PreserveWhitespace = false;
                    string myFilePath = saveFileDialog1.FileName;
                    myDocument.Save(myFilePath);
                    myDBSerializer.UpdateXmlDBFile(myFilePath);

                    bool didOpenFile = OpenFile(myFilePath);
                    if (didOpenFile)
                    {
                        mruHandler1.AddRecentlyUsedFile(myFilePath);
                    }
                }
            }
            catch (System.IO.IOException myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "Error Saving File", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
                myDocument = null;
            }
            finally
            {
                myDocument = null;
            }
        }

        /// <summary>
        /// The date pair travels through textToReplace and replacementText: they are filled before
        /// the dialog and copied back after it, then saved in the Global_Date_Replacement table.
        /// </summary>
        private void GlobalDateReplacementMenu_Click(object sender, System.EventArgs e)
        {
            textToReplace = dateTextToReplace;
            replacementText = dateReplacementText;
            DateReplacementForm myForm = new DateReplacementForm();
            myForm.ShowDialog();
            dateTextToReplace = textToReplace;
            dateReplacementText = replacementText;
            this.UpDateXMLFile();
        }

        /// <summary>
        /// Also handles clicks on the inner RunResults tabs. With no test selected, the outer tabs
        /// return to the first page and are disabled until a selection enables them again.
        /// </summary>
        private void tabControl1_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode == null)
            {
                System.Windows.Forms.MessageBox.Show("You must select a test first.", "Results Tab Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                this.tabControl1.SelectedIndex = 0;
                this.tabControl1.Enabled = false;
                return;
            }
            // The single '|' evaluates both sides. Index 4 of tabControl1 is the Run Results page,
            // and index 0 of RunResults is Select Run; either one refills the list for the
            // selected test.
            if (tabControl1.SelectedIndex == 4 | RunResults.SelectedIndex == 0)
            {
                string[] myResultFiles;
                string mysearchpattern;
                string myDirectory = resultsFolderPath + "\\";
                mysearchpattern = treeView1.SelectedNode.Text;
                mysearchpattern = mysearchpattern.Replace(" ", "_");
                mysearchpattern = "*" + mysearchpattern + "*";
                myResultFiles = System.IO.Directory.GetFiles(myDirectory, mysearchpattern);
                SelectRunListbox.Items.Clear();
                if (myResultFiles.Length > 0)
                {
                    foreach (string myFile in myResultFiles)
                    {
                        SelectRunListbox.Items.Add(myFile);
                    }
                    SelectRunListbox.Refresh();
                }
            }
        }

        /// <summary>
        /// Creates a new test file from the save dialog, adds its settings rows, and resets every
        /// control for the empty file. The finally block runs even when the dialog is cancelled or
        /// the creation fails. It then loads whatever testFile names and, if that load succeeds,
        /// clears the window and rebuilds the tree from TestNameData.
        /// </summary>
        private void NewMenu_Click(object sender, System.EventArgs e)
        {
            try
            {
                saveFileDialog1.FileName = "";
                saveFileDialog1.Title = "Create New Test File:";
                saveFileDialog1.Filter = "Test files (*.xml)|*.xml";
                if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    testFile = saveFileDialog1.FileName;
                    if (testFile.Length > 0)
                    {
                        myDBSerializer.CreateDataSetXMLFile(testFile);
                        // One row in each settings table gives UpDateXMLFile a row to write into.
                        // The DataSet is then written to the new file and read back from it.
                        DataRow tempRow = myDBSerializer.myDataSet.Tables["Global_Date_Replacement"].NewRow();
                        tempRow["Date_Text_To_Replace"] = string.Empty;
                        tempRow["Date_Replacement_Text"] = string.Empty;
                        myDBSerializer.myDataSet.Tables["Global_Date_Replacement"].Rows.Add(tempRow);
                        tempRow = myDBSerializer.myDataSet.Tables["SyntaxFilePaths"].NewRow();
                        tempRow["Database1SyntaxFile"] = string.Empty;
                        tempRow["Database2SyntaxFile"] = string.Empty;
                        myDBSerializer.myDataSet.Tables["SyntaxFilePaths"].Rows.Add(tempRow);
                        tempRow = myDBSerializer.myDataSet.Tables["FilePaths"].NewRow();
                        tempRow["ResultsFilePath"] = string.Empty;
                        myDBSerializer.myDataSet.Tables["FilePaths"].Rows.Add(tempRow);
                        myDBSerializer.myDataSet.AcceptChanges();
                        myDBSerializer.myDataSet.WriteXml(testFile);
                        myDBSerializer.myDataSet.ReadXml(testFile);
                    }
                }
            }
            catch (System.IO.IOException myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "Error Creating File", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
            }
            finally
            {
                TestOps testOps1 = new TestOps();
                if (!testOps1.LoadTestFile(testFile))
                {
                    System.Windows.Forms.MessageBox.Show("File could not be loaded.", "File Load Error",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }
                else
                {
                    this.SelectAllButton.Enabled = true;
                    this.RunButton.Enabled = true;
                    this.StopButton.Enabled = true;
                    this.NewButton.Enabled = true;
                    this.RemoveButton.Enabled = true;
                    this.MoveDownButton.Enabled = true;
                    this.MoveUpButton.Enabled = true;
                    this.tabControl1.Enabled = true;
                    this.TestFileNameLabel.Text = "Tests in: " + Path.GetFileName(testFile);
                    treeView1.Nodes.Clear();
                    SourceTextSubListView.Items.Clear();
                    TargetTextSubListView.Items.Clear();
                    SourceQueryTextbox.Clear();
                    SourceODBCButton.Checked = false;
                    SourceOLEDBButton.Checked = false;
                    SourceConnectionStringTextbox.Clear();
                    SourceCommandTimeoutTextbox.Clear();
                    TargetQueryTextbox.Clear();
                    TargetODBCButton.Checked = false;
                    TargetOLEDBButton.Checked = false;
                    TargetConnectionStringTextbox.Clear();
                    TargetCommandTimeoutTextbox.Clear();
                    DataTypeRadiobutton.Checked = false;
                    DateTypeRadiobutton.Checked = false;
                    RecordCountRadiobutton.Checked = false;
                    ComparisonEqualsRadiobutton.Checked = false;
                    ComparisonGreaterThanOrEqualsRadiobutton.Checked = false;
                    ComparisonGreaterThanRadiobutton.Checked = false;
                    ComparisonLessThanOrEqualsRadiobutton.Checked = false;
                    ComparisonLessThanRadiobutton.Checked = false;
                    ComparisonNotEqualRadiobutton.Checked = false;
                    NotesTextBox.Clear();
                    SelectRunListbox.Items.Clear();
                    foreach (XmlNode tNode in TestNameData)
                    {
                        treeView1.Nodes.Add(tNode.InnerText);
                        foreach (TreeNode myNode in treeView1.Nodes)
                        {
                            if (myNode.Text == tNode.InnerText)
                            {
                                // The status of each name is taken from the XML node that follows
                                // it.
                                switch (tNode.NextSibling.InnerText)
                                {
                                    case "Not Ready":
                                        {
                                            myNode.ForeColor = Color.Blue;
                                            break;
                                        }
                                    case "Ready":
                                        {
                                            myNode.ForeColor = Color.Black;
                                            break;
                                        }
                                    case "Passed":
                                        {
                                            myNode.ForeColor = Color.Green;
                                            break;
                                        }
                                    case "Failed":
                                        {
                                            myNode.ForeColor = Color.Red;
                                            break;
                                        }
                                }
                            }
                        }
                    }

                    if (this.treeView1.SelectedNode != null)
                    {
                        foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                        {
                            if (this.treeView1.SelectedNode.Text == (string)dr["Test_Name"])
                            {
                                myTestID = (int)dr["Test_Id"];
                                LoadTestQueryData();
                            }
                        }
                    }
                    GetSetRegistry myReg = new GetSetRegistry();
                    // Recorded so that the next start reopens the new file.
                    myReg.SetRegistryValue(currentFilePath, testFile);
                }
            }
        }

        /// <summary>
        /// Adds a test, or copies the selected one when the sender is copyButton, which shares this
        /// handler. The name comes from the NewTestName dialog. A plain add starts empty and Not
        /// Ready; a copy takes the controls as they stand, including the status.
        /// </summary>
        private void NewButton_Click(object sender, System.EventArgs e)
        {
            // Add a new test so that it can be named
            System.Windows.Forms.DialogResult result;

            NewTestName myForm = new NewTestName();
            result = myForm.ShowDialog();
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            string myText = myForm.testName;
            int newTestId;
            // Names are compared exactly against the tree, so 'Test A' and 'test a' can both
            // exist.
            foreach (TreeNode myNode in treeView1.Nodes)
            {
                if (myNode.Text == myText)
                {
                    System.Windows.Forms.MessageBox.Show("The name you have entered is already used." + System.Environment.NewLine +
                        "Duplicate test names are not allowed.", "Test Name Error",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            {
                DataRow myRow = myDBSerializer.myDataSet.Tables["Test"].NewRow();
                if (sender != copyButton)
                {
                    myRow["Test_Name"] = myText;
                    myRow["Status"] = "Not Ready";
                    myRow["DB_1_Query"] = String.Empty;
                    myRow["DB_1_Connection_String"] = String.Empty;
                    myRow["DB_1_Command_Timeout"] = String.Empty;
                    myRow["DB_1_DB_Type"] = String.Empty;
                    myRow["DB_2_Query"] = String.Empty;
                    myRow["DB_2_Connection_String"] = String.Empty;
                    myRow["DB_2_Command_Timeout"] = String.Empty;
                    myRow["DB_2_DB_Type"] = String.Empty;
                    myRow["Test_Type"] = String.Empty;
                    myRow["Comparison_Operator"] = String.Empty;
                    myRow["Notes"] = String.Empty;
                }
                else
                {
                    myRow["Test_Name"] = myText;
                    myRow["Status"] = StatusLabel.Text;
                    myRow["DB_1_Query"] = SourceQueryTextbox.Text;
                    myRow["DB_1_Connection_String"] = SourceConnectionStringTextbox.Text;
                    myRow["DB_1_Command_Timeout"] = SourceCommandTimeoutTextbox.Text;
                    if (SourceODBCButton.Checked)
                    {
                        myRow["DB_1_DB_Type"] = "ODBC";
                    }
                    else if (SourceOLEDBButton.Checked)
                    {
                        myRow["DB_1_DB_Type"] = "OLEDB";
                    }
                    else
                    {
                        myRow["DB_1_DB_Type"] = String.Empty;
                    }
                    myRow["DB_2_Query"] = TargetQueryTextbox.Text;
                    myRow["DB_2_Connection_String"] = TargetConnectionStringTextbox.Text;
                    myRow["DB_2_Command_Timeout"] = TargetCommandTimeoutTextbox.Text;
                    if (TargetODBCButton.Checked)
                    {
                        myRow["DB_2_DB_Type"] = "ODBC";
                    }
                    else if (TargetOLEDBButton.Checked)
                    {
                        myRow["DB_2_DB_Type"] = "OLEDB";
                    }
                    else
                    {
                        myRow["DB_2_DB_Type"] = String.Empty;
                    }
                    if (DataTypeRadiobutton.Checked)
                    {
                        myRow["Test_Type"] = "Data Test";
                    }
                    else if (DateTypeRadiobutton.Checked)
                    {
                        myRow["Test_Type"] = "Date Test";
                    }
                    else if (RecordCountRadiobutton.Checked)
                    {
                        myRow["Test_Type"] = "Record Count Test";
                    }
                    else
                    {
                        myRow["Test_Type"] = String.Empty;
                    }
                    if (ComparisonEqualsRadiobutton.Checked)
                    {
                        myRow["Comparison_Operator"] = "Equals";
                    }
                    else if (ComparisonNotEqualRadiobutton.Checked)
                    {
                        myRow["Comparison_Operator"] = "Not Equals";
                    }
                    else if (ComparisonLessThanRadiobutton.Checked)
                    {
                        myRow["Comparison_Operator"] = "Less Than";
                    }
                    else if (ComparisonGreaterThanRadiobutton.Checked)
                    {
                        myRow["Comparison_Operator"] = "Greater Than";
                    }
                    else if (ComparisonLessThanOrEqualsRadiobutton.Checked)
                    {
                        myRow["Comparison_Operator"] = "Less Or Equals";
                    }
                    else if (ComparisonGreaterThanOrEqualsRadiobutton.Checked)
                    {
                        myRow["Comparison_Operator"] = "Greater Or Equals";
                    }
                    else
                    {
                        myRow["Comparison_Operator"] = String.Empty;
                    }
                    myRow["Notes"] = NotesTextBox.Text;
                }
                myDBSerializer.myDataSet.Tables["Test"].Rows.Add(myRow);
                // Test_Id is read only after the row has joined the table.
                newTestId = (int)myRow["Test_Id"];
                // The current test's substitution rows are moved to the new id. UpDateXMLFile
                // below still runs with myTestID on the source test, so it writes the source's
                // list views back as fresh rows for the source. Both tests end with the same
                // substitutions.
                if (sender == copyButton)
                {
                    foreach (DataRow dr in myDBSerializer.myDataSet.Tables["DB_1_Query_Replacements"].Rows)
                    {
                        if ((int)dr["Test_Id"] == myTestID)
                        {
                            myRow = dr;
                            myRow["Test_Id"] = newTestId;
                        }
                    }
                    foreach (DataRow dr in myDBSerializer.myDataSet.Tables["DB_2_Query_Replacements"].Rows)
                    {
                        if ((int)dr["Test_Id"] == myTestID)
                        {
                            myRow = dr;
                            myRow["Test_Id"] = newTestId;
                        }
                    }
                }
                // The new row and the moved rows are committed before UpDateXMLFile saves the
                // controls into the still-current test and writes the file.
                myDBSerializer.myDataSet.AcceptChanges();
                this.UpDateXMLFile();
                myRow = null;
                treeView1.Nodes.Clear();
                // The tree is rebuilt from the table in row order. Setting SelectedNode raises
                // BeforeSelect, which saves the controls into the test they still show, then
                // AfterSelect, which loads the new test into the controls.
                foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                {
                    TreeNode myTreeNode = this.treeView1.Nodes.Add((string)dr["Test_Name"]);
                    if ((string)dr["Test_Name"] == myText)
                    {
                        this.treeView1.SelectedNode = myTreeNode;
                        myTestID = (int)dr["Test_Id"];
                    }
                    switch (((string)dr["Status"]))
                    {
                        case "Not Ready":
                            {
                                myTreeNode.ForeColor = Color.Blue;
                                break;
                            }
                        case "Ready":
                            {
                                myTreeNode.ForeColor = Color.Black;
                                break;
                            }
                        case "Passed":
                            {
                                myTreeNode.ForeColor = Color.Green;
                                break;
                            }
                        case "Failed":
                            {
                                myTreeNode.ForeColor = Color.Red;
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the Test row whose name matches the selected node, writes the file, and rebuilds
        /// the tree with nothing selected. myTestID keeps the removed id, which matches no row, so
        /// the next save writes only the shared settings.
        /// </summary>
        private void RemoveButton_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                try
                {
                    foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                    {
                        if ((string)dr["Test_Name"] == treeView1.SelectedNode.Text)
                        {
                            myDBSerializer.myDataSet.Tables["Test"].Rows.Remove(dr);
                            break;
                        }
                    }
                    myDBSerializer.UpdateXmlDBFile(testFile);
                    treeView1.Nodes.Clear();
                    foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                    {
                        TreeNode myTreeNode = this.treeView1.Nodes.Add((string)dr["Test_Name"]);
                        switch (((string)dr["Status"]))
                        {
                            case "Not Ready":
                                {
                                    myTreeNode.ForeColor = Color.Blue;
                                    break;
                                }
                            case "Ready":
                                {
                                    myTreeNode.ForeColor = Color.Black;
                                    break;
                                }
                            case "Passed":
                                {
                                    myTreeNode.ForeColor = Color.Green;
                                    break;
                                }
                            case "Failed":
                                {
                                    myTreeNode.ForeColor = Color.Red;
                                    break;
                                }
                        }
                    }
                }
                catch (System.IO.IOException myError)
                {
                    System.Windows.Forms.MessageBox.Show(myError.Message, "Error Saving Changes", System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Moves the selected test one place down in both the tree and the file. The sentinel stops
        /// the reselect from saving. The XML document is edited directly, then the DataSet is read
        /// again so its row order follows the file, and the test is reloaded by name.
        /// </summary>
        private void MoveDownButton_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                TreeNode node = treeView1.SelectedNode;
                int selectedIndex = treeView1.SelectedNode.Index;
                //  if not already at bottom, move down one
                if (selectedIndex < treeView1.Nodes.Count - 1)
                {
                    myTestID = 1000000000;
                    //  remove selected node from current position
                    treeView1.SelectedNode.Remove();

                    //  insert selected node one position lower than before
                    treeView1.Nodes.Insert(selectedIndex + 1, node);

                    //  Reselect the moved node.
                    treeView1.SelectedNode = node;
                    //  have to redraw treeview to see changes
                    treeView1.Refresh();
                    XmlDocument myDocument = null;
                    try
                    {
                        myDocument = new XmlDocument();
                        myDocument.PreserveWhitespace = false;
                        myDocument.Load(testFile);
                        XmlNodeList myNodeList;
                        myNodeList = myDocument.SelectNodes("Root/Test");
                        foreach (XmlNode myNode in myNodeList)
                        {
                            // A Test element is found by its first child's text, the test name.
                            // InsertAfter with the next sibling as reference moves the element one
                            // place later: for tests A, B, C with B selected, the order becomes A,
                            // C, B.
                            if (myNode.FirstChild.InnerText == node.Text)
                            {
                                myNode.ParentNode.InsertAfter(myNode, myNode.NextSibling);
                                myDocument.PreserveWhitespace = false;
                                myDocument.Save(testFile);
                                break;
                            }
                        }
                        // After the reread the id is looked up again by name before the test is
                        // loaded.
                        myDBSerializer.ReadXmlDBFile(testFile);
                        foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                        {
                            if (node.Text == (string)dr["Test_Name"])
                            {
                                myTestID = (int)dr["Test_Id"];
                                LoadTestQueryData();
                            }
                        }
                    }
                    catch (System.IO.IOException myError)
                    {
                        System.Windows.Forms.MessageBox.Show(myError.Message, "Error Saving Changes", System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Error);
                        myDocument = null;
                    }
                    finally
                    {
                        myDocument = null;
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of MoveDownButton_Click for moving one place up, with the same sentinel, file
        /// edit, reread and reload.
        /// </summary>
        private void MoveUpButton_Click(object sender, System.EventArgs e)
        {
            if (this.treeView1.SelectedNode != null)
            {
                TreeNode node = treeView1.SelectedNode;
                int selectedIndex = treeView1.SelectedNode.Index;
                //  if not already at top, move up one
                if (selectedIndex > 0)
                {
                    myTestID = 1000000000;
                    //  remove selected node from current position
                    treeView1.SelectedNode.Remove();

                    //  insert selected node one position higher than before
                    treeView1.Nodes.Insert(selectedIndex - 1, node);

                    //reSelect the moved node.
                    treeView1.SelectedNode = node;
                    //  have to redraw treeview to see changes
                    treeView1.Refresh();
                    XmlDocument myDocument = null;
                    try
                    {
                        myDocument = new XmlDocument();
                        myDocument.PreserveWhitespace = false;
                        myDocument.Load(testFile);
                        XmlNodeList myNodeList;
                        myNodeList = myDocument.SelectNodes("Root/Test");
                        foreach (XmlNode myNode in myNodeList)
                        {
                            if (myNode.FirstChild.InnerText == node.Text)
                            {
                                // InsertBefore with the previous sibling as reference moves the
                                // element one place earlier: for A, B, C with B selected, the
                                // order becomes B, A, C.
                                myNode.ParentNode.InsertBefore(myNode, myNode.PreviousSibling);
                                myDocument.PreserveWhitespace = false;
                                myDocument.Save(testFile);
                                break;
                            }
                        }
                        myDBSerializer.ReadXmlDBFile(testFile);
                        foreach (DataRow dr in myDBSerializer.myDataSet.Tables["Test"].Rows)
                        {
                            if (node.Text == (string)dr["Test_Name"])
                            {
                                myTestID = (int)dr["Test_Id"];
                                LoadTestQueryData();
                            }
                        }
                    }
                    catch (System.IO.IOException myError)
                    {
                        System.Windows.Forms.MessageBox.Show(myError.Message, "Error Saving Changes", System.Windows.Forms.MessageBoxButtons.OK
                        , System.Windows.Forms.MessageBoxIcon.Error);
                        myDocument = null;
                    }
                    finally
                    {
                        myDocument = null;
                    }
                }
            }
        }

        private void StatusLabel_Click(object sender, System.EventArgs e)
        {
            // Each click moves the status one step: Not Ready, Ready, Passed, Failed, then back to
            // Not Ready. The node colour follows (blue, black, green, red), and the new status is
            // saved at once. With no test selected there is no node to recolour, and nothing
            // changes.
            if (this.treeView1.SelectedNode == null)
            {
                return;
            }
            switch (this.StatusLabel.Text)
            {
                case "Not Ready":
                    this.StatusLabel.Text = "Ready";
                    this.StatusLabel.ForeColor = Color.Black;
                    this.treeView1.SelectedNode.ForeColor = Color.Black;
                    break;
                case "Ready":
                    this.StatusLabel.Text = "Passed";
                    this.StatusLabel.ForeColor = Color.Green;
                    this.treeView1.SelectedNode.ForeColor = Color.Green;
                    break;
                case "Passed":
                    this.StatusLabel.Text = "Failed";
                    this.StatusLabel.ForeColor = Color.Red;
                    this.treeView1.SelectedNode.ForeColor = Color.Red;
                    break;
                case "Failed":
                    this.StatusLabel.Text = "Not Ready";
                    this.StatusLabel.ForeColor = Color.Blue;
                    this.treeView1.SelectedNode.ForeColor = Color.Blue;
                    break;
            }
            StatusLabel.Refresh();
            // Saving right away keeps the file's status in step with the label, because
            // UpDateXMLFile takes Status from StatusLabel.Text.
            UpDateXMLFile();
        }

        /// <summary>
        /// Toggles according to the button's own text: the first click checks every node and
        /// relabels the button, and the next click unchecks them. Each change of Checked raises
        /// AfterCheck, which selects that node in turn, so the last node ends up selected.
        /// </summary>
        private void SelectAllButton_Click(object sender, System.EventArgs e)
        {
            if (SelectAllButton.Text == "Select &All")
            {
                SelectAllButton.Text = "Un-Select &All";
                toolTip1.SetToolTip(this.SelectAllButton, "Click this to unmark all of the tests in the list.");
                foreach (TreeNode myNode in treeView1.Nodes)
                {
                    myNode.Checked = true;
                }
            }
            else
            {
                SelectAllButton.Text = "Select &All";
                toolTip1.SetToolTip(this.SelectAllButton, "Click this to mark all of the tests in the list.");
                foreach (TreeNode myNode in treeView1.Nodes)
                {
                    myNode.Checked = false;
                }
            }
        }

        /// <summary>
        /// Runs every checked test whose node is not blue (Not Ready), through the pool or one
        /// after another here. Nothing runs unless at least one node is checked. The progress
        /// maximum is the eligible count: five nodes, three checked and one of those blue, give a
        /// maximum of 2.
        /// </summary>
        private void RunButton_Click(object sender, System.EventArgs e)
        {
            bool mycheck = false;
            int cnt = 0;
            foreach (TreeNode tNode in treeView1.Nodes)
            {
                if (tNode.Checked)
                {
                    mycheck = true;
                    break;
                }
            }
            if (!mycheck)
            {
                System.Windows.Forms.MessageBox.Show("You must checkmark a test first.", "Run Tests Error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                return;
            }
            SourceQuerySentTextbox.Text = "";
            TargetQuerySentTextbox.Text = "";
            SourceDatasetReturnedTextbox.Text = "";
            TargetDatasetReturnedTextbox.Text = "";
            ResultsTextBox.Text = "";
            myProgressBar.Value = 0;
            globalStop = false;
            {
                // In concurrent mode every eligible test is queued while the pool is suspended,
                // and only then started. Until every queued test has returned, this UI thread
                // handles its waiting events, so Stop can drop the tests not yet started. The
                // file is saved only after that.
                if (useConcurrency)
                {
                    // Use borrowed thread pool class to queue/run tests
                    smartThreadPool = new Amib.Threading.SmartThreadPool(this.stpStartInfo);
                    // Eligibility is the same in both modes: checked and not blue.
                    foreach (TreeNode tNode in treeView1.Nodes)
                    {
                        if (tNode.Checked & tNode.ForeColor != Color.Blue) // test is selected for run and not flagged as "Not Ready"
                        {
                            cnt++;
                            State myState = new State();
                            myState.Test = tNode;
                            // Each work item gets its own State holding its node. The suspended
                            // pool does not start any of them yet.
                            smartThreadPool.QueueWorkItem(new Amib.Threading.WorkItemCallback(this.StartTest), myState);
                        }
                    }
                    // The maximum is set after queueing but before Start, so no increment can
                    // arrive before it.
                    myProgressBar.Maximum = cnt;
                    myProgressBar.ForeColor = Color.Green;
                    smartThreadPool.Start();
                    // WaitForIdle returns true once every work item has finished. Until then the
                    // UI thread pumps messages in 100 ms steps while holding controlsLock, so no
                    // worker changes a control during DoEvents.
                    while (!smartThreadPool.WaitForIdle(100))
                    {
                        lock (controlsLock)
                        {
                            Application.DoEvents();
                        }
                    }
                    // The pool is shut down after the wait, and the file is saved once for the
                    // whole run.
                    smartThreadPool.Shutdown();
                    UpDateXMLFile();
                }
                else
                {
                    // This path counts first, so the progress maximum is known before the first
                    // test.
                    foreach (TreeNode tNode in treeView1.Nodes)
                    {
                        if (tNode.Checked & tNode.ForeColor != Color.Blue) // test is selected for run and not flagged as "Not Ready"
                        {
                            cnt++;
                        }
                    }
                    myProgressBar.Maximum = cnt;
                    myProgressBar.ForeColor = Color.Green;
                    foreach (TreeNode tNode in treeView1.Nodes)
                    {
                        // Between tests the window handles its waiting events, so a Stop click
                        // ends the run after the current test.
                        Application.DoEvents();
                        if (globalStop)
                        {
                            break;
                        }
                        if (tNode.Checked & tNode.ForeColor != Color.Blue) // test is selected for run and not flagged as "Not Ready"
                        {
                            ExecuteTestRun(tNode.Text);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pool callback that runs the test named by the node in State. Its return value is not
        /// used.
        /// </summary>
        private object StartTest(object state)
        {
            string test;
            State myState = (State)state;
            test = myState.Test.Text;
            ExecuteTestRun(test);
            return null;
        }

        /// <summary>
        /// Runs one test by name and reports it. Under controlsLock, a failure turns the progress
        /// bar red for the rest of the run, the status label changes only when the finished test is
        /// the selected one, and the bar moves one step. It runs on pool threads in concurrent mode
        /// and on the UI thread otherwise.
        /// </summary>
        private void ExecuteTestRun(string test)
        {
            bool runResult;
            ExecuteTest testRun = new ExecuteTest();
            runResult = testRun.RunTest(test);
            // A full garbage collection runs after every test, before the lock is taken.
            System.GC.Collect();
            lock (controlsLock)
            {
                if (!runResult)
                {
                    myProgressBar.ForeColor = Color.Red;
                    if (myTreeView.SelectedNode != null && myTreeView.SelectedNode.Text == test)
                    {
                        this.StatusLabel.ForeColor = Color.Red;
                        this.StatusLabel.Text = "Failed";
                    }
                }
                else
                {
                    if (myTreeView.SelectedNode != null && myTreeView.SelectedNode.Text == test)
                    {
                        this.StatusLabel.ForeColor = Color.Green;
                        this.StatusLabel.Text = "Passed";
                    }
                }
                myProgressBar.Increment(1);
            }
        }

        /// <summary>
        /// Sets the flag that the sequential loop checks between tests and shuts down the pool of
        /// the latest concurrent run, then saves the controls.
        /// </summary>
        private void StopButton_Click(object sender, System.EventArgs e)
        {
            globalStop = true;
            if ((this.smartThreadPool != null))
            {
                this.smartThreadPool.Shutdown();
            }
            this.UpDateXMLFile();
        }

        /// <summary>
        /// Gets a database 1 connection string from the Data Link dialog and keeps it in a per-user
        /// UDL file, so the next use opens on the last settings. The result goes into the textbox
        /// and is saved.
        /// </summary>
        private void SourceConnectionWizardButton_Click(object sender, System.EventArgs e)
        {
            string myConnectionString;
            bool needNewUDL = false;
            // The file path is built from the user name under a fixed profile folder. createNew is
            // passed when the file is first written, and truncateExisting when it is rewritten.
            string myUDLPath = "C:\\Documents and Settings\\" + Environment.UserName + "\\DB_1_ConnectionString.UDL";
            int myExtendedIndex;
            UInt32 createNew = 1;
            UInt32 truncateExisting = 5;

            // On first use there is no UDL file yet. PromptNew opens an empty Data Link dialog,
            // and cancelling returns null and changes nothing. The full path lets Mono find a
            // relative path written with '\'.
            if (!System.IO.File.Exists(Path.GetFullPath(myUDLPath)))
            {
                needNewUDL = true;
            }
            MSDASC.DataLinksClass myLink = new MSDASC.DataLinksClass();
            try
            {
                if (needNewUDL == true)
                {
                    ADODB.Connection myConnection = (ADODB.Connection)myLink.PromptNew();
                    if (myConnection != null)
                    {
                        myConnectionString = myConnection.ConnectionString;
                        myLink.WriteStringToStorage(myUDLPath, myConnectionString, createNew);
                    }
                    else
                    {
                        return;
                    }
                    myConnection = null;
                }
                else
                {
                    // try to use the existing UDL file.
                    ADODB.Connection myConnection = new ADODB.ConnectionClass();
                    // The stored UDL string is loaded into a fresh ADO connection, so PromptEdit
                    // opens on those settings.
                    myLink.LoadStringFromStorage(myUDLPath, out myConnectionString);
                    myConnection.ConnectionString = myConnectionString;
                    object myOpenConnection = myConnection;
                    // PromptEdit returns true when the dialog is accepted, and only then is the
                    // edited string written back to the UDL file. Cancel returns without touching
                    // the textbox.
                    if (myLink.PromptEdit(ref myOpenConnection) == true)
                    {
                        myConnectionString = myConnection.ConnectionString;
                        myLink.WriteStringToStorage(myUDLPath, myConnectionString, truncateExisting);
                    }
                    else
                    {
                        return;
                    }
                }
                // An Extended Properties part found after the start is unwrapped: Remove drops the
                // keyword with its '=' plus the next character, the opening quote, and then every
                // quote goes. 'Provider=P;Extended Properties="DSN=Q"' becomes 'Provider=P;DSN=Q'.
                // At index 0 nothing is stripped.
                myExtendedIndex = myConnectionString.IndexOf(extended);
                if (myExtendedIndex > 0)
                {
                    myConnectionString = myConnectionString.Remove(myExtendedIndex, extended.Length + 1);
                    myConnectionString = myConnectionString.Replace(myQuote, "");
                }
                this.SourceConnectionStringTextbox.Text = myConnectionString;
                this.SourceConnectionStringTextbox.Refresh();
                this.UpDateXMLFile();
            }
            catch (Exception myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "DB 1 Configuration Setup Error", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the database 1 wizard, with its own UDL file, textbox and error title.
        /// </summary>
        private void TargetConnectionWizardButton_Click(object sender, System.EventArgs e)
        {
            string myConnectionString;
            bool needNewUDL = false;
            string myUDLPath = "C:\\Documents and Settings\\" + Environment.UserName + "\\DB_2_ConnectionString.UDL";
            int myExtendedIndex;
            UInt32 createNew = 1;
            UInt32 truncateExisting = 5;

            if (!System.IO.File.Exists(Path.GetFullPath(myUDLPath)))
            {
                needNewUDL = true;
            }
            MSDASC.DataLinksClass myLink = new MSDASC.DataLinksClass();
            try
            {
                if (needNewUDL == true)
                {
                    ADODB.Connection myConnection = (ADODB.Connection)myLink.PromptNew();
                    if (myConnection != null)
                    {
                        myConnectionString = myConnection.ConnectionString;
                        myLink.WriteStringToStorage(myUDLPath, myConnectionString, createNew);
                    }
                    else
                    {
                        return;
                    }
                    myConnection = null;
                }
                else
                {
                    // try to use the existing UDL file.
                    ADODB.Connection myConnection = new ADODB.ConnectionClass();
                    myLink.LoadStringFromStorage(myUDLPath, out myConnectionString);
                    myConnection.ConnectionString = myConnectionString;
                    object myOpenConnection = myConnection;
                    if (myLink.PromptEdit(ref myOpenConnection) == true)
                    {
                        myConnectionString = myConnection.ConnectionString;
                        myLink.WriteStringToStorage(myUDLPath, myConnectionString, truncateExisting);
                    }
                    else
                    {
                        return;
                    }
                }
                // The search here uses the keyword without '='. It finds the same index, and
                // Remove still drops the length of extended plus one, so the result matches the
                // database 1 wizard.
                myExtendedIndex = myConnectionString.IndexOf("Extended Properties");
                if (myExtendedIndex > 0)
                {
                    myConnectionString = myConnectionString.Remove(myExtendedIndex, extended.Length + 1);
                    myConnectionString = myConnectionString.Replace(myQuote, "");
                }
                this.TargetConnectionStringTextbox.Text = myConnectionString;
                this.TargetConnectionStringTextbox.Refresh();
                this.UpDateXMLFile();
            }
            catch (Exception myError)
            {
                System.Windows.Forms.MessageBox.Show(myError.Message, "DB 2 Configuration Setup Error", System.Windows.Forms.MessageBoxButtons.OK
                , System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also handles double-clicks on the list. With exactly one file selected, it clears the
        /// five result boxes. For a path containing .xml it fills them from the Root elements for
        /// each query sent, each dataset and the results text; for a path containing .log it puts
        /// the whole file into the results box.
        /// </summary>
        private void SelectRunButton_Click(object sender, System.EventArgs e)
        {
            if (SelectRunListbox.SelectedItems.Count == 1)
            {
                SourceQuerySentTextbox.Text = "";
                TargetQuerySentTextbox.Text = "";
                SourceDatasetReturnedTextbox.Text = "";
                TargetDatasetReturnedTextbox.Text = "";
                ResultsTextBox.Text = "";
                XmlDocument myDocument = null;
                try
                {
                    // The list holds the full paths returned by Directory.GetFiles.
                    string myPath = SelectRunListbox.SelectedItem.ToString();
                    if (myPath.IndexOf(".xml") > 0)
                    {
                        myDocument = new XmlDocument();
                        myDocument.Load(myPath);
                        XmlNode nodex = myDocument.SelectSingleNode("Root/DB_1_QuerySent");
                        SourceQuerySentTextbox.Text = nodex.InnerText;
                        nodex = myDocument.SelectSingleNode("Root/DB_2_QuerySent");
                        TargetQuerySentTextbox.Text = nodex.InnerText;
                        nodex = myDocument.SelectSingleNode("Root/DB_1_Dataset");
                        SourceDatasetReturnedTextbox.Text = nodex.InnerText;
                        nodex = myDocument.SelectSingleNode("Root/DB_2_Dataset");
                        TargetDatasetReturnedTextbox.Text = nodex.InnerText;
                        nodex = myDocument.SelectSingleNode("Root/ResultsText");
                        ResultsTextBox.Text = nodex.InnerText;
                    }
                    else if (myPath.IndexOf(".log") > 0)
                    {
                        System.IO.StreamReader myReader = new System.IO.StreamReader(myPath);
                        string strTemp = myReader.ReadToEnd();
                        myReader.Close();
                        ResultsTextBox.Text = strTemp;
                    }
                }
                catch (System.IO.IOException myError)
                {
                    System.Windows.Forms.MessageBox.Show(myError.Message, "Error Loading Results File", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                }
                myDocument = null;
            }
        }

        /// <summary>
        /// Deletes the selected result file, taking the first one when none is selected, and
        /// removes it from the list. The selection stays at the same index when an item follows it:
        /// deleting index 0 of three selects what was index 1, and deleting the last of three
        /// leaves none selected.
        /// </summary>
        private void DeleteButton_Click(object sender, System.EventArgs e)
        {
            if (SelectRunListbox.Items.Count == 0)
            {
                return;
            }
            if (SelectRunListbox.SelectedItems.Count == 0)
            {
                SelectRunListbox.SelectedItem = SelectRunListbox.Items[0];
            }
            if (SelectRunListbox.SelectedItems.Count == 1)
            {
                try
                {
                    int selectedIndex;
                    string tempFile = SelectRunListbox.SelectedItem.ToString();
                    if (System.IO.File.Exists(tempFile))
                    {
                        System.IO.File.Delete(tempFile);
                        selectedIndex = this.SelectRunListbox.SelectedIndex;
                        this.SelectRunListbox.Items.Remove(this.SelectRunListbox.SelectedItem);
                        if (this.SelectRunListbox.Items.Count >= (selectedIndex + 1))
                        {
                            this.SelectRunListbox.SetSelected(selectedIndex, true);
                        }
                        this.SourceQuerySentTextbox.Text = "";
                        this.TargetQuerySentTextbox.Text = "";
                        this.SourceDatasetReturnedTextbox.Text = "";
                        this.TargetDatasetReturnedTextbox.Text = "";
                        this.ResultsTextBox.Text = "";
                    }
                }
                catch (System.IO.IOException myError)
                {
                    System.Windows.Forms.MessageBox.Show(myError.Message, "Error Deleting File", System.Windows.Forms.MessageBoxButtons.OK
                    , System.Windows.Forms.MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Reads a CSV file of substitutions into the database 1 list and saves. Each non-empty
        /// line is split on the three-character separator quote, comma, quote and must give exactly
        /// 3 parts. The remaining quotes are removed and the third value is lowercased, so
        /// '"abc","xyz","TRUE"' gives abc, xyz and true.
        /// </summary>
        private void SourceSubstitutionImport_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.InitialDirectory = Application.UserAppDataPath;
            this.openFileDialog1.Filter = "csv files (*.csv)|*.csv";
            System.Windows.Forms.DialogResult result1 = this.openFileDialog1.ShowDialog();
            if (result1 == System.Windows.Forms.DialogResult.OK)
            {
                string myFilePath = this.openFileDialog1.FileName;
                if (myFilePath.Length > 0)
                {
                    System.IO.StreamReader readFile = new System.IO.StreamReader(myFilePath);
                    string lineIn;
                    char[] separatorChars = { '"', ',', '"' };
                    string separator = separatorChars[0].ToString() + separatorChars[1].ToString() + separatorChars[2].ToString();
                    string[] tempArray = { "", "", "" };
                    int lineNumber = 0;
                    ListViewItem item;
                    while (readFile.Peek() >= 0)
                    {
                        lineIn = readFile.ReadLine();
                        if (lineIn.Length > 0)
                        {
                            // Blank lines are not counted, so the reported line number counts only
                            // non-empty lines. On a bad line the file is closed and the method
                            // returns without saving; items added before that line stay in the
                            // list.
                            lineNumber++;
                            tempArray = lineIn.Split(new string[] { separator }, StringSplitOptions.None);
                            if (tempArray.Length != 3)
                            {
                                System.Windows.Forms.MessageBox.Show("The Import file format is incorrect at line #" + lineNumber + "." + Environment.NewLine +
                                  "It should contain 3 comma separated quoted values." + Environment.NewLine + "Instead it contains " + tempArray.Length,
                                  "Import File Format Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                readFile.Close();
                                return;
                            }
                            // The item key is the list's count before the add, as a string.
                            item = this.SourceTextSubListView.Items.Add(SourceTextSubListView.Items.Count.ToString(), tempArray[0].Replace(myQuote, ""), 0);
                            item.SubItems.Add(tempArray[1].Replace(myQuote, ""));
                            item.SubItems.Add(tempArray[2].Replace(myQuote, "").ToLower());

                        }
                    }
                    readFile.Close();
                    readFile = null;
                    this.UpDateXMLFile();
                }
            }
        }

        /// <summary>
        /// Same import for the database 2 list.
        /// </summary>
        private void TargetSubstitutionImport_Click(object sender, System.EventArgs e)
        {
            openFileDialog1.InitialDirectory = Application.UserAppDataPath;
            this.openFileDialog1.Filter = "csv files (*.csv)|*.csv";
            System.Windows.Forms.DialogResult result1 = this.openFileDialog1.ShowDialog();
            if (result1 == System.Windows.Forms.DialogResult.OK)
            {
                string myFilePath = this.openFileDialog1.FileName;
                if (myFilePath.Length > 0)
                {
                    System.IO.StreamReader readFile = new System.IO.StreamReader(myFilePath);
                    string lineIn;
                    char[] separatorChars = { '"', ',', '"' };
                    string separator = separatorChars[0].ToString() + separatorChars[1].ToString() + separatorChars[2].ToString();
                    string[] tempArray = { "", "", "" };
                    int lineNumber = 0;
                    ListViewItem item;
                    while (readFile.Peek() >= 0)
                    {
                        lineIn = readFile.ReadLine();
                        if (lineIn.Length > 0)
                        {
                            lineNumber++;
                            tempArray = lineIn.Split(new string[] { separator }, StringSplitOptions.None);
                            if (tempArray.Length != 3)
                            {
                                System.Windows.Forms.MessageBox.Show("The Import file format is incorrect at line #" + lineNumber + "." + Environment.NewLine +
                                    "It should contain 3 comma separated quoted values." + Environment.NewLine + "Instead it contains " + tempArray.Length,
                                    "Import File Format Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                                readFile.Close();
                                return;
                            }
                            item = this.TargetTextSubListView.Items.Add(TargetTextSubListView.Items.Count.ToString(), tempArray[0].Replace(myQuote, ""), 0);
                            item.SubItems.Add(tempArray[1].Replace(myQuote, ""));
                            item.SubItems.Add(tempArray[2].Replace(myQuote, "").ToLower());

                        }
                    }
                    readFile.Close();
                    readFile = null;
                    this.UpDateXMLFile();
                }
            }
        }

        private void HelpAboutMenu_Click(object sender, System.EventArgs e)
        {
            AboutBox1 myForm = new AboutBox1();
            myForm.ShowDialog();
        }

        private void runConcurrentlyMenuItem_Click(object sender, EventArgs e)
        {
            // The menu check and useConcurrency flip together; the check starts on, matching the
            // field's initial true.
            if (runConcurrentlyMenuItem.Checked)
            {
                runConcurrentlyMenuItem.Checked = false;
                useConcurrency = false;
            }
            else
            {
                runConcurrentlyMenuItem.Checked = true;
                useConcurrency = true;
            }
        }

        /// <summary>
        /// The chosen file takes effect the next time a query editor opens, and it is saved in the
        /// SyntaxFilePaths table.
        /// </summary>
        private void database1SyntaxFileMenu_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Syntax files (*.xml)|*.xml";
            this.openFileDialog1.Title = "Select Database 1 Syntax Highlighting File";
            System.Windows.Forms.DialogResult result1 = this.openFileDialog1.ShowDialog();
            if (result1 == System.Windows.Forms.DialogResult.OK)
            {
                database1SyntaxFile = this.openFileDialog1.FileName;
                this.UpDateXMLFile();
            }
        }

        private void database2SyntaxFileMenu_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.Filter = "Syntax files (*.xml)|*.xml";
            this.openFileDialog1.Title = "Select Database 2 Syntax Highlighting File";
            System.Windows.Forms.DialogResult result1 = this.openFileDialog1.ShowDialog();
            if (result1 == System.Windows.Forms.DialogResult.OK)
            {
                database2SyntaxFile = this.openFileDialog1.FileName;
                this.UpDateXMLFile();
            }
        }

        private void SelectRunListbox_Click(object sender, EventArgs e)
        {
            if (SelectRunListbox.Items.Count == 0)
            {
                // The list is filled only when it is empty. The search uses the results folder
                // and the name with underscores, as in AfterCheck.
                SelectRunListbox.Items.Clear();
                string[] myResultFiles;
                string myDirectory = resultsFolderPath + "\\";
                string mysearchpattern = treeView1.SelectedNode.Text;
                mysearchpattern = mysearchpattern.Replace(" ", "_");
                mysearchpattern = "*" + mysearchpattern + "*";
                myResultFiles = System.IO.Directory.GetFiles(myDirectory, mysearchpattern);
                if (myResultFiles.Length > 0)
                {
                    foreach (string myFile in myResultFiles)
                    {
                        SelectRunListbox.Items.Add(myFile);
                    }
                }
                SelectRunListbox.Refresh();
            }
        }

        private void syntaxUtilityMenuItem_Click(object sender, EventArgs e)
        {
            SyntaxUtility myForm = new SyntaxUtility();
            myForm.ShowDialog();
        }

        /// <summary>
        /// The three help items open the .chm set in the constructor, each at a different view.
        /// </summary>
        private void HelpContentMenu_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.TableOfContents);
        }

        private void HelpIndexMenu_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Index);
        }

        private void HelpSearchMenu_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, helpProvider1.HelpNamespace, HelpNavigator.Find, "");
        }

        private void mruHandler1_MRUItemClicked(object sender, MostRecentlyUsedHandler.MRUItemClickedEventArgs e)
        {
            // OpenFile shows its own message if the recent file does not load.
            this.OpenFile(e.File);
        }

        /// <summary>
        /// The dialog starts at the current results folder when one is set, otherwise at the
        /// program folder. A chosen folder is saved at once.
        /// </summary>
        private void resultsFolderMenuItem_Click(object sender, EventArgs e)
        {
            if (resultsFolderPath.Length > 0)
            {
                this.folderBrowserDialog1.SelectedPath = Path.GetFullPath(resultsFolderPath);
            }
            else
            {
                this.folderBrowserDialog1.SelectedPath = Application.StartupPath;
            }

            this.folderBrowserDialog1.Description = "Select the folder for the test results files.";
            System.Windows.Forms.DialogResult result1 = this.folderBrowserDialog1.ShowDialog();
            if (result1 == System.Windows.Forms.DialogResult.OK)
            {
                resultsFolderPath = this.folderBrowserDialog1.SelectedPath;
                this.UpDateXMLFile();
            }
        }

        /// <summary>
        /// Saves the controls into the test they still show before the selection moves. A myTestID
        /// of 1000000000 means the controls hold no test to save.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (myTestID != 1000000000)
            {
                this.UpDateXMLFile();
            }
        }
    }
}

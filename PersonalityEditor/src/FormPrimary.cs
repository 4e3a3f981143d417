/*
 * Edits one PersTree held in _tree and mirrors it in TreeViewMain, where every TreeNode's Tag
 * points at its PersNode; every structural edit (new, remove, duplicate, Shift+arrow moves, drag
 * and drop, paste) changes the tree view and the matching data Children list in step, so both stay
 * in the same order. Selecting a node fills the field container and the description pane, through
 * either the author path or the user/expert path chosen by the static Mode. Profiles load on a
 * helper thread while the UI thread pumps events. The _lastProfile and _lastTkf snapshots taken
 * after loads and saves drive the dirty checks that guard New, Open, loading a TKF and closing.
 * Serial and Ethernet menu items hand _tree to sync dialogs, and the form keeps the current serial
 * connection and CLI window.
 */
using System;
using System.Drawing;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;
using System.Xml;
using System.Threading;
using OltCommunicationLib;

namespace PersonalityEditor {
    
    /// <summary>
    /// A Form that allows the user to edit a Personality.
    /// This program has the ability to switch between author mode and user mode.
    /// User mode allows the user to edit, load, and save .tkf Personality images.
    /// Author mode allows the user to edit, load, and save .tkp Personality definitions.
    /// You can also load Personalities from an ONU or an OLT through a serial connection or Ethernet connection.
    /// This program has the ability to write Personality files back into .tkp format.
    /// </summary>
    public class FormPrimary : Form {
        #region Constants and Statics
        public const int LABEL_WIDTH = 200;
        /// <summary>
        /// Static, so every reader of FormPrimary.Mode sees the same value. Assigning it does not
        /// refresh anything by itself; the mode menu handlers always pair the assignment with
        /// UpdateForModeChange. The menu starts with Author Mode checked, and the constructor's
        /// call to UpdateForModeChange corrects the checks to match this User default.
        /// </summary>
        public static ModeType Mode = ModeType.User;
        #region Instance
        /// <summary>
        /// Set in the constructor, so the most recently built form wins. ReactToValidationResult
        /// depends on it as both dialog owner and thread-marshalling target.
        /// </summary>
        private static FormPrimary _instance;
        public static FormPrimary Instance {
            get {
                return _instance;
            }
        }
        #endregion Instance
        /// <summary>
        /// Turns a ValidationResult into a continue/stop answer. Success returns true with no
        /// dialog. Error shows the message and returns false. Warning asks OK/Cancel and returns
        /// true only for OK. Any other severity throws. The method is passed as a callback to
        /// EthernetOperations.LoadPersonality, so it may be called from a worker thread and must
        /// not touch the UI directly there.
        /// </summary>
        internal static bool ReactToValidationResult(ValidationResult result) {
            // Off the UI thread the call re-enters itself through Invoke, blocks until the UI
            // thread has shown any dialog, and hands that answer back to the worker.
            if (_instance.InvokeRequired) {
                return (bool)_instance.Invoke(new Func<ValidationResult, bool>(ReactToValidationResult),
                    new object[] { result });
            }
            switch (result.Severity) {
                case ValidationResultSeverity.Success:
                    return true;
                case ValidationResultSeverity.Error:
                    MessageBox.Show(_instance, result.Error);
                    return false;
                case ValidationResultSeverity.Warning:
                    return MessageBox.Show(_instance, result.Error + Environment.NewLine + "Do you want to continue anyway?",
                        "Validation Warning", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) == DialogResult.OK;
            }
            // Reached only for a severity that none of the three cases above handles.
            throw new NotSupportedException();
        }
        #endregion Constants and Statics

        #region Components
        private System.ComponentModel.IContainer components;
        private Panel PanelLeft;
        private DraggableTreeView TreeViewMain;
        private Splitter SplitterLeft;
        private Panel PanelTop;
        private Splitter SplitterTop;
        private Panel PanelBottom;
        private MenuStrip MainMenuMain;
        private ToolStripMenuItem MenuItemFile;
        private ToolStripMenuItem MenuItemUserMode;
        private ToolStripMenuItem MenuItemAuthorMode;
        private ToolStripMenuItem MenuItemExit;
        private Button ButtonNew;
        private Button ButtonRemove;
        private Button ButtonDuplicate;
        private ToolStripMenuItem MenuItemSave;
        private ToolStripMenuItem MenuItemSaveAs;
        private ToolStripMenuItem MenuItemOpen;
        private ToolStripMenuItem MenuItemNew;
        private ToolStripMenuItem MenuItemChipOptions;
        private Label LabelDescription;
        private ToolStripMenuItem MenuItemTools;
        private StatusBar StatusBarMain;
        #endregion Components
        private ToolStripMenuItem MenuItemPassword;
        private ToolStripMenuItem MenuItemRecent1;
        private ToolStripMenuItem MenuItemRecent2;
        private ToolStripMenuItem MenuItemRecent3;
        private ToolStripMenuItem MenuItemRecent4;
        private ToolStripMenuItem MenuItemValuesToDefaults;
        private DescriptionBox RTBoxDesc;
        private ToolStripMenuItem MenuItemDefaultsToValues;
        private ToolStripMenuItem MenuItemHelp;
        private ToolStripMenuItem MenuItemManual;
        private ToolStripMenuItem MenuItemSaveTkfAs;
        private ToolStripMenuItem MenuItemSaveBin;
        private ToolStripMenuItem MenuItemLoadTkf;
        private ToolStripMenuItem MenuItemSendSerial;
        private ToolStripMenuItem MenuItemLoadSerial;
        private ToolStripMenuItem MenuItemSendOlt;
        private ToolStripMenuItem MenuItemLoadOlt;
        private ToolStripMenuItem MenuItemSaveTkf;
        private ToolStripMenuItem MenuItemEdit;
        private ToolStripMenuItem MenuItemCut;
        private ToolStripMenuItem MenuItemCopy;
        private ToolStripMenuItem MenuItemPaste;
        private ToolStripMenuItem MenuItemMode;
        private ToolStripMenuItem MenuItemQuickProfiles;
        private ToolStripMenuItem MenuItemCli;
        private ToolStripMenuItem MenuItemShowCli;
        private ToolStripMenuItem MenuItemComConnect;
        private ToolStripMenuItem MenuItemComDisconnect;
        private ToolStripMenuItem MenuItemConnected;
        private Panel PanelAuthorButtons;
        private ToolStripMenuItem MenuItemExpertMode;
        private ToolStripMenuItem MenuItemIncrementMacs;
        private ToolStripMenuItem MenuItemIconDefinitions;
        private ToolStripMenuItem MenuItemAbout;
        private ToolStripMenuItem MenuItemDiffMerge;
        private ToolStripMenuItem MenuItemResetOnu;
        private ToolStripMenuItem MenuItemMigrate;
        private ToolStripSeparator MenuItemSep1;
        private ToolStripSeparator MenuItemSep7;
        private ToolStripSeparator _mnuSepFile1;
        private ToolStripSeparator MenuItemSep12;
        private ToolStripSeparator MenuItemSep6;
        private ToolStripSeparator MenuItemSep3;
        private ToolStripSeparator MenuItemSep5;
        private ToolStripSeparator MenuItemSep4;
        private ToolStripSeparator MenuItemSep11;
        private ToolStripSeparator MenuItemSep2;
        private ToolStripSeparator MenuItemSep10;
        private ToolStripSeparator MenuItemSep8;
        private ToolStripSeparator MenuItemSep9;
        private Utilities.StatusBarMessage StatusBarMessageMain;
        private ToolStripMenuItem MenuItemSearch;
        private ToolStripMenuItem MenuItemFind;
        private ToolStripMenuItem MenuItemFindNext;
        private ToolStripMenuItem _mnuFindDuplicates;
        private ToolStripMenuItem _mnuExportTable;
        /// <summary>
        /// Created empty in the constructor and replaced on open, new, merge or load; methods here
        /// read it without null checks.
        /// </summary>
        private PersTree _tree; // The structure of the nodes that we are editing right now.
        private PersNode _currentNode; //The node that the user is currently editing
        private TkFieldContainer _container; //The container that holds the input boxes.
        string _currentProfileFile; //The name of the file for this profile
        string _currentTkfFile; //The name of the file for this value set
        private string initialProfile; // The profile that was loaded on the command line, if anything
        /// <summary>
        /// Set true by DoOpen before it starts the helper thread, and cleared by DoOpenHelper as
        /// its last step; DoOpen's wait loop polls it.
        /// </summary>
        private Boolean _busy; // Lets helper thread signal completion
        /// <summary>
        /// Filled by DoOpenHelper on the worker thread and rethrown by DoOpen on the UI thread once
        /// _busy goes false.
        /// </summary>
        private Exception _helperException; // Let's helper thread signal an exception
        private FormCli _currentCliForm; // The CLI form associated with this PersEditor instance.
        private SerialPortCom _currentSerial; // The current serial port connection.
        private ToolStripMenuItem _mnuSpellCheck;
        /// <summary>
        /// Null until the first Find dialog is confirmed. While it stays null, Find Next does
        /// nothing and the Find dialog opens without prefilled settings.
        /// </summary>
        private string _findText;
        private bool _findCaseSensivite;
        private bool _findSearchUp;

        private PersTree _lastProfile; //Saves the .tkp Personality every time it's saved and loaded to record unsaved changes.
        private byte[] _lastTkf; //Saves the .tkf Personality every time it's saved and loaded to record unsaved changes.

        /// <summary>
        /// The current status bar text
        /// </summary>
        public string StatusBarText {
            get {
                return StatusBarMain.Text;
            }
            set {
                StatusBarMain.Text = value;
            }

        }

        /// <summary>
        /// The tree from the main form
        /// </summary>
        public TreeView TreeView {
            get {
                return TreeViewMain;
            }
        }

        /// <summary>
        /// The serial port
        /// </summary>
        public SerialPortCom CurrentSerial {
            get {
                return _currentSerial;
            }
        }

        /// <summary>
        /// The CLI form
        /// </summary>
        public FormCli CliForm {
            get {
                return _currentCliForm;
            }
        }

        /// <summary>
        /// True whenever there is no tree. False for a tree with no snapshot yet. Otherwise the
        /// current tree is compared with the _lastProfile snapshot through PersTree.Equals, always
        /// with the same fixed flags.
        /// </summary>
        public bool DirtyProfile {
            get {
                if (_tree == null) { return true; }
                if (_lastProfile == null) { return false; } //It's a new file, and no edits have been made.
                // Any difference PersTree.Equals reports, such as a renamed node or a changed
                // description, makes the profile dirty until the next save or open refreshes
                // _lastProfile.
                return !_tree.Equals(_lastProfile, true, false, true);
            }
        }

        /// <summary>
        /// Compares the tree's current byte image with _lastTkf, byte for byte. The _lastTkf
        /// snapshot is refreshed by new, open, TKF save and the pre-existing-connection read.
        /// </summary>
        public bool DirtyTkf {
            get {
                if (_tree == null) { return true; }
                if (_lastTkf == null) { return false; } //It's a new file, and no edits have been made.
                // Serializes the whole tree on every read of this property, so each dirty check
                // costs a full GetBytes pass.
                byte[] treeBytes = _tree.GetBytes();
                return !GenFunctions.Equals(treeBytes, _lastTkf);
            }
        }

        /// <summary>
        /// Both come from the widest constructor and may be null. They are passed unchanged to
        /// FormSyncEthernet and EthernetOperations. UpdateTitleAndMenu hides the GUI read/write
        /// items unless a connection and an initial profile were both given.
        /// </summary>
        private OltCommunication _preExistingConnection;
        private Utilities.MacAddress _preExistingOnuMac;

        private ToolStripSeparator MenuItemSepGui;
        private ToolStripMenuItem MenuItemGuiWrite;
        private ToolStripMenuItem MenuItemGuiRead;
        private ToolStripMenuItem MenuItemProfileDiff;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public FormPrimary()
            : this(null) {
        }

        /// <summary>
        /// Opens the given profile file during Load, with no pre-existing Ethernet connection.
        /// </summary>
        public FormPrimary(string profile)
            : this(profile, null) {
        }

        /// <summary>
        /// Same as above, and also keeps a pre-existing OLT connection for the Ethernet read/write
        /// menus.
        /// </summary>
        public FormPrimary(string profile, OltCommunication preExistingConnection)
            : this(profile, preExistingConnection, null) {
        }

        /// <summary>
        /// Setup order matters here. _container and _tree must exist before UpdateForModeChange,
        /// because it deselects (clearing the container) and repopulates the view from
        /// _tree.Children. UpdateTitleAndMenu reads _tree.ChipType. Prefs must be loaded before
        /// splitter sizes, recent files, quick profiles and window size are applied.
        /// </summary>
        public FormPrimary(string profile, OltCommunication preExistingConnection, Utilities.MacAddress onuMac) {
            
            _preExistingConnection = preExistingConnection;
			_preExistingOnuMac = onuMac;

            // Only remembered here; FormPrimary_Load opens it, so the file is read after the
            // window exists.
            initialProfile = profile;

            // Set before any other setup, so validation callbacks made during setup or loading
            // have a form to own their dialogs.
            _instance = this;
            _currentProfileFile = null;

            InitializeComponent();

            //By Default, back tabbing in the tree view works weird, ie it backs into the menu bar.  This fixes that
            this.TreeViewMain.GotFocus += new System.EventHandler(this.TreeViewMain_GotFocus);

            //Create the container for the controls that allow the user to view/edit values in the structure.
            _container = new TkFieldContainer();
            // Fill docking makes the field container take all of the top-right panel.
            _container.Dock = DockStyle.Fill;
            PanelTop.Controls.Add(_container);
            // The container raises SelectControl when one of its field inputs is selected; the
            // handler shows that field's description.
            _container.SelectControl += new TkFieldContainerSelectHandler(Container_SelectControl);

            // Starts with an empty tree, so the dirty checks, title and menus work before any file
            // is opened.
            _tree = new PersTree();

            //Add the icons to the tree view.
            TreeViewMain.ImageList = new ImageList();
            // Images are added in a fixed order, and the index of each matters. ButtonNew gives
            // new field nodes image index 1, which is the second icon added below.
            TreeViewMain.ImageList.ImageSize = new Size(16, 16);
            TreeViewMain.ImageList.Images.Add(new Bitmap(GenFunctions.GetResourceStream("PersonalityEditor.Resources.struct.ico")));
            TreeViewMain.ImageList.Images.Add(new Bitmap(GenFunctions.GetResourceStream("PersonalityEditor.Resources.prim.ico")));
            TreeViewMain.ImageList.Images.Add(new Bitmap(GenFunctions.GetResourceStream("PersonalityEditor.Resources.reserved.ico")));
            TreeViewMain.ImageList.Images.Add(new Bitmap(GenFunctions.GetResourceStream("PersonalityEditor.Resources.expert_struct.ico")));
            TreeViewMain.ImageList.Images.Add(new Bitmap(GenFunctions.GetResourceStream("PersonalityEditor.Resources.expert_prim.ico")));
            // Assigned after InitializeComponent, which sets AllowsDropInto to null. The delegate
            // lets nodes be dropped only into structures.
            TreeViewMain.AllowsDropInto = new AllowsDropIntoDelegate(TreeViewMain_AllowsDropInto);
            //Open the program's preferences and set them.
            Prefs.LoadFromFile();
            // Splitter positions saved by FormPrimary_Closing are restored by sizing the docked
            // panels.
            PanelLeft.Width = Prefs.SplitterVertPos;
            PanelTop.Height = Prefs.SplitterHorizPos;
            // Syncs the mode menu checks and menu visibility with the static Mode, and fills the
            // tree view from the empty _tree.
            UpdateForModeChange();
            UpdateRecentFiles();
            UpdateTitleAndMenu();
            //We need to have loaded the preferences before we do this
            UpdateQuickProfiles();
            _currentCliForm = null;

            // Overrides the default client size from InitializeComponent with the size saved in
            // preferences on the last close.
            this.ClientSize = new Size(Prefs.WindowWidth, Prefs.WindowHeight);
        }

        /// <summary>
        /// Updates _currentNode so that the correct PersNode is shown
        /// in inspector panels etc.
        /// </summary>
        public void UpdateSelectedNode() {
            // Takes the PersNode from the Tag of the selected TreeNode. Every TreeNode this class
            // creates gets a PersNode Tag, so the cast holds for them.
            if (TreeViewMain.SelectedNode == null) { _currentNode = null; }
            else { _currentNode = (PersNode)TreeViewMain.SelectedNode.Tag; }
        }

        /// <summary>
        /// Deselects the current node in the tree view.
        /// Wipes out the structure editor, and clears out 
        /// description and error message boxes.
        /// </summary>
        public void Deselect() {
            // Setting SelectedNode to null does not raise AfterSelect, so the editors are cleared
            // explicitly.
            TreeViewMain.SelectedNode = null;
            UpdateForNoSelection();
        }
        #region Control, Freezing, and Updating

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool pDisposing ) {
            // Only managed components are disposed when called from Dispose(); a finalizer call
            // skips them.
            if( pDisposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(pDisposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the panels, splitters, menus and status bar, and wires every event handler below.
        /// Controls are added Fill panel first and menu last, so docking gives the menu, status
        /// bar, left panel and bottom panel their edges before PanelTop takes the remaining space.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPrimary));
            this.PanelLeft = new System.Windows.Forms.Panel();
            this.TreeViewMain = new DraggableTreeView();
            this.PanelAuthorButtons = new System.Windows.Forms.Panel();
            this.ButtonDuplicate = new System.Windows.Forms.Button();
            this.ButtonRemove = new System.Windows.Forms.Button();
            this.ButtonNew = new System.Windows.Forms.Button();
            this.SplitterLeft = new System.Windows.Forms.Splitter();
            this.PanelTop = new System.Windows.Forms.Panel();
            this.SplitterTop = new System.Windows.Forms.Splitter();
            this.PanelBottom = new System.Windows.Forms.Panel();
            this.RTBoxDesc = new DescriptionBox();
            this.LabelDescription = new System.Windows.Forms.Label();
            this.MainMenuMain = new System.Windows.Forms.MenuStrip();
            this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSep7 = new System.Windows.Forms.ToolStripSeparator();
            this._mnuSepFile1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSep12 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemRecent1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRecent2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRecent3 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemRecent4 = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep6 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep3 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemUserMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExpertMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAuthorMode = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep5 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSepGui = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSep4 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSep11 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemValuesToDefaults = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDefaultsToValues = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemIncrementMacs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep2 = new System.Windows.Forms.ToolStripSeparator();
            this._mnuFindDuplicates = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep10 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemCli = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemConnected = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSep8 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemSep9 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.StatusBarMain = new System.Windows.Forms.StatusBar();
            this.StatusBarMessageMain = new Utilities.StatusBarMessage();
            this.MenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemQuickProfiles = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLoadTkf = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveTkf = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveTkfAs = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSaveBin = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuExportTable = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemMigrate = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFind = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemFindNext = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemChipOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGuiRead = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemGuiWrite = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLoadSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendSerial = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemLoadOlt = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemSendOlt = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemResetOnu = new System.Windows.Forms.ToolStripMenuItem();
            this._mnuSpellCheck = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemDiffMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemProfileDiff = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemComConnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemComDisconnect = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemShowCli = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemManual = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItemIconDefinitions = new System.Windows.Forms.ToolStripMenuItem();
            this.PanelLeft.SuspendLayout();
            this.PanelAuthorButtons.SuspendLayout();
            this.PanelBottom.SuspendLayout();
            this.MainMenuMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // PanelLeft
            // 
            this.PanelLeft.Controls.Add(this.TreeViewMain);
            this.PanelLeft.Controls.Add(this.PanelAuthorButtons);
            this.PanelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.PanelLeft.Location = new System.Drawing.Point(0, 24);
            this.PanelLeft.Name = "PanelLeft";
            this.PanelLeft.Size = new System.Drawing.Size(192, 343);
            this.PanelLeft.TabIndex = 0;
            // 
            // TreeViewMain
            // 
            this.TreeViewMain.AllowDrop = true;
            this.TreeViewMain.AllowsDropInto = null;
            this.TreeViewMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TreeViewMain.DragDropEnabled = true;
            this.TreeViewMain.HideSelection = false;
            this.TreeViewMain.LabelEdit = true;
            this.TreeViewMain.Location = new System.Drawing.Point(0, 0);
            this.TreeViewMain.Name = "TreeViewMain";
            this.TreeViewMain.Size = new System.Drawing.Size(192, 319);
            this.TreeViewMain.TabIndex = 1;
            this.TreeViewMain.TabStop = false;
            this.TreeViewMain.BeforeDrop += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewMain_BeforeDrop);
            this.TreeViewMain.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.TreeViewMain_AfterLabelEdit);
            this.TreeViewMain.AfterDrop += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewMain_AfterDrop);
            this.TreeViewMain.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TreeViewMain_AfterSelect);
            this.TreeViewMain.MouseDown += new System.Windows.Forms.MouseEventHandler(this.TreeViewMain_MouseDown);
            this.TreeViewMain.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeViewMain_KeyDown);
            // 
            // PanelAuthorButtons
            // 
            this.PanelAuthorButtons.BackColor = System.Drawing.SystemColors.Control;
            this.PanelAuthorButtons.Controls.Add(this.ButtonDuplicate);
            this.PanelAuthorButtons.Controls.Add(this.ButtonRemove);
            this.PanelAuthorButtons.Controls.Add(this.ButtonNew);
            this.PanelAuthorButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelAuthorButtons.Location = new System.Drawing.Point(0, 319);
            this.PanelAuthorButtons.Name = "PanelAuthorButtons";
            this.PanelAuthorButtons.Size = new System.Drawing.Size(192, 24);
            this.PanelAuthorButtons.TabIndex = 1;
            // 
            // ButtonDuplicate
            // 
            this.ButtonDuplicate.Location = new System.Drawing.Point(64, 0);
            this.ButtonDuplicate.Name = "ButtonDuplicate";
            this.ButtonDuplicate.Size = new System.Drawing.Size(64, 24);
            this.ButtonDuplicate.TabIndex = 1;
            this.ButtonDuplicate.Text = "Duplicate";
            this.ButtonDuplicate.Click += new System.EventHandler(this.ButtonDuplicate_Click);
            // 
            // ButtonRemove
            // 
            this.ButtonRemove.Location = new System.Drawing.Point(128, 0);
            this.ButtonRemove.Name = "ButtonRemove";
            this.ButtonRemove.Size = new System.Drawing.Size(64, 24);
            this.ButtonRemove.TabIndex = 2;
            this.ButtonRemove.Text = "Remove";
            this.ButtonRemove.Click += new System.EventHandler(this.ButtonRemove_Click);
            // 
            // ButtonNew
            // 
            this.ButtonNew.Location = new System.Drawing.Point(0, 0);
            this.ButtonNew.Name = "ButtonNew";
            this.ButtonNew.Size = new System.Drawing.Size(64, 24);
            this.ButtonNew.TabIndex = 0;
            this.ButtonNew.Text = "New";
            this.ButtonNew.Click += new System.EventHandler(this.ButtonNew_Click);
            // 
            // SplitterLeft
            // 
            this.SplitterLeft.Location = new System.Drawing.Point(192, 24);
            this.SplitterLeft.MinExtra = 350;
            this.SplitterLeft.MinSize = 192;
            this.SplitterLeft.Name = "SplitterLeft";
            this.SplitterLeft.Size = new System.Drawing.Size(4, 343);
            this.SplitterLeft.TabIndex = 1;
            this.SplitterLeft.TabStop = false;
            // 
            // PanelTop
            // 
            this.PanelTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelTop.Location = new System.Drawing.Point(196, 24);
            this.PanelTop.Name = "PanelTop";
            this.PanelTop.Size = new System.Drawing.Size(346, 192);
            this.PanelTop.TabIndex = 2;
            // 
            // SplitterTop
            // 
            this.SplitterTop.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SplitterTop.Location = new System.Drawing.Point(196, 216);
            this.SplitterTop.MinExtra = 150;
            this.SplitterTop.MinSize = 75;
            this.SplitterTop.Name = "SplitterTop";
            this.SplitterTop.Size = new System.Drawing.Size(346, 4);
            this.SplitterTop.TabIndex = 3;
            this.SplitterTop.TabStop = false;
            // 
            // PanelBottom
            // 
            this.PanelBottom.BackColor = System.Drawing.SystemColors.Window;
            this.PanelBottom.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PanelBottom.Controls.Add(this.RTBoxDesc);
            this.PanelBottom.Controls.Add(this.LabelDescription);
            this.PanelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanelBottom.Location = new System.Drawing.Point(196, 220);
            this.PanelBottom.Name = "PanelBottom";
            this.PanelBottom.Padding = new System.Windows.Forms.Padding(4);
            this.PanelBottom.Size = new System.Drawing.Size(346, 147);
            this.PanelBottom.TabIndex = 4;
            // 
            // RTBoxDesc
            // 
            this.RTBoxDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RTBoxDesc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RTBoxDesc.Location = new System.Drawing.Point(4, 24);
            this.RTBoxDesc.Name = "RTBoxDesc";
            this.RTBoxDesc.Size = new System.Drawing.Size(334, 115);
            this.RTBoxDesc.TabIndex = 0;
            this.RTBoxDesc.Text = "";
            this.RTBoxDesc.TextChanged += new System.EventHandler(this.RTBoxDesc_TextChanged);
            // 
            // LabelDescription
            // 
            this.LabelDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.LabelDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelDescription.Location = new System.Drawing.Point(4, 4);
            this.LabelDescription.Name = "LabelDescription";
            this.LabelDescription.Size = new System.Drawing.Size(334, 20);
            this.LabelDescription.TabIndex = 1;
            // 
            // MainMenuMain
            // 
            this.MainMenuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemEdit,
            this.MenuItemSearch,
            this.MenuItemMode,
            this.MenuItemTools,
            this.MenuItemCli,
            this.MenuItemHelp});
            this.MainMenuMain.Location = new System.Drawing.Point(0, 0);
            this.MainMenuMain.Name = "MainMenuMain";
            this.MainMenuMain.Size = new System.Drawing.Size(542, 24);
            this.MainMenuMain.TabIndex = 6;
            // 
            // MenuItemFile
            // 
            this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemNew,
            this.MenuItemOpen,
            this.MenuItemQuickProfiles,
            this.MenuItemLoadTkf,
            this.MenuItemSep1,
            this.MenuItemSave,
            this.MenuItemSaveAs,
            this.MenuItemSaveTkf,
            this.MenuItemSaveTkfAs,
            this.MenuItemSaveBin,
            this.MenuItemSep7,
            this._mnuExportTable,
            this._mnuSepFile1,
            this.MenuItemMigrate,
            this.MenuItemSep12,
            this.MenuItemRecent1,
            this.MenuItemRecent2,
            this.MenuItemRecent3,
            this.MenuItemRecent4,
            this.MenuItemSep6,
            this.MenuItemExit});
            this.MenuItemFile.MergeIndex = 0;
            this.MenuItemFile.Name = "MenuItemFile";
            this.MenuItemFile.Size = new System.Drawing.Size(35, 20);
            this.MenuItemFile.Text = "&File";
            // 
            // MenuItemSep1
            // 
            this.MenuItemSep1.MergeIndex = 4;
            this.MenuItemSep1.Name = "MenuItemSep1";
            this.MenuItemSep1.Size = new System.Drawing.Size(211, 6);
            // 
            // MenuItemSep7
            // 
            this.MenuItemSep7.MergeIndex = 10;
            this.MenuItemSep7.Name = "MenuItemSep7";
            this.MenuItemSep7.Size = new System.Drawing.Size(211, 6);
            // 
            // _mnuSepFile1
            // 
            this._mnuSepFile1.MergeIndex = 12;
            this._mnuSepFile1.Name = "_mnuSepFile1";
            this._mnuSepFile1.Size = new System.Drawing.Size(211, 6);
            // 
            // MenuItemSep12
            // 
            this.MenuItemSep12.MergeIndex = 14;
            this.MenuItemSep12.Name = "MenuItemSep12";
            this.MenuItemSep12.Size = new System.Drawing.Size(211, 6);
            // 
            // MenuItemRecent1
            // 
            this.MenuItemRecent1.MergeIndex = 15;
            this.MenuItemRecent1.Name = "MenuItemRecent1";
            this.MenuItemRecent1.Size = new System.Drawing.Size(214, 22);
            this.MenuItemRecent1.Click += new System.EventHandler(this.MenuItemRecent1_Click);
            // 
            // MenuItemRecent2
            // 
            this.MenuItemRecent2.MergeIndex = 16;
            this.MenuItemRecent2.Name = "MenuItemRecent2";
            this.MenuItemRecent2.Size = new System.Drawing.Size(214, 22);
            this.MenuItemRecent2.Click += new System.EventHandler(this.MenuItemRecent2_Click);
            // 
            // MenuItemRecent3
            // 
            this.MenuItemRecent3.MergeIndex = 17;
            this.MenuItemRecent3.Name = "MenuItemRecent3";
            this.MenuItemRecent3.Size = new System.Drawing.Size(214, 22);
            this.MenuItemRecent3.Click += new System.EventHandler(this.MenuItemRecent3_Click);
            // 
            // MenuItemRecent4
            // 
            this.MenuItemRecent4.MergeIndex = 18;
            this.MenuItemRecent4.Name = "MenuItemRecent4";
            this.MenuItemRecent4.Size = new System.Drawing.Size(214, 22);
            this.MenuItemRecent4.Click += new System.EventHandler(this.MenuItemRecent4_Click);
            // 
            // MenuItemSep6
            // 
            this.MenuItemSep6.MergeIndex = 19;
            this.MenuItemSep6.Name = "MenuItemSep6";
            this.MenuItemSep6.Size = new System.Drawing.Size(211, 6);
            // 
            // MenuItemEdit
            // 
            this.MenuItemEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemCut,
            this.MenuItemCopy,
            this.MenuItemPaste});
            this.MenuItemEdit.Enabled = false;
            this.MenuItemEdit.MergeIndex = 1;
            this.MenuItemEdit.Name = "MenuItemEdit";
            this.MenuItemEdit.Size = new System.Drawing.Size(37, 20);
            this.MenuItemEdit.Text = "&Edit";
            // 
            // MenuItemSearch
            // 
            this.MenuItemSearch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFind,
            this.MenuItemFindNext});
            this.MenuItemSearch.MergeIndex = 2;
            this.MenuItemSearch.Name = "MenuItemSearch";
            this.MenuItemSearch.Size = new System.Drawing.Size(52, 20);
            this.MenuItemSearch.Text = "&Search";
            // 
            // MenuItemMode
            // 
            this.MenuItemMode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemChipOptions,
            this.MenuItemSep3,
            this.MenuItemUserMode,
            this.MenuItemExpertMode,
            this.MenuItemAuthorMode,
            this.MenuItemSep5,
            this.MenuItemPassword});
            this.MenuItemMode.MergeIndex = 3;
            this.MenuItemMode.Name = "MenuItemMode";
            this.MenuItemMode.Size = new System.Drawing.Size(45, 20);
            this.MenuItemMode.Text = "&Mode";
            // 
            // MenuItemSep3
            // 
            this.MenuItemSep3.MergeIndex = 1;
            this.MenuItemSep3.Name = "MenuItemSep3";
            this.MenuItemSep3.Size = new System.Drawing.Size(194, 6);
            // 
            // MenuItemUserMode
            // 
            this.MenuItemUserMode.MergeIndex = 2;
            this.MenuItemUserMode.Name = "MenuItemUserMode";
            this.MenuItemUserMode.Size = new System.Drawing.Size(197, 22);
            this.MenuItemUserMode.Text = "&User Mode";
            this.MenuItemUserMode.Click += new System.EventHandler(this.MenuItemUserMode_Click);
            // 
            // MenuItemExpertMode
            // 
            this.MenuItemExpertMode.MergeIndex = 3;
            this.MenuItemExpertMode.Name = "MenuItemExpertMode";
            this.MenuItemExpertMode.Size = new System.Drawing.Size(197, 22);
            this.MenuItemExpertMode.Text = "&Expert Mode";
            this.MenuItemExpertMode.Click += new System.EventHandler(this.MenuItemExpertMode_Click);
            // 
            // MenuItemAuthorMode
            // 
            this.MenuItemAuthorMode.Checked = true;
            this.MenuItemAuthorMode.CheckState = System.Windows.Forms.CheckState.Checked;
            this.MenuItemAuthorMode.MergeIndex = 4;
            this.MenuItemAuthorMode.Name = "MenuItemAuthorMode";
            this.MenuItemAuthorMode.Size = new System.Drawing.Size(197, 22);
            this.MenuItemAuthorMode.Text = "&Author Mode";
            this.MenuItemAuthorMode.Click += new System.EventHandler(this.MenuItemAuthorMode_Click);
            // 
            // MenuItemSep5
            // 
            this.MenuItemSep5.MergeIndex = 5;
            this.MenuItemSep5.Name = "MenuItemSep5";
            this.MenuItemSep5.Size = new System.Drawing.Size(194, 6);
            // 
            // MenuItemTools
            // 
            this.MenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemGuiRead,
            this.MenuItemGuiWrite,
            this.MenuItemSepGui,
            this.MenuItemLoadSerial,
            this.MenuItemSendSerial,
            this.MenuItemLoadOlt,
            this.MenuItemSendOlt,
            this.MenuItemSep4,
            this.MenuItemResetOnu,
            this.MenuItemSep11,
            this.MenuItemValuesToDefaults,
            this.MenuItemDefaultsToValues,
            this.MenuItemIncrementMacs,
            this.MenuItemSep2,
            this._mnuFindDuplicates,
            this._mnuSpellCheck,
            this.MenuItemSep10,
            this.MenuItemDiffMerge,
            this.MenuItemProfileDiff});
            this.MenuItemTools.MergeIndex = 4;
            this.MenuItemTools.Name = "MenuItemTools";
            this.MenuItemTools.Size = new System.Drawing.Size(44, 20);
            this.MenuItemTools.Text = "&Tools";
            // 
            // MenuItemSepGui
            // 
            this.MenuItemSepGui.Name = "MenuItemSepGui";
            this.MenuItemSepGui.Size = new System.Drawing.Size(218, 6);
            // 
            // MenuItemSep4
            // 
            this.MenuItemSep4.MergeIndex = 4;
            this.MenuItemSep4.Name = "MenuItemSep4";
            this.MenuItemSep4.Size = new System.Drawing.Size(218, 6);
            // 
            // MenuItemSep11
            // 
            this.MenuItemSep11.MergeIndex = 6;
            this.MenuItemSep11.Name = "MenuItemSep11";
            this.MenuItemSep11.Size = new System.Drawing.Size(218, 6);
            // 
            // MenuItemValuesToDefaults
            // 
            this.MenuItemValuesToDefaults.Enabled = false;
            this.MenuItemValuesToDefaults.MergeIndex = 7;
            this.MenuItemValuesToDefaults.Name = "MenuItemValuesToDefaults";
            this.MenuItemValuesToDefaults.Size = new System.Drawing.Size(221, 22);
            this.MenuItemValuesToDefaults.Text = "&Values -> Defaults";
            this.MenuItemValuesToDefaults.Click += new System.EventHandler(this.MenuItemValuesToDefaults_Click);
            // 
            // MenuItemDefaultsToValues
            // 
            this.MenuItemDefaultsToValues.Enabled = false;
            this.MenuItemDefaultsToValues.MergeIndex = 8;
            this.MenuItemDefaultsToValues.Name = "MenuItemDefaultsToValues";
            this.MenuItemDefaultsToValues.Size = new System.Drawing.Size(221, 22);
            this.MenuItemDefaultsToValues.Text = "&Reset to Defaults";
            this.MenuItemDefaultsToValues.Click += new System.EventHandler(this.MenuItemDefaultsToValues_Click);
            // 
            // MenuItemIncrementMacs
            // 
            this.MenuItemIncrementMacs.Enabled = false;
            this.MenuItemIncrementMacs.MergeIndex = 9;
            this.MenuItemIncrementMacs.Name = "MenuItemIncrementMacs";
            this.MenuItemIncrementMacs.Size = new System.Drawing.Size(221, 22);
            this.MenuItemIncrementMacs.Text = "&Increment MACs...";
            this.MenuItemIncrementMacs.Click += new System.EventHandler(this.MenuItemIncrementMacs_Click);
            // 
            // MenuItemSep2
            // 
            this.MenuItemSep2.MergeIndex = 10;
            this.MenuItemSep2.Name = "MenuItemSep2";
            this.MenuItemSep2.Size = new System.Drawing.Size(218, 6);
            // 
            // _mnuFindDuplicates
            // 
            this._mnuFindDuplicates.Enabled = false;
            this._mnuFindDuplicates.MergeIndex = 11;
            this._mnuFindDuplicates.Name = "_mnuFindDuplicates";
            this._mnuFindDuplicates.Size = new System.Drawing.Size(221, 22);
            this._mnuFindDuplicates.Text = "&Find Duplicate Paths...";
            this._mnuFindDuplicates.Click += new System.EventHandler(this._mnuFindDuplicates_Click);
            // 
            // MenuItemSep10
            // 
            this.MenuItemSep10.MergeIndex = 13;
            this.MenuItemSep10.Name = "MenuItemSep10";
            this.MenuItemSep10.Size = new System.Drawing.Size(218, 6);
            // 
            // MenuItemCli
            // 
            this.MenuItemCli.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemConnected,
            this.MenuItemSep8,
            this.MenuItemComConnect,
            this.MenuItemComDisconnect,
            this.MenuItemSep9,
            this.MenuItemShowCli});
            this.MenuItemCli.MergeIndex = 5;
            this.MenuItemCli.Name = "MenuItemCli";
            this.MenuItemCli.Size = new System.Drawing.Size(68, 20);
            this.MenuItemCli.Text = "Serial &Port";
            // 
            // MenuItemConnected
            // 
            this.MenuItemConnected.MergeIndex = 0;
            this.MenuItemConnected.Name = "MenuItemConnected";
            this.MenuItemConnected.Size = new System.Drawing.Size(138, 22);
            this.MenuItemConnected.Text = "Connected: ?";
            // 
            // MenuItemSep8
            // 
            this.MenuItemSep8.MergeIndex = 1;
            this.MenuItemSep8.Name = "MenuItemSep8";
            this.MenuItemSep8.Size = new System.Drawing.Size(135, 6);
            // 
            // MenuItemSep9
            // 
            this.MenuItemSep9.MergeIndex = 4;
            this.MenuItemSep9.Name = "MenuItemSep9";
            this.MenuItemSep9.Size = new System.Drawing.Size(135, 6);
            // 
            // MenuItemHelp
            // 
            this.MenuItemHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemAbout,
            this.MenuItemManual,
            this.MenuItemIconDefinitions});
            this.MenuItemHelp.MergeIndex = 6;
            this.MenuItemHelp.Name = "MenuItemHelp";
            this.MenuItemHelp.Size = new System.Drawing.Size(40, 20);
            this.MenuItemHelp.Text = "&Help";
            // 
            // StatusBarMain
            // 
            this.StatusBarMain.Location = new System.Drawing.Point(0, 367);
            this.StatusBarMain.Name = "StatusBarMain";
            this.StatusBarMain.Size = new System.Drawing.Size(542, 20);
            this.StatusBarMain.TabIndex = 5;
            // 
            // StatusBarMessageMain
            // 
            this.StatusBarMessageMain.StatusBar = this.StatusBarMain;
            this.StatusBarMessageMain.StatusBarPanel = null;
            // 
            // MenuItemNew
            // 
            this.MenuItemNew.Image = global::PersonalityEditor.Properties.Resources.table;
            this.MenuItemNew.MergeIndex = 0;
            this.MenuItemNew.Name = "MenuItemNew";
            this.MenuItemNew.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            this.MenuItemNew.Size = new System.Drawing.Size(214, 22);
            this.MenuItemNew.Text = "&New Profile";
            this.MenuItemNew.Click += new System.EventHandler(this.MenuItemNew_Click);
            // 
            // MenuItemOpen
            // 
            this.MenuItemOpen.Image = global::PersonalityEditor.Properties.Resources.folder_table;
            this.MenuItemOpen.MergeIndex = 1;
            this.MenuItemOpen.Name = "MenuItemOpen";
            this.MenuItemOpen.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            this.MenuItemOpen.Size = new System.Drawing.Size(214, 22);
            this.MenuItemOpen.Text = "&Open Profile...";
            this.MenuItemOpen.Click += new System.EventHandler(this.MenuItemOpen_Click);
            // 
            // MenuItemQuickProfiles
            // 
            this.MenuItemQuickProfiles.Image = global::PersonalityEditor.Properties.Resources.folder_go;
            this.MenuItemQuickProfiles.MergeIndex = 2;
            this.MenuItemQuickProfiles.Name = "MenuItemQuickProfiles";
            this.MenuItemQuickProfiles.Size = new System.Drawing.Size(214, 22);
            this.MenuItemQuickProfiles.Text = "&Quick Profiles";
            // 
            // MenuItemLoadTkf
            // 
            this.MenuItemLoadTkf.Image = global::PersonalityEditor.Properties.Resources.folder_page;
            this.MenuItemLoadTkf.MergeIndex = 3;
            this.MenuItemLoadTkf.Name = "MenuItemLoadTkf";
            this.MenuItemLoadTkf.ShortcutKeys = System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control;
            this.MenuItemLoadTkf.Size = new System.Drawing.Size(214, 22);
            this.MenuItemLoadTkf.Text = "&Open (TKF Image)...";
            this.MenuItemLoadTkf.Click += new System.EventHandler(this.MenuItemLoadTkf_Click);
            // 
            // MenuItemSave
            // 
            this.MenuItemSave.Enabled = false;
            this.MenuItemSave.Image = global::PersonalityEditor.Properties.Resources.table_save;
            this.MenuItemSave.MergeIndex = 5;
            this.MenuItemSave.Name = "MenuItemSave";
            this.MenuItemSave.Size = new System.Drawing.Size(214, 22);
            this.MenuItemSave.Text = "&Save Profile";
            this.MenuItemSave.Click += new System.EventHandler(this.MenuItemSave_Click);
            // 
            // MenuItemSaveAs
            // 
            this.MenuItemSaveAs.Enabled = false;
            this.MenuItemSaveAs.Image = global::PersonalityEditor.Properties.Resources.table_save;
            this.MenuItemSaveAs.MergeIndex = 6;
            this.MenuItemSaveAs.Name = "MenuItemSaveAs";
            this.MenuItemSaveAs.Size = new System.Drawing.Size(214, 22);
            this.MenuItemSaveAs.Text = "Save Profile &As...";
            this.MenuItemSaveAs.Click += new System.EventHandler(this.MenuItemSaveAs_Click);
            // 
            // MenuItemSaveTkf
            // 
            this.MenuItemSaveTkf.Enabled = false;
            this.MenuItemSaveTkf.Image = global::PersonalityEditor.Properties.Resources.page_save;
            this.MenuItemSaveTkf.MergeIndex = 7;
            this.MenuItemSaveTkf.Name = "MenuItemSaveTkf";
            this.MenuItemSaveTkf.ShortcutKeys = System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control;
            this.MenuItemSaveTkf.Size = new System.Drawing.Size(214, 22);
            this.MenuItemSaveTkf.Text = "&Save TKF";
            this.MenuItemSaveTkf.Click += new System.EventHandler(this.MenuItemSaveTkf_Click);
            // 
            // MenuItemSaveTkfAs
            // 
            this.MenuItemSaveTkfAs.Enabled = false;
            this.MenuItemSaveTkfAs.Image = global::PersonalityEditor.Properties.Resources.page_save;
            this.MenuItemSaveTkfAs.MergeIndex = 8;
            this.MenuItemSaveTkfAs.Name = "MenuItemSaveTkfAs";
            this.MenuItemSaveTkfAs.Size = new System.Drawing.Size(214, 22);
            this.MenuItemSaveTkfAs.Text = "Save TKF &As...";
            this.MenuItemSaveTkfAs.Click += new System.EventHandler(this.MenuItemSaveTkfAs_Click);
            // 
            // MenuItemSaveBin
            // 
            this.MenuItemSaveBin.Enabled = false;
            this.MenuItemSaveBin.Image = global::PersonalityEditor.Properties.Resources.database_save;
            this.MenuItemSaveBin.MergeIndex = 9;
            this.MenuItemSaveBin.Name = "MenuItemSaveBin";
            this.MenuItemSaveBin.Size = new System.Drawing.Size(214, 22);
            this.MenuItemSaveBin.Text = "Save &Binary As...";
            this.MenuItemSaveBin.Click += new System.EventHandler(this.MenuItemSaveBin_Click);
            // 
            // _mnuExportTable
            // 
            this._mnuExportTable.Image = global::PersonalityEditor.Properties.Resources.layout;
            this._mnuExportTable.MergeIndex = 11;
            this._mnuExportTable.Name = "_mnuExportTable";
            this._mnuExportTable.Size = new System.Drawing.Size(214, 22);
            this._mnuExportTable.Text = "&Export Table...";
            this._mnuExportTable.Click += new System.EventHandler(this._mnuExportTable_Click);
            // 
            // MenuItemMigrate
            // 
            this.MenuItemMigrate.Image = global::PersonalityEditor.Properties.Resources.arrow_up;
            this.MenuItemMigrate.MergeIndex = 13;
            this.MenuItemMigrate.Name = "MenuItemMigrate";
            this.MenuItemMigrate.Size = new System.Drawing.Size(214, 22);
            this.MenuItemMigrate.Text = "&Migrate TKF Images...";
            this.MenuItemMigrate.Click += new System.EventHandler(this.MenuItemMigrate_Click);
            // 
            // MenuItemExit
            // 
            this.MenuItemExit.Image = global::PersonalityEditor.Properties.Resources.cross;
            this.MenuItemExit.MergeIndex = 20;
            this.MenuItemExit.Name = "MenuItemExit";
            this.MenuItemExit.Size = new System.Drawing.Size(214, 22);
            this.MenuItemExit.Text = "E&xit";
            this.MenuItemExit.Click += new System.EventHandler(this.MenuItemExit_Click);
            // 
            // MenuItemCut
            // 
            this.MenuItemCut.Image = global::PersonalityEditor.Properties.Resources.cut;
            this.MenuItemCut.MergeIndex = 0;
            this.MenuItemCut.Name = "MenuItemCut";
            this.MenuItemCut.ShortcutKeys = System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control;
            this.MenuItemCut.Size = new System.Drawing.Size(139, 22);
            this.MenuItemCut.Text = "Cut";
            this.MenuItemCut.Click += new System.EventHandler(this.MenuItemCut_Click);
            // 
            // MenuItemCopy
            // 
            this.MenuItemCopy.Image = global::PersonalityEditor.Properties.Resources.page_copy;
            this.MenuItemCopy.MergeIndex = 1;
            this.MenuItemCopy.Name = "MenuItemCopy";
            this.MenuItemCopy.ShortcutKeys = System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control;
            this.MenuItemCopy.Size = new System.Drawing.Size(139, 22);
            this.MenuItemCopy.Text = "&Copy";
            this.MenuItemCopy.Click += new System.EventHandler(this.MenuItemCopy_Click);
            // 
            // MenuItemPaste
            // 
            this.MenuItemPaste.Image = global::PersonalityEditor.Properties.Resources.page_paste;
            this.MenuItemPaste.MergeIndex = 2;
            this.MenuItemPaste.Name = "MenuItemPaste";
            this.MenuItemPaste.ShortcutKeys = System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control;
            this.MenuItemPaste.Size = new System.Drawing.Size(139, 22);
            this.MenuItemPaste.Text = "&Paste";
            this.MenuItemPaste.Click += new System.EventHandler(this.MenuItemPaste_Click);
            // 
            // MenuItemFind
            // 
            this.MenuItemFind.Image = global::PersonalityEditor.Properties.Resources.find;
            this.MenuItemFind.MergeIndex = 0;
            this.MenuItemFind.Name = "MenuItemFind";
            this.MenuItemFind.ShortcutKeys = System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control;
            this.MenuItemFind.Size = new System.Drawing.Size(144, 22);
            this.MenuItemFind.Text = "&Find...";
            this.MenuItemFind.Click += new System.EventHandler(this.MenuItemFind_Click);
            // 
            // MenuItemFindNext
            // 
            this.MenuItemFindNext.Image = global::PersonalityEditor.Properties.Resources.arrow_right;
            this.MenuItemFindNext.MergeIndex = 1;
            this.MenuItemFindNext.Name = "MenuItemFindNext";
            this.MenuItemFindNext.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.MenuItemFindNext.Size = new System.Drawing.Size(144, 22);
            this.MenuItemFindNext.Text = "Find &Next";
            this.MenuItemFindNext.Click += new System.EventHandler(this.MenuItemFindNext_Click);
            // 
            // MenuItemChipOptions
            // 
            this.MenuItemChipOptions.Enabled = false;
            this.MenuItemChipOptions.Image = global::PersonalityEditor.Properties.Resources.report;
            this.MenuItemChipOptions.MergeIndex = 0;
            this.MenuItemChipOptions.Name = "MenuItemChipOptions";
            this.MenuItemChipOptions.Size = new System.Drawing.Size(197, 22);
            this.MenuItemChipOptions.Text = "&Chip Info...";
            this.MenuItemChipOptions.Click += new System.EventHandler(this.MenuItemChipOptions_Click);
            // 
            // MenuItemPassword
            // 
            this.MenuItemPassword.Image = global::PersonalityEditor.Properties.Resources.comment_edit;
            this.MenuItemPassword.MergeIndex = 6;
            this.MenuItemPassword.Name = "MenuItemPassword";
            this.MenuItemPassword.Size = new System.Drawing.Size(197, 22);
            this.MenuItemPassword.Text = "Author Mode &Password...";
            this.MenuItemPassword.Click += new System.EventHandler(this.MenuItemPassword_Click);
            // 
            // MenuItemGuiRead
            // 
            this.MenuItemGuiRead.Image = global::PersonalityEditor.Properties.Resources.book_previous;
            this.MenuItemGuiRead.Name = "MenuItemGuiRead";
            this.MenuItemGuiRead.Size = new System.Drawing.Size(221, 22);
            this.MenuItemGuiRead.Text = "Read from PC Host GUI Target";
            this.MenuItemGuiRead.Click += new System.EventHandler(this.MenuItemGuiRead_Click);
            // 
            // MenuItemGuiWrite
            // 
            this.MenuItemGuiWrite.Image = global::PersonalityEditor.Properties.Resources.book_next;
            this.MenuItemGuiWrite.Name = "MenuItemGuiWrite";
            this.MenuItemGuiWrite.Size = new System.Drawing.Size(221, 22);
            this.MenuItemGuiWrite.Text = "Send to PC Host GUI Target";
            this.MenuItemGuiWrite.Click += new System.EventHandler(this.MenuItemGuiWrite_Click);
            // 
            // MenuItemLoadSerial
            // 
            this.MenuItemLoadSerial.Enabled = false;
            this.MenuItemLoadSerial.Image = global::PersonalityEditor.Properties.Resources.book_previous;
            this.MenuItemLoadSerial.MergeIndex = 0;
            this.MenuItemLoadSerial.Name = "MenuItemLoadSerial";
            this.MenuItemLoadSerial.Size = new System.Drawing.Size(221, 22);
            this.MenuItemLoadSerial.Text = "ONU CLI &Read...";
            this.MenuItemLoadSerial.Click += new System.EventHandler(this.MenuItemLoadSerial_Click);
            // 
            // MenuItemSendSerial
            // 
            this.MenuItemSendSerial.Enabled = false;
            this.MenuItemSendSerial.Image = global::PersonalityEditor.Properties.Resources.book_next;
            this.MenuItemSendSerial.MergeIndex = 1;
            this.MenuItemSendSerial.Name = "MenuItemSendSerial";
            this.MenuItemSendSerial.Size = new System.Drawing.Size(221, 22);
            this.MenuItemSendSerial.Text = "ONU CLI &Write...";
            this.MenuItemSendSerial.Click += new System.EventHandler(this.MenuItemSendSerial_Click);
            // 
            // MenuItemLoadOlt
            // 
            this.MenuItemLoadOlt.Enabled = false;
            this.MenuItemLoadOlt.Image = global::PersonalityEditor.Properties.Resources.book_previous;
            this.MenuItemLoadOlt.MergeIndex = 2;
            this.MenuItemLoadOlt.Name = "MenuItemLoadOlt";
            this.MenuItemLoadOlt.Size = new System.Drawing.Size(221, 22);
            this.MenuItemLoadOlt.Text = "OLT &Host Read...";
            this.MenuItemLoadOlt.Click += new System.EventHandler(this.MenuItemLoadOlt_Click);
            // 
            // MenuItemSendOlt
            // 
            this.MenuItemSendOlt.Enabled = false;
            this.MenuItemSendOlt.Image = global::PersonalityEditor.Properties.Resources.book_next;
            this.MenuItemSendOlt.MergeIndex = 3;
            this.MenuItemSendOlt.Name = "MenuItemSendOlt";
            this.MenuItemSendOlt.Size = new System.Drawing.Size(221, 22);
            this.MenuItemSendOlt.Text = "&OLT Host Write...";
            this.MenuItemSendOlt.Click += new System.EventHandler(this.MenuItemSendOlt_Click);
            // 
            // MenuItemResetOnu
            // 
            this.MenuItemResetOnu.Image = global::PersonalityEditor.Properties.Resources.lightning;
            this.MenuItemResetOnu.MergeIndex = 5;
            this.MenuItemResetOnu.Name = "MenuItemResetOnu";
            this.MenuItemResetOnu.Size = new System.Drawing.Size(221, 22);
            this.MenuItemResetOnu.Text = "&Reset ONU...";
            this.MenuItemResetOnu.Click += new System.EventHandler(this.MenuItemResetOnu_Click);
            // 
            // _mnuSpellCheck
            // 
            this._mnuSpellCheck.Enabled = false;
            this._mnuSpellCheck.Image = global::PersonalityEditor.Properties.Resources.spellcheck;
            this._mnuSpellCheck.MergeIndex = 12;
            this._mnuSpellCheck.Name = "_mnuSpellCheck";
            this._mnuSpellCheck.Size = new System.Drawing.Size(221, 22);
            this._mnuSpellCheck.Text = "&Spell Check...";
            this._mnuSpellCheck.Click += new System.EventHandler(this._mnuSpellCheck_Click);
            // 
            // MenuItemDiffMerge
            // 
            this.MenuItemDiffMerge.Image = global::PersonalityEditor.Properties.Resources.application_side_tree;
            this.MenuItemDiffMerge.MergeIndex = 14;
            this.MenuItemDiffMerge.Name = "MenuItemDiffMerge";
            this.MenuItemDiffMerge.Size = new System.Drawing.Size(221, 22);
            this.MenuItemDiffMerge.Text = "Diff/&Merge...";
            this.MenuItemDiffMerge.Click += new System.EventHandler(this.MenuItemDiffMerge_Click);
            // 
            // MenuItemProfileDiff
            // 
            this.MenuItemProfileDiff.Image = global::PersonalityEditor.Properties.Resources.application_side_list;
            this.MenuItemProfileDiff.Name = "MenuItemProfileDiff";
            this.MenuItemProfileDiff.Size = new System.Drawing.Size(221, 22);
            this.MenuItemProfileDiff.Text = "Profile Diff...";
            this.MenuItemProfileDiff.Click += new System.EventHandler(this.MenuItemProfileDiff_Click);
            // 
            // MenuItemComConnect
            // 
            this.MenuItemComConnect.Image = global::PersonalityEditor.Properties.Resources.connect;
            this.MenuItemComConnect.MergeIndex = 2;
            this.MenuItemComConnect.Name = "MenuItemComConnect";
            this.MenuItemComConnect.Size = new System.Drawing.Size(138, 22);
            this.MenuItemComConnect.Text = "&Connect";
            this.MenuItemComConnect.Click += new System.EventHandler(this.MenuItemComConnect_Click);
            // 
            // MenuItemComDisconnect
            // 
            this.MenuItemComDisconnect.Image = global::PersonalityEditor.Properties.Resources.disconnect;
            this.MenuItemComDisconnect.MergeIndex = 3;
            this.MenuItemComDisconnect.Name = "MenuItemComDisconnect";
            this.MenuItemComDisconnect.Size = new System.Drawing.Size(138, 22);
            this.MenuItemComDisconnect.Text = "&Disconnect";
            this.MenuItemComDisconnect.Click += new System.EventHandler(this.MenuItemComDisconnect_Click);
            // 
            // MenuItemShowCli
            // 
            this.MenuItemShowCli.Image = global::PersonalityEditor.Properties.Resources.application_osx_terminal;
            this.MenuItemShowCli.MergeIndex = 5;
            this.MenuItemShowCli.Name = "MenuItemShowCli";
            this.MenuItemShowCli.Size = new System.Drawing.Size(138, 22);
            this.MenuItemShowCli.Text = "&Show CLI...";
            this.MenuItemShowCli.Click += new System.EventHandler(this.MenuItemShowCli_Click);
            // 
            // MenuItemAbout
            // 
            this.MenuItemAbout.Image = global::PersonalityEditor.Properties.Resources.information;
            this.MenuItemAbout.MergeIndex = 0;
            this.MenuItemAbout.Name = "MenuItemAbout";
            this.MenuItemAbout.Size = new System.Drawing.Size(244, 22);
            this.MenuItemAbout.Text = "&About Ixnedex Personality Editor";
            this.MenuItemAbout.Click += new System.EventHandler(this.MenuItemAbout_Click);
            // 
            // MenuItemManual
            // 
            this.MenuItemManual.Image = global::PersonalityEditor.Properties.Resources.help;
            this.MenuItemManual.MergeIndex = 1;
            this.MenuItemManual.Name = "MenuItemManual";
            this.MenuItemManual.Size = new System.Drawing.Size(244, 22);
            this.MenuItemManual.Text = "Ixnedex Personality Editor &Manual";
            this.MenuItemManual.Click += new System.EventHandler(this.MenuItemManual_Click);
            // 
            // MenuItemIconDefinitions
            // 
            this.MenuItemIconDefinitions.Image = global::PersonalityEditor.Properties.Resources.prim;
            this.MenuItemIconDefinitions.MergeIndex = 2;
            this.MenuItemIconDefinitions.Name = "MenuItemIconDefinitions";
            this.MenuItemIconDefinitions.Size = new System.Drawing.Size(244, 22);
            this.MenuItemIconDefinitions.Text = "Tree &Icon Definitions";
            this.MenuItemIconDefinitions.Click += new System.EventHandler(this.MenuItemIconDefinitions_Click);
            // 
            // FormPrimary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(542, 387);
            this.Controls.Add(this.PanelTop);
            this.Controls.Add(this.SplitterTop);
            this.Controls.Add(this.PanelBottom);
            this.Controls.Add(this.SplitterLeft);
            this.Controls.Add(this.PanelLeft);
            this.Controls.Add(this.StatusBarMain);
            this.Controls.Add(this.MainMenuMain);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.MainMenuMain;
            this.MinimumSize = new System.Drawing.Size(550, 416);
            this.Name = "FormPrimary";
            this.Text = "Ixnedex Personality Editor ver. 1234: New Profile";
            this.Load += new System.EventHandler(this.FormPrimary_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.FormPrimary_Closing);
            this.PanelLeft.ResumeLayout(false);
            this.PanelAuthorButtons.ResumeLayout(false);
            this.PanelBottom.ResumeLayout(false);
            this.MainMenuMain.ResumeLayout(false);
            this.MainMenuMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion Windows Form Designer generated code

        /// <summary>
        /// Determines whether a profile needs saving, ask the user if they should save if necessary.
        /// Calls MenuItemSave_Click or MenuItemSaveTkf_Click depending on the current mode.
        /// </summary>
        /// <returns>true if the user wants to continue, false otherwise</returns>
        private bool ShowSaveDialog() {
            // Asks to save the profile in Author mode, or the value file in User and Expert mode.
            string message = (Mode == ModeType.Author) ?
                "You have made changes to the current profile. Save these changes?" :
                "You have made changes to the current file. Save these changes?";
            return ShowSaveDialog(message);
        }
        /// <summary>
        /// Returns false only for Cancel, which tells the caller to abort its open, new or close.
        /// Yes saves through PerformClick on the menu item that fits the mode, so a file with no
        /// name goes through its Save As dialog. Yes and No both return true.
        /// </summary>
        private bool ShowSaveDialog(string pMessage) {
            DialogResult result = MessageBox.Show(this, pMessage,
                "Warning: Save First?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
            if (result == DialogResult.Cancel) { return false; }
            if (result == DialogResult.Yes) {
                if (Mode == ModeType.Author) {
                    MenuItemSave.PerformClick();
                }
                else {
                    MenuItemSaveTkf.PerformClick();
                }
            }
            return true;
        }

        /// <summary>
        /// Fill out the tree-view
        /// </summary>
        private void PopulateTreeView() {
            // Rebuilds the whole view from _tree, so every TreeNode is replaced and the selection
            // is lost. Layout is suspended while the nodes are added.
            this.SuspendLayout();
            TreeViewMain.SuspendLayout();

            // Clear it
            TreeViewMain.SelectedNode = null;
            // Clearing the selection first keeps AfterSelect from running against nodes that are
            // being removed.
            TreeViewMain.Nodes.Clear();

            // Populate it in a recursive manner
            foreach (PersNode pn in _tree.Children) {
                // CreateTreeNode returns null for top-level nodes hidden in User mode, and those
                // are left out.
                TreeNode tn = CreateTreeNode(null, pn);
                if (tn != null) {
                    TreeViewMain.Nodes.Add(tn);
                }
            }

            TreeViewMain.ResumeLayout();
            this.ResumeLayout();
            // The view always ends with nothing selected, the editors cleared and the panels
            // disabled.
            UpdateForNoSelection();
            WorkaroundScrollBug();
        }

        private void WorkaroundScrollBug() {
            // Expand and collapse one of the nodes to work around
            // a bug that causes the tree view to be scrolled strangely.

            // Could expand/collapse any populated node, so loop over
            // the root nodes until one is found, then quit.
            foreach (TreeNode t in TreeViewMain.Nodes) {
                // Only a root with children can be expanded. With no such root the loop changes
                // nothing.
                if (t.Nodes.Count > 0) {
                    t.Expand();
                    t.Collapse();
                    break;
                }
            }
        }

        /// <summary>
        /// Builds a TreeNode for pNode and, recursively, for all its descendants. The node is
        /// attached to pVisParent when one is given and is also returned, so top-level callers can
        /// add it themselves. In User mode a node failing GenFunctions.NodeVisible is skipped along
        /// with its whole subtree, even visible children; Expert and Author modes build every node.
        /// </summary>
        private TreeNode CreateTreeNode(TreeNode pVisParent, PersNode pNode) {
            /* We also don't want to create a node if we are in user mode and it's an invisible (read-only) node */
            if (Mode == ModeType.User) {
                if (!GenFunctions.NodeVisible(pNode)) {
                    return null;
                }
            }
            TreeNode tn = new TreeNode(pNode.Name);
            tn.Tag = pNode;
            GenFunctions.UpdateTreeNodeIcon(tn);
            if (pVisParent != null) {
                // The node is attached to its parent before its own children are built, so the
                // recursion fills the subtree in place.
                pVisParent.Nodes.Add(tn);
            }
            // Only structures have children, so recursion stops at fields.
            if (pNode is PersNodeStruct) {
                foreach (PersNode childNode in ((PersNodeStruct)pNode).Children) {
                    CreateTreeNode(tn, childNode);
                }
            }

            return tn;
        }

        /// <summary>
        /// Fills the container for User and Expert mode. A selected field gets one input. A
        /// selected structure gets an input for each direct field child, skipping nested
        /// structures, and only when its ShowMembers flag is set. Expert mode also shows fields
        /// that fail NodeVisible. Any node that is not a field is cast to PersNodeStruct, and
        /// _currentNode must already be set, which AfterSelect does first.
        /// </summary>
        private void PopulateContainerUser() {
            GenFunctions.Freeze(this);
            _container.ClearControls();
            if (this._currentNode is PersNodeField) {
                //We want to show the user a single input because that is what they selected.
                AddFieldToContainer((PersNodeField)_currentNode);
            }
            else {
                // PersNodeField and PersNodeStruct are the two node kinds this class handles, so
                // anything that is not a field is treated as a structure.
                PersNodeStruct currentStruct = (PersNodeStruct)_currentNode;
                //If the structure's members are not to be shown,
                //we don't need to get the children at all.
                if (currentStruct.ShowMembers) {
                    foreach (PersNode currentChild in currentStruct.Children) {
                        if (currentChild is PersNodeField) {
                            if ((Mode == ModeType.Expert) || (GenFunctions.NodeVisible(currentChild))) {
                                AddFieldToContainer((PersNodeField)currentChild);
                            }
                        }
                    }
                }
            }
            // The revert button is added last in both branches, so it always sits after the
            // inputs.
            _container.AddRevertButton();
            // Freeze and Thaw bracket the rebuild so the container is not redrawn once for each
            // control added.
            GenFunctions.Thaw(this);
            this.Refresh();
        }

        /// <summary>
        /// adds a field to _container
        /// </summary>
        private void AddFieldToContainer(PersNodeField pField) {
            _container.AddContainedControl(pField);
        }

        /// <summary>
        /// In Author mode the container builds its own editing controls from the selected TreeNode
        /// itself, not from _currentNode.
        /// </summary>
        private void PopulateContainerAuthor() {
            GenFunctions.Freeze(this);
            _container.ClearControls();
            _container.AddAuthorControls(this.TreeViewMain.SelectedNode);
            GenFunctions.Thaw(this);
            this.Refresh();
        }

        /// <summary>
        /// Shows a node's description and a header line. The box is editable only in Author mode,
        /// and never for reserved nodes. The header is built as name, path in brackets, offset,
        /// size and an optional expert tag, for example "Foo [a/b] - Offset: X - Size: Y - Expert
        /// Only", with X and Y formatted by FormatNumBits.
        /// </summary>
        private void PopulateDescription(PersNode pNode) {
            RTBoxDesc.ReadOnly = (Mode != ModeType.Author);
            //Special case for reserved fields.  You cannont have a description for those.
            if (pNode.IsReservedAbsolute) {
                RTBoxDesc.ReadOnly = true;
                // The fixed text is stored on the node itself, replacing whatever description it
                // had.
                pNode.Description = "Reserved: Not used (always 0).";
            }
            // Assigning Text raises TextChanged; in Author mode that handler copies the text back
            // into _currentNode.Description.
            RTBoxDesc.Text = pNode.Description;
            string sizeLabel = "Size: " + GenFunctions.FormatNumBits(pNode.GetNumBits());
            // The offset comes from the tree the node belongs to, not from _tree.
            string offsetLabel = "Offset: " + GenFunctions.FormatNumBits(pNode.Tree.GetBitOffset(pNode));
            string expertString = pNode.Expert ? " - Expert Only" : "";
            string path = pNode.Path;
            LabelDescription.Text = pNode.Name + " [" + path + "] - " + offsetLabel + " - " + sizeLabel + expertString;
            // Rechecks spelling on the newly loaded text.
            RTBoxDesc.ForceSpellCheck();
        }
        
        /// <summary>
        /// Updates the front end when the mode is changed.
        /// </summary>
        private void UpdateForModeChange() {
            // Deselect runs first so the container does not keep controls built for the old mode.
            // Expert mode counts as non-author for every menu and control here; it differs from
            // User mode only in which nodes and fields are shown. The method ends by rebuilding
            // the tree, because User mode hides nodes the other modes show.
            Deselect();
            this.SuspendLayout();

            //If the user is in author mode, then change the menus to author mode.
            bool authorMode = (Mode == ModeType.Author);
            this.MenuItemUserMode.Checked = (Mode == ModeType.User);
            this.MenuItemExpertMode.Checked = (Mode == ModeType.Expert);
            this.MenuItemAuthorMode.Checked = (Mode == ModeType.Author);
            MenuItemEdit.Visible = authorMode;
            MenuItemCut.Enabled = authorMode;
            MenuItemCopy.Enabled = authorMode;
            MenuItemPaste.Enabled = authorMode;
            MenuItemNew.Visible = authorMode;
            MenuItemSave.Visible = authorMode;
            MenuItemSaveAs.Visible = authorMode;
            MenuItemLoadTkf.Visible = !authorMode;
            MenuItemSaveTkf.Visible = !authorMode;
            MenuItemSaveTkfAs.Visible = !authorMode;
            MenuItemSaveBin.Visible = !authorMode;
			MenuItemPassword.Visible = authorMode;
            MenuItemSep4.Visible = !authorMode;
            MenuItemSep5.Visible = authorMode;
            MenuItemSendSerial.Visible = !authorMode;
            MenuItemLoadSerial.Visible = !authorMode;
            MenuItemSendOlt.Visible = !authorMode;
            MenuItemLoadOlt.Visible = !authorMode;
            MenuItemValuesToDefaults.Visible = authorMode;
            MenuItemDefaultsToValues.Visible = !authorMode;
            MenuItemIncrementMacs.Visible = !authorMode;
            MenuItemSep2.Visible = authorMode;
            _mnuFindDuplicates.Visible = authorMode;
            // Shown only in Author mode, and only when the spell checker reports it loaded.
            _mnuSpellCheck.Visible = (authorMode && SpellChecker.LoadedProperly);

            //Update short cut keys

            MenuItemOpen.Text = (authorMode) ? "&Open Profile..." : "New (Open Profile)...";
            MenuItemOpen.ShortcutKeys = (authorMode) ? (Keys.O | Keys.Control) : (Keys.N | Keys.Control);
            MenuItemNew.ShortcutKeys = (authorMode) ? (Keys.N | Keys.Control) : 0;
            MenuItemSave.ShortcutKeys = (authorMode) ? (Keys.S | Keys.Control) : 0;
            MenuItemSaveTkf.ShortcutKeys = (authorMode) ? 0 : (Keys.S | Keys.Control);
            MenuItemLoadTkf.ShortcutKeys = (authorMode) ? 0 : (Keys.O | Keys.Control);

            //Update the other front controls
            TreeViewMain.LabelEdit = authorMode;
            TreeViewMain.DragDropEnabled = authorMode;
            PanelAuthorButtons.Visible = authorMode;
            RTBoxDesc.ReadOnly = !authorMode;

            this.ResumeLayout();
            // Repopulating also clears the selection again, after the new visibility rules are in
            // force.
            PopulateTreeView();
        }

        /// <summary>
        /// Keeps a most-recently-used list of four in Prefs, with no duplicates. For example, from
        /// A,B,C,D: opening A leaves it unchanged; opening C gives C,A,B,D; opening D or a new file
        /// E pushes everything down, giving D,A,B,C or E,A,B,C, and the old fourth entry drops off.
        /// </summary>
        private void AddRecentFile(string pFile) {
            if (pFile == Prefs.Recent1) { return; }
            if (pFile == Prefs.Recent2) {
                Prefs.Recent2 = Prefs.Recent1;
                Prefs.Recent1 = pFile;
            } else if (pFile == Prefs.Recent3) {
                Prefs.Recent3 = Prefs.Recent2;
                Prefs.Recent2 = Prefs.Recent1;
                Prefs.Recent1 = pFile;
            } else {
                Prefs.Recent4 = Prefs.Recent3;
                Prefs.Recent3 = Prefs.Recent2;
                Prefs.Recent2 = Prefs.Recent1;
                Prefs.Recent1 = pFile;
            }
            // The menu is rebuilt on every change; Prefs itself is only written to disk on close.
            UpdateRecentFiles();
        }

        /// <summary>
        /// Shows recent-file items up to the first empty slot. An empty slot hides itself and every
        /// later slot, even if a later one holds a path. The "&amp;1" to "&amp;4" prefixes make the
        /// digits the access keys.
        /// </summary>
        private void UpdateRecentFiles() {
            if (Prefs.Recent1 != "") {
                MenuItemRecent1.Text = "&1 " + Prefs.Recent1;
                MenuItemRecent1.Visible = true;
                // The separator is shown only when at least the first entry is.
                MenuItemSep6.Visible = true;
                if (Prefs.Recent2 != "") {
                    MenuItemRecent2.Text = "&2 " + Prefs.Recent2;
                    MenuItemRecent2.Visible = true;
                    if (Prefs.Recent3!="") {
                        MenuItemRecent3.Text = "&3 " + Prefs.Recent3;
                        MenuItemRecent3.Visible = true;
                        if (Prefs.Recent4!="") {
                            MenuItemRecent4.Text = "&4 " + Prefs.Recent4;
                            MenuItemRecent4.Visible = true;
                        } else {MenuItemRecent4.Visible = false;}
                    } else {
                        MenuItemRecent3.Visible = false;
                        MenuItemRecent4.Visible = false;
                    }
                } else {
                    MenuItemRecent2.Visible = false;
                    MenuItemRecent3.Visible = false;
                    MenuItemRecent4.Visible = false;
                }
            } else { //Recent1 is "", so we don't show any of them
                MenuItemRecent1.Visible = false;
                MenuItemRecent2.Visible = false;
                MenuItemRecent3.Visible = false;
                MenuItemRecent4.Visible = false;
                MenuItemSep6.Visible = false;
            }
        }

        /// <summary>
        /// Updates the front end when no selection is being made in the tree view.
        /// </summary>
        private void UpdateForNoSelection() {
            // Returns the right side to its blank state. _currentNode is cleared before the
            // description text is emptied, so the TextChanged handler, which writes to
            // _currentNode, does not wipe the old node's description. The tree view's selection is
            // left alone; callers that need it cleared set SelectedNode to null themselves.
            _currentNode = null;
            this.SuspendLayout();
            _container.ClearControls();
            RTBoxDesc.Text = "";
            LabelDescription.Text = "";

            // Disabled panels block edits while nothing is selected; the Control background colour
            // marks them as inactive.
            PanelTop.Enabled = false;
            PanelBottom.Enabled = false;
            PanelBottom.BackColor = System.Drawing.SystemColors.Control;
            RTBoxDesc.BackColor = System.Drawing.SystemColors.Control;
            ButtonDuplicate.Enabled = false;
            ButtonRemove.Enabled = false;
            this.ResumeLayout();
        }

        /// <summary>
        /// Enables the editing, sync and save commands. Nothing in this class disables them again,
        /// so after the first selection, new profile or open they stay enabled. Whether each is
        /// visible is decided separately by UpdateForModeChange.
        /// </summary>
        private void EnableMenuItemsForEditing() {
            this.MenuItemEdit.Enabled = true;
            this.MenuItemChipOptions.Enabled = true;
            this.MenuItemLoadSerial.Enabled = true;
            this.MenuItemSendSerial.Enabled = true;
            this.MenuItemLoadOlt.Enabled = true;
            this.MenuItemSendOlt.Enabled = true;
            this.MenuItemValuesToDefaults.Enabled = true;
            this.MenuItemDefaultsToValues.Enabled = true;
            MenuItemIncrementMacs.Enabled = true;
            _mnuFindDuplicates.Enabled = true;
            _mnuSpellCheck.Enabled = true;
            MenuItemSave.Enabled = true;
            MenuItemSaveAs.Enabled = true;
            MenuItemSaveTkf.Enabled = true;
            MenuItemSaveTkfAs.Enabled = true;
            MenuItemSaveBin.Enabled = true;
        }
        #endregion Control, Freezing, and Updating
        #region Event Handlers
        /// <summary>
        /// A Method that updates gui information when a different node is selected.
        /// </summary>
        private void TreeViewMain_AfterSelect(object pSender, TreeViewEventArgs e) {
            // Runs for user clicks and also whenever code sets SelectedNode, so New, Duplicate,
            // the Shift+arrow moves and Find all end here and refill the editors.
            EnableMenuItemsForEditing();
            UpdateSelectedNode();
            this.SuspendLayout();
            //We want to enable the controls
            PanelTop.Enabled = true;
            PanelBottom.Enabled = true;
            PanelBottom.BackColor = System.Drawing.SystemColors.Window;
            RTBoxDesc.BackColor = System.Drawing.SystemColors.Window;
            ButtonRemove.Enabled = true;
            ButtonDuplicate.Enabled = true;

            // Author mode edits the node's definition; the other modes edit its values.
            if (FormPrimary.Mode == ModeType.Author) {
                PopulateContainerAuthor();
            }
            else {
                PopulateContainerUser();
            }
            // Uses the selected node's Tag, the same node UpdateSelectedNode stored in
            // _currentNode.
            PopulateDescription((PersNode)this.TreeViewMain.SelectedNode.Tag);
            this.ResumeLayout();
        }

        /// <summary>
        /// This method is called after somebody has edited the name of a PersNode.
        /// </summary>
        private void TreeViewMain_AfterLabelEdit(object pSender, NodeLabelEditEventArgs e) {
            // Label is null when the edit ends without a change, so the name stays as it was.
            if (e.Label == null) return;

            // Writes the new name to _currentNode, assuming the edited node is the selected one.
            _currentNode.Name = e.Label;
            PopulateDescription(_currentNode);

            // The icon is recomputed from the renamed node.
            GenFunctions.UpdateTreeNodeIcon(this.TreeViewMain.SelectedNode);
        }

        /// <summary>
        /// Updates the description box when a new node is selected
        /// </summary>
        private void Container_SelectControl(object pSender, PersNodeField pNode) {
            //We Only want to update the description when the user selects and inspector
            PopulateDescription(pNode);
        }

        /// <summary>
        /// Wired in the constructor. Refreshes the description of the selected node whenever the
        /// tree regains focus.
        /// </summary>
        private void TreeViewMain_GotFocus(object pSender, EventArgs e) {
            //Because the selected node is completely grey otherwise
            if (TreeViewMain.SelectedNode != null) {
                PopulateDescription((PersNode)TreeViewMain.SelectedNode.Tag);
            }
        }
        #region Menu Items and Form buttons
        /// <summary>
        /// Closes the form; the closing handler shows the save changes and size change dialogs.
        /// </summary>
        private void MenuItemExit_Click(object pSender, EventArgs e) {
            // Closing runs FormPrimary_Closing, which may cancel the close after its save prompts.
            Close();
        }

        /// <summary>
        /// Acts only on a real change, so choosing the current mode again keeps the selection and
        /// editors.
        /// </summary>
        private void MenuItemUserMode_Click(object pSender, EventArgs e) {
            if (FormPrimary.Mode != ModeType.User) {
                FormPrimary.Mode = ModeType.User;
                UpdateForModeChange();
            }
        }

        /// <summary>
        /// Expert mode keeps the User menus, but shows fields that fail NodeVisible.
        /// </summary>
        private void MenuItemExpertMode_Click(object pSender, EventArgs e) {
            if (FormPrimary.Mode != ModeType.Expert) {
                FormPrimary.Mode = ModeType.Expert;
                UpdateForModeChange();
            }
        }

        /// <summary>
        /// When Prefs holds a non-empty password, entering Author mode requires it. Any entry that
        /// does not match exactly shows an error and leaves Mode unchanged.
        /// </summary>
        private void MenuItemAuthorMode_Click(object pSender, EventArgs e) {
            if (FormPrimary.Mode != ModeType.Author) {
                // If a password is required, verify that it's correct.
                if (Prefs.AuthorModePassword != null && Prefs.AuthorModePassword != "") {
                    string password = Utilities.InputForm.Show(this, "Please enter the password to access Author Mode: ",
                        "Please Enter Password", true);

                    if (password != Prefs.AuthorModePassword) {
                        MessageBox.Show(this, "That password is incorrect.",
                            "Incorrect Password",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                FormPrimary.Mode = ModeType.Author;
                UpdateForModeChange();
            }
        }

        /// <summary>
        /// Removes the selected node from the data first, then from the view. Top-level nodes live
        /// in _tree.Children; any other node lives in its parent structure's Children. The Delete
        /// key also reaches this handler. The editors are cleared only when the tree becomes empty.
        /// </summary>
        private void ButtonRemove_Click(object pSender, EventArgs e) {
            if (TreeViewMain.SelectedNode == null) { return; }
            
            // remove from the GUI and the data
            if (TreeViewMain.SelectedNode.Parent == null) {
                _tree.Children.Remove((PersNode)TreeViewMain.SelectedNode.Tag);
                TreeViewMain.SelectedNode.Remove();
            } else {
                PersNodeStruct psParent = ((PersNodeStruct)TreeViewMain.SelectedNode.Parent.Tag);
                psParent.Children.Remove((PersNode)TreeViewMain.SelectedNode.Tag);
                TreeViewMain.SelectedNode.Remove();
            }

            // With nodes left the editors are not cleared here, and a remaining selection
            // refreshes them through AfterSelect.
            if (TreeViewMain.Nodes.Count == 0) {
                UpdateForNoSelection();
            }
        }

        /// <summary>
        /// Adds a new field with a default name. With no selection it goes at the end of the top
        /// level. With a structure selected it becomes that structure's last child. With a field
        /// selected it goes right after it, at the same level. For example, top level [A,B,C] with
        /// field B selected gives [A,B,new,C]. View and data use the same index, which works
        /// because Author mode shows every node.
        /// </summary>
        private void ButtonNew_Click(object pSender, EventArgs e) {
            PersNodeField pnf = new PersNodeField(null);
            // Image index 1 is the second icon added in the constructor.
            TreeNode n = new TreeNode(pnf.Name, 1, 1);
            n.Tag = pnf;

            TreeNode selected = TreeViewMain.SelectedNode;

            if (selected == null) {
                TreeViewMain.Nodes.Add(n);
                _tree.Children.Add(pnf);
            } else if (selected.Tag is PersNodeStruct) {
                selected.Nodes.Add(n);
                pnf.Parent = (PersNodeStruct)selected.Tag;
                ((PersNodeStruct)selected.Tag).Children.Add(pnf);
            } else if (selected.Parent == null) {
                TreeViewMain.Nodes.Insert(selected.Index + 1, n);
                _tree.Children.Insert(selected.Index + 1, pnf);
            } else {
                selected.Parent.Nodes.Insert(selected.Index + 1, n);
                pnf.Parent = (PersNodeStruct)selected.Parent.Tag;
                ((PersNodeStruct)selected.Parent.Tag).Children.Insert(selected.Index + 1, pnf);
            }
            // Selecting the new node makes AfterSelect open it in the editors.
            TreeViewMain.SelectedNode = n;
        }
        
        /// <summary>
        /// Duplicates a node and all of its children.
        /// </summary>
        private void ButtonDuplicate_Click(object pSender, EventArgs e) {
            // Duplicates the selected node with PersNode.Clone and inserts the copy right after
            // the original, at the same level. Name and ShortName go through
            // GenFunctions.IncrementNumber so the copy can be told apart. The view branch for the
            // copy is rebuilt by DuplicateTreeNode to match the cloned data.
            TreeNode tn = TreeViewMain.SelectedNode;
            if (tn == null) { return; }
            PersNode pn = ((PersNode)tn.Tag).Clone();

            // Append more data to a bunch of strings
            pn.Name = GenFunctions.IncrementNumber(pn.Name);
            pn.ShortName = GenFunctions.IncrementNumber(pn.ShortName);
            
            // Built before insertion, so the whole copied subtree appears in one step.
            TreeNode tnClone = DuplicateTreeNode(tn, pn);

            // The same index goes into the view and the data, which holds because Author mode
            // shows every node.
            if (TreeViewMain.SelectedNode.Parent == null) {
                TreeViewMain.Nodes.Insert(tn.Index + 1, tnClone);
                _tree.Children.Insert(tn.Index + 1, pn);
            } else {
                tn.Parent.Nodes.Insert(tn.Index + 1, tnClone);
                ((PersNodeStruct)tn.Parent.Tag).Children.Insert(tn.Index + 1, pn);
            }

            TreeViewMain.SelectedNode = tnClone;
        }

		/// <summary>
		/// Walks the original view branch and the cloned data in parallel by child index, pairing
		/// view child i with data child i. That pairing holds when the view shows every child, as
		/// in Author mode. The cast to PersNodeStruct only runs for a view node with children,
		/// which is always a structure.
		/// </summary>
		private TreeNode DuplicateTreeNode(TreeNode pNode, PersNode pAssocNode) {
			TreeNode tn = new TreeNode(pAssocNode.Name, pNode.ImageIndex, pNode.SelectedImageIndex);
			tn.Tag = pAssocNode;
			for (int i = 0; i < pNode.Nodes.Count; i++) {
				tn.Nodes.Add(DuplicateTreeNode(pNode.Nodes[i], ((PersNodeStruct)pAssocNode).Children[i]));
			}
			return tn;
		}

        /// <summary>
        /// In Author mode, every change to the description box is stored straight into the current
        /// node. That includes text set by code, as in PopulateDescription.
        /// </summary>
        private void RTBoxDesc_TextChanged(object pSender, EventArgs e) {

            if ((Mode == ModeType.Author) && (_currentNode != null)) {
                _currentNode.Description = RTBoxDesc.Text;
            }
        }

        /// <summary>
        /// Asks for confirmation when the profile's byte size differs from the last saved or loaded
        /// snapshot. For example, growing from 512 to 516 bytes asks, and any answer but Yes
        /// returns false. The check is skipped when no snapshot exists yet.
        /// </summary>
        private bool ShowWarningsOnSave() {
            if (_tree != null && _lastProfile != null) {
                ulong newSize = _tree.GetNumBytes();
                ulong oldSize = _lastProfile.GetNumBytes();

                if (newSize != oldSize) {
                    if (MessageBox.Show(this, "Warning: the size of the profile has been changed from " + oldSize + " bytes to "
                        + newSize + " bytes. This may have been unintentional. Do you want to proceed?",
                        "Profile Size Changed",MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Runs the prompts needed before leaving the current profile, and returns false when the
        /// user wants to stay. The size warning comes first. In User and Expert modes a changed
        /// profile cannot be saved, so the user only confirms losing those changes, then is offered
        /// to save a changed TKF. In Author mode the user is offered to save a changed profile.
        /// </summary>
        private bool ShowAppropriateSaveDialogs() {
            if (!ShowWarningsOnSave()) { return false; }
            if (Mode != ModeType.Author) {
                // Profile changes made outside Author mode can only be confirmed as lost, because
                // the profile save commands are hidden in these modes.
                if (DirtyProfile) {
                    DialogResult result = MessageBox.Show(this, "Warning: You have made changes to the current profile. " +
                        "Switch back to Author Mode to save these changes. Do you want to continue?",
                        "Warning: Profile Changed", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (result != DialogResult.Yes) {
                        return false;
                    }
                }
                if (DirtyTkf) {
                    return ShowSaveDialog();
                }
            } else { //author mode
                if (DirtyProfile) {
                    return ShowSaveDialog();
                }
            }
            return true;
        }

        /// <summary>
        /// Saving preferences is skipped entirely when the user cancels.
        /// </summary>
        private void FormPrimary_Closing(object pSender, System.ComponentModel.CancelEventArgs e) {
            if (!ShowAppropriateSaveDialogs()) { //Will return false if user doesn't want to exit.
                e.Cancel = true;
                return;
            }
            // Size and splitter positions are stored only in the normal window state, so a
            // maximized or minimized window does not overwrite them.
            if (WindowState == FormWindowState.Normal) {
                Size currentSize = this.ClientSize;
                Prefs.WindowWidth = currentSize.Width;
                Prefs.WindowHeight = this.ClientSize.Height;

                Prefs.SplitterHorizPos = PanelTop.Height;
                Prefs.SplitterVertPos = PanelLeft.Width;
            }
            // Writes all preferences, including the recent list and quick-profiles path changed
            // this session.
            Prefs.SaveToFile();
            SpellChecker.Destroy();
        }
        /// <summary>
        /// Swaps the selected node with its previous sibling, in the view and in the data. For
        /// example, siblings [A,B,C] with B at index 1 become [B,A,C] through SwapChildren(1,0).
        /// The first sibling stays where it is.
        /// </summary>
        private void DoShiftUp() {
            TreeNode tn = TreeViewMain.SelectedNode;
            if (tn != null) {
                if (tn.Parent != null) {
                    int currentPos = tn.Parent.Nodes.IndexOf(tn);
                    if (currentPos > 0) {// Move the node up the GUI tree and the data tree
                        TreeNode tnParent = tn.Parent;
                        tnParent.Nodes.RemoveAt(currentPos);
                        tnParent.Nodes.Insert(currentPos - 1, tn);
                        ((PersNodeStruct)tnParent.Tag).SwapChildren(currentPos, currentPos - 1);
                        // Removing the node from its collection drops the selection, so it is
                        // selected again.
                        TreeViewMain.SelectedNode = tn;
                    }
                } else {
                    int currentPos = TreeViewMain.Nodes.IndexOf(tn);
                    if (currentPos > 0) {// Move the node up the GUI tree and the data tree
                        TreeViewMain.Nodes.RemoveAt(currentPos);
                        TreeViewMain.Nodes.Insert(currentPos - 1, tn);
                        _tree.SwapChildren(currentPos, currentPos - 1);
                        TreeViewMain.SelectedNode = tn;
                    }
                }
            }
        }
        /// <summary>
        /// Swaps the selected node with its next sibling, in the view and in the data. The last
        /// sibling does not move.
        /// </summary>
        private void DoShiftDown() {
            TreeNode tn = TreeViewMain.SelectedNode;
            if (tn != null) {
                if (tn.Parent != null) {
                    int currentPos = tn.Parent.Nodes.IndexOf(tn);
                    if (currentPos < tn.Parent.Nodes.Count - 1) {// Move the node down the GUI tree and the data tree
                        TreeNode tnParent = tn.Parent;
                        tnParent.Nodes.RemoveAt(currentPos);
                        tnParent.Nodes.Insert(currentPos + 1, tn);
                        ((PersNodeStruct)tnParent.Tag).SwapChildren(currentPos, currentPos + 1);
                        TreeViewMain.SelectedNode = tn;
                    }
                } else {
                    int currentPos = TreeViewMain.Nodes.IndexOf(tn);
                    if (currentPos < TreeViewMain.Nodes.Count - 1) {// Move the node down the GUI tree and the data tree
                        TreeViewMain.Nodes.RemoveAt(currentPos);
                        TreeViewMain.Nodes.Insert(currentPos + 1, tn);
                        _tree.SwapChildren(currentPos, currentPos + 1);
                        TreeViewMain.SelectedNode = tn;
                    }
                }
            }
        }
        /// <summary>
        /// Moves the selected node out of its parent structure, placing it just before that parent
        /// at the parent's level. For example, top level [S,X] with S holding [a,b]: moving b left
        /// gives [b,S,X] and S holds [a]. A top-level node does not move.
        /// </summary>
        private void DoShiftLeft() {
            TreeNode tn = TreeViewMain.SelectedNode;
            if (tn != null) {
                if (tn.Parent != null) {
                    if (tn.Parent.Parent == null) {
                        int currentPos = TreeViewMain.Nodes.IndexOf(tn.Parent); //The position tn winds up in
                        ((PersNodeStruct)tn.Parent.Tag).Children.Remove((PersNode)tn.Tag);
                        tn.Parent.Nodes.Remove(tn);
                        _tree.Children.Insert(currentPos, (PersNode)tn.Tag);
                        TreeViewMain.Nodes.Insert(currentPos, tn);
                    } else {
                        // The grandparent's index for the old parent is read before anything
                        // moves, so the insert lands right in front of the parent.
                        int currentPos = tn.Parent.Parent.Nodes.IndexOf(tn.Parent);
                        TreeNode tParent = tn.Parent;
                        ((PersNodeStruct)tParent.Tag).Children.Remove((PersNode)tn.Tag);
                        tParent.Nodes.Remove(tn);
                        ((PersNodeStruct)tParent.Parent.Tag).Children.Insert(currentPos, (PersNode)tn.Tag);
                        tParent.Parent.Nodes.Insert(currentPos, tn);
                    }
                    TreeViewMain.SelectedNode = tn;
                }
            }
        }
        /// <summary>
        /// Moves the selected node into the first structure found after it among its following
        /// siblings, appending it as that structure's last child. Structures before the node are
        /// never chosen. For example, [A,f,B,S] where only S is a structure: moving f right makes f
        /// the last child of S. Nothing moves when no later structure exists.
        /// </summary>
        private void DoShiftRight() {
            TreeNode tn = TreeViewMain.SelectedNode;
            if (tn != null) {
                TreeNode tnToMoveTo = null;
                if (tn.Parent == null) {
                    for (int iTn = TreeViewMain.Nodes.IndexOf(tn) + 1; iTn < TreeViewMain.Nodes.Count; iTn++) {
                        if (TreeViewMain.Nodes[iTn].Tag is PersNodeStruct) {
                            tnToMoveTo = TreeViewMain.Nodes[iTn];
                            break;
                        }
                    }
                } else {
                    for (int iTn = tn.Parent.Nodes.IndexOf(tn) + 1; iTn < tn.Parent.Nodes.Count; iTn++) {
                        if (tn.Parent.Nodes[iTn].Tag is PersNodeStruct) {
                            tnToMoveTo = tn.Parent.Nodes[iTn];
                            break;
                        }
                    }
                }
                if (tnToMoveTo != null) {
                    if (tn.Parent == null) {
                        _tree.Children.Remove((PersNode)tn.Tag);
                        TreeViewMain.Nodes.Remove(tn);
                    } else {
                        ((PersNodeStruct)tn.Parent.Tag).Children.Remove((PersNode)tn.Tag);
                        tn.Parent.Nodes.Remove(tn);
                    }
                    ((PersNodeStruct)tnToMoveTo.Tag).Children.Add((PersNode)tn.Tag);
                    tnToMoveTo.Nodes.Add(tn);
                    TreeViewMain.SelectedNode = tn;
                }
            }
        }
        private void TreeViewMain_KeyDown(object pSender, KeyEventArgs e) {
            //If the tree view doesn't even have focus,
            //then we shouldn't be lisening for inputs.
            if (!TreeViewMain.Focused) { return; }

            // Shift+arrow edits the layout only in Author mode. Marking the key handled stops the
            // tree's normal arrow movement.
            if (e.Shift && Mode == ModeType.Author) {
                e.Handled = true;
                TreeNode tn = TreeViewMain.SelectedNode;
                if (tn != null) {
                    switch (e.KeyCode) {
                        case Keys.Up:
                            DoShiftUp();
                            return;
                        case Keys.Down:
                            DoShiftDown();
                            return;
                        case Keys.Left:
                            DoShiftLeft();
                            return;
                        case Keys.Right:
                            DoShiftRight();
                            return;
                    }
                }
            }
            // Delete removes the node in any mode, including after a Shift combination that did
            // not match an arrow.
            if (e.KeyCode == Keys.Delete) {
                ButtonRemove.PerformClick();
            }
        }

        /// <summary>
        /// Clicking empty space below or beside the nodes clears the selection. The tree takes
        /// focus first, so keys like Delete reach it afterwards.
        /// </summary>
        private void TreeViewMain_MouseDown(object pSender, MouseEventArgs e) {
            if (TreeViewMain.GetNodeAt(TreeViewMain.PointToClient(Cursor.Position)) == null) {
                if (!TreeViewMain.Focused) {
                    TreeViewMain.Focus();
                }
                Deselect();
            }
        }

        /// <summary>
        /// Starts a blank profile after the save prompts pass. Both snapshots come from the blank
        /// tree right away, so it does not count as changed. The chip dialog then opens on the new
        /// tree.
        /// </summary>
        private void MenuItemNew_Click(object pSender, System.EventArgs e) {

            if (ShowAppropriateSaveDialogs()) {

                _currentProfileFile = null;
                _currentTkfFile = null;
                _tree = new PersTree();
                _lastProfile = _tree.Clone();
                // The byte snapshot uses GetBytes, the same form DirtyTkf compares against.
                _lastTkf = _tree.GetBytes();
                TreeViewMain.SelectedNode = null;
                TreeViewMain.Nodes.Clear();
                UpdateForNoSelection();
                UpdateTitleAndMenu();
                StatusBarText = "Successfully created new profile";
                this.MenuItemChipOptions.PerformClick();
                EnableMenuItemsForEditing();
            }
        }
        /// <summary>
        /// The dialog starts in the quick-profiles folder, and the folder of the chosen file
        /// becomes the new one. The quick list is then rebuilt whether or not the open succeeds.
        /// </summary>
        private void MenuItemOpen_Click(object pSender, EventArgs e) {
            if (ShowAppropriateSaveDialogs()) {
                OpenFileDialog file = new OpenFileDialog();
                file.Filter = Constants.GetFileFilter();
                file.Title = "Choose a Profile";
                file.InitialDirectory = Prefs.QuickProfilesPath;
                if (file.ShowDialog(this) == DialogResult.OK) {
                    this.DoOpen(file.FileName);
                    Prefs.QuickProfilesPath = Path.GetDirectoryName(file.FileName);
                    UpdateQuickProfiles();
                }
            }
        }

        /// <summary>
        /// Loads a profile file and returns whether it worked. A missing file shows a message and
        /// changes nothing. On success the view, title and menus are rebuilt, both snapshots are
        /// taken, the file joins the recent list and the values are checked. On failure the
        /// previous tree and profile name are restored and the error goes to the status bar. The
        /// TKF name is cleared in both outcomes.
        /// </summary>
        private bool DoOpen(string pFilename) {
            bool didOpen = true;

            if (!File.Exists(pFilename)) {
                MessageBox.Show(this, pFilename + " doesn't exist. Please try again.",
                    "File doesn't exist");
                return false;
            }

            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            // Kept so a failed load can put the previous profile back.
            PersTree oldTree = _tree;
            string oldProfFile = _currentProfileFile;

            _currentTkfFile = null;

            try {
                // Set before the helper starts, because DoOpenHelper reads its file name from this
                // field.
                _currentProfileFile = pFilename;

                // Do this operation in a separate thread so that the GUI doesn't lock up
                _busy = true;
                _helperException = null;
                StatusBarText = "Opening profile";
                Thread helper = new Thread(new ThreadStart(DoOpenHelper));
                helper.Start();
                // Application.DoEvents keeps the window painting and answering input during the
                // load, and a dot is added to the status text about every 100 ms.
                while (_busy) {
                    Application.DoEvents();
                    Thread.Sleep(100);
                    StatusBarText += ".";
                }
                // Rethrowing here sends a parse failure from the worker into the catch block
                // below, on the UI thread.
                if (_helperException != null) {
                    throw _helperException;
                }

                PopulateTreeView();
                UpdateTitleAndMenu();
                EnableMenuItemsForEditing();
                // Snapshots are taken after loading, so a freshly opened profile is not dirty.
                _lastProfile = _tree.Clone();
                _lastTkf = _tree.GetBytes();
                StatusBarText = "Successfully opened profile: " + _currentProfileFile;
                AddRecentFile(_currentProfileFile);
                // May offer to fix invalid values. Accepting changes the tree right after the
                // snapshots, so it then counts as changed.
                ValidateProfile();
            } catch (Exception ex) {
                // The helper only assigns _tree when parsing succeeds; restoring here also covers
                // failures in the later steps.
                _tree = oldTree;
                PopulateTreeView();
                StatusBarText = "Error opening profile: " + ex.Message;
                _currentProfileFile = oldProfFile;
                UpdateTitleAndMenu();
                didOpen = false;
            } finally {
                this.Cursor = oldCursor;
            }
            return didOpen;
        }

        /// <summary>
        /// Runs on the worker thread. _busy is cleared last in both paths, so DoOpen sees the new
        /// tree or the exception once it stops waiting.
        /// </summary>
        private void DoOpenHelper() {
            try {
                _tree = PersTree.FromXml(_currentProfileFile);
            } catch (Exception ex) {
                _helperException = ex;
            }
            _busy = false;
        }

        /// <summary>
        /// With no profile name yet, saving goes through Save As.
        /// </summary>
        private void MenuItemSave_Click(object pSender, EventArgs e) {
            if (_currentProfileFile == null) {
                // Don't have a filename already, do a Save As..
                MenuItemSaveAs.PerformClick();
            } else {
                DoSave(_currentProfileFile);
            }
        }
        /// <summary>
        /// Writes the profile XML and returns whether it worked. The size warning may abort first.
        /// ValidateProfile runs before writing, so any fixes the user accepts end up in the file. A
        /// read-only target shows a message and raises ApplicationException, which the catch below
        /// turns into a failed save.
        /// </summary>
        private bool DoSave(string pFilename) {
            
            if (!ShowWarningsOnSave()) { return false; }

            ValidateProfile();

            bool didSave = true;

            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            string oldProfile = _currentProfileFile;

            try {
                FileInfo fi = new FileInfo(pFilename);
                if (fi.Exists) {
                    if ((fi.Attributes & FileAttributes.ReadOnly) != 0) {
                        MessageBox.Show(this, "Could not save " + pFilename + " because it is read-only, please try again with a different filename.",
                            "Error: Read-Only File", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        throw new ApplicationException();
                    }
                }
                // The name and title change before the write; the catch below puts the old name
                // back.
                _currentProfileFile = pFilename;
                this.UpdateTitleAndMenu();
                _tree.WriteXml(pFilename);
                // The snapshot is taken only after WriteXml returns, so a failed write leaves the
                // profile dirty.
                _lastProfile = _tree.Clone(); // Save again for checking validity later.
                StatusBarText = "Successfully saved profile to: " + _currentProfileFile;
                AddRecentFile(_currentProfileFile);
            } catch (Exception) {
                StatusBarText = "Error saving profile to: " + _currentProfileFile;
                _currentProfileFile = oldProfile;
                didSave = false;
            } finally {
                this.Cursor = oldCursor;
            }
            return didSave;
        }

        /// <summary>
        /// Writes the TKF image, with its header, to pFilename. A read-only target raises
        /// ApplicationException, whose text the catch shows. Any failure restores the previous TKF
        /// name and the title.
        /// </summary>
        private void DoSaveTkf(string pFilename) {
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            string oldTkf = _currentTkfFile;

            try {
                FileInfo fi = new FileInfo(pFilename);
                if (fi.Exists) {
                    if ((fi.Attributes & FileAttributes.ReadOnly) != 0) {
                        throw new ApplicationException("Could not save " + pFilename + " because it is read-only, please try again with a different filename.");
                    }
                }
                _currentTkfFile = pFilename;
                this.UpdateTitleAndMenu();
                // The header-bearing bytes written to disk are also what _lastTkf keeps.
                byte[] file = _tree.GetBytesWithHeader();
                File.WriteAllBytes(_currentTkfFile, file);
                StatusBarText = "Successfully dumped binary (with header) to: " + _currentTkfFile;
                _lastTkf = file;
            } catch (Exception e) {
                MessageBox.Show(e.Message, "Error saving TKF", MessageBoxButtons.OK, MessageBoxIcon.Error);
                StatusBarText = "Error saving profile to: " + _currentProfileFile;
                _currentTkfFile = oldTkf;
                this.UpdateTitleAndMenu();
            } finally {
                this.Cursor = oldCursor;
            }
        }

        /// <summary>
        /// Suggests a file name when the profile has none. For example, ProductID 0x1A2 gives
        /// "Pers1A2_" plus today's build label plus ".tkp", since "X" formats uppercase hex.
        /// </summary>
        private void MenuItemSaveAs_Click(object pSender, EventArgs e) {
            //Create a profile output file dialog
            SaveFileDialog saveAs = new SaveFileDialog();
            saveAs.Filter = Constants.GetFileFilter();
            saveAs.Title = "Choose a Filename";
            if (_currentProfileFile == null) {
                saveAs.FileName = "Pers" + _tree.ProductID.ToString("X") + "_" + GenFunctions.GetTodaysBuildLabel() + ".tkp";
            } else {
                saveAs.FileName = _currentProfileFile;
            }
            if (saveAs.ShowDialog(this) == DialogResult.OK) {
                DoSave(saveAs.FileName);
            }
        }
        /// <summary>
        /// The title is built from the version, then the profile name or "New Profile", then " - "
        /// and the TKF name if there is one. Chip type swaps the words ONU and OLT in three menu
        /// labels with Replace, so repeated calls leave the labels stable. Nothing here makes the
        /// GUI read/write items visible again once they are hidden.
        /// </summary>
        private void UpdateTitleAndMenu() {
            this.Text = "Ixnedex Personality Editor: ver. " + VersionControl.Version + ": ";

            // Slap the profile name in there if there is one, otherwise put "New Profile"
            if (_currentProfileFile == null) { this.Text += "New Profile"; } 
            else { this.Text += _currentProfileFile; }

            // Also add the image name if there is one
            if (_currentTkfFile != null) { this.Text = this.Text + " - " + _currentTkfFile; }

            // Update the menus to display the proper chip type
            if (_tree.ChipType == ChipType.Onu) {
                this.MenuItemLoadSerial.Text = MenuItemLoadSerial.Text.Replace("OLT", "ONU");
                this.MenuItemSendSerial.Text = MenuItemSendSerial.Text.Replace("OLT", "ONU");
                this.MenuItemResetOnu.Text = MenuItemResetOnu.Text.Replace("OLT", "ONU");
            } else if (_tree.ChipType == ChipType.Olt) {
                this.MenuItemLoadSerial.Text = MenuItemLoadSerial.Text.Replace("ONU", "OLT");
                this.MenuItemSendSerial.Text = MenuItemSendSerial.Text.Replace("ONU", "OLT");
                this.MenuItemResetOnu.Text = MenuItemResetOnu.Text.Replace("ONU", "OLT");
            }

            // Hide the Onu options if this profile wasn't opened using an OnuCommunication
            if ((_preExistingConnection == null) || (initialProfile == null)) {
                this.MenuItemGuiRead.Visible = false;
                this.MenuItemGuiWrite.Visible = false;
                this.MenuItemSepGui.Visible = false;
            }
        }

        private void UpdateQuickProfiles() {
            ProfileDb.Instance.Refresh(Prefs.QuickProfilesPath);
            MenuItemQuickProfiles.DropDownItems.Clear();
            foreach (ProfileDb.IdAndVersion idAndVersion in ProfileDb.Instance.GetAll()) {
                string s = ProfileDb.Instance[idAndVersion.Id, idAndVersion.Version];
                ushort id = idAndVersion.Id;
                ushort version = idAndVersion.Version;
                string menuItem = ProfileDb.GetProductName(id) + " v" + version + " (" + s + ")";
                MenuItemQuickProfiles.DropDownItems.Add(new ToolStripMenuItem(menuItem, null, new System.EventHandler(QuickProfiles_Click)));
            }
            MenuItemQuickProfiles.Visible = MenuItemQuickProfiles.HasDropDownItems;
        }
        /// <summary>
        /// Recovers the file from the clicked label. If the label text is not itself a file, the
        /// part after the first '(' is kept and the last character dropped: "&lt;name&gt; v3
        /// (Pers1A2.tkp)" becomes "Pers1A2.tkp". Path.Combine returns that part unchanged when it
        /// is already a rooted path.
        /// </summary>
        private void QuickProfiles_Click(object pSender, EventArgs e) {
            string file = ((ToolStripMenuItem)pSender).Text;
            if (!File.Exists(file)) { //Icky, but will get us the correct file.
                file = file.Substring(file.IndexOf('(') + 1);
                file = file.Substring(0, file.Length - 1);
            }
            DoOpen(Path.Combine(Application.StartupPath, file));
        }
        /// <summary>
        /// The chip dialog is editable only in Author mode. Title and menus are refreshed
        /// afterwards, because the chip type can change the ONU/OLT labels.
        /// </summary>
        private void MenuItemChipOptions_Click(object pSender, System.EventArgs e) {
            DialogChip dlg = new DialogChip(_tree, (Mode == ModeType.Author));
            dlg.ShowDialog(this);
            this.UpdateTitleAndMenu();
        }
        /// <summary>
        /// Writes GetBytesWithAppendix to the chosen file, creating or overwriting it.
        /// </summary>
        private void MenuItemSaveBin_Click(object pSender, System.EventArgs e) {
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Binary Files (*.bin)|*.bin|All Files (*.*)|*.*)";
            save.Title = "Choose an Output File:";
            save.FileName = "dump.bin";

            if (save.ShowDialog(this) == DialogResult.OK) {
                BinaryWriter out_ = new BinaryWriter(new FileStream(save.FileName, FileMode.Create, FileAccess.Write));
                out_.Write(_tree.GetBytesWithAppendix());
                out_.Close();
                StatusBarText = "Successfully dumped binary to: " + save.FileName;
            }
        }

        /// <summary>
        /// With no TKF name yet, saving goes through Save As.
        /// </summary>
        private void MenuItemSaveTkf_Click(object pSender, System.EventArgs e) {
            if (_currentTkfFile == null) {
                // Don't have a filename already, do a Save As..
                MenuItemSaveTkfAs.PerformClick();
            } else {
                DoSaveTkf(_currentTkfFile);
            }
        }

        /// <summary>
        /// Refuses to save when the tree has no top-level nodes. The suggested name, in order of
        /// preference: the current TKF name; the profile's base name with ".tkf", so
        /// "Pers1A2_X.tkp" gives "Pers1A2_X.tkf"; or the same Pers-plus-product-ID pattern used for
        /// profiles.
        /// </summary>
        private void MenuItemSaveTkfAs_Click(object pSender, System.EventArgs e) {
            if (_tree.Children.Count == 0) {
                MessageBox.Show(this, "You must have a profile loaded before you can save a TKF image. Go to File->New to open a profile.",
                    "Must Have Profile Open", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SaveFileDialog save = new SaveFileDialog();
            save.Filter = "Ixnedex Files (*.tkf)|*.tkf|All Files (*.*)|*.*)";
            save.Title = "Choose a Filename:";
            if (_currentTkfFile == null) {
                if (_currentProfileFile == null) {
                    save.FileName = "Pers" + _tree.ProductID.ToString("X") + "_" + GenFunctions.GetTodaysBuildLabel() + ".tkf";
                } else {
                    save.FileName = Path.GetFileNameWithoutExtension(_currentProfileFile) + ".tkf";
                }
            } else {
                save.FileName = _currentTkfFile;
            }

            if (save.ShowDialog(this) == DialogResult.OK) {
                DoSaveTkf(save.FileName);
            }
        }
        /// <summary>
        /// Loads a TKF image's values into the current tree. A FormatException is treated as a
        /// mismatch with the loaded profile, and the user is offered the matching profile from
        /// ProfileDb; if that opens, the same file is read again. Any other failure only updates
        /// the status bar. The finally clears the selection, so no editor keeps showing old values.
        /// </summary>
        private void MenuItemLoadTkf_Click(object pSender, System.EventArgs e) {
            if (!ShowAppropriateSaveDialogs()) { return; }

            byte[] bytes = null;

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Ixnedex Files (*.tkf)|*.tkf|All Files (*.*)|*.*)";
            dlg.Title = "Choose an Input File:";
            if (_currentTkfFile != null) {
                dlg.FileName = _currentTkfFile;
            }

            if (dlg.ShowDialog(this) == DialogResult.OK) {
                try {
                    // Through ref, the file bytes reach the catch below even when applying them
                    // fails, so they can be used to find a matching profile.
                    _TrySetBytes(dlg.FileName, ref bytes);

                    // Update the title to reflect the new file
                    this._currentTkfFile = dlg.FileName;
                    this.UpdateTitleAndMenu();
                } catch (FormatException ex) {
                    string message;
                    if (_currentProfileFile == null) {
                        message = "You currently have no profile loaded.\n\n"
                            + "Would you like to automatically open the appropriate profile?";
                    } else {
                        message = "The TKF file you selected does not match the profile you are currently working on.\n" +
                        "  Details:" + ex.Message + "\n\n" + "Would you like to automatically open the appropriate profile?\n\n"
                        + "Note: To upgrade this TKF file for use with the current profile, click File->Migrate TKF Images.";
                    }

                    if (MessageBox.Show(this, message, "Incorrect TKF File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
                        // Opening the matching profile replaces _tree, so the retry validates and
                        // applies the bytes against the new tree.
                        if (_OpenAutomaticProfile(bytes)) {
                            try {
                                _TrySetBytes(dlg.FileName, ref bytes);
                                this._currentTkfFile = dlg.FileName;
                                this.UpdateTitleAndMenu();
                            } catch (Exception) {
                                StatusBarText = "Failed loading values from: " + dlg.FileName;
                            }
                        } else {
                            MessageBox.Show(this, "Error: Could not find proper profile.\n"
                                + "Check that you have a profile with the correct chip ID and personality version.",
                                "Error: Can't Find Profile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            StatusBarText = "Failed loading values from: " + dlg.FileName;
                        }
                    } else {
                        StatusBarText = "Failed loading values from: " + dlg.FileName;
                    }
                } catch (Exception) {
                    StatusBarText = "Failed loading values from: " + dlg.FileName;
                } finally {
                    TreeViewMain.SelectedNode = null;
                    this.UpdateForNoSelection();
                }
            }
        }

        /// <summary>
        /// Reads the file into pBytes first, so the caller keeps them on failure. The header check
        /// goes through ReactToValidationResult, which may ask the user. A refusal throws
        /// InvalidOperationException, which MenuItemLoadTkf_Click's general catch reports.
        /// </summary>
        private void _TrySetBytes(string pFilename, ref byte[] pBytes) {
            pBytes = File.ReadAllBytes(pFilename);

            if (!ReactToValidationResult(_tree.ValidateTkfHeader(pBytes)))
                throw new InvalidOperationException();

            _tree.SetBytesWithTkf(pBytes);
            this.StatusBarText = "Successfully loaded values from: " + pFilename;
        }

        /// <summary>
        /// Looks up the profile file that matches the image bytes. Returns false when ProfileDb has
        /// none, or else whether DoOpen succeeded.
        /// </summary>
        private bool _OpenAutomaticProfile(byte[] pBytes) {
            string prof = ProfileDb.Instance.GetForTkfBytes(pBytes);
            if (prof == null) return false;
            return this.DoOpen(prof);
        }

        private void MenuItemPassword_Click(object pSender, System.EventArgs e) {
            new FormPassword().ShowDialog(this);
        }
        #region Recent File Menu Items

        /// <summary>
        /// Each recent item runs the save prompts before opening; DoOpen itself reports a missing
        /// file.
        /// </summary>
        private void MenuItemRecent1_Click(object pSender, EventArgs e) {
            if (ShowAppropriateSaveDialogs()) {
                DoOpen(Prefs.Recent1);
            }
        }

        private void MenuItemRecent2_Click(object pSender, EventArgs e) {
            if (ShowAppropriateSaveDialogs()) {
                DoOpen(Prefs.Recent2);
            }
        }

        private void MenuItemRecent3_Click(object pSender, EventArgs e) {
            if (ShowAppropriateSaveDialogs()) {
                DoOpen(Prefs.Recent3);
            }
        }

        private void MenuItemRecent4_Click(object pSender, EventArgs e) {
            if (ShowAppropriateSaveDialogs()) {
                DoOpen(Prefs.Recent4);
            }
        }
        #endregion Recent File Menu Items

        #region Tools Menu Items

        /// <summary>
        /// Copies the tree's current values into its defaults after confirmation. Only _currentNode
        /// is refreshed; the editors already on screen are not rebuilt.
        /// </summary>
        private void MenuItemValuesToDefaults_Click(object pSender, System.EventArgs e) {
            if (MessageBox.Show(this, "This will replace all of the default values in this profile " + "" +
                "with their current values, are you sure you want to do this?", "Proceed With Transfer?",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) { return; }

            _tree.ValuesToDefaults();
            this.UpdateSelectedNode();
        }

        /// <summary>
        /// Resets every value to its default after confirmation. As above, only _currentNode is
        /// refreshed.
        /// </summary>
        private void MenuItemDefaultsToValues_Click(object pSender, System.EventArgs e) {
            if (MessageBox.Show(this, "This will replace all of the current values in this profile " +
                "with their default values, are you sure you want to do this?", "Proceed With Transfer?",
                MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) { return; }

            _tree.DefaultsToValues();
            this.UpdateSelectedNode();
        }
        private void MenuItemManual_Click(object pSender, EventArgs e) {
            try {
                // Errors opening the manual go to the status bar instead of a dialog.
                Help.ShowHelp(this, Constants.ManualFilePath);
            } catch (Exception) {
                StatusBarText = "Error: Couldn't open help file " + Constants.ManualFilePath;
            }
        }
        private void MenuItemSendSerial_Click(object pSender, EventArgs e) {
            // The boolean is false for writing to the device and true for reading, matching
            // MenuItemLoadSerial_Click.
            new FormSyncSerial(_tree, false).ShowDialog(this);
        }

        private void MenuItemLoadSerial_Click(object pSender, EventArgs e) {
            FormSyncSerial fss = new FormSyncSerial(_tree, true);
            fss.ShowDialog(this);
            // After a successful read, the selection is cleared so no editor shows old values, and
            // the read values are checked.
            if (fss.DialogResult == DialogResult.OK) {
                this.TreeViewMain.SelectedNode = null;
                UpdateForNoSelection();
                this.ValidateProfile();
            }
        }

        private void MenuItemLoadOlt_Click(object sender, EventArgs e) {
            // Passes the pre-existing connection and ONU MAC, either of which may be null, to the
            // Ethernet dialog in read mode.
            new FormSyncEthernet(_tree, _preExistingConnection, _preExistingOnuMac, true).ShowDialog(this);
        }

        private void MenuItemSendOlt_Click(object pSender, EventArgs e) {
            new FormSyncEthernet(_tree, _preExistingConnection, _preExistingOnuMac, false).ShowDialog(this);
        }

        /// <summary>
        /// Lists duplicate paths in a modal dialog; the tree is passed as is.
        /// </summary>
        private void _mnuFindDuplicates_Click(object sender, EventArgs e) {
            new FormDuplicatePaths(_tree).ShowDialog(this);
        }

        #endregion Tools Menu Items

        #endregion Menu Items and Form buttons



        /// <summary>
        /// Starts the spell checker before opening the initial profile, since showing descriptions
        /// asks it to check text. The Ethernet read runs only with a pre-existing connection and a
        /// non-empty tree.
        /// </summary>
        private void FormPrimary_Load(object pSender, EventArgs e) {

            SpellChecker.Init();

            if (initialProfile != null) { DoOpen(initialProfile); }

            this.UpdateConnectDisconnectMenus();

            if ((_preExistingConnection != null) && (!_tree.IsEmpty)) {
                this.ReadPersonalityFromPreExistingConn();
            }
        }

        #region Copy, Cut & Paste
        /// <summary>
        /// Finds the focused control, starting from the form's active control, for Cut, Copy and
        /// Paste to act on.
        /// </summary>
        private Control GetInputControl() {
            return _GetInputControl(this.ActiveControl);
        }
        /// <summary>
        /// Depth-first search for the focused control. Checks the control itself, then the control
        /// GetNextControl returns for it, then each child. Returns null when none of them has
        /// focus.
        /// </summary>
        private static Control _GetInputControl(Control pControl) {
            if (pControl == null) { return null; }
            if (pControl.Focused) { return pControl; }
            Control c = _GetInputControl(pControl.GetNextControl(pControl, true));
            if (c != null) { return c; }
            foreach (Control child in pControl.Controls) {
                c = _GetInputControl(child);
                if (c != null) { return c; }
            }
            return null;
        }
        /// <summary>
        /// Walks up the parents of pInputCtrl and returns the outermost control (or pInputCtrl itself) that has a Paste method.
        /// </summary>
        /// <returns>pInputCtrl or one of its parents</returns>
        private static Control GetPasteableControl(Control pInputCtrl) {
            // Recurses to the parent before checking the control itself, so the outermost ancestor
            // with a public parameterless Paste wins over the focused control. Returns null when
            // neither the control nor any ancestor has one.
            if (pInputCtrl == null) { return null; }
            Control c = GetPasteableControl(pInputCtrl.Parent);
            if (c != null) { return c; }
            // An empty Type array makes GetMethod match only a parameterless overload.
            MethodInfo mi = pInputCtrl.GetType().GetMethod("Paste", new Type[0]);
            if (mi != null) { return pInputCtrl; }
            return null;
        }

        /// <summary>
        /// A focused control with a parameterless Cut, such as a text box, handles the cut itself.
        /// Otherwise the whole selected node is cut, by copying its XML and then removing it. With
        /// nothing focused, nothing happens.
        /// </summary>
        private void MenuItemCut_Click(object pSender, System.EventArgs e) {
            Control inputControl = this.GetInputControl();
            if (inputControl != null) {
                MethodInfo mi = inputControl.GetType().GetMethod("Cut", new Type[0]);
                if (mi != null) {
                    mi.Invoke(inputControl, new object[0]);
                    return;
                } else {
                    this.MenuItemCopy.PerformClick();
                    this.ButtonRemove.PerformClick();
                    return;
                }
            }
        }

        /// <summary>
        /// A focused control with a parameterless Copy handles it. Otherwise the current node is
        /// written as indented XML and placed on the clipboard; passing true keeps the data after
        /// the program exits.
        /// </summary>
        private void MenuItemCopy_Click(object pSender, System.EventArgs e) {
            Control inputControl = this.GetInputControl();
            if (inputControl != null) {
                MethodInfo mi = inputControl.GetType().GetMethod("Copy", new Type[0]);
                if (mi != null) {
                    mi.Invoke(inputControl, new object[0]);
                    return;
                } else {
                    if (this._currentNode != null) {
                        StringWriter sw = new StringWriter();
                        XmlTextWriter xtw = new XmlTextWriter(sw);
                        xtw.Formatting = Formatting.Indented;
                        _currentNode.WriteXml(xtw);
                        Clipboard.SetDataObject(sw.ToString(), true);
                        xtw.Close();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Prefers a control that can paste. Otherwise the clipboard text is parsed as a "struct"
        /// element, then as a "field" element, and the new node goes right after the selected node,
        /// or after the last top-level node when nothing is selected. Every failure, including bad
        /// XML or an empty tree with no selection, is silently ignored.
        /// </summary>
        private void MenuItemPaste_Click(object pSender, EventArgs e) {
            Control pasteableControl = GetPasteableControl(this.GetInputControl());
            if (pasteableControl != null) {
                MethodInfo mi = pasteableControl.GetType().GetMethod("Paste", new Type[0]);
                mi.Invoke(pasteableControl, new object[0]);
                return;
            } else {
                IDataObject data = Clipboard.GetDataObject();
                if (data.GetDataPresent(DataFormats.Text)) {
                    try {
                        //load the string data
                        string xml = (string)data.GetData(DataFormats.Text);

                        //create a new XmlTextReader
                        StringReader sr = new StringReader(xml);
                        XmlTextReader xtr = new XmlTextReader(sr);
                        // A null resolver stops the reader from fetching external resources named
                        // in the pasted XML.
                        xtr.XmlResolver = null;
                        PersNode tempNode = null;
                        try {
                            //More or less checks to make sure that the node we are trying to make is valid.
                            xtr.ReadStartElement("struct");
                            tempNode = PersNodeStruct.FromXml(xtr, null);
                        } catch (XmlException) {
                            xtr.ReadStartElement("field");
                            tempNode = PersNodeField.FromXml(xtr, null);
                        }
                        if (tempNode == null) { throw new Exception(); } //We somehow didn't throw an exception in the reading phase, 
                                                                         //but we failed to make a node anyway.
                        xtr.Close();
                        // Builds the view branch for the pasted node and its children in one call.
                        TreeNode tn = CreateTreeNode(null, tempNode);
                        TreeNode selected = (TreeViewMain.SelectedNode == null) ?
                            TreeViewMain.Nodes[TreeViewMain.Nodes.Count - 1] : TreeViewMain.SelectedNode;
                        //Without a parent, the node belongs directly to _tree
                        if (selected.Parent == null) {
                            TreeViewMain.Nodes.Insert(selected.Index + 1, tn);
                            _tree.Children.Insert(selected.Index + 1, tempNode);
                        } else {
                            selected.Parent.Nodes.Insert(selected.Index + 1, tn);
                            // Only nested inserts set Parent; the top-level branch adds straight
                            // to _tree.Children.
                            tempNode.Parent = (PersNodeStruct)selected.Parent.Tag;
                            ((PersNodeStruct)selected.Parent.Tag).Children.Insert(selected.Index + 1, tempNode);
                        }

                    } catch (Exception) {
                    }
                }
            }
        }
        #endregion Copy, Cut & Paste

        /// <summary>
        /// Opens the CLI window, connecting first if needed. If the connect dialog ends without a
        /// live connection, no window opens. When connected, an existing open window is focused,
        /// and a closed one is replaced.
        /// </summary>
        private void MenuItemShowCli_Click(object pSender, EventArgs e) {
            if (this.CurrentSerial == null || !this.CurrentSerial.Online) {
                this.ShowComConnectWindow();
                this.UpdateConnectDisconnectMenus();
                // Cancel button may have been pressed, leaving us without a connection.
                if (this.CurrentSerial != null && this.CurrentSerial.Online) {
                    this._currentCliForm = new FormCli(this.CurrentSerial);
                    this._currentCliForm.Show();
                }
            } else {
                if (_currentCliForm == null || _currentCliForm.IsDisposed) {
                    this._currentCliForm = new FormCli(this.CurrentSerial);
                    this._currentCliForm.Show();
                } else {
                    _currentCliForm.Focus();
                }
            }
        }

        /// <summary>
        /// OK connects either over Ethernet to a remote serial port, using the IP address, the port
        /// number cast to ushort and the baud rate, or to a local port. Cancel sets the current
        /// connection reference to null.
        /// </summary>
        private void ShowComConnectWindow() {
            //Create the dialog window
            DialogConnectSerial win = new DialogConnectSerial();

            if (win.ShowDialog(this) == DialogResult.OK) {
                if (win.SerialViaEthernet) {
                    ConnectToCom(win.IpAddress, (ushort)win.PortNum, win.BaudRate);
                } else {
                    ConnectToCom(win.PortNum, win.BaudRate);
                }
            } else {
                _currentSerial = null; // Can't have let them hit cancel after already having a connection, right?
            }
        }

        /// <summary>
        /// Creates the port connection and sets its baud rate, then checks that the port is
        /// available and opens it. On either failure the reference is cleared and an error box is
        /// shown with no owner window.
        /// </summary>
        private void ConnectToCom(int pPort, int pBaudRate) {
            _currentSerial = new SerialPortCom(pPort);
            _currentSerial.BaudRate = pBaudRate;

            if (CurrentSerial.PortAvailable) {
                if (!CurrentSerial.Open()) {
                    _currentSerial = null;

                    MessageBox.Show(null, "Error! Could not open the port! Please make sure you have all other connections on that port closed!",
                                                "Error: Failed to Open Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                _currentSerial = null;
                MessageBox.Show(null, "Error! That port is not responding! Please make sure you have all other connections on that port closed!",
                                "Error: Not Responding", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same steps as the local-port overload, but for a serial port reached over an IP address.
        /// </summary>
        private void ConnectToCom(Utilities.IpAddress pIp, ushort pPort, int pBaudRate) {
            _currentSerial = new SerialPortCom(pIp, pPort);
            _currentSerial.BaudRate = pBaudRate;

            if (CurrentSerial.PortAvailable) {
                if (!CurrentSerial.Open()) {
                    _currentSerial = null;

                    MessageBox.Show(null, "Error! Could not open the port! Please make sure you have all other connections on that port closed!",
                                                "Error: Failed to Open Port", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            } else {
                _currentSerial = null;
                MessageBox.Show(null, "Error! That port is not responding! Please make sure you have all other connections on that port closed!",
                                "Error: Not Responding", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The label reads "Connected: " plus the port label, or "Not Connected". Connect and
        /// Disconnect are enabled so that only the useful one is active.
        /// </summary>
        private void UpdateConnectDisconnectMenus() {
            bool connected = this.CurrentSerial != null && this.CurrentSerial.Online;
            this.MenuItemComConnect.Enabled = !connected;
            this.MenuItemComDisconnect.Enabled = connected;
            this.MenuItemConnected.Text = connected ? "Connected: " + CurrentSerial.PortLabel : "Not Connected";
        }

        /// <summary>
        /// Pushes the current connection, possibly null, to an open CLI window and refreshes its
        /// title. Does nothing when the window is absent or closed.
        /// </summary>
        private void UpdateCliForm() {
            if (_currentCliForm != null && !_currentCliForm.IsDisposed) {
                _currentCliForm.UpdateCliBox(this.CurrentSerial);
                _currentCliForm.UpdateTitleBar();
            }
        }

        /// <summary>
        /// Internal, so other forms can reconnect. Closes any live connection, then asks for new
        /// settings, and refreshes the menus and CLI window whatever the outcome.
        /// </summary>
        internal void DoComConnect() {
            //If we're already connected, drop the connection.
            if (this.CurrentSerial != null && CurrentSerial.Online) {
                this.CurrentSerial.Close();
            }

            //Try to connect to a new port.
            this._currentSerial = null;
            this.ShowComConnectWindow();
            this.UpdateConnectDisconnectMenus();

            //Update any UI elements that need it
            this.UpdateCliForm();
        }

        /// <summary>
        /// Closes a live connection, then clears the reference so later checks see no connection.
        /// </summary>
        internal void DoComDisconnect() {
            //Close the current port if we are connected.
            if (this.CurrentSerial != null && CurrentSerial.Online) {
                this.CurrentSerial.Close();
            }
            this._currentSerial = null;
            this.UpdateConnectDisconnectMenus();
            this.UpdateCliForm();
        }

        private void MenuItemComConnect_Click(object pSender, EventArgs e) {
            this.DoComConnect();
        }

        private void MenuItemComDisconnect_Click(object pSender, EventArgs e) {
            this.DoComDisconnect();
        }
        #endregion Event Handlers

        /// <summary>
        /// A view change only needs the tree rebuilt, which also clears the selection.
        /// </summary>
        private void UpdateForViewChange() {
            PopulateTreeView();
        }

        #region Drag And Drop Functions
        /// <summary>
        /// Removes the dragged node's data from its old parent, or from the top level, and clears
        /// its Parent, before the view moves it. AfterDrop puts it back at the new place.
        /// </summary>
        private void TreeViewMain_BeforeDrop(object pSender, TreeViewEventArgs e) {
            PersNode pn = (PersNode)e.Node.Tag;
            if (e.Node.Parent == null) {
                _tree.Children.Remove(pn);
            } else {
                PersNodeStruct psParent = ((PersNodeStruct)e.Node.Parent.Tag);
                psParent.Children.Remove(pn);
            }
            pn.Parent = null;
        }

        /// <summary>
        /// Reinserts the data at the node's new view index, under its new view parent, so data
        /// order keeps matching view order.
        /// </summary>
        private void TreeViewMain_AfterDrop(object pSender, TreeViewEventArgs e) {
            PersNode pn = (PersNode)e.Node.Tag;
            if (e.Node.Parent == null) {
                pn.Parent = null;
                _tree.Children.Insert(e.Node.Index, pn);
            } else {
                PersNodeStruct psParent = ((PersNodeStruct)e.Node.Parent.Tag);
                pn.Parent = psParent;
                psParent.Children.Insert(e.Node.Index, pn);
            }
        }

        /// <summary>
        /// Drops into a node are allowed only for structures; fields cannot hold children.
        /// </summary>
        private bool TreeViewMain_AllowsDropInto(TreeNode pNode) {
            return (pNode.Tag is PersNodeStruct);
        }
        #endregion Drag And Drop Functions

        /// <summary>
        /// After the MAC dialog succeeds, the selection is cleared so no editor shows values from
        /// before the change.
        /// </summary>
        private void MenuItemIncrementMacs_Click(object pSender, EventArgs e) {
            FormIncrementMac fim = new FormIncrementMac(_tree);
            if (fim.ShowDialog(this) == DialogResult.OK) {
                Deselect();
                
            }
        }

        private void MenuItemAbout_Click(object pSender, EventArgs e) {

            // The internal version comes from the assembly, separate from the VersionControl build
            // version shown above it.
            Assembly ass = Assembly.GetExecutingAssembly();
            AssemblyName name = ass.GetName();

            MessageBox.Show(this, "Ixnedex Personality Editor" + Environment.NewLine +
            	"Build Version: " + VersionControl.Version + Environment.NewLine +
                "Build Date: " + VersionControl.Date.ToLongDateString() + " " + VersionControl.Date.ToLongTimeString() + Environment.NewLine +
                "Internal Version: " + name.Version + Environment.NewLine + Environment.NewLine +
                "Copyright (c) 2007 Ixnedex",
                "About Ixnedex Personality Editor", 
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void MenuItemIconDefinitions_Click(object pSender, EventArgs e) {
            new FormIconDefinitions().ShowDialog(this);
        }

        /// <summary>
        /// The dialog gets the current tree and file names; a finished merge comes back through
        /// DiffMerge_MergeComplete.
        /// </summary>
        private void MenuItemDiffMerge_Click(object pSender, EventArgs e) {
            DialogDiffMerge ddm = new DialogDiffMerge(_tree, _currentProfileFile, _currentTkfFile);
            ddm.MergeComplete += new PersTreeDelegate(DiffMerge_MergeComplete);
            ddm.ShowDialog(this);
        }

        private void MenuItemProfileDiff_Click(object pSender, EventArgs e) {
            new DialogProfileDiff(this._currentProfileFile).ShowDialog(this);
        }

        /// <summary>
        /// Replaces _tree with the merge result and rebuilds the view. The snapshots are not
        /// refreshed, so the result is judged against the last save or load.
        /// </summary>
        private void DiffMerge_MergeComplete(PersTree pTree, bool pLoadedNewProfile) {
            // Not doing anything special for new profile vs. changing current tree
            _tree = pTree;
            PopulateTreeView();
            StatusBarText = "Sucessfully completed merge and loaded results";
        }

        /// <summary>
        /// Connects first when needed. If a live connection exists afterwards, the reset command is
        /// chosen by chip type: ONU chips get the ONU command and any other chip the OLT one.
        /// </summary>
        private void MenuItemResetOnu_Click(object pSender, EventArgs e) {
            // Make a connection if we don't have one already
            if (this.CurrentSerial == null || !this.CurrentSerial.Online) {
                this.ShowComConnectWindow();
                this.UpdateConnectDisconnectMenus();
            }

            if (CurrentSerial != null && CurrentSerial.Online) {
                if (_tree.ChipType == ChipType.Onu) {
                    CurrentSerial.SendCommand("/ontm/reset");
                } else {
                    CurrentSerial.SendCommand("/olt/reset");
                }

                StatusBarText = "Successfully reset device!";
            }
        }

        /// <summary>
        /// Shown modelessly, so the main window stays usable while migrating.
        /// </summary>
        private void MenuItemMigrate_Click(object pSender, EventArgs e) {
            new FormMigrate(_currentProfileFile, _tree).Show();
        }

        /// <summary>
        /// The dialog is prefilled with the last search. The search runs only when the user
        /// confirms and the tree has nodes, and the settings are kept for Find Next.
        /// </summary>
        private void MenuItemFind_Click(object pSender, EventArgs e) {
            DialogFind df = new DialogFind();
            df.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            if (_findText != null) {
                df.FindText = _findText;
                df.CaseSensitive = _findCaseSensivite;
                df.SearchUp = _findSearchUp;
            }
            if (df.ShowDialog(this) == DialogResult.OK && TreeViewMain.Nodes.Count > 0) {
                _findText = df.FindText;
                _findCaseSensivite = df.CaseSensitive;
                _findSearchUp = df.SearchUp;
                DoFind();
            }
        }

        /// <summary>
        /// Repeats the last confirmed search with its saved settings.
        /// </summary>
        private void MenuItemFindNext_Click(object pSender, EventArgs e) {
            if (_findText != null) {
                DoFind();
            }
        }

        /// <summary>
        /// Starts at the node after the selection, or after the first top-level node when nothing
        /// is selected, so that node itself is never matched. Walks the tree in order, forward or
        /// backward, selecting the first node whose text contains the search text. The search stops
        /// at the end without wrapping. The case-insensitive match lowercases both strings.
        /// </summary>
        private void DoFind() {
            if (TreeViewMain.Nodes.Count == 0) { return; }
            TreeNode startNode = TreeViewMain.SelectedNode;
            if (startNode == null) { startNode = TreeViewMain.Nodes[0]; }
            startNode = (_findSearchUp) ? GetPrevNode(startNode) : GetNextNode(startNode);

            for (TreeNode tn = startNode; tn != null; ) {
                bool matchFound = (_findCaseSensivite) ?
                    tn.Text.IndexOf(_findText) >= 0 :
                    tn.Text.ToLower().IndexOf(_findText.ToLower()) >= 0;
                if (matchFound) {
                    TreeViewMain.SelectedNode = tn;
                    return;
                }
                tn = (_findSearchUp) ? GetPrevNode(tn) : GetNextNode(tn);
            }
        }

        /// <summary>
        /// Next node in top-down order: the first child if there is one, otherwise the next sibling
        /// of the node or of its nearest ancestor that has one. For top level [A[a1,a2],B], a2
        /// gives B and B gives null.
        /// </summary>
        private static TreeNode GetNextNode(TreeNode pNode) {
            if (pNode.Nodes.Count > 0) { return pNode.Nodes[0]; }
            for (TreeNode tn = pNode; tn != null; tn = tn.Parent) {
                if (tn.NextNode != null) { return tn.NextNode; }
            }
            return null;
        }
        /// <summary>
        /// Previous node in top-down order: the deepest last descendant of the previous sibling,
        /// otherwise the parent. For [A[a1,a2],B], B gives a2, a1 gives A, and A gives null.
        /// </summary>
        private static TreeNode GetPrevNode(TreeNode pNode) {
            if (pNode.PrevNode != null) {
                TreeNode tn = pNode.PrevNode;
                while (tn.Nodes.Count > 0) { tn = tn.Nodes[tn.Nodes.Count - 1]; }
                return tn;
            }
            return pNode.Parent;
        }

        /// <summary>
        /// Flattens the nodes into a list in the same top-down order the Find walk uses.
        /// </summary>
        private static ArrayList GetAllTreeNodes(TreeNodeCollection pNodes) {
            ArrayList nodeList = new ArrayList();
            foreach (TreeNode tn in pNodes) {
                nodeList.Add(tn);
                nodeList.AddRange(GetAllTreeNodes(tn.Nodes));
            }
            return nodeList;
        }

        /// <summary>
        /// Reports value and default errors found by CheckForValidity, which fills matching arrays
        /// of nodes and messages. Each line shows the error's number, the node's path and the
        /// message. With 15 errors, Error 1 to Error 11 are listed, followed by the cut-off note.
        /// </summary>
        private void ValidateProfile() {
            PersNode[] nodes;
            string[] errors;
            _tree.CheckForValidity(out nodes, out errors);

            if (nodes.Length > 0) {
                string message = "There are errors in the current profile's values/defaults. "
                    + "This may cause unexpected behavior. Would you like to fix them?\n";
                for (int i = 0; i < nodes.Length; i++) {
                    message += "\n  Error " + (i + 1) + ": " + nodes[i].Path + " - " + errors[i];
                    if (i >= 10) {
                        message += "\n  -- More than 10 errors, cut off here --";
                        break;
                    }
                }
                if (MessageBox.Show(this,message, "Errors in the Current Profile", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.Yes)
                {
                    // Validate is the call that fixes the errors; it runs only after the user
                    // agrees.
                    _tree.Validate(out nodes, out errors);
                    MessageBox.Show(this, "Errors have been fixed successfully!", "Errors Fixed", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }

        private void _mnuExportTable_Click(object sender, EventArgs e) {
            new FormExportTable(_tree).ShowDialog(this);
        }

        /// <summary>
        /// Reopens the spell-check form as long as it returns OK. The tree is rebuilt afterwards so
        /// the view reflects any corrections.
        /// </summary>
        private void _mnuSpellCheck_Click(object sender, EventArgs e) {
            DialogResult r;
            do {
                r = new FormSpellCheckResult(_tree).ShowDialog(this);
            } while (r == DialogResult.OK);
            PopulateTreeView();
        }

        private void MenuItemGuiRead_Click(object sender, EventArgs e) {
            this.ReadPersonalityFromPreExistingConn();
        }

        /// <summary>
        /// Reads the personality over the pre-existing connection into _tree.
        /// ReactToValidationResult is passed as the callback, so warnings can prompt the user even
        /// from another thread. Any result other than Success becomes an exception, which the catch
        /// shows. A successful read refreshes the view and the byte snapshot, so the loaded values
        /// do not count as changed.
        /// </summary>
        private void ReadPersonalityFromPreExistingConn() {
            this.Cursor = Cursors.WaitCursor;
            
            try {
                EthernetOperations eo = new EthernetOperations(_preExistingConnection, _tree, _preExistingOnuMac);
                ValidationResult readPersResult = eo.LoadPersonality(ReactToValidationResult);

                if (readPersResult.Severity != ValidationResultSeverity.Success) {
                    throw new InvalidOperationException(readPersResult.Error);
                }

                this.PopulateTreeView();
                this._lastTkf = this._tree.GetBytes();
                MessageBox.Show(this, "The personality has been successfully loaded.  You can now edit the values in the main window.", "Profile Successfully Loaded",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            } catch (Exception ex) {
                MessageBox.Show(this, "An error occurred while loading the personality. " + ex.Message, "Error Loading Profifle",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            } finally {
                // The cursor goes back to the default arrow, not to whatever it was before.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the current tree over the pre-existing connection. SendPersonality returns null on
        /// success or an error text, which is shown through the catch below.
        /// </summary>
        private void MenuItemGuiWrite_Click(object sender, EventArgs e) {
            this.Cursor = Cursors.WaitCursor;
            
            try {
                EthernetOperations eo = new EthernetOperations(_preExistingConnection, _tree, _preExistingOnuMac);
                string error = eo.SendPersonality();
                if (error != null) {
                    throw new ApplicationException(error);
                }
                MessageBox.Show(this, "The personality has been successfully upgraded.", "Personality Successfully Upgraded",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Rebuilding the view after a successful send is best effort; a failure there does
                // not hide the success message.
                try { this.PopulateTreeView(); } catch {}
            } catch (Exception ex) {
                MessageBox.Show(this, "An error occurred while sending the personality. " + ex.Message, "Error Sending Profifle",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            } finally {
                this.Cursor = Cursors.Default;
            }
        }
            
    }
    
}

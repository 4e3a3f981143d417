/*
 * Edits a template's queue table, a list of up to seven queue sets, each holding a queue ID and a
 * WRR weight. The count spinner resizes the table, and RevertWidgetsGui rebuilds one tab per
 * entry. A single shared pair of spinners sits over the tab control's area rather than inside any
 * tab, and it shows and edits whichever entry the selected tab points to. The _suspendEvents flag
 * is raised while widgets are refilled from the table, so the count and tab handlers do not react
 * to their own updates. With the template constructor, FinishConstruction must run before any
 * widget is used, because only it builds the controls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates;

using PcHostGui.Templates.Link_Templates;
using PcHostGui.Templates.Link_Templates.TELBEZO;
using SharedControls;

namespace PcHostGui.Panels.Link_Panels.TELBEZO
{
    public class LinkTelbezoQueueConfigPanel : TemplatedControl
    {
    // control members:
    //
    private System.ComponentModel.Container components = null;
    /// <summary>
    /// True while widgets are being refilled from the template; the count and tab handlers return
    /// early while it is set.
    /// </summary>
    private bool _suspendEvents = false;
    private SpinnerWithUnits _spinCount;
    private System.Windows.Forms.Label _lblCount;
    private TabControl _tabCtrlMain;
    private System.Windows.Forms.Label _lbl0;
    private SpinnerWithUnits _spin0;
    private SpinnerWithUnits _spin1;
    private System.Windows.Forms.Label _lbl1;
    private Panel _pnlCtrls;
    /// <summary>
    /// Template whose QueueTable is edited in place; while it is null, RevertWidgets does nothing.
    /// </summary>
    private LinkTelbezoQueueConfigTemplate _t;

        //---------------------------------------------------------------------
        // public constructors and destructors:
        //

        // default constructor:
        //
        public LinkTelbezoQueueConfigPanel()
        {
            // This call is required by the Windows.Forms Designer.
            //
            InitializeComponent();

        } // default constructor



        // template only constructor:
        //
        public LinkTelbezoQueueConfigPanel(LinkTelbezoQueueConfigTemplate pTemplate)
        {
            // InitializeComponent is not called here, so every widget stays null until
            // FinishConstruction runs.
            _t = pTemplate;
        } // template only constructor

        // FinishConstruction:
        //
        public override void FinishConstruction()
        {
            InitializeComponent();
        } // FinishConstruction



        // Dispose:
        //
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            
            }
            
            base.Dispose( disposing );
        } // Dispose
        

        // InitializeComponent:
        //
        private void InitializeComponent()
        {
          this._spinCount = new SpinnerWithUnits();
          this._lblCount = new System.Windows.Forms.Label();
          this._tabCtrlMain = new TabControl();
          this._lbl0 = new System.Windows.Forms.Label();
          this._spin0 = new SpinnerWithUnits();
          this._spin1 = new SpinnerWithUnits();
          this._lbl1 = new System.Windows.Forms.Label();
          this._pnlCtrls = new Panel();
          this._pnlCtrls.SuspendLayout();
          this.SuspendLayout();
          // 
          // _spinCount
          // 
          this._spinCount.Increment = 1M;
          this._spinCount.Location = new Point(84, 8);
          this._spinCount.Maximum = 7M;
          this._spinCount.Minimum = 0M;
          this._spinCount.Multiplier = 1.0M;
          this._spinCount.Name = "_spinCount";
          this._spinCount.Size = new Size(68, 21);
          this._spinCount.TabIndex = 0;
          this._spinCount.UnitsLabelWidth = 0;
          this._spinCount.Value = 0M;
          this._spinCount.ValueChanged += new EventHandler(this._spinCount_ValueChanged);
          // 
          // _lblCount
          // 
          this._lblCount.Location = new Point(8, 8);
          this._lblCount.Name = "_lblCount";
          this._lblCount.Size = new Size(76, 20);
          this._lblCount.TabIndex = 0;
          this._lblCount.Text = "Queue Sets:";
          this._lblCount.TextAlign = ContentAlignment.MiddleLeft;
          // 
          // _tabCtrlMain
          // 
          this._tabCtrlMain.Location = new Point(8, 32);
          this._tabCtrlMain.Name = "_tabCtrlMain";
          this._tabCtrlMain.SelectedIndex = 0;
          this._tabCtrlMain.Size = new Size(480, 284);
          this._tabCtrlMain.TabIndex = 1;
          this._tabCtrlMain.SelectedIndexChanged += new EventHandler(this._tabCtrlMain_SelectedIndexChanged);
          // 
          // _lbl0
          // 
          this._lbl0.Location = new Point(4, 0);
          this._lbl0.Name = "_lbl0";
          this._lbl0.Size = new Size(110, 20);
          this._lbl0.TabIndex = 0;
          this._lbl0.Text = "Queue ID:";
          this._lbl0.TextAlign = ContentAlignment.MiddleLeft;
          // 
          // _spin0
          // 
          this._spin0.Increment = 1M;
          this._spin0.Location = new Point(120, 0);
          this._spin0.Maximum = 65535M;
          this._spin0.Minimum = 0M;
          this._spin0.Multiplier = 1.0M;
          this._spin0.Name = "_spin0";
          this._spin0.Size = new Size(80, 21);
          this._spin0.TabIndex = 0;
          this._spin0.UnitsLabelWidth = 0;
          this._spin0.Value = 0M;
          this._spin0.ValueChanged += new EventHandler(this._spin_ValueChanged);
          // 
          // _spin1
          // 
          this._spin1.Increment = 1M;
          this._spin1.Location = new Point(120, 24);
          this._spin1.Maximum = 65535M;
          this._spin1.Minimum = 0M;
          this._spin1.Multiplier = 1.0M;
          this._spin1.Name = "_spin1";
          this._spin1.Size = new Size(80, 21);
          this._spin1.TabIndex = 2;
          this._spin1.UnitsLabelWidth = 0;
          this._spin1.Value = 0M;
          this._spin1.ValueChanged += new EventHandler(this._spin_ValueChanged);
          // 
          // _lbl1
          // 
          this._lbl1.Location = new Point(4, 26);
          this._lbl1.Name = "_lbl1";
          this._lbl1.Size = new Size(110, 20);
          this._lbl1.TabIndex = 0;
          this._lbl1.Text = "Queue WRR Weight:";
          this._lbl1.TextAlign = ContentAlignment.MiddleLeft;
          // 
          // _pnlCtrls
          // 
          this._pnlCtrls.BackColor = Color.Transparent;
          this._pnlCtrls.Controls.Add(this._lbl0);
          this._pnlCtrls.Controls.Add(this._spin0);
          this._pnlCtrls.Controls.Add(this._spin1);
          this._pnlCtrls.Controls.Add(this._lbl1);
          this._pnlCtrls.Location = new Point(20, 64);
          this._pnlCtrls.Name = "_pnlCtrls";
          this._pnlCtrls.Size = new Size(209, 52);
          this._pnlCtrls.TabIndex = 2;
          this._pnlCtrls.Visible = false;
          // 
          // LinkTelbezoQueueConfigPanel
          // 
          this.Controls.Add(this._pnlCtrls);
          this.Controls.Add(this._lblCount);
          this.Controls.Add(this._spinCount);
          this.Controls.Add(this._tabCtrlMain);
          this.Name = "LinkTelbezoQueueConfigPanel";
          this.Size = new Size(496, 324);
          this._pnlCtrls.ResumeLayout(false);
          this.ResumeLayout(false);
        } // InitializeComponent

        //---------------------------------------------------------------------
        // public methods and properties and events:
        //
        
        public override bool CanApply
        {
            get
            {
                return true;
            }
        } // CanApply
        

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        } // CanRevert
        
        
        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                // A template of any other type becomes null through the as cast, which makes
                // RevertWidgets a no-op.
                _t = value as LinkTelbezoQueueConfigTemplate;
            }
        } // Template

        
        // RevertWidgets:
        //
        public override void RevertWidgets()
        {
            if(_t == null)
                return;

            // Invoke runs the rebuild synchronously on the control's UI thread, so this method can
            // be called from any thread.
            Invoke( new MethodInvoker( RevertWidgetsGui ) );
        } // RevertWidgets



        // RevertWidgetsGui:
        //
        private void RevertWidgetsGui()
        {
            _suspendEvents = true;

            // The field panel is hidden when the table is empty, since there is then no tab whose
            // entry it could show.
            _pnlCtrls.Visible    = ( _t.QueueTable.Count > 0 );
            _spinCount.Value     = _t.QueueTable.Count;
            // Tabs are rebuilt from scratch so the tab count matches the table length, which
            // UpdateFieldsForTab relies on when it indexes the table by SelectedIndex.
            _tabCtrlMain.TabPages.Clear();
            for( int i = 0; i < _t.QueueTable.Count; i++ )
            {
                TabPage newTab    = new TabPage( "Queue Set " + (i + 1) );
                newTab.UseVisualStyleBackColor = true;
                _tabCtrlMain.TabPages.Add( newTab );
            }

            UpdateFieldsForTab();

            _suspendEvents = false;
        } // RevertWidgetsGui



        // UserViewStarted:
        //
        public override void UserViewStarted()
        {
        	base.UserViewStarted();
        	
            RevertIfDirty();
        }


        // DoApply:
        //
        public override void DoApply()
        {
        	base.DoApply();
        	
            // note that we'll automatically revert when new data comes back.
            //
            DoRevert();
        } // DoApply

        //---------------------------------------------------------------------
        // private access implementation methods:
        //

        // UpdateFieldsForTab:
        //
        private void UpdateFieldsForTab()
        {
            int idx = _tabCtrlMain.SelectedIndex;

            // SelectedIndex is -1 when there are no tabs; the spinners then keep their last
            // values, hidden along with their panel.
            if( idx >= 0 )
            {
                TelbezoOnuLlidQueue q    = _t.QueueTable[ idx ];
                GetSpinner( 0 ).Value    = q.QueueId;
                GetSpinner( 1 ).Value    = q.WrrWeight;
            }
        } // UpdateFieldsForTab



        // GetSpinner:
        //
        private SpinnerWithUnits GetSpinner( int idx )
        {
            switch( idx )
            {
            case 0: return _spin0;
            case 1: return _spin1;
            default: return null;
            }
        } // GetSpinner

        //---------------------------------------------------------------------
        // event handlers:
        //

        // _spinCount_ValueChanged:
        //
        private void _spinCount_ValueChanged(object sender, EventArgs e)
        {
            if( _suspendEvents )
                return;

            // either create a bunch of new defaults, or cut back the current
            // table.
            //
            int desiredSize  = (int)_spinCount.Value;

            List<TelbezoOnuLlidQueue> newTable = new List<TelbezoOnuLlidQueue>();
            // Keeps the first min(old, new) entries: shrinking a table of 3 to 2 copies entries 0
            // and 1, and the loop below does not run.
            for( int i = 0; i < Math.Min( _t.QueueTable.Count, desiredSize ); i++ )
                newTable.Add( _t.QueueTable[ i ] );

            // Growing starts after the old last index: going from 3 to 5 entries adds default
            // queues at indexes 3 and 4.
            for( int i = _t.QueueTable.Count; i < desiredSize; i++ )
                newTable.Add( new TelbezoOnuLlidQueue() );

            // Dropped entries are discarded, so growing the count again adds defaults instead of
            // restoring them.
            _t.QueueTable = newTable;

            // Called directly rather than through RevertWidgets because this handler already runs
            // on the UI thread.
            RevertWidgetsGui();
        } // _spinCount_ValueChanged



        // _tabCtrlMain_SelectedIndexChanged:
        //
        private void _tabCtrlMain_SelectedIndexChanged(object sender, EventArgs e)
        {
            if( _suspendEvents )
                return;

            // The flag is raised around the refresh so that handlers which check it ignore the
            // spinner updates it causes.
            _suspendEvents = true;
            UpdateFieldsForTab();
            _suspendEvents = false;
        } // _tabCtrlMain_SelectedIndexChanged



        // _spin_ValueChanged:
        //
        private void _spin_ValueChanged(object sender, EventArgs e)
        {
            // Both field spinners share this handler, and the sender decides which field is
            // written.
            SpinnerWithUnits spinner = (SpinnerWithUnits)sender;

            // The spinner index is cast straight to TelbezoOnuLlidField. GetSpinner(0) must therefore
            // edit QueueId and GetSpinner(1) WrrWeight. Indexes past 1 give null and never match.
            for( int i = 0; i < (int)TelbezoOnuLlidField.MaxLinked; i++ )
            {
                if( spinner == GetSpinner(i) )
                {
                    // The edit goes to the entry of the selected tab; with no tab selected (-1)
                    // the value is not stored.
                    int idx = _tabCtrlMain.SelectedIndex;
                    if( idx >= 0 )
                    {
                        switch( (TelbezoOnuLlidField)i )
                        {
                        case TelbezoOnuLlidField.QueueId:
                            // The spinner range of 0 to 65535 fits a ushort, so the cast keeps the
                            // value unchanged.
                            _t.QueueTable[ idx ].QueueId = (ushort)spinner.Value;
                            break;
                        case TelbezoOnuLlidField.WrrWeight:
                            _t.QueueTable[ idx ].WrrWeight = (ushort)spinner.Value;
                            break;
                        }
                    }
                }
            }
        } // _spin_ValueChanged
    } // LinkTelbezoQueueConfigPanel
}

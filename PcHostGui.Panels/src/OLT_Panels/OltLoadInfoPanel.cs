/*
 * Shows the version and CRC of the five firmware loads held in an OLT load-info template, as rows
 * in a read-only three-column list. The template comes from the constructor or the Template
 * property. The template-taking constructor leaves control building to FinishConstruction.
 * RevertWidgets switches to the UI thread and rebuilds the rows from the template, and
 * UserViewStarted calls RevertIfDirty whenever a template is present.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates;

namespace PcHostGui.Panels.OLT_Panels
{
    //////-----------------------------------------------------------------------
    ////// <summary>
    ////// OLT Panel to display Personality and Application information about the firmware running on the OLT
    ////// </summary>
    //////-----------------------------------------------------------------------
    public class OltLoadInfoPanel : TemplatedControl
    {
        private IContainer components;
        private ListView ListViewMain;
        private ColumnHeader ColumnHeaderDescription;
        private ColumnHeader ColumnHeaderVersion;
        private ColumnHeader ColumnHeaderCrc;
        private OltLoadInfoTemplate _t;

        /// <summary>
        /// Stores the template without building controls, so FinishConstruction must run before
        /// RevertWidgets or the list field is still null.
        /// </summary>
        public OltLoadInfoPanel(OltLoadInfoTemplate pTemplate)
        {
            _t = pTemplate;
        }

        /// <summary>
        /// Builds controls at once but has no template, so RevertWidgets returns early until
        /// Template is assigned.
        /// </summary>
        public OltLoadInfoPanel()
        {
            InitializeComponent();
        }

        //////-----------------------------------------------------------------------
        ////// <summary>
        ////// FinishConstruction: Method declared in base that must be overriden.
        ////// </summary>
        //////-----------------------------------------------------------------------
        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            ListViewMain = new ListView();
            ColumnHeaderDescription = new ColumnHeader();
            ColumnHeaderVersion = new ColumnHeader();
            ColumnHeaderCrc = new ColumnHeader();
            SuspendLayout();
            ListViewMain.Columns.AddRange(new ColumnHeader[]{ColumnHeaderDescription, ColumnHeaderVersion, ColumnHeaderCrc});
            ListViewMain.Dock = DockStyle.Fill;
            ListViewMain.FullRowSelect = true;
            ListViewMain.Location = new Point(4, 4);
            ListViewMain.Name = "ListViewMain";
            ListViewMain.Size = new Size(488, 344);
            ListViewMain.TabIndex = 0;
            ListViewMain.View = View.Details;
            ColumnHeaderDescription.Text = "Description";
            ColumnHeaderDescription.Width = 165;
            ColumnHeaderVersion.Text = "Version";
            ColumnHeaderVersion.Width = 122;
            ColumnHeaderCrc.Text = "CRC";
            ColumnHeaderCrc.Width = 173;
            Controls.Add(ListViewMain);
            DockPadding.All = 4;
            Name = "OltLoadInfoPanel";
            Size = new Size(496, 352);
            ResumeLayout(false);
        } 
 
        public override bool CanApply
        {
            get
            {
                // Nothing in the list is editable, so there is never anything to apply.
                return false;
            }
        }

        public override bool CanRevert
        {
            get
            {
                return true;
            }
        }

        public override DeviceTemplate Template
        {
            get
            {
                return _t;
            }
            set
            {
                // The as cast turns a template of any other type into null, after which
                // RevertWidgets does nothing.
                _t = value as OltLoadInfoTemplate;
            }
        }

        public override void RevertWidgets()
        {
            if (_t == null)
            {
                return;
            }

            // Invoke blocks until the UI thread has rebuilt the list and needs the control's
            // handle to exist.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            ListViewMain.SuspendLayout();
            // Clearing first stops repeated reverts from appending duplicate rows.
            ListViewMain.Items.Clear();

            AddListRow("Boot Code", _t.BootVersion, _t.BootCrc);
            AddListRow("Personality", _t.PersVersion, _t.PersCrc);
            AddListRow("Application 0", _t.App0Version, _t.App0Crc);
            AddListRow("Application 1", _t.App1Version, _t.App1Crc);
            AddListRow("Diagnostic", _t.DiagVersion, _t.DiagCrc);

            ListViewMain.ResumeLayout();
        }

        /// <summary>
        /// Fixed-width hex keeps columns aligned: version 0x1A shows as 0x001A, and CRC 0xBEEF
        /// shows as 0x0000BEEF.
        /// </summary>
        private void AddListRow(string pDesc, ushort pVer, UInt32 pCrc)
        {   
            // Use the hex formatting
            ListViewMain.Items.Add(
                new ListViewItem(
                    new string[] {pDesc, "0x" + pVer.ToString("X4"), "0x" + pCrc.ToString("X8")}));
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            //If this panel is dirty, then revert it!
            if (_t != null)
            {
                RevertIfDirty();
            }
        }

    }
}

/*
 * Shows one destination's IPv6 bindings as two read-only lists, static on top and dynamic below,
 * in a horizontal split. The constructor only keeps the template, and FinishConstruction builds
 * the widgets, so it must run before RevertWidgets or UserViewStarted can touch them.
 * RevertWidgets marshals RevertWidgetsGui onto the UI thread, which loads both lists from the
 * destination's Olt binding set. UserViewStarted reloads through DoRevert only when the template
 * is Dirty.
 */
using System;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;
using System.Windows.Forms;

namespace PcHostGui.Panels.Dest_Panels
{
    /// <summary>
    /// Simple wrapper around IPv6 bindings control for a destination; may show static/dynamic bindings
    /// </summary>
    public class DestIPv6BindingsPanel : TemplatedControl
    {
        /// <summary>
        /// Null when no template was given or when Template was set to another template type; both
        /// refresh entry points check this first.
        /// </summary>
        private DestIPv6BindingsTemplate _template;
        private System.ComponentModel.IContainer components;
        private SplitContainer splitMain;
        private GroupBox grpStatic;
        private GroupBox grpDynamic;
        private Common_Controls.IPv6BindingsControl bindingsCtrlStatic;
        private Common_Controls.IPv6BindingsControl bindingsCtrlDynamic;

        /// <summary>
        /// Only stores the template; child controls are not built until FinishConstruction runs, so
        /// no widget may be touched here.
        /// </summary>
        public DestIPv6BindingsPanel(DestIPv6BindingsTemplate template)
        {
            _template = template;
        }

        public override void FinishConstruction()
        {
            InitializeComponent();
        }

        public override bool CanApply
        {
            get
            {
                // Read-only panel: nothing can be applied, but Revert stays enabled so the lists
                // can be reloaded.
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
                return _template;
            }

            set
            {
                // The as cast yields null for any other template type, after which RevertWidgets
                // and UserViewStarted quietly do nothing.
                _template = value as DestIPv6BindingsTemplate;
            }
        }

        public override void RevertWidgets()
        {
            // With no template there is no Dest to read, so this returns before Invoke.
            if (_template == null) return;
            // Invoke marshals the refresh onto the control's UI thread, because RevertWidgets may
            // be called from another thread; it needs a created window handle.
            Invoke(new MethodInvoker(RevertWidgetsGui));
        }

        private void RevertWidgetsGui()
        {
            // Both lists read the same parent line terminal's binding set and differ only in Type;
            // ForceDest limits each to this endpoint's DestID.
            bindingsCtrlStatic.Template = _template.Dest.Olt.IPv6Bindings;
            // Type picks which entries from the shared set this list shows; the dynamic list below
            // differs only in this value.
            bindingsCtrlStatic.Type = DestIPv6BindingsTemplate.BindingType.Static;
            bindingsCtrlStatic.ForceDest = _template.Dest.DestID;
            bindingsCtrlStatic.Repopulate();
            bindingsCtrlDynamic.Template = _template.Dest.Olt.IPv6Bindings;
            bindingsCtrlDynamic.Type = DestIPv6BindingsTemplate.BindingType.Dynamic;
            bindingsCtrlDynamic.ForceDest = _template.Dest.DestID;
            bindingsCtrlDynamic.Repopulate();
        }

        public override void UserViewStarted()
        {
            base.UserViewStarted();

            // Reloads only when the template is marked Dirty, so reopening with unchanged data
            // keeps the current lists.
            if (_template != null && _template.Dirty)
                DoRevert();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: each split half keeps at least 100 pixels, and the splitter starts 170
        /// pixels down the 344-pixel height.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.grpStatic = new System.Windows.Forms.GroupBox();
            this.bindingsCtrlStatic = new PcHostGui.Panels.Common_Controls.IPv6BindingsControl();
            this.grpDynamic = new System.Windows.Forms.GroupBox();
            this.bindingsCtrlDynamic = new PcHostGui.Panels.Common_Controls.IPv6BindingsControl();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.grpStatic.SuspendLayout();
            this.grpDynamic.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(4, 4);
            this.splitMain.Name = "splitMain";
            this.splitMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.grpStatic);
            this.splitMain.Panel1MinSize = 100;
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.grpDynamic);
            this.splitMain.Panel2MinSize = 100;
            this.splitMain.Size = new System.Drawing.Size(488, 344);
            this.splitMain.SplitterDistance = 170;
            this.splitMain.TabIndex = 0;
            // 
            // grpStatic
            // 
            this.grpStatic.Controls.Add(this.bindingsCtrlStatic);
            this.grpStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpStatic.Location = new System.Drawing.Point(0, 0);
            this.grpStatic.Name = "grpStatic";
            this.grpStatic.Size = new System.Drawing.Size(488, 170);
            this.grpStatic.TabIndex = 0;
            this.grpStatic.TabStop = false;
            this.grpStatic.Text = "Static Bindings";
            // 
            // bindingsCtrlStatic
            // 
            this.bindingsCtrlStatic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bindingsCtrlStatic.Location = new System.Drawing.Point(3, 16);
            this.bindingsCtrlStatic.Name = "bindingsCtrlStatic";
            this.bindingsCtrlStatic.Size = new System.Drawing.Size(482, 151);
            this.bindingsCtrlStatic.TabIndex = 0;
            // 
            // grpDynamic
            // 
            this.grpDynamic.Controls.Add(this.bindingsCtrlDynamic);
            this.grpDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDynamic.Location = new System.Drawing.Point(0, 0);
            this.grpDynamic.Name = "grpDynamic";
            this.grpDynamic.Size = new System.Drawing.Size(488, 170);
            this.grpDynamic.TabIndex = 0;
            this.grpDynamic.TabStop = false;
            this.grpDynamic.Text = "Dynamic Bindings";
            // 
            // bindingsCtrlDynamic
            // 
            this.bindingsCtrlDynamic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bindingsCtrlDynamic.Location = new System.Drawing.Point(3, 16);
            this.bindingsCtrlDynamic.Name = "bindingsCtrlDynamic";
            this.bindingsCtrlDynamic.Size = new System.Drawing.Size(482, 151);
            this.bindingsCtrlDynamic.TabIndex = 0;
            // 
            // DestIPv6BindingsPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.splitMain);
            this.Name = "DestIPv6BindingsPanel";
            this.Padding = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(496, 352);
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel2.ResumeLayout(false);
            this.splitMain.ResumeLayout(false);
            this.grpStatic.ResumeLayout(false);
            this.grpDynamic.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

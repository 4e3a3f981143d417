/*
 * Shows the IPv4 bindings of an OLT template in a grid, filtered to one binding Type (static by
 * default, or dynamic). The scope is either every dest in the template or, when ForceDest is set,
 * that single dest. Callers set Template, Type and ForceDest in code and then call Repopulate,
 * which builds the columns and the row list. The Add and Clear links change bindings through the
 * same scope, then call the matching revert and Repopulate so the grid is rebuilt from the
 * template. ListItem maps each grid column back to a field of its binding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;
using SharedControls;

namespace PcHostGui.Panels.Common_Controls {
    public class IPv4BindingsControl : UserControl {

        #region Nested Types

        /// <summary>
        /// Grid row wrapping one binding; it keeps its parent control so the column lookup can see
        /// whether the Dest column is shown.
        /// </summary>
        private class ListItem : IDataListGridItem {
            public IPv4BindingsControl Parent { get; private set; }
            public DestIPv4BindingsTemplate.AbsoluteBinding Binding { get; private set; }
            public ListItem(IPv4BindingsControl parent, DestIPv4BindingsTemplate.AbsoluteBinding binding) {
                Binding = binding;
                Parent = parent;
            }
            public string GetItemText(string gridTitle, int columnIndex) {
                // Column indexes shift because GetGridInfo drops the Dest column when ForceDest is
                // set: with ForceDest = 7, column 0 becomes case 1 and shows ClientMac. Cases 5
                // and 6 are only reached for dynamic bindings, whose grid has the two extra
                // columns.
                int offset = (Parent.ForceDest == null) ? columnIndex : columnIndex + 1;
                switch (offset) {
                    case 0: return Binding.DestID.ToString();
                    case 1: return Binding.ClientMac.ToString();
                    case 2: return Binding.IPAddress.ToString();
                    case 3: return Binding.LinkMac.ToString();
                    case 4: return Binding.ForwardingMac.ToString();
                    case 5: return Binding.ValidLifetime.ToString();
                    case 6: return Binding.LeaseAge.ToString();
                    default: throw new NotSupportedException();
                }
            }
        }

        #endregion Nested Types

        #region Properties

        /// <summary>
        /// Selects which bindings are listed, which extra columns appear and which clear and revert
        /// calls are used; hidden from the designer so it is set only in code.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DestIPv4BindingsTemplate.BindingType Type { get; set; }

        /// <summary>
        /// When non-null, limits the control to the dest with this ID, hides the Dest column and
        /// fixes the dest ID in the add popup.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public ushort? ForceDest { get; set; }

        /// <summary>
        /// Source of all bindings; Repopulate clears the grid info while it is null, and the other
        /// methods read it without a null check.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public OltIPv4BindingsTemplate Template { get; set; }

        #endregion Properties

        #region Member Variables

        ///<summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Built in the constructor rather than by the designer, so it is docked into pnlTop by
        /// hand.
        /// </summary>
        private DataListGrid<ListItem> grid = null;
        private Panel pnlTop;
        private Panel pnlBottom;
        private LinkLabel lnkClear;
        private LinkLabel lnkAdd;

        #endregion

        #region Constructors

        /// <summary>
        /// The default constructor.
        /// </summary>
        public IPv4BindingsControl() {
            Type = DestIPv4BindingsTemplate.BindingType.Static;
            grid = new DataListGrid<ListItem>();
            grid.Dock = DockStyle.Fill;
            InitializeComponent();
            // pnlTop only exists after InitializeComponent, so the grid is added here rather than
            // before it.
            pnlTop.Controls.Add(grid);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Must run again after Template, Type or ForceDest change, because their setters do not
        /// rebuild the grid.
        /// </summary>
        public void Repopulate() {
            if (Template == null) {
                // Only the column info is cleared here; the previous row list is left as it was.
                grid.Info = null;
            }
            else {
                grid.Info = GetGridInfo();
                grid.List = GetList();
            }
        }

        private DataListGridInfo GetGridInfo() {
            // Column order here must match the switch in ListItem.GetItemText.
            DataListGridInfo rtn = new DataListGridInfo("");
            if (ForceDest == null) {
                rtn.Columns.Add(new DataListGridColumn("Dest", 60));
            }
            rtn.Columns.Add(new DataListGridColumn("Client MAC", 100));
            rtn.Columns.Add(new DataListGridColumn("IP Address", 100));
            rtn.Columns.Add(new DataListGridColumn("Link MAC", 100));
            rtn.Columns.Add(new DataListGridColumn("Forwarding MAC", 100));
            if (Type == DestIPv4BindingsTemplate.BindingType.Dynamic) {
                rtn.Columns.Add(new DataListGridColumn("Lifetime", 70));
                rtn.Columns.Add(new DataListGridColumn("Lease Age", 70));
            }
            return rtn;
        }

        private List<ListItem> GetList() {
            List<DestIPv4BindingsTemplate.AbsoluteBinding> bindings;
            if (ForceDest == null) {
                bindings = Template.GetAllBindings();
            }
            else {
                // An ID with no matching dest yields an empty list rather than an error.
                PcHostGui.Templates.Dest_Templates.DestTemplate singleDest = Template.Olt.FindDest(ForceDest.Value);
                if (singleDest == null) {
                    bindings = new List<DestIPv4BindingsTemplate.AbsoluteBinding>();
                }
                else {
                    bindings = singleDest.IPv4Bindings.GetAllBindings();
                }
            }
            // The scope's bindings are filtered to Type before being wrapped as rows, so a binding
            // of the other type never shows.
            bindings.RemoveAll(delegate(DestIPv4BindingsTemplate.AbsoluteBinding b) { return b.Type != Type; });
            return bindings.ConvertAll<ListItem>(delegate(DestIPv4BindingsTemplate.AbsoluteBinding b) { return new ListItem(this, b); });
        }

        /// <summary>
        /// After a successful add, the same scope is reverted and the grid rebuilt; nothing happens
        /// when the popup is cancelled or the add returns false.
        /// </summary>
        private void lnkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (DoAdd()) {
                DoRevert();
                Repopulate();
            }
        }

        private void lnkClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            if (DoClear()) {
                DoRevert();
                Repopulate();
            }
        }

        /// <summary>
        /// Opens an editor seeded from the last row shown, or from a fresh binding when the grid is
        /// empty, then adds the result; returns false on cancel.
        /// </summary>
        private bool DoAdd() {
            //Give the user an opportunity to edit a binding.
            IPv4BindingCreationControl ctrl = new IPv4BindingCreationControl();
            ctrl.DestIDFixed = (ForceDest != null);
            DestIPv4BindingsTemplate.AbsoluteBinding intialBinding;
            if (grid.List.Count > 0) {
                intialBinding = grid.List[grid.List.Count - 1].Binding;
            }
            else {
                intialBinding = CreateNewBinding();
            }
            ctrl.Binding = intialBinding;
            Utilities.OKCancelPanel panel = new Utilities.OKCancelPanel();
            panel.InstallControl(ctrl);
            DestIPv4BindingsTemplate.AbsoluteBinding newBinding = null;
            PopupControl.ModalPopup pop = new PopupControl.ModalPopup(panel);
            // Only OK copies the edited binding out; Cancel closes the popup leaving newBinding
            // null, which the check below reads as cancelled.
            panel.OKClicked += delegate(object sender, EventArgs e) {
                newBinding = ctrl.Binding;
                pop.Close();
            };
            panel.CancelClicked += delegate(object sender, EventArgs e) {
                pop.Close();
            };
            pop.Show(lnkAdd, ContentAlignment.TopCenter);

            //Was it cancelled?
            if (newBinding == null) {
                return false;
            }

            //If not, do the add.
            return DoAdd(newBinding);
        }

        /// <summary>
        /// Returns the add result from the template or the dest; a ForceDest with no matching dest
        /// returns false without adding.
        /// </summary>
        private bool DoAdd(DestIPv4BindingsTemplate.AbsoluteBinding binding) {
            if (ForceDest == null) {
                return Template.AddBindings(new DestIPv4BindingsTemplate.AbsoluteBinding[] { binding });
            }
            else {
                PcHostGui.Templates.Dest_Templates.DestTemplate singleDest = Template.Olt.FindDest(ForceDest.Value);
                if (singleDest == null) {
                    return false;
                }
                else {
                    return singleDest.IPv4Bindings.AddBindings(new DestIPv4BindingsTemplate.AbsoluteBinding[] { binding });
                }
            }
        }

        private DestIPv4BindingsTemplate.AbsoluteBinding CreateNewBinding() {
            // With no fixed dest, the seed dest ID is 1024.
            return new DestIPv4BindingsTemplate.AbsoluteBinding(Type, ForceDest ?? 1024);
        }

        /// <summary>
        /// Clears only bindings of the current Type, across the whole template or the single dest,
        /// returning false if that dest is not found.
        /// </summary>
        private bool DoClear() {
            if (ForceDest == null) {
                if (Type == DestIPv4BindingsTemplate.BindingType.Static) {
                    return Template.ClearAllStatic();
                }
                else {
                    return Template.ClearAllDynamic();
                }
            }
            else {
                PcHostGui.Templates.Dest_Templates.DestTemplate singleDest = Template.Olt.FindDest(ForceDest.Value);
                if (singleDest == null) {
                    return false;
                }
                else {
                    if (Type == DestIPv4BindingsTemplate.BindingType.Static) {
                        return singleDest.IPv4Bindings.ClearStatic();
                    }
                    else {
                        return singleDest.IPv4Bindings.ClearDynamic();
                    }
                }
            }
        }

        /// <summary>
        /// In template scope this reverts regardless of Type, while in single-dest scope only the
        /// static or the dynamic set is reverted.
        /// </summary>
        private bool DoRevert() {
            if (ForceDest == null) {
                return Template.Revert();
            }
            else {
                PcHostGui.Templates.Dest_Templates.DestTemplate singleDest = Template.Olt.FindDest(ForceDest.Value);
                if (singleDest == null) {
                    return false;
                }
                else {
                    if (Type == DestIPv4BindingsTemplate.BindingType.Static) {
                        return singleDest.IPv4Bindings.RevertStatic();
                    }
                    else {
                        return singleDest.IPv4Bindings.RevertDynamic();
                    }
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #endregion

        #region Designer Generated Code
        /// <summary>
        /// 	<para>Required method for Designer support - do not modify the contents of this method with the
        ///     code editor.</para>
        /// </summary>
        private void InitializeComponent() {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.lnkClear = new System.Windows.Forms.LinkLabel();
            this.lnkAdd = new System.Windows.Forms.LinkLabel();
            this.pnlBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(334, 188);
            this.pnlTop.TabIndex = 0;
            // 
            // pnlBottom
            // 
            this.pnlBottom.Controls.Add(this.lnkClear);
            this.pnlBottom.Controls.Add(this.lnkAdd);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlBottom.Location = new System.Drawing.Point(0, 188);
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.Size = new System.Drawing.Size(334, 22);
            this.pnlBottom.TabIndex = 1;
            // 
            // lnkClear
            // 
            this.lnkClear.AutoSize = true;
            this.lnkClear.Location = new System.Drawing.Point(79, 3);
            this.lnkClear.Name = "lnkClear";
            this.lnkClear.Size = new System.Drawing.Size(125, 13);
            this.lnkClear.TabIndex = 1;
            this.lnkClear.TabStop = true;
            this.lnkClear.Text = "(Clear Bindings)";
            this.lnkClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkClear_LinkClicked);
            // 
            // lnkAdd
            // 
            this.lnkAdd.AutoSize = true;
            this.lnkAdd.Location = new System.Drawing.Point(3, 3);
            this.lnkAdd.Name = "lnkAdd";
            this.lnkAdd.Size = new System.Drawing.Size(120, 13);
            this.lnkAdd.TabIndex = 0;
            this.lnkAdd.TabStop = true;
            this.lnkAdd.Text = "(Add Binding)";
            this.lnkAdd.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkAdd_LinkClicked);
            // 
            // IPv6BindingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlBottom);
            this.Name = "IPv6BindingsControl";
            this.Size = new System.Drawing.Size(334, 210);
            this.pnlBottom.ResumeLayout(false);
            this.pnlBottom.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

/*
 * Lists the IPv6 bindings of one binding type in a grid and lets the user add a binding or clear
 * them all. Repopulate builds the grid's columns and rows from Template, either across all dests
 * or, when ForceDest is set, from that single dest only. The add and clear links each change the
 * template; when that succeeds, the handler calls the matching revert and then Repopulate to
 * redraw the grid. Template, Type and ForceDest are plain properties, so a caller must call
 * Repopulate after changing any of them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using SharedControls;
using Utilities;
using PcHostGui.Templates.Dest_Templates;
using PcHostGui.Templates.OLT_Templates;
using PopupControl;

namespace PcHostGui.Panels.Common_Controls
{
    public partial class IPv6BindingsControl : UserControl
    {
        /// <summary>
        /// Created in code rather than by the designer and placed inside pnlTop, which fills the
        /// space above the link bar.
        /// </summary>
        private DataListGrid<ListItem> grid;

        /// <summary>
        /// Only bindings of this type are listed, seeded for new entries and cleared; Dynamic also
        /// adds the Lifetime and Lease Age columns.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DestIPv6BindingsTemplate.BindingType Type { get; set; }

        /// <summary>
        /// If this is set, it will force the control to show only the binding
        /// associated with that dest.
        /// If this is null, the control will show all OLT bindings
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ushort? ForceDest { get; set; }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public OltIPv6BindingsTemplate Template { get; set; }

        /// <summary>
        /// Type starts as Static until the caller sets it.
        /// </summary>
        public IPv6BindingsControl()
        {
            Type = DestIPv6BindingsTemplate.BindingType.Static;

            grid = new DataListGrid<ListItem>();
            grid.Dock = DockStyle.Fill;

            // The grid can only be added to pnlTop after InitializeComponent, because pnlTop is
            // created there.
            InitializeComponent();

            pnlTop.Controls.Add(grid);
        }

        public void Repopulate()
        {
            // Without a template only the column layout is reset; List is left as it was.
            if (Template == null)
            {
                grid.Info = null;
                return;
            }

            // Columns are rebuilt on each call because the set of columns depends on ForceDest and
            // Type.
            grid.Info = GetGridInfo();
            grid.List = GetList();
        }

        private DataListGridInfo GetGridInfo()
        {
            DataListGridInfo info = new DataListGridInfo("");
            // The Dest column appears only when all dests are shown, since with a forced dest
            // every row comes from that one dest.
            if (ForceDest == null)
            {
                info.Columns.Add(new DataListGridColumn("Dest", 60));
            }
            info.Columns.Add(new DataListGridColumn("DUID", 140));
            info.Columns.Add(new DataListGridColumn("IP Address", 120));
            info.Columns.Add(new DataListGridColumn("Link MAC", 100));
            info.Columns.Add(new DataListGridColumn("Forwarding MAC", 100));
            if (Type == DestIPv6BindingsTemplate.BindingType.Dynamic)
            {
                info.Columns.Add(new DataListGridColumn("Lifetime", 70));
                info.Columns.Add(new DataListGridColumn("Lease Age", 70));
            }

            return info;
        }

        /// <summary>
        /// Gathers bindings from the whole template or from the forced dest, keeps those whose type
        /// matches Type, and wraps each one for the grid.
        /// </summary>
        private List<ListItem> GetList()
        {
            List<DestIPv6BindingsTemplate.AbsoluteBinding> list;
            if (ForceDest == null)
            {
                list = Template.GetAllBindings();
            }
            else
            {
                var dest = Template.Olt.FindDest(ForceDest.Value);
                // An unknown forced dest gives an empty grid rather than an error.
                if (dest == null)
                {
                    list = new List<DestIPv6BindingsTemplate.AbsoluteBinding>();
                }
                else
                {
                    list = dest.IPv6Bindings.GetAllBindings();
                }
            }

            list.RemoveAll(b => b.Type != Type);
            return list.ConvertAll(b => new ListItem(this, b));
        }

        /// <summary>
        /// The revert and refresh run only when the add reports success.
        /// </summary>
        private void lnkAdd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DoAdd())
            {
                DoRevert();
                Repopulate();
            }
        }

        private void lnkClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (DoClear())
            {
                DoRevert();
                Repopulate();
            }
        }

        /// <summary>
        /// Seeds the editor with the last row's binding when the grid has rows, otherwise with a
        /// fresh binding; DestIDFixed is set when a dest is forced.
        /// </summary>
        private bool DoAdd()
        {
            var ctrl = new IPv6BindingCreationControl();
            ctrl.DestIDFixed = ForceDest != null;
            if (grid.List.Count > 0)
            {
                ctrl.Binding = grid.List[grid.List.Count - 1].Binding;
            }
            else
            {
                ctrl.Binding = CreateNewBinding();
            }

            var popupPanel = new OKCancelPanel();
            popupPanel.InstallControl(ctrl);

            // newBinding stays null unless OK is clicked, and the check after Show depends on Show
            // returning only once the popup has closed.
            DestIPv6BindingsTemplate.AbsoluteBinding newBinding = null;
            var pop = new ModalPopup(popupPanel);
            popupPanel.OKClicked += (s, e) =>
            {
                newBinding = ctrl.Binding;
                pop.Close();
            };
            popupPanel.CancelClicked += (s, e) =>
            {
                pop.Close();
            };

            pop.Show(lnkAdd, System.Drawing.ContentAlignment.TopCenter);

            if (newBinding == null)
            {
                return false;
            }

            return DoAdd(newBinding);
        }

        /// <summary>
        /// Sends the binding as a one-element array, either to the template or to the forced dest;
        /// a missing dest returns false.
        /// </summary>
        private bool DoAdd(DestIPv6BindingsTemplate.AbsoluteBinding binding)
        {
            if (ForceDest == null)
            {
                return Template.AddBindings(new DestIPv6BindingsTemplate.AbsoluteBinding[] { binding });
            }
            else
            {
                var dest = Template.Olt.FindDest(ForceDest.Value);
                if (dest == null)
                {
                    return false;
                }
                return dest.IPv6Bindings.AddBindings(new DestIPv6BindingsTemplate.AbsoluteBinding[] { binding });
            }
        }

        private DestIPv6BindingsTemplate.AbsoluteBinding CreateNewBinding()
        {
            // The new binding takes the control's Type and the forced dest ID, or 1024 when no
            // dest is forced.
            return new DestIPv6BindingsTemplate.AbsoluteBinding(Type, ForceDest ?? 1024);
        }

        /// <summary>
        /// Picks one of four clear calls by scope and type; a missing dest returns false, so the
        /// click handler skips the revert and the refresh.
        /// </summary>
        private bool DoClear()
        {
            if (ForceDest == null)
            {
                if (Type == DestIPv6BindingsTemplate.BindingType.Static)
                {
                    return Template.ClearAllStatic();
                }
                else
                {
                    return Template.ClearAllDynamic();
                }
            }
            else
            {
                var dest = Template.Olt.FindDest(ForceDest.Value);
                if (dest == null)
                {
                    return false;
                }
                if (Type == DestIPv6BindingsTemplate.BindingType.Static)
                {
                    return dest.IPv6Bindings.ClearStatic();
                }
                else
                {
                    return dest.IPv6Bindings.ClearDynamic();
                }
            }
        }

        /// <summary>
        /// Without a forced dest, Template.Revert is called whatever Type is; for a forced dest the
        /// static or dynamic revert is chosen by Type.
        /// </summary>
        private bool DoRevert()
        {
            if (ForceDest == null)
            {
                return Template.Revert();
            }
            else
            {
                var dest = Template.Olt.FindDest(ForceDest.Value);
                if (dest == null)
                {
                    return false;
                }
                if (Type == DestIPv6BindingsTemplate.BindingType.Static)
                {
                    return dest.IPv6Bindings.RevertStatic();
                }
                else
                {
                    return dest.IPv6Bindings.RevertDynamic();
                }
            }
        }

        /// <summary>
        /// Grid row that wraps one binding and reads ForceDest from its parent to map columns to
        /// fields.
        /// </summary>
        private class ListItem : IDataListGridItem
        {
            public IPv6BindingsControl Parent { get; private set; }
            public DestIPv6BindingsTemplate.AbsoluteBinding Binding { get; private set; }

            public ListItem(IPv6BindingsControl parent, DestIPv6BindingsTemplate.AbsoluteBinding binding)
            {
                Binding = binding;
                Parent = parent;
            }

            public string GetItemText(string gridTitle, int columnIndex)
            {
                // Shifts the index past the missing Dest column: with ForceDest set and Type
                // Dynamic there are six columns, so grid columns 0 to 5 map to cases 1 to 6 (DUID
                // through Lease Age). Any other index throws.
                int index = (Parent.ForceDest == null ? columnIndex : columnIndex + 1);
                switch (index)
                {
                    case 0: return Binding.DestID.ToString();
                    case 1: return Binding.Duid.ToString();
                    case 2: return GetIPString();
                    case 3: return Binding.LinkMac.ToString();
                    case 4: return Binding.ForwardingMac.ToString();
                    case 5: return Binding.ValidLifetime.ToString();
                    case 6: return Binding.LeaseAge.ToString();
                    default: throw new NotSupportedException();
                }
            }

            private string GetIPString()
            {
                string str = Binding.IPAddress.ToString();
                // The prefix is shown only for dynamic bindings with a positive length; a
                // PrefixLength of 64 gives the address followed by " /64".
                if (Binding.Type == DestIPv6BindingsTemplate.BindingType.Dynamic && Binding.PrefixLength > 0)
                {
                    str += " /" + Binding.PrefixLength;
                }
                return str;
            }
        }
    }
}

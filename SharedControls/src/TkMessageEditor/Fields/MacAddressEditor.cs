/*
 * Edits a MAC address field through a resizable drop-down list of known addresses, gathered from
 * the editor info's OLT, ONU and link getters. Typed text is parsed with TkMacAddr.Parse. A pick
 * from the list replaces the value only if an item is selected when the drop-down closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelvaLin;
using System.Reflection;

namespace SharedControls.TkMessageEditor.Fields
{
    public class MacAddressEditor : TkMessageEditorField
    {
        public MacAddressEditor(TkMessageEditorInfo info, FieldInfo field, int listIndex, bool? forceReadOnly)
            : base(info, field, listIndex, forceReadOnly)
        {
        }

        public override bool CanEditType
        {
            get { return Type == typeof(TkMacAddr); }
        }

        public override EditorControl EditorControlType
        {
            get { return EditorControl.ResizableDropDown; }
        }

        /// <summary>
        /// Any parse failure returns null instead of throwing.
        /// </summary>
        public override object ConvertFromString(string str)
        {
            try
            {
                return TkMacAddr.Parse(str);
            }
            catch
            {
                return null;
            }
        }

        public override object PerformEdit(object originalValue, Action<System.Windows.Forms.Control> showDropDown, System.Windows.Forms.MethodInvoker closeDropDown)
        {
            System.Windows.Forms.ListBox lb = new System.Windows.Forms.ListBox() { BorderStyle = System.Windows.Forms.BorderStyle.None, IntegralHeight = false };
            var preDefinedMacs = GetPreDefinedMacs();

            foreach (var mac in preDefinedMacs)
            {
                lb.Items.Add(mac);
            }

            // The current value is preselected if it equals a listed address; otherwise nothing
            // starts selected.
            int index = preDefinedMacs.IndexOf((TkMacAddr)originalValue);

            if (index >= 0)
            {
                lb.SelectedIndex = index;
            }

            lb.Click += (sender, e) => closeDropDown();

            showDropDown(lb);

            // This is read after showDropDown returns, so it relies on that call returning only
            // once the drop-down has closed. With no selection, the original value is kept.
            index = lb.SelectedIndex;

            if (index >= 0)
            {
                return lb.Items[index];
            }
            else
            {
                return originalValue;
            }
        }

        /// <summary>
        /// Merges the three sources in order and skips addresses already present: OLT {A}, ONU
        /// {A,B} and link {B,C} give [A,B,C]. The OLT entries are copied as they are, without
        /// removing duplicates among them.
        /// </summary>
        private List<TkMacAddr> GetPreDefinedMacs()
        {
            List<TkMacAddr> ret = new List<TkMacAddr>(Info.OltMacGetter());

            foreach (var item in Info.OnuMacGetter())
            {
                if (!ret.Contains(item))
                {
                    ret.Add(item);
                }
            }

            foreach (var item in Info.LinkMacGetter())
            {
                if (!ret.Contains(item))
                {
                    ret.Add(item);
                }
            }

            return ret;
        }
    }
}

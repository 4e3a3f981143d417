/*
 * Edits message fields of type Utilities.MacAddress, both as text and through a resizable
 * drop-down of preset addresses. Typed text goes through MacAddress.Parse. PerformEdit collects
 * presets from Info.Hooks, fills a borderless ListBox, preselects the current value when it
 * appears among the presets, and hands the list to the caller's showDropDown callback. Whatever is
 * selected once that callback returns becomes the new value, and the original value is kept when
 * nothing is selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Ixnedex.Host.MessageFramework;

namespace SharedControls.MessageEditor.Fields
{
    /// <summary>
    /// A Mac Address Editor, with an editor extension to select preset mac addresses for validated messages.
    /// </summary>
    public class MacAddressEditor : MessageFieldEditor
    {
        public MacAddressEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base(info, field, listIndex)
        {
        }

        public override bool CanEditType
        {
            get { return Type == typeof(Utilities.MacAddress); }
        }

        public override EditorControl EditorControlType
        {
            get { return EditorControl.ResizableDropDown; }
        }

        /// <summary>
        /// Every exception from Parse is swallowed, so malformed text produces null rather than an
        /// error.
        /// </summary>
        public override object ConvertFromString(string str)
        {
            try
            {
                return Utilities.MacAddress.Parse(str);
            }
            catch { }
            return null;
        }

        public override object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            ListBox listBox = new ListBox() { BorderStyle = BorderStyle.None, IntegralHeight = false };
            List<Utilities.MacAddress> preDefinedMacs = GetPreDefinedMacs();
            foreach (var item in preDefinedMacs)
            {
                listBox.Items.Add(item);
            }

            // IndexOf returns the first match, so a preset listed twice is selected at its earlier
            // position. A value not among the presets gives -1 and leaves the list unselected.
            int curMacIndex = preDefinedMacs.IndexOf((Utilities.MacAddress)originalValue);
            if (curMacIndex >= 0)
            {
                listBox.SelectedIndex = curMacIndex;
            }
            // A click on the list closes the drop-down through the caller's callback.
            listBox.Click += delegate { closeDropDown.Invoke(); };
            showDropDown(listBox);

            // The selection is read right after showDropDown returns.
            if (listBox.SelectedIndex >= 0)
            {
                return listBox.Items[listBox.SelectedIndex];
            }
            else
            {
                return originalValue;
            }
        }

        /// <summary>
        /// For each OLT address, the list holds that address, then the link addresses of every ONU
        /// under it, then its unassociated link addresses. ONU addresses themselves are never
        /// added, duplicates are kept, and a null Hooks gives an empty list.
        /// </summary>
        private List<Utilities.MacAddress> GetPreDefinedMacs()
        {
            var retVal = new List<Utilities.MacAddress>();
            if (Info.Hooks != null)
            {
                foreach (var oltMac in Info.Hooks.GetOltMacs())
                {
                    retVal.Add(oltMac);
                    foreach (var macUnit in Info.Hooks.GetOnuMacs(oltMac))
                    {
                        foreach (var linkMac in Info.Hooks.GetLinkMacsForOnu(macUnit))
                        {
                            retVal.Add(linkMac);
                        }
                    }
                    foreach (var linkMac in Info.Hooks.GetUnassociatedLinkMacs(oltMac))
                    {
                        retVal.Add(linkMac);
                    }

                }
            }
            return retVal;
        }


    }
}

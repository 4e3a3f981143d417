using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utilities
{
    public partial class MultiGenericEditor<TObject, TEditor>
    {
        /// <summary>
        /// Edits a clone of the selected entry in a TEditor shown in a dialog; the entry is replaced
        /// only on OK, so Cancel leaves the list untouched. BeforeEntryChange can veto the edit.
        /// </summary>
        private void tsBtnModify_Click(object sender, EventArgs e)
        {
            TObject oldValue = GetSelectedItem();
            if (oldValue == null)
            {
                return;
            }

            CancelEventArgs cea = new CancelEventArgs();
            OnBeforeEntryChange(cea);
            if (cea.Cancel)
            {
                return;
            }

            // The rows mirror the list in order, so the selected row is the entry's list index.
            int index = lstMain.SelectedIndex;

            TEditor editor = new TEditor();
            SetupEditor(editor);
            editor.Value = (TObject)oldValue.Clone();

            TObject newValue;
            using (OKCancelDialog okCancelDialog = new OKCancelDialog("Edit Entry", editor))
            {
                if (okCancelDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Read before the dialog, and the editor with it, is disposed.
                newValue = editor.Value;
            }

            value[index] = newValue;
            if (autoSort)
            {
                ArrayList.Adapter((IList)value).Sort();
            }

            RepopulateList();
            // The old value is gone from the list, so the selection follows the new value.
            SetSelectedItem(newValue);

            OnValueChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Edits a new default entry (GetDefaultValue) in a TEditor shown in a dialog and appends it
        /// on OK. BeforeEntryAdd can veto the add.
        /// </summary>
        private void tsBtnAdd_Click(object sender, EventArgs e)
        {
            CancelEventArgs cea = new CancelEventArgs();
            OnBeforeEntryAdd(cea);
            if (cea.Cancel)
            {
                return;
            }

            TEditor editor = new TEditor();
            SetupEditor(editor);
            editor.Value = GetDefaultValue();

            TObject newValue;
            using (OKCancelDialog okCancelDialog = new OKCancelDialog("Add Entry", editor))
            {
                if (okCancelDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                // Read before the dialog, and the editor with it, is disposed.
                newValue = editor.Value;
            }

            value.Add(newValue);
            if (autoSort)
            {
                ArrayList.Adapter((IList)value).Sort();
            }

            RepopulateList();
            SetSelectedItem(newValue);

            OnValueChanged(EventArgs.Empty);
        }
    }
}

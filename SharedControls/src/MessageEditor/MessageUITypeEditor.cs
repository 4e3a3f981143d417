/*
 * Connects a MessageFieldEditor to the property grid's editor model. The field editor's control
 * kind decides the edit style: a modal dialog, a drop-down, or nothing. It also decides whether
 * the drop-down can be resized. EditValue then hands the editor service's show and close calls to
 * PerformEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;

namespace SharedControls.MessageEditor
{
    public class MessageUITypeEditor : UITypeEditor
    {
        public MessageFieldEditor FieldEditor { get; private set; }

        public MessageUITypeEditor(MessageFieldEditor fieldEditor)
        {
            FieldEditor = fieldEditor;
        }

        /// <summary>
        /// Sealed, so the style always follows the field editor's EditorControlType.
        /// </summary>
        public sealed override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            switch (FieldEditor.EditorControlType)
            {
                case MessageFieldEditor.EditorControl.ModalDialog:
                    return UITypeEditorEditStyle.Modal;
                
                case MessageFieldEditor.EditorControl.FixedDropDown:
                case MessageFieldEditor.EditorControl.ResizableDropDown:
                    return UITypeEditorEditStyle.DropDown;

                default:
                    return UITypeEditorEditStyle.None;
            }
        }

        public override bool IsDropDownResizable
        {
            get
            {
                return FieldEditor.EditorControlType == MessageFieldEditor.EditorControl.ResizableDropDown;
            }
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IWindowsFormsEditorService edSvc = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

            switch (FieldEditor.EditorControlType)
            {
                case MessageFieldEditor.EditorControl.ModalDialog:
                    // Modal edits get only a show-dialog callback, while drop-down edits also get
                    // CloseDropDown so the field editor can close the drop-down itself.
                    return FieldEditor.PerformEdit(value, (f) => edSvc.ShowDialog(f));
                
                case MessageFieldEditor.EditorControl.FixedDropDown:
                case MessageFieldEditor.EditorControl.ResizableDropDown:
                    return FieldEditor.PerformEdit(value, (c) => edSvc.DropDownControl(c), edSvc.CloseDropDown);
           
                default:
                    // Any other control kind leaves the value unchanged.
                    return value;
            }
        }
    }
}

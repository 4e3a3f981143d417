/*
 * Lets a user edit a value that is one instance of several sub-structure types grouped under a
 * classified structure descriptor. The descriptor is looked up once in the constructor. The value
 * is shown as the long name of its current sub-structure. Its editable properties are the common
 * fields followed by the current sub-structure's own fields. Picking another name, from the
 * drop-down list or from text, builds a new default instance of that sub-structure's type.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ixnedex.Host.MessageFramework;
using System;
using System.ComponentModel;

namespace SharedControls.MessageEditor.Fields
{
    public class ClassifiedStructureEditor : MessageFieldEditor
    {
        /// <summary>
        /// Null when the field's type has no classified structure descriptor. Members other than
        /// CanEditType use it without a check, so they rely on CanEditType having returned true.
        /// </summary>
        private IClassifiedStructureDescriptor desc;

        public ClassifiedStructureEditor(MessageEditorInfo info, IFieldDescriptor field, int listIndex)
            : base(info, field, listIndex)
        {
            desc = info.Management.GetCustomTypeDescriptor(Type) as IClassifiedStructureDescriptor;
        }

        public override bool CanEditType
        {
            get { return desc != null; }
        }

        public override byte Priority
        {
            get { return Byte.MaxValue; }
        }

        public override bool SupportsSubProperties
        {
            get { return true; }
        }

        public override EditorControl EditorControlType
        {
            get { return EditorControl.ResizableDropDown; }
        }

        public override object ConvertFromString(string str)
        {
            foreach (ISubStructureDescriptor subStruct in desc.GetSubStructures())
            {
                // Each sub structure's target type is resolved to its structure descriptor.
                // A name with no match returns null.
                IStructureDescriptor descStruct = (IStructureDescriptor)Info.Management.GetCustomTypeDescriptor(subStruct.TargetType);
                // Compares case-insensitively under the current culture. If two sub-structures
                // share a long name, the first in GetSubStructures order wins.
                if (descStruct.LongName.Equals(str, StringComparison.CurrentCultureIgnoreCase))
                {
                    // Uses the type's parameterless constructor, so nothing from any earlier value
                    // is carried into the new instance.
                    return Activator.CreateInstance(descStruct.Type);
                }
            }
            return null;
        }

        public override string ConvertToString(object obj)
        {
            // Throws NotSupportedException when obj's exact type is not one of the sub-structure
            // target types.
            return GetCurrentSubStructure(obj).LongName;
        }

        public override IEnumerable<PropertyDescriptor> GetSubProperties(object currentValue)
        {
            // The loop variable shadows the field, hence this.desc. Common fields are always
            // yielded before the fields of the current sub-structure.
            foreach (IFieldDescriptor desc in this.desc.GetCommonFields())
            {
                yield return new MessagePropertyDescriptor(Info, desc, MessageFieldFlags.None);
            }

            // This is an iterator, so the lookup runs only when enumeration reaches this point. An
            // unmatched value type throws at that moment, not when the method is called.
            IStructureDescriptor subStruct = GetCurrentSubStructure(currentValue);
            foreach (IFieldDescriptor desc in subStruct.GetFields())
            {
                yield return new MessagePropertyDescriptor(Info, desc, MessageFieldFlags.None);
            }
        }

        /// <summary>
        /// The selection is read straight after showDropDown returns. The result therefore reflects
        /// the user's pick only if that call returns once the drop-down has closed.
        /// </summary>
        public override object PerformEdit(object originalValue, Action<Control> showDropDown, MethodInvoker closeDropDown)
        {
            ListBox listBox = new ListBox() { BorderStyle = BorderStyle.None, IntegralHeight = false };
            List<IStructureDescriptor> subStructs = desc.GetSubStructures().Select(
                s => (IStructureDescriptor)Info.Management.GetCustomTypeDescriptor(s.TargetType)).ToList();
            foreach (IStructureDescriptor s in subStructs)
            {
                listBox.Items.Add(s.LongName);
            }

            // Matches by exact type. If the current value is none of the sub-structures, the index
            // is -1 and no item is preselected.
            int currentIndex = subStructs.FindIndex(s => s.Type == originalValue.GetType());
            if (currentIndex >= 0)
                listBox.SelectedIndex = currentIndex;

            listBox.Click += (sender, e) => { closeDropDown(); };
            showDropDown(listBox);

            int selectedIndex = listBox.SelectedIndex;
            // Choosing the type already in use returns originalValue untouched, keeping its field
            // values. Only a different type yields a fresh instance.
            if (selectedIndex >= 0 && selectedIndex != currentIndex)
            {
                return Activator.CreateInstance(subStructs[selectedIndex].Type);
            }

            return originalValue;
        }

        private IStructureDescriptor GetCurrentSubStructure(object current)
        {
            foreach (ISubStructureDescriptor subDesc in desc.GetSubStructures())
            {
                // Uses exact type equality, so an instance of a subclass of a target type is not
                // matched.
                if (current.GetType() == subDesc.TargetType)
                {
                    return (IStructureDescriptor)Info.Management.GetCustomTypeDescriptor(subDesc.TargetType);
                }
            }

            throw new NotSupportedException();
        }
    }
}

using System;
using System.Collections;
using System.Diagnostics;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.HostLibs
{	
	/// <summary>
	/// Provides functionality to walk all fields in an IMessagePart, executing
	/// a pair of actions when getting to a field.  One action is executed for
	/// structures and lists, while another action is executed for basic types.
	/// 
	/// Since it's possible to examine inside new fields (ie, DbrEntry might
	/// have U32 fields within it, not just Byte fields) it needs to walk down
	/// the chain, so the analysis of each lower field has to be performed along
	/// the way.  Basically, perform a Depth-First Search.
	/// 
	/// The actions are kept as parameters so that the same Walk-down technique
	/// can be applied to many different fields.
	/// </summary>
	public class MessageWalker
	{
        private Action<object, IFieldDescriptor, int> basicAction;
        private Action<object, IFieldDescriptor, int> enumAction;
        private Action<IFieldDescriptor, int> structureAction;
        private Action<IFieldDescriptor, IListFieldInfo> listAction;
        private Action itemFinished;

		public MessageManagement MsgMgmt { get; private set; }
        public IMessagePart Message { get; private set; }

		public MessageWalker(MessageManagement msgMgmt, IMessagePart message)
		{
            this.MsgMgmt = msgMgmt;
            this.Message = message;
		}

        /// <summary>
        /// A negative index means a plain field read through its descriptor. Otherwise parent is
        /// the list and index picks the element.
        /// </summary>
        public static object GetValue(IFieldDescriptor field, object parent, int index)
        {
            return index < 0 ? field.GetValue(parent) : ((IList)parent)[index];
        }

        public static void SetValue(IFieldDescriptor field, object parent, int index, object value)
        {
            if (index < 0)
            {
                field.SetValue(parent, value);
            }
            else
            {
                ((IList)parent)[index] = value;
            }
        }

        public static string GetValueString(IFieldDescriptor field, object parent, int index)
        {
            return GetValueString(MessageWalker.GetValue(field, parent, index), field.DisplayMode);
        }

        public static string GetValueString(object val, FieldDisplayMode mode)
        {
            switch(mode)
            {
                case FieldDisplayMode.Hex:
                    // Hex format only works for integer values. Other types throw a
                    // FormatException.
                    return String.Format("{0:X}", val);
                case FieldDisplayMode.Normal:
                default:
                    return String.Format("{0}", val);
            }
        }

        /// <summary>
        /// Walk the message, completing an action as basic types are encountered.
        /// </summary>
        public void Walk(Action<object, IFieldDescriptor, int> basicAct,
            Action<IFieldDescriptor, int> structAct, Action<IFieldDescriptor, IListFieldInfo> listAct, Action itemDone)
        {
            basicAction = basicAct;
            // This overload gives enums the same handling as basic types.
            enumAction = basicAct;
            structureAction = structAct;
            listAction = listAct;
            itemFinished = itemDone;

            ForAllFields();
        }

        /// <summary>
        /// Walk the message, completing an action as basic types are encountered.
        /// </summary>
        /// <param name="action"></param>
        public void Walk(Action<object, IFieldDescriptor, int> action)
        {
            basicAction = action;
            enumAction = action;
            // No-op actions stand in for the ones not given, so the walk never has to check for
            // null.
            structureAction = (a, b) => { };
            listAction = (a, b) => { };
            itemFinished = () => { };

            ForAllFields();
        }

        /// <summary>
        /// Walk the message, completing an action as basic types are encountered.
        /// </summary>
        public void Walk(Action<object, IFieldDescriptor, int> basicAct, Action<object, IFieldDescriptor, int> enumAct,
            Action<IFieldDescriptor, int> structAct, Action<IFieldDescriptor, IListFieldInfo> listAct, Action itemDone)
        {
            basicAction = basicAct;
            enumAction = enumAct;
            structureAction = structAct;
            listAction = listAct;
            itemFinished = itemDone;

            ForAllFields();
        }
        
        private void ForAllFields()
		{
			IMessageDescriptor md = MsgMgmt.GetMessageDescriptor(Message.MessageID);

            // Requests and responses of the same message ID have different field sets.
            IFieldDescriptor[] fields = (Message is IMessageRequest) ? md.GetRequestFields() : md.GetResponseFields();

			foreach (IFieldDescriptor field in fields)
			{
			    ForField(Message, field);
			}
		}

	    private void ForField(object parent, IFieldDescriptor field)
	    {
	        IListFieldInfo listInfo = field.GetListInfo();

	        // Every list is bracketed by listAction and itemFinished, with each element walked in
	        // between, so callers can nest their output.
	        if(listInfo != null)
	        {
                listAction(field, listInfo);
                ForEachListElement(parent, field);
                itemFinished();
            }
            else
	        {
                ICustomTypeDescriptor descr = MsgMgmt.GetCustomTypeDescriptor(field.FieldType);
	            ForType(parent, field, descr, -1);
	        }
	    }

	    private void ForEachListElement(object parent, IFieldDescriptor field)
        {
            ICustomTypeDescriptor elementDescr = MsgMgmt.GetCustomTypeDescriptor(field.GetListInfo().ElementType);

            // If the list value is null, a NullReferenceException is thrown here.
            IList array = (IList)field.GetValue(parent);
            for (int i = 0; i < array.Count; i++)
            {
                ForType(array, field, elementDescr, i);
            }
        }

        private void ForType(object parent, IFieldDescriptor field, ICustomTypeDescriptor typeDesc, int index)
        {
            // Fields that cannot be read give a null value. Any children of such a field are then
            // walked with a null parent.
            Object value = index < 0 ? (field.CanGetValue ? field.GetValue(parent): null) : ((IList)parent)[index];

            if (typeDesc is IStructureDescriptor)
            {
                // Structures, like lists, are bracketed by structureAction and itemFinished around
                // their fields.
                structureAction(field, index);
                foreach (IFieldDescriptor structField in (typeDesc as IStructureDescriptor).GetFields())
                {
                    ForField(value, structField);
                }
                itemFinished();
            }
            else if (typeDesc is IClassifiedStructureDescriptor)
            {
                IClassifiedStructureDescriptor classDesc = typeDesc as IClassifiedStructureDescriptor;
                structureAction(field, index);

                ForClassified(value, classDesc);
                itemFinished();
            }
            else if (typeDesc is IEnumDescriptor)
            {
                // Enum and basic actions get the parent and index rather than the value, so they
                // can call GetValue or SetValue themselves.
                enumAction(parent, field, index);
            }
            else
            {
                basicAction(parent, field, index);
            }
        }

        private void ForClassified(object value, IClassifiedStructureDescriptor classDesc)
        {
            // Handle "normal" (non-classifier), common fields
            foreach (IFieldDescriptor classField in classDesc.GetCommonFields())
            {
                IFieldDescriptor field = classField;
                ForField(value, field);
            }

            // Handle this particular substructure of a classified structure type
            // Find the default substructure as well ...
            object classifierValue = classDesc.ClassifierField.GetValue(value);
            ISubStructureDescriptor defSub = null;
            ISubStructureDescriptor matchedSub = null;

            foreach (ISubStructureDescriptor sub in classDesc.GetSubStructures())
            {
                if (!sub.IsDefault)
                {
                    // If more than one substructure matches, the last one wins.
                    if(classifierValue.Equals(sub.ClassifierValue))
                    {
                        matchedSub = sub;
                    }
                }
                else
                {
                    defSub = sub;
                }
            }

            // If we didn't find a match, use the default
            if(matchedSub == null)
            {
                // When nothing matches and there is no default, only debug builds report it. In
                // release builds matchedSub stays null and the next line throws.
                Debug.Assert(defSub != null);
                matchedSub = defSub;
            }

            IStructureDescriptor subDesc = (IStructureDescriptor)MsgMgmt.GetCustomTypeDescriptor(matchedSub.TargetType);

            // Walk down the fields within the matching substructure
            foreach (IFieldDescriptor classField in subDesc.GetFields())
            {
                IFieldDescriptor field = classField;
                ForField(value, field);
            }
        }
    }
}

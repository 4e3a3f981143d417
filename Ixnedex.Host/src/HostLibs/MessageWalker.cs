using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.HostLibs
{
    /// <summary>
    /// Allows actions to be performed to all of the fields in a message structure.
    /// </summary>
    public class MessageWalker
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the MessageWalker type.
        /// </summary>
        /// <param name="msgMgmt">The message management object holding the individual messages.</param>
        /// <param name="parent">
        /// The parent object that action needs to be performed on.
        /// The value generally needs to be a request, a response, or a message field.
        /// </param>
        public MessageWalker(MessageManagement msgMgmt, object parent)
        {
            // Neither argument is checked here; a null MsgMgmt or Parent fails later during Walk.
            MsgMgmt = msgMgmt;
            Parent = parent;
            // By default, structure fields whose value is not an ICustomType are reported once as
            // basic fields rather than recursed into.
            RecurseWellKnownTypes = false;
        }

        #endregion Constructors

        #region Public Methods

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="action">The action to perform.</param>
        public void Walk(Action<MessageElement> action)
        {
            // The default case.
            Walk(action, a => { }, a => { }, () => { });
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="basicAct">The action to perform on basic fields.</param>
        /// <param name="complexAct">The action to perform on complex fields.</param>
        /// <param name="itemDone">An action to perform on completion of a complex field.</param>
        public void Walk(Action<MessageElement> basicAct, Action<MessageElement> complexAct, Action itemDone)
        {
            // Uses complexAct for both structures and lists.
            Walk(basicAct, complexAct, e => itemDone());
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="basicAct">The action to perform on basic fields.</param>
        /// <param name="complexAct">The action to perform on structure and list fields.</param>
        /// <param name="itemDone">An action to perform on completion of a complex field.</param>
        public void Walk(Action<MessageElement> basicAct, Action<MessageElement> complexAct, Action<MessageElement> itemDone)
        {
            Walk(basicAct, complexAct, complexAct, itemDone);
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="basicAct">The action to perform on basic fields.</param>
        /// <param name="structAct">The action to perform on structure fields.</param>
        /// <param name="listAct">The action to perform on list fields.</param>
        /// <param name="itemDone">An action to perform on completion of a complex field.</param>
        public void Walk(Action<MessageElement> basicAct, Action<MessageElement> structAct, Action<MessageElement> listAct, Action itemDone)
        {
            Walk(basicAct, structAct, listAct, e => itemDone());
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="basicAct">The action to perform on basic fields.</param>
        /// <param name="structAct">The action to perform on structure fields.</param>
        /// <param name="listAct">The action to perform on list fields.</param>
        /// <param name="itemDone">An action to perform on completion of a complex field.</param>
        public void Walk(Action<MessageElement> basicAct, Action<MessageElement> structAct, Action<MessageElement> listAct, Action<MessageElement> itemDone)
        {
            // Enums share the basic action; no overload lets a caller set enumAction separately.
            // The actions are kept in fields, so one walker must not run two walks at once.
            basicAction = basicAct;
            enumAction = basicAct;
            structureAction = structAct;
            listAction = listAct;
            itemFinished = itemDone;

            // Throws NotSupportedException if Parent is an IList; lists must go through WalkList.
            ForAllFields();
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="field">The current iList.</param>
        /// <param name="action">The action to perform.</param>
        public void WalkList(IFieldDescriptor field, Action<MessageElement> action)
        {
            // The default case.
            WalkList(field, action, a => { }, a => { }, () => { });
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="field">The current iList.</param>
        /// <param name="basicAct">The action to perform on basic fields.</param>
        /// <param name="structAct">The action to perform on structure fields.</param>
        /// <param name="listAct">The action to perform on list fields.</param>
        /// <param name="itemDone">An action to perform on completion of a complex field.</param>
        public void WalkList(IFieldDescriptor field, Action<MessageElement> basicAct, Action<MessageElement> structAct, Action<MessageElement> listAct, Action itemDone)
        {
            WalkList(field, basicAct, structAct, listAct, e => itemDone());
        }

        /// <summary>
        /// Does some work for all fields in a given object.
        /// </summary>
        /// <param name="field">The current iList.</param>
        /// <param name="basicAct">The action to perform on basic fields.</param>
        /// <param name="structAct">The action to perform on structure fields.</param>
        /// <param name="listAct">The action to perform on list fields.</param>
        /// <param name="itemDone">An action to perform on completion of a complex field.</param>
        public void WalkList(IFieldDescriptor field, Action<MessageElement> basicAct, Action<MessageElement> structAct, Action<MessageElement> listAct, Action<MessageElement> itemDone)
        {
            // Same action setup as Walk; the list itself gets no listAction or itemFinished call,
            // only its elements are visited.
            basicAction = basicAct;
            enumAction = basicAct;
            structureAction = structAct;
            listAction = listAct;
            itemFinished = itemDone;

            // Parent must itself be the list; field describes its element type through
            // GetListInfo.
            if (Parent is System.Collections.IList)
                ForEachListElement((System.Collections.IList)Parent, field);
            else
                throw new InvalidOperationException("Parent object is not a list");
        }

        #endregion Public Methods

        #region Public Properties

        /// <summary>
        /// Gets the message management object holding the individual messages.
        /// </summary>
        public MessageManagement MsgMgmt { get; private set; }

        /// <summary>
        /// Gets the parent object to use.  Normally would be a request,
        /// reply, or message field.
        /// </summary>
        public object Parent { get; private set; }

        /// <summary>
        /// Gets or sets whether fields which rely on a custom type should be recursed,
        /// or should be considered a basic field.  Some custom types, like ParamPair,
        /// encapsulate more complex underlying structures.  This might not be desirable
        /// to walk through, in which case RecurseWellKnownTypes should be set to false.
        /// </summary>
        public bool RecurseWellKnownTypes { get; set; }

        #endregion Public Properties

        #region Private Members

        /// <summary>
        /// Called for all basic fields.
        /// </summary>
        Action<MessageElement> basicAction;

        /// <summary>
        /// Called for all enum fields.
        /// </summary>
        Action<MessageElement> enumAction;

        /// <summary>
        /// Called for all structure objects.
        /// </summary>
        Action<MessageElement> structureAction;

        /// <summary>
        /// Called for all iLists.
        /// </summary>
        Action<MessageElement> listAction;

        /// <summary>
        /// Called when a complex field is completed.
        /// </summary>
        Action<MessageElement> itemFinished;

        /// <summary>
        /// Returns the most-derived-to-least walk's last class still implementing inter, i.e. the
        /// highest ancestor that implements it. Example: C : B : A, where A implements the
        /// interface, returns A. Returns null if subClass does not implement it.
        /// </summary>
        static Type GetBaseImplementer(Type subClass, Type inter)
        {
            // Walk the tree until we are as high as we can go, and then the next level
            // down is the class that first implemented this class.
            Type cur = subClass;
            Type found = null;

            // BaseType becomes null past object, but object implements no interface, so the loop
            // stops before cur is null.
            while (cur.GetInterfaces().Contains(inter))
            {
                found = cur;
                cur = cur.BaseType;
            }

            return found;
        }


        /// <summary>
        /// Does all work on the complex object.
        /// </summary>
        void ForAllFields()
        {
            // Lists have no descriptor of their own; their element type is only known from the
            // owning field.
            if (Parent is System.Collections.IList)
                throw new NotSupportedException("Must use WalkList for ILists");

            // A list of fields for this object.
            IEnumerable<IFieldDescriptor> fields = Enumerable.Empty<IFieldDescriptor>();

            // First, we need to see if we have an IMessagePart.  If so,
            // then we should get our information from the message descriptor
            // rather than our custom type descriptor.
            if (Parent is IMessagePart)
            {
                // If the message ID has no descriptor, msg is null and the next step throws
                // NullReferenceException.
                IMessageDescriptor msg = MsgMgmt.GetMessageDescriptor((Parent as IMessagePart).MessageID);
                // Any message part that is not a request is walked with the response fields.
                bool isReq = (Parent is IMessageRequest);

                // Set up our fields.
                fields = isReq ? msg.GetRequestFields() : msg.GetResponseFields();
            }
            // Otherwise, we have a custom type that we're supposed to be dealing with.
            else
            {
                var t = Parent.GetType();

                // Look for a custom type, in the case of someone asking us to walk through a
                // MessageParamPair, which implements ICustomType but is really a ParamPair.
                if (typeof(ICustomType).IsAssignableFrom(t))
                    t = GetBaseImplementer(t, typeof(ICustomType));

                // Get the custom type descriptor.
                var customTypeDesc = MsgMgmt.GetCustomTypeDescriptor(t);

                // If this is null, then we don't support this custom type.
                if (customTypeDesc == null)
                    throw new NotSupportedException("Parent is of unsupported type: " + Parent.GetType());
                else if (customTypeDesc is IStructureDescriptor)
                    fields = ((IStructureDescriptor)customTypeDesc).GetFields();
                else if (customTypeDesc is IClassifiedStructureDescriptor)
                    fields = GetClassifiedFields(Parent, (IClassifiedStructureDescriptor)customTypeDesc);
                else
                    throw new NotSupportedException("Invalid ICustomTypeDescriptor type");
            }

            // Iterate through all fields.
            foreach (var field in fields)
            {
                // Fields without a value are skipped inside ForField.
                ForField(Parent, field);
            }
        }

        /// <summary>
        /// Does work on a given field.
        /// </summary>
        /// <param name="parent">The parent to use.</param>
        /// <param name="field">The field to work on.</param>
        void ForField(object parent, IFieldDescriptor field)
        {
            // Absent optional fields produce no callbacks at all, not even for lists.
            if (!field.GetHasValue(parent))
                return;

            var listInfo = field.GetListInfo();

            // If we're dealing with an ilist, then do stuff.
            if (listInfo != null)
            {
                // Index -1 marks the element as the list field itself rather than one of its
                // entries.
                var item = new MessageElement(parent, field, -1);
                listAction(item);
                // listAction runs before the entries and itemFinished after, so callers can
                // bracket the entries.
                ForEachListElement((System.Collections.IList)field.GetValue(parent), field);
                itemFinished(item);
            }
            // Otherwise, we're dealing with a straight field, so do stuff.
            else
            {
                // Null for plain types with no descriptor; ForType then falls through to the basic
                // action.
                var fieldType = MsgMgmt.GetCustomTypeDescriptor(field.FieldType);
                ForType(parent, field, fieldType, -1);
            }
        }

        /// <summary>
        /// Works on each list element.
        /// </summary>
        /// <param name="list">The list to work on.</param>
        /// <param name="field">The field for the list.</param>
        void ForEachListElement(System.Collections.IList list, IFieldDescriptor field)
        {
            // The element descriptor is looked up once for the whole list; null elements still get
            // visited.
            var fieldType = MsgMgmt.GetCustomTypeDescriptor(field.GetListInfo().ElementType);

            for (int i = 0; i < list.Count;++i)
            {
                // The list is passed as the parent, so ForType reads the entry by index instead of
                // through the field.
                ForType(list, field, fieldType, i);
            }
        }

        /// <summary>
        /// Given a field type, iterates through all of the values in the field and calls the approprite method.
        /// </summary>
        /// <param name="parent">The field's parent object.</param>
        /// <param name="field">The field.</param>
        /// <param name="typeDesc">The field's type.</param>
        /// <param name="index">The index, if it is in a list.</param>
        void ForType(object parent, IFieldDescriptor field, ICustomTypeDescriptor typeDesc, int index)
        {
            object obj;

            // A negative index means a direct field; a field that cannot be read is reported with
            // a null value.
            if (index < 0)
                	obj = field.CanGetValue ? field.GetValue(parent) : null;
            else
                obj = ((System.Collections.IList)parent)[index];

            var thisObj = new MessageElement(parent, field, index);

            // The type is a complex data type.
            if (typeDesc is IStructureDescriptor)
            {
                // If we have a custom type, or we are supposed to recursively treat WellKnownTypes as
                // a primitive, then call into our structure action.
                if (obj is ICustomType || RecurseWellKnownTypes)
                {
                    structureAction(thisObj);

                    // Sub-fields are read from the field's value, so each nested level uses its
                    // own object as parent.
                    foreach (var subField in ((IStructureDescriptor)typeDesc).GetFields())
                    {
                        ForField(obj, subField);
                    }

                    itemFinished(thisObj);
                }
                // Otherwise, treat the type as a primitive.
                else
                {
                    basicAction(thisObj);
                }
            }
            // The type is a custom type for a structure that has a classifier.
            else if (typeDesc is IClassifiedStructureDescriptor && obj != null)
            {
                var classDesc = typeDesc as IClassifiedStructureDescriptor;

                // Classified structures are always expanded, regardless of RecurseWellKnownTypes.
                structureAction(thisObj);
                ForClassified(obj, classDesc);
                itemFinished(thisObj);
            }
            // The type is an enum.
            else if (typeDesc is IEnumDescriptor)
            {
                enumAction(thisObj);
            }
            else
            {
                // If not, then we're dealing with a basic field.
                basicAction(thisObj);
            }
        }

        /// <summary>
        /// Gets a structure, and all fields for that structure.
        /// </summary>
        /// <param name="value">The structure to check.</param>
        /// <param name="classDesc">The classifier to use.</param>
        /// <returns>An enumerable to iterate through all fields.</returns>
        IEnumerable<IFieldDescriptor> GetClassifiedFields(object value, IClassifiedStructureDescriptor classDesc)
        {
            // First, do all base classes.
            foreach (var subField in classDesc.GetCommonFields())
                yield return subField;

            // Next, walk all sub classes.
            IStructureDescriptor structDesc = (IStructureDescriptor)MsgMgmt.GetCustomTypeDescriptor(value.GetType());

            // Common fields always come before the sub-structure's own fields.
            foreach (var subField in structDesc.GetFields())
                yield return subField;
        }


        /// <summary>
        /// Given a classifier, walks through all of the common base classes,
        /// and all of the derived classes which need to be walked through.
        /// </summary>
        /// <param name="value">The object.</param>
        /// <param name="classDesc">The descriptor for the object.</param>
        void ForClassified(object value, IClassifiedStructureDescriptor classDesc)
        {
            // Iteration is lazy, so the sub-structure lookup happens only after all common fields
            // were walked.
            foreach (var field in GetClassifiedFields(value, classDesc))
            {
                ForField(value, field);
            }
        }

        #endregion Private Members
    }
}

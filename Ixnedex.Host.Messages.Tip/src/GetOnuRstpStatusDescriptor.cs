/*
 * Describes the get-RSTP-status message pair (ID 0x1B9) to the message framework: its request and
 * response types, display text, category and field layout. Unlike the loop-detect descriptor, it
 * defines no converters, so both converter sequences are empty. Two nested field descriptors give
 * typed access to message properties. Target works on request and response, and Param, of type
 * OnuRstpStatusParam, works on the response only. Each descriptor chooses the property by the
 * parent object's runtime type and throws for a null or unrelated parent.
 */
using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class GetOnuRstpStatusDescriptor : MessageDescriptor
    {
        #region Definiton Overrides

        #region Message Type
        public override Type RequestType { get { return typeof(GetOnuRstpStatusRequest); } }
        public override Type ResponseType { get { return typeof(GetOnuRstpStatusResponse); } }
        /// <summary>
        /// Shares the Rstp category with the loop-detect pair (0x1BA) and set pair (0x1BB) but
        /// keeps its own ID.
        /// </summary>
        public override ushort MessageID { get { return 0x1B9; } }
        #endregion 

        #region Text
        public override string ShortName { get { return "GetOnuRstpStatus"; } }
        public override string LongName { get { return "Get ONU RSTP Status"; } }
        public override string Description { get { return "Get ONU RSTP status (per port or global)"; } }
        #endregion

        #region Category
        public override ICategory Category { get { return Categories.Rstp; } }
        #endregion

        #region Converters
        /// <summary>
        /// Each read returns a new empty array, so callers that enumerate converters simply see
        /// none rather than null.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }
        #endregion

        #region Field Access
        /// <summary>
        /// Target comes first and Param second. GetIDFields, GetRequestFields and GetResponseFields
        /// each return a subset of this list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[2];

            fields[0] = new TargetIDFieldDescriptor();
            fields[1] = new ParamResponseFieldDescriptor();

            return fields;
        }

        /// <summary>
        /// Target alone is the ID field, the one field listed for both request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];

            fields[0] = new TargetIDFieldDescriptor();

            return fields;
        }

        /// <summary>
        /// The request's only field is Target, so building a request through the field list sets
        /// just this one value.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[1];

            fields[0] = new TargetIDFieldDescriptor();

            return fields;
        }

        /// <summary>
        /// Same fields as GetAllFields, because Param is listed only for the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            IFieldDescriptor[] fields = new IFieldDescriptor[2];

            fields[0] = new TargetIDFieldDescriptor();
            fields[1] = new ParamResponseFieldDescriptor();

            return fields;
        }
        #endregion

        #endregion

        #region Local Field Definitions
        /// <summary>
        /// Handles just the two RSTP-status classes. Any other parent, including the loop-detect
        /// messages, reaches the ArgumentException branch.
        /// </summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName { get { return "Target"; } }
            public override string LongName { get { return "Target"; } }
            public override string Description { get { return "Target ONU or ONU port"; } }

            public override TaggedLabelBase GetValue(object parent)
            {
                // Null is tested first so the type tests below never call GetType on a null
                // reference.
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuRstpStatusRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuRstpStatusRequest)parent;
                    return message.Target;
                }
                else if (parent != null && typeof(GetOnuRstpStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuRstpStatusResponse)parent;
                    return message.Target;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Value is passed straight to the message property; any null check on it is left to
            /// that property.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuRstpStatusRequest).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuRstpStatusRequest)parent;
                    message.Target = value;
                }
                else if (parent != null && typeof(GetOnuRstpStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuRstpStatusResponse)parent;
                    message.Target = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }
        }
        /// <summary>
        /// Its value type is OnuRstpStatusParam rather than the loop-detect parameter type,
        /// although both descriptors use the short name Param.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<OnuRstpStatusParam>
        {
            public override string ShortName { get { return "Param"; } }
            public override string LongName { get { return "Param"; } }
            public override string Description { get { return "ONU RSTP status parameters"; } }

            /// <summary>
            /// Accepts only GetOnuRstpStatusResponse. A GetOnuRstpStatusRequest parent falls
            /// through to ArgumentException.
            /// </summary>
            public override OnuRstpStatusParam GetValue(object parent)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuRstpStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuRstpStatusResponse)parent;
                    return message.Param;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            }

            /// <summary>
            /// Mirrors GetValue: the response is the only accepted parent, so status parameters can
            /// be written only into a response object.
            /// </summary>
            public override void SetValue(object parent, OnuRstpStatusParam value)
            {
                if (parent == null)
                {
                    throw new ArgumentNullException("parent");
                }
                else if (parent != null && typeof(GetOnuRstpStatusResponse).IsAssignableFrom(parent.GetType()))
                {
                    var message = (GetOnuRstpStatusResponse)parent;
                    message.Param = value;
                }
                else
                {
                    throw new ArgumentException("parent was not of correct type for this field");
                }
            } 
        }
        #endregion
    }
}

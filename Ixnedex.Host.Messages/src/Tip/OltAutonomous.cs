/*
 * Describes the developer diagnostic exchange with message ID 0x147. The response type carries no
 * payload. The internal descriptor registers the request and response pair as an autonomous
 * message whose only field is the request's ResponseLengths list. The response's MessageID and the
 * descriptor's MessageId must agree, both 0x147, so the framework can pair them. A nested field
 * descriptor reads and writes the request's property, so tooling can edit the list through the
 * descriptor without touching the request type directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// OLT Multi-Part Autonomous Test
    /// Diagnostic message to test OLT multi-part messages
    /// </summary>
    public class OltMultiPartAutonomousTestResponse : Ixnedex.Host.MessageFramework.PackableNotifyBase, Ixnedex.Host.MessageFramework.IMessageResponse, IEquatable<OltMultiPartAutonomousTestResponse>
    {
        public OltMultiPartAutonomousTestResponse() { }
        ushort Ixnedex.Host.MessageFramework.IMessagePart.MessageID { get { return 0x147; } }


        /// <summary>
        /// With no fields to compare, any non-null response equals any other, and only a null
        /// argument returns false.
        /// </summary>
        public bool Equals(OltMultiPartAutonomousTestResponse other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            return true;
        }

        /// <summary>
        /// Writes nothing, matching the zero returned by GetByteLength; Unpack likewise consumes no
        /// bytes from the reader.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
        }

        public override void Unpack(BinaryReader reader)
        {
        }

        public virtual int GetByteLength()
        {
            int size = 0;
            return size;
        }

        /// <summary>
        /// A new instance is a complete copy because the response holds no state.
        /// </summary>
        public OltMultiPartAutonomousTestResponse Clone()
        {
            OltMultiPartAutonomousTestResponse ret = new OltMultiPartAutonomousTestResponse();
            return ret;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }
    }

    /// <summary>
    /// OLT Multi-Part Autonomous Test
    /// Diagnostic message to test OLT multi-part messages
    /// </summary>
    internal class OltMultiPartAutonomousTestDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public OltMultiPartAutonomousTestDescriptor()
            : base
            (
                /*MessageRequestType*/       typeof(OltMultiPartAutonomousTestRequest),
                /*MessageResponseType*/      typeof(OltMultiPartAutonomousTestResponse),
                /*MessageId*/                0x147,
                /*Name*/                     "OltMultiPartAutonomousTest",
                /*FriendlyName*/             "OLT Multi Part Autonomous Test",
                /*Description*/              "Test OLT multi-part message autonomous messages",
                /*MessageCategory*/          Categories.Developer
            )
        {
        }

        /// <summary>
        /// Autonomous is the only option returned, and both converter properties return empty
        /// arrays.
        /// </summary>
        public override Ixnedex.Host.MessageFramework.MessageOptions Options { get { return Ixnedex.Host.MessageFramework.MessageOptions.Autonomous; } }
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> RequestConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[] { }; } }
        public override IEnumerable<Ixnedex.Host.MessageFramework.IMessageConverter> ResponseConverters { get { return new Ixnedex.Host.MessageFramework.IMessageConverter[] { }; } }

        public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetAllFields()
        {
            Ixnedex.Host.MessageFramework.IFieldDescriptor[] fields =
            {
                new OltMultiPartAutonomousTest_Request_ResponseLengthsFieldDescriptor(),
            };
			return fields;
        }

		/// <summary>
		/// The request fields are the full field set because the one field, ResponseLengths,
		/// belongs to the request; the response has none to describe.
		/// </summary>
		public override IEnumerable<Ixnedex.Host.MessageFramework.IFieldDescriptor> GetRequestFields()
        {
			return GetAllFields();
        }


        /// <summary>
        /// The total size of the message to be divided up and returned (sum of these values)
        /// </summary>
        private class OltMultiPartAutonomousTest_Request_ResponseLengthsFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<System.UInt16>, OltMultiPartAutonomousTestRequest>
        {
            public OltMultiPartAutonomousTest_Request_ResponseLengthsFieldDescriptor() 
                : base("ResponseLengths", "Response Lengths", "The total size of the message to be split up and returned (the sum of these values)")
            {
            }
            /// <summary>
            /// All four list settings are passed as null, so no minimum or maximum entry count,
            /// special entry type or default entry is given for this list.
            /// </summary>
            public override Ixnedex.Host.MessageFramework.IListFieldInfo GetListInfo() { return new Ixnedex.Host.MessageFramework.ListFieldInfo<System.UInt16>(/*minEntries*/null,/*maxEntries*/null,/*specialEntryType*/null,/*defaultEntry*/null); }
            /// <summary>
            /// Gets and sets go straight to the request's ResponseLengths property, so any checks
            /// in that property's setter also apply to values set here.
            /// </summary>
            public override Ixnedex.Host.MessageFramework.BoundedList<System.UInt16> GetValue(OltMultiPartAutonomousTestRequest parent) { return parent.ResponseLengths; }
            public override void SetValue(OltMultiPartAutonomousTestRequest parent, Ixnedex.Host.MessageFramework.BoundedList<System.UInt16> value) { parent.ResponseLengths = value; }
        }
    }
}

/*
 * Holds the reply that carries a target port label and a pass-through statistics block, and
 * registers it with the message framework through a descriptor. The response serializes by
 * delegating to its two parts, target first and then statistics, and reads them back in place in
 * that same order. The descriptor pairs this response with its request type under one message ID.
 * Its nested field descriptors give the framework typed get and set access to Target, ResetOnRead
 * and Param on whichever of the two message objects carries each field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Common;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// OLT port LACP pass-through statistics
    /// </summary>
    public sealed class GetOltLacpPassThroughStatsLegacyResponse : PackableBase, IMessageResponse, IEquatable<GetOltLacpPassThroughStatsLegacyResponse>
    {
        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOltLacpPassThroughStatsLegacyResponse()
        {
            // Both parts are created up front because Unpack fills the existing instances in
            // place, and Pack, Equals, GetByteLength and Clone dereference them without null
            // checks; with the null-rejecting setters, this keeps Target and Param non-null for
            // the object's lifetime.
            target = new PortLabel();
            param = new PassThroughStatsParams();
        }

        #region MessageFields

        PortLabel target;

        /// <summary>
        /// Target OLT port
        /// </summary>
        public PortLabel Target
        {
            get
            {
                return target;
            }
            set
            {
                // Rejecting null here keeps the non-null invariant that serialization relies on;
                // the Target field descriptor's SetValue also goes through this setter, so a null
                // passed there ends in the same ArgumentNullException.
                if (value == null)
                    throw new ArgumentNullException();
                target = value;
            }
        }

        /// <summary>
        /// Holds the statistics body; it can be replaced only through the setter below, which
        /// refuses null.
        /// </summary>
        PassThroughStatsParams param;

        /// <summary>
        /// LACP statistics body
        /// </summary>
        public PassThroughStatsParams Param
        {
            get
            {
                return param;
            }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                param = value;
            }
        }

        /// <remarks/>
        ushort IMessagePart.MessageID
        {
            // Returns the same value the descriptor's MessageID reports for this message.
            get { return 0x00F8; }
        }

        #endregion

        #region IEquatable<GetOltLacpPassThroughStatsLegacyResponse>

        /// <summary>
        /// Equals override. Calls Equals on all fields
        /// </summary>
        /// <param name="other">The object to be compared</param>
        /// <returns>A bool representing equals</returns>
        public bool Equals(GetOltLacpPassThroughStatsLegacyResponse other)
        {
            // A null argument compares unequal rather than throwing; otherwise the parts are
            // compared in turn and the method returns false at the first one that differs.
            if (Object.ReferenceEquals(other, null))
                return false;

            if (!this.Target.Equals(other.Target))
                return false;

            if (!this.Param.Equals(other.Param))
                return false;

            return true;
        }

        #endregion
        #region IBytePackable

        /// <summary>
        /// Packs the message into bytes in the given BinaryWriter
        /// </summary>
        /// <param name="writer">The BinaryWriter object to write the serialized message in</param>
        public override void Pack(BinaryWriter writer)
        {
            // Target is written before Param and Unpack reads in the same order, so reordering
            // either method on its own would misalign every byte read after the port label.
            Target.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// Unpacks the message from the given BinaryReader
        /// </summary>
        /// <param name="reader">The BinaryReader object to read the deserialized message from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Reads into the instances already held instead of creating new ones, so it depends on
            // the constructor or a setter having supplied them.
            Target.Unpack(reader);
            Param.Unpack(reader);
        }

        /// <summary>
        /// Gets the total number of bytes this message will take
        /// </summary>
        /// <returns>The size in bytes</returns>
        public int GetByteLength()
        {
            // The total is just the two parts' own lengths, with no header or padding, which
            // matches exactly what Pack writes.
            int length = 0;
            length += Target.GetByteLength();   // Find the size in bytes
            length += Param.GetByteLength();   // Find the size in bytes

            return length;
        }

        #endregion

        /// <summary>
        /// Creates a deepcopy of this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        public GetOltLacpPassThroughStatsLegacyResponse Clone()
        {
            // The new object starts with default parts from its constructor, and the next two
            // lines replace them with clones of this object's parts; how deep the copy goes rests
            // on each part's own Clone.
            GetOltLacpPassThroughStatsLegacyResponse toReturn = new GetOltLacpPassThroughStatsLegacyResponse();
            toReturn.Target = this.Target.Clone();
            toReturn.Param = this.Param.Clone();
            return toReturn;
        }

        #region ICloneable members
        /// <summary>
        /// Creates a deepcopy of this object.
        /// </summary>
        /// <returns>A clone of this object.</returns>
        object ICloneable.Clone()
        {
            // Forwards to the typed Clone, so callers holding only the interface get the same
            // copy.
            return this.Clone();
        }
        #endregion
    }

    #region Descriptor
    /// <summary>
    /// Supplies the framework with this message's request and response types, ID, display names,
    /// category and field accessors; each accessor method builds a new array of new descriptor
    /// instances on every call.
    /// </summary>
    internal sealed class GetOltLacpPassThroughStatsLegacyDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetOltLacpPassThroughStatsLegacyRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetOltLacpPassThroughStatsLegacyResponse); }
        }

        public override ushort MessageID
        {
            get { return 0x00F8; }
        }

        public override string ShortName
        {
            get { return "GetOltLacpPassThroughStatsLegacy"; }
        }

        public override string LongName
        {
            get { return "Get OLT LACP Pass-Through Stats (Legacy)"; }
        }

        public override string Description
        {
            get { return "OLT port LACP pass-through statistics"; }
        }

        public override ICategory Category
        {
            get { return Categories.Orphan; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            // No converters in either direction; each read returns a fresh empty array.
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] { }; }
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Lists fields from both sides: Target is shared, ResetOnRead is read only from the
            // request and Param only from the response.
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(),
				new ResetOnReadRequestFieldDescriptor(),
				new ParamResponseFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Target alone identifies the message and is the one field listed for both the request
            // and the response.
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(),
				new ResetOnReadRequestFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new TargetIDFieldDescriptor(),
				new ParamResponseFieldDescriptor()
            };
        }

        #region Field Descriptor
        /// <summary>
        /// Gives typed access to Target on either message type by testing the runtime type of
        /// parent against the request type first and then the response type.
        /// </summary>
        private class TargetIDFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get { return "Target"; }
            }

            public override string LongName
            {
                get { return "Target"; }
            }

            public override string Description
            {
                get { return "Target OLT port"; }
            }

            public override PortLabel GetValue(object parent)
            {
                // A null parent throws ArgumentNullException, and an object of any other type
                // falls through to ArgumentException.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltLacpPassThroughStatsLegacyRequest)parent).Target;
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltLacpPassThroughStatsLegacyResponse)parent).Target;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOltLacpPassThroughStatsLegacyRequest)parent).Target = value;
                else if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltLacpPassThroughStatsLegacyResponse)parent).Target = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for ResetOnRead, which only the request type exposes; a response object passed
        /// to GetValue or SetValue is rejected with ArgumentException.
        /// </summary>
        private class ResetOnReadRequestFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<bool>
        {
            public override string ShortName
            {
                get { return "ResetOnRead"; }
            }

            public override string LongName
            {
                get { return "Reset On Read"; }
            }

            public override string Description
            {
                get { return "Set to reset stats after read"; }
            }

            public override bool GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyRequest).IsAssignableFrom(parent.GetType()))
                    return ((GetOltLacpPassThroughStatsLegacyRequest)parent).ResetOnRead;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, bool value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyRequest).IsAssignableFrom(parent.GetType()))
                    ((GetOltLacpPassThroughStatsLegacyRequest)parent).ResetOnRead = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        /// <summary>
        /// Accessor for Param, which only the response type exposes; a request object is rejected
        /// with ArgumentException, and a null value given to SetValue fails inside the Param
        /// setter.
        /// </summary>
        private class ParamResponseFieldDescriptor : Ixnedex.Host.MessageFramework.FieldDescriptor<PassThroughStatsParams>
        {
            public override string ShortName
            {
                get { return "Param"; }
            }

            public override string LongName
            {
                get { return "Param"; }
            }

            public override string Description
            {
                get { return "LACP statistics body"; }
            }

            public override PassThroughStatsParams GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyResponse).IsAssignableFrom(parent.GetType()))
                    return ((GetOltLacpPassThroughStatsLegacyResponse)parent).Param;
                throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, PassThroughStatsParams value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent != null && typeof(GetOltLacpPassThroughStatsLegacyResponse).IsAssignableFrom(parent.GetType()))
                    ((GetOltLacpPassThroughStatsLegacyResponse)parent).Param = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        #endregion //Field Descriptor
    }
    #endregion //Descriptor
}

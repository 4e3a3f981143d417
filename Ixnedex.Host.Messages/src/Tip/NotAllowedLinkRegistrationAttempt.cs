/*
 * Defines message 0x8014, which is a list of link MAC addresses with no count field, plus the
 * descriptors that expose it to the message framework. The wire body is just the MACs back to
 * back. Unpack therefore infers the count from the remaining bytes of the reader's underlying
 * stream, and the stream must hold only this message's body. The message descriptor supplies the
 * IDs, names and field list. The field descriptor reads and writes LinkMacs through the message's
 * property, so the property's null and bounds checks apply there too.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	/// <summary>
	/// Sent by the OLT when one or more links try to register but are not on the list of allowed links
	/// </summary>
    public class NotAllowedLinkRegistrationAttemptMessage : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<NotAllowedLinkRegistrationAttemptMessage>
    {
        /// <summary>
        /// Created once in the constructor. Its minimum and maximum entry counts act as fixed
        /// bounds that any replacement list must match.
        /// </summary>
        private BoundedList<MacAddress> linkMacs;
        public NotAllowedLinkRegistrationAttemptMessage()
        {
            linkMacs = new BoundedList<MacAddress>();
        }





		#region properties

        /// <summary>
        /// Link MAC addresses
        /// </summary>
        public BoundedList<MacAddress> LinkMacs
        {
            get
            {
                return this.linkMacs;
            }
            set
            {
                if (value == LinkMacs)
                    return;

                if (value == null)
                    throw new ArgumentNullException();


                // A replacement list must carry the same MinimumEntries and MaximumEntries as the
                // current one. This keeps the bounds set at construction for the life of the
                // message.
                if (value.MinimumEntries != linkMacs.MinimumEntries || value.MaximumEntries != linkMacs.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                linkMacs = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMacs"));
            }
        }

		#endregion
        #region IMessagePart

        UInt16 IMessagePart.MessageID
        {
            get { return 0x8014; }
        }

        #endregion
        #region Equality

        public bool Equals(NotAllowedLinkRegistrationAttemptMessage other)
        {
            if (other == null)
                return false;

            if (!LinkMacs.EntriesEqual(other.LinkMacs))
                return false;

            return true;
        }
        #endregion

        #region Packing

        /// <summary>
        /// Each MAC is written directly after the previous one. Three links produce 18 bytes, and
        /// an empty list writes nothing.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            for (int i = 0; i < LinkMacs.Count; ++i)
            {
                LinkMacs[i].Pack(writer);
            }
        }
        #endregion
        #region Unpacking

        /// <summary>
        /// Clears the list first, so old entries are lost even if reading then fails. Position and
        /// Length require a seekable stream. An empty body leaves an empty list. Any exception from
        /// reading or adding an entry, such as a trailing partial MAC, surfaces as
        /// MessageUnpackException("LinkMacs").
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                LinkMacs.Clear();
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    MacAddress newItem = new MacAddress();
                    newItem.Unpack(reader);
                    LinkMacs.Add(newItem);
                }
            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("LinkMacs");
            }
        }
        #endregion
        #region IHasByteLength Members

        /// <summary>
        /// Assumes 6 bytes per MAC, so for example 4 entries give 24 bytes. This matches what Pack
        /// writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int total = 0;

            // LinkMacs
            total += 6 * LinkMacs.Count;
            return total;
        }
        #endregion
        #region ICloneable Members

        public NotAllowedLinkRegistrationAttemptMessage Clone()
        {
            var m = new NotAllowedLinkRegistrationAttemptMessage();
            // Assigning through the setter means the cloned list must keep the original bounds, or
            // the bounds check throws ArgumentException.
            m.LinkMacs = LinkMacs.Clone();
            return m;
        }

        object 
#line hidden
ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
    }

    /// <summary>
    /// The ID 0x8014 passed to the base constructor is the same value the message reports through
    /// IMessagePart.MessageID.
    /// </summary>
    internal class NotAllowedLinkRegistrationAttemptDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Registered in the Telbezo category with ID 0x8014. Unlike OamDebugPacketDescriptor, it does
        /// not override Options.
        /// </summary>
        public NotAllowedLinkRegistrationAttemptDescriptor() :
            base(null, typeof(NotAllowedLinkRegistrationAttemptMessage), 0x8014, "NotAllowedLinkRegistrationAttempt", "Not Allowed Link Registration Attempt", "Sent by the OLT when one or more links try to register but are not on the list of allowed links", Categories.Telbezo)
        {
        }

        #region IMessageDescriptor Members


        /// <summary>
        /// Both converter properties return new empty arrays, so no request or response conversion
        /// is offered for this message.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { 
                } as IMessageConverter[];
            }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { 
                } as IMessageConverter[];
            }
        }

        /// <summary>
        /// GetAllFields and GetResponseFields both list only the LinkMacs field and build new
        /// descriptor instances on every call.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new NotAllowedLinkRegistrationAttempt_Response_LinkMacsFieldDescriptor()
                } as IFieldDescriptor[];
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new NotAllowedLinkRegistrationAttempt_Response_LinkMacsFieldDescriptor()
                } as IFieldDescriptor[];
        }
        #endregion
    }

    #region NotAllowedLinkRegistrationAttempt Response Fields
    #region NotAllowedLinkRegistrationAttempt_Response_LinkMacsFieldDescriptor

    /// <summary>
    /// Links the LinkMacs property to the framework as a list-valued field. GetListInfo reports
    /// MacAddress as the element type.
    /// </summary>
    internal class NotAllowedLinkRegistrationAttempt_Response_LinkMacsFieldDescriptor : FieldDescriptor<BoundedList<MacAddress>, NotAllowedLinkRegistrationAttemptMessage>
    {
        public NotAllowedLinkRegistrationAttempt_Response_LinkMacsFieldDescriptor() :
            base("LinkMacs", "Link Macs", "Link MAC addresses")
        {
        }

        #region IFieldDescriptor Members


        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<MacAddress>();
        }
        #endregion
        public override BoundedList<MacAddress> GetValue(NotAllowedLinkRegistrationAttemptMessage parent)
        {
            return parent.LinkMacs;
        }

        /// <summary>
        /// Goes through the property setter, so a null value or a list with different bounds throws
        /// here as well.
        /// </summary>
        public override void SetValue(NotAllowedLinkRegistrationAttemptMessage parent, BoundedList<MacAddress> value)
        {
            parent.LinkMacs = value;
        }
    }

    #endregion

    #endregion
}

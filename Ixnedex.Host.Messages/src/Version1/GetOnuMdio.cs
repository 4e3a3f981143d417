/*
 * Defines the response half of the ONU MDIO read message, its descriptor under message ID 0x62,
 * and a persistent helper for one register. The descriptor pairs GetOnuMdioResponse with
 * GetOnuMdioRequest. It treats Port and Reg as ID fields and Mask and Val as response data, and
 * offers converters to the set messages at ID 0x63. OnuMdioUtil keeps Port, Reg, Mask and Val
 * between calls. TryGet sends Port and Reg and copies the whole reply back on success; TrySet
 * sends all four values and refreshes only Port and Reg from the reply.
 */
using System;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.MessageFramework.Constraints;
using Ixnedex.Host.MessageFramework.Filters;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using System.Collections.Generic;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Represents a(n) GetOnuMdio response message.
    /// </summary>
    #pragma warning disable 1591 // disables missing xml-comment tag
    public class GetOnuMdioResponse : Version1.GetOnuMdioResponseBase, IMessageResponse, IMessagePart, ICloneable, IEquatable<GetOnuMdioResponse>
    {
        #region Constructors
        
        public GetOnuMdioResponse()
            : base() { }
        #endregion

        #region Overridden Packing and Unpacking members
        /// <summary>
        /// Packs the message arguments to a binary stream.
        /// </summary>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // No fields are added beyond the base, so packing, unpacking and length all come from
            // the base.
            base.Pack(writer);
        }
        /// <summary>
        /// Unpacks the message arguments from a binary stream.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }
        /// <summary>
        /// Returns the length of the data in bytes when packed.
        /// </summary>
        public override int GetByteLength()
        {
            // The length equals the base's packed size, since nothing is added here.
            int length = 0;// reset variable to make sure its clean.
            length += base.GetByteLength();
            return length;
        }
        #endregion

        #region IMessagePart Members

        /// <summary>
        /// Uses the same ID, 0x62, that the descriptor registers.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x62; } }

        #endregion

        #region IEquatable<ResponseMessageClass> Members

        /// <summary>
        /// Determines whether the specified <see cref="GetOnuMdioResponse"/> is structurally equivalent to this <see cref="GetOnuMdioResponse"/>.
        /// </summary>
        /// <param name="other"> The <see cref="GetOnuMdioResponse"/> to compare with this <see cref="GetOnuMdioResponse"/>.</param>
        public bool Equals(GetOnuMdioResponse other)
        {
            // A null argument is never equal; otherwise the base decides.
            if (other == null) return false;

            return base.Equals(other);
        }

        #endregion

		#region ICloneable
        /// <summary>
        /// Returns a deep copy of the <see cref="GetOnuMdioResponse"/>.
        /// </summary>
        public GetOnuMdioResponse Clone()
        {
            // Port goes through PortLabel.Clone; Reg, Mask and Val are 16-bit values and are
            // assigned directly.
            GetOnuMdioResponse retVal = new GetOnuMdioResponse();
			
            retVal.Port = this.Port.Clone();
            retVal.Reg = this.Reg;
            retVal.Mask = this.Mask;
            retVal.Val = this.Val;

            return retVal;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        #endregion

		/// <summary>
		/// Converts the current message to its equivalent <see cref="SetOnuMdioRequest"/>.
		/// </summary>
        public SetOnuMdioRequest ToSetRequest()
		{
			// All four fields carry over, so a register value just read can be sent back as a set
			// request.
			SetOnuMdioRequest retVal = new SetOnuMdioRequest();
			retVal.Port = Port.Clone();
			retVal.Reg = Reg;// ID Field
			retVal.Mask = Mask;
			retVal.Val = Val;
			return retVal;
		}
    }
    
    #region Descriptors

    /// <summary>
    /// Registers the request and response types under ID 0x62 with their names, description and the
    /// ONU low-level category.
    /// </summary>
    class GetOnuMdioDescriptor : MessageDescriptor
    {
        public GetOnuMdioDescriptor()
            : base(typeof(GetOnuMdioRequest), typeof(GetOnuMdioResponse), 0x62, "GetOnuMdio", "Get ONU MDIO", "ONU MDIO register read/write", Categories.OnuLowLevel)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // A get request converts to a Set ONU MDIO response (ID 0x63) through the static
                // adapter below; each read of the property builds a new array.
                return new IMessageConverter[]
                       {
                           new MessageConverter<GetOnuMdioRequest,SetOnuMdioResponse>("Set ONU MDIO Response", 0x63, ToSetResponse)
                       };
            }
        }
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // A get response converts to a Set ONU MDIO request that carries all four fields.
                return new IMessageConverter[]
                       {
                           new MessageConverter<GetOnuMdioResponse,SetOnuMdioRequest>("Set ONU MDIO Request", 0x63, ToSetRequest)
                       };
            }
        }

        /// <summary>
        /// Method-group adapters for the converters; each one forwards to the instance conversion
        /// on the source message.
        /// </summary>
        private static SetOnuMdioResponse ToSetResponse(GetOnuMdioRequest source)
        {
            return source.ToSetResponse();
        }
        private static SetOnuMdioRequest ToSetRequest(GetOnuMdioResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Union of the request and response lists, with the ID fields first.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOnuMdio_IDField_PortFieldDescriptor(),
                        new GetOnuMdio_IDField_RegFieldDescriptor(),
                        new GetOnuMdio_Response_MaskFieldDescriptor(),
                        new GetOnuMdio_Response_ValFieldDescriptor()
                   };
        }

        /// <summary>
        /// Port and Reg together are the ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOnuMdio_IDField_PortFieldDescriptor(),
                        new GetOnuMdio_IDField_RegFieldDescriptor()
                   };
        }

        /// <summary>
        /// A get request carries only the two ID fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOnuMdio_IDField_PortFieldDescriptor(),
                        new GetOnuMdio_IDField_RegFieldDescriptor()
                   };
        }

        /// <summary>
        /// The response repeats both ID fields and adds Mask and Val.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
                   {

                        new GetOnuMdio_IDField_PortFieldDescriptor(),
                        new GetOnuMdio_IDField_RegFieldDescriptor(),
                        new GetOnuMdio_Response_MaskFieldDescriptor(),
                        new GetOnuMdio_Response_ValFieldDescriptor()
                   };
        }
    }
    
    /// <summary>
    /// Port is shared by request and response, so accessors exist for both bases.
    /// </summary>
    class GetOnuMdio_IDField_PortFieldDescriptor : FieldDescriptor<PortLabel, GetOnuMdioRequestBase, GetOnuMdioResponseBase>
    {
        public GetOnuMdio_IDField_PortFieldDescriptor() : base("Port", "Port", "ONU port") { }
        public override PortLabel GetValue(GetOnuMdioRequestBase parent) { return parent.Port; }
        public override void SetValue(GetOnuMdioRequestBase parent, PortLabel value) { parent.Port = value; }
        public override PortLabel GetValue(GetOnuMdioResponseBase parent) { return parent.Port; }
        public override void SetValue(GetOnuMdioResponseBase parent, PortLabel value) { parent.Port = value; }
    }

    /// <summary>
    /// Reg is also shared; it is an unsigned 16-bit number from 0 to 65535.
    /// </summary>
    class GetOnuMdio_IDField_RegFieldDescriptor : FieldDescriptor<UInt16, GetOnuMdioRequestBase, GetOnuMdioResponseBase>
    {
        public GetOnuMdio_IDField_RegFieldDescriptor() : base("Reg", "Reg", "Register number") { }
        public override UInt16 GetValue(GetOnuMdioRequestBase parent) { return parent.Reg; }
        public override void SetValue(GetOnuMdioRequestBase parent, UInt16 value) { parent.Reg = value; }
        public override UInt16 GetValue(GetOnuMdioResponseBase parent) { return parent.Reg; }
        public override void SetValue(GetOnuMdioResponseBase parent, UInt16 value) { parent.Reg = value; }
    }
     
    /// <summary>
    /// Mask exists only on the response base.
    /// </summary>
    class GetOnuMdio_Response_MaskFieldDescriptor : FieldDescriptor<UInt16, GetOnuMdioResponseBase>
    {
        public GetOnuMdio_Response_MaskFieldDescriptor() : base("Mask", "Mask", "Register bit mask") { }
        public override UInt16 GetValue(GetOnuMdioResponseBase parent) { return parent.Mask; }
        public override void SetValue(GetOnuMdioResponseBase parent, UInt16 value) { parent.Mask = value; }
    }
     
    /// <summary>
    /// Val likewise exists only on the response base.
    /// </summary>
    class GetOnuMdio_Response_ValFieldDescriptor : FieldDescriptor<UInt16, GetOnuMdioResponseBase>
    {
        public GetOnuMdio_Response_ValFieldDescriptor() : base("Val", "Val", "Register value") { }
        public override UInt16 GetValue(GetOnuMdioResponseBase parent) { return parent.Val; }
        public override void SetValue(GetOnuMdioResponseBase parent, UInt16 value) { parent.Val = value; }
    }
    #endregion
}
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Provides an easy way to update and recreate an ONU MDIO register value.
    /// </summary>
    public class OnuMdioUtil : PackableNotifyBase, ICloneable, IEquatable<OnuMdioUtil>
    {
        #region Private Members

        /// <summary>
        /// Connection for TryGet and TrySet. It is null after the parameterless constructor until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;

		private PortLabel port;
        private UInt16 reg;
        private UInt16 mask;
        private UInt16 val;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new <see cref="OnuMdioUtil"/> with default parameter values.
        /// </summary>
        public OnuMdioUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
			// Defaults are a new PortLabel and zero for all three numbers. They are assigned to
			// the fields directly, so no PropertyChanged fires.
			port = new PortLabel();
			reg = (UInt16) 0;
            mask = (UInt16) 0;
            val = (UInt16) 0;
        }
        /// <summary>
        /// Initializes a new <see cref="OnuMdioUtil"/> with default parameter values.
        /// </summary>
        public OnuMdioUtil() : this(null) { }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or Sets the 'port' field.
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // An equal Port returns without notifying. Null throws ArgumentNullException, so
                // port stays non-null after construction.
                if (value == Port) return;
                if (value == null) throw new System.ArgumentNullException();
                port = (PortLabel) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }
		
        /// <summary>
        /// Gets or Sets the 'reg' field.
        /// </summary>
        public UInt16 Reg
        {
            get { return reg; }
            set
            {
                // Same early-return rule for each 16-bit value.
                if (value == Reg) return;
                reg = (UInt16) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Reg"));
            }
        }
		
        /// <summary>
        /// Gets or Sets the 'mask' field.
        /// </summary>
        public UInt16 Mask
        {
            get { return mask; }
            set
            {
                if (value == Mask) return;
                mask = (UInt16) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mask"));
            }
        }
		
        /// <summary>
        /// Gets or Sets the 'val' field.
        /// </summary>
        public UInt16 Val
        {
            get { return val; }
            set
            {
                if (value == Val) return;
                val = (UInt16) value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Val"));
            }
        }
		
        #endregion

        #region Methods
        /// <summary>
        /// Replaces only the connection; the register settings are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a 'Get ONU MDIO' message.
        /// </summary>
        public void Get()
        {
            // Unlike TryGet, this raises the errors recorded in the result.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// <inheritdoc cref="Version1.GetOnuMdioRequest.TrySend"/>
        /// </summary>
        public GetOnuMdioRequest.SendResult TryGet()
        {
            GetOnuMdioRequest request = new GetOnuMdioRequest();

            // Only Port and Reg are sent; Mask and Val come back in the reply.
            request.Port = Port;
			request.Reg = Reg;
			

            // Needs a non-null olt, because the request's TrySend calls Send on it.
            GetOnuMdioRequest.SendResult result = request.TrySend(olt);

            // All four properties are overwritten only on success, and each setter raises
            // PropertyChanged when its value changes.
            if (result.IsSuccess)
            {
				Port = result.Response.Port;
                Reg = result.Response.Reg;
                Mask = result.Response.Mask;
                Val = result.Response.Val;
            }
            return result;
        }
        /// <summary>
        /// Sends a 'Set ONU MDIO' message using this object.
        /// </summary>
        public void Set()
        {
            // Unlike TrySet, this raises the errors recorded in the result.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// <inheritdoc cref="Version1.SetOnuMdioRequest.TrySend"/>
        /// </summary>
        public SetOnuMdioRequest.SendResult TrySet()
        {
            // All four current values are sent.
            SetOnuMdioRequest request = new SetOnuMdioRequest();

            request.Port = Port;
			request.Reg = Reg;
			request.Mask = Mask;
			request.Val = Val;
			

            SetOnuMdioRequest.SendResult result = request.TrySend(olt);

            // Only the ID fields are refreshed from the reply; Mask and Val keep the values that
            // were sent.
            if (result.IsSuccess)
            {
				Port = result.Response.Port;
                Reg = result.Response.Reg;
            }
            return result;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Returns a clone of the <see cref="OnuMdioUtil"/> object.
        /// </summary>
        public OnuMdioUtil Clone()
        {
            // The copy shares the connection reference. Port is cloned, and the numbers are copied
            // through the setters.
            OnuMdioUtil retVal = new OnuMdioUtil(olt);
			
            retVal.Port = this.Port.Clone();
            retVal.Reg = this.Reg;
            retVal.Mask = this.Mask;
            retVal.Val = this.Val;

            return retVal;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        public bool Equals(OnuMdioUtil other)
        {
            // Only the four values are compared, not the connection.
            if (other == null) return false;
			
            if (this.Port.Equals(other.Port)
                && this.Reg.Equals(other.Reg)
                && this.Mask.Equals(other.Mask)
                && this.Val.Equals(other.Val))
                return true;

            return false;
        }
		
        #region Packable Methods

        public override void Pack(System.IO.BinaryWriter writer)
        {

			// Wire order is Port, then Reg, Mask and Val as two little-endian bytes each, six
			// bytes after Port. For example, a Val of 0x1234 is written as 0x34 then 0x12.
			Port.Pack(writer);
            writer.Write(Reg);
            writer.Write(Mask);
            writer.Write(Val);

        }

        public override void Unpack(System.IO.BinaryReader reader)
        {

            try
            {
                // Port is filled in place. Only MessageUnpackException is wrapped, with "Port" and
                // the inner FailurePath.
                Port.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Port", e.FailurePath);
            }

            try
            {
                // A stream that ends early makes ReadUInt16 throw, which becomes a
                // MessageUnpackException naming the field. Values read before the failure stay
                // assigned.
                Reg = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reg");
            }

            try
            {
                // Same wrapping, naming Mask.
                Mask = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Mask");
            }

            try
            {
                // Same wrapping, naming Val.
                Val = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Val");
            }
        }

        #endregion
    }
    #pragma warning restore 1591 // restores missing xml-comment tag warning
}

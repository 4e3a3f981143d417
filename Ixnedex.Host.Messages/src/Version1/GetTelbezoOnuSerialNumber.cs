/*
 * Defines the reply to message 235, which reports the serial-number parameters of the ONU with a
 * given MAC address, plus the descriptor that binds it to GetTelbezoOnuSerialNumberRequest. The
 * response packs the MAC first and the TelbezoOnuSerialNumberParams block after it, and unpacks
 * them in the same order. The field descriptors expose TargetMac, the ID field present in both
 * request and response, and Param, which exists only in the response.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using System.IO;

namespace Ixnedex.Host.Messages.Version1
{

    public class GetTelbezoOnuSerialNumberResponse : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetTelbezoOnuSerialNumberResponse>
    {
        
        
        /// <summary>
        /// Both fields are non-null from construction on, and their setters reject null.
        /// </summary>
        private MacAddress targetMac;
        private TelbezoOnuSerialNumberParams param;
        public GetTelbezoOnuSerialNumberResponse() 
            :base()
        {
            this.targetMac = new MacAddress();
            this.param = new TelbezoOnuSerialNumberParams();
            
        }

        public MacAddress TargetMac 
        {
            get
            {
                return targetMac;
            }
            set
            {
                // The setter stores the given MacAddress object, not a copy. A value == to the
                // current one returns without notifying.
                if(value == this.TargetMac) return;
                if(value == null) throw new ArgumentNullException();
                targetMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }

        public TelbezoOnuSerialNumberParams Param 
        {
            get
            {
                return param;
            }
            set
            {
                if(value == this.Param) return;
                if(value == null) throw new ArgumentNullException();
                param = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Param"));
            }
        }

        ushort IMessagePart.MessageID {
                get
                {
                    // Must match the id passed to GetTelbezoOnuSerialNumberDescriptor; request and
                    // response share it.
                    return 235;
                }
            }
        /// <summary>
        /// A null argument gives false. Otherwise the MAC and the parameter block must both be
        /// Equal, and Param is not compared after a MAC mismatch.
        /// </summary>
        public bool Equals(GetTelbezoOnuSerialNumberResponse other) 
        {
            if (other == null) return false;
            return this.TargetMac.Equals(other.TargetMac)
                     &&  this.Param.Equals(other.Param);
        }
        
        // ***************************************** Packing / Unpacking and size information
        public override void Pack(BinaryWriter writer)
        {
            // The order is part of the wire format, MAC then Param; Unpack and GetByteLength
            // follow it.
            this.TargetMac.Pack(writer);
            this.Param.Pack(writer);
        }
        public override void Unpack (BinaryReader reader)
        {
            // Any exception while reading the MAC, including running out of bytes, becomes
            // MessageUnpackException("TargetMac") with no inner path. For Param, a
            // MessageUnpackException keeps its inner FailurePath and other exception types pass
            // through.
            try
            {
                this.TargetMac.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }
            try
            {
                this.Param.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("Param", e.FailurePath);
            }
        }
        public virtual int GetByteLength ()
        {
            // 6 + 38 = 44 bytes: the MAC's six bytes, then 38 for Param. This must agree with what
            // Pack writes.
            int length = 0;
            length += 6;
            length += 38;
            return length;
        }
        
        // ***************************************** Cloning

        public GetTelbezoOnuSerialNumberResponse Clone()
        {
            // Both parts are cloned because Unpack mutates them in place; without this, unpacking
            // into the copy would change the original.
            var retval = new GetTelbezoOnuSerialNumberResponse();
            retval.TargetMac = this.TargetMac.Clone();
            retval.Param = this.Param.Clone();
            return retval;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }


        
    }
    /// <summary>
    /// Binds id 235, the same id as the response's MessageID, to the request and response types,
    /// with names, description and Telbezo category.
    /// </summary>
    class GetTelbezoOnuSerialNumberDescriptor : MessageDescriptor
    {
        public GetTelbezoOnuSerialNumberDescriptor() : base(typeof(GetTelbezoOnuSerialNumberRequest), typeof(GetTelbezoOnuSerialNumberResponse), 235, "GetTelbezoOnuSerialNumber", "Get Telbezo ONU Serial Number", "Get ONU TELBEZO serial number", Categories.Telbezo)
        {}
        public override IEnumerable<IMessageConverter> RequestConverters { get { return new IMessageConverter[0]; } }
        public override IEnumerable<IMessageConverter> ResponseConverters { get { return new IMessageConverter[0]; } }
        /// <summary>
        /// TargetMac is the ID field and the only request field; the response adds Param. Each call
        /// builds new descriptor instances.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
        return new IFieldDescriptor[]
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor(),
                new GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetIDFields() 
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields() 
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor()
            };
        }
        public override IEnumerable<IFieldDescriptor> GetResponseFields() 
        {
            return new IFieldDescriptor[] 
            {
                new GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor(),
                new GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor()
            };
        }
    }
    /// <summary>
    /// Reads and writes TargetMac on either message type through its setter, so SetValue keeps the
    /// null check and change notification.
    /// </summary>
    class GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezoOnuSerialNumberRequest, GetTelbezoOnuSerialNumberResponse>
    {
    public GetTelbezoOnuSerialNumber_IDField_TargetMacFieldDescriptor() : base("TargetMac", "Target MAC", "Target ONU MAC address") {}
        public override MacAddress GetValue (GetTelbezoOnuSerialNumberRequest parent)
        {
            return parent.TargetMac;
        }
        public override void SetValue (GetTelbezoOnuSerialNumberRequest parent, MacAddress value)
        {
            parent.TargetMac = value;
        }
        public override MacAddress GetValue (GetTelbezoOnuSerialNumberResponse parent)
        {
            return parent.TargetMac;
        }
        public override void SetValue (GetTelbezoOnuSerialNumberResponse parent, MacAddress value)
        {
            parent.TargetMac = value;
        }
    }
    /// <summary>
    /// Response only, since Param is not a request field.
    /// </summary>
    class GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor : FieldDescriptor<TelbezoOnuSerialNumberParams, GetTelbezoOnuSerialNumberResponse>
    {
    public GetTelbezoOnuSerialNumber_Response_ParamFieldDescriptor() : base("Param", "Param", "Serial number parameters") {}
        public override TelbezoOnuSerialNumberParams GetValue (GetTelbezoOnuSerialNumberResponse parent)
        {
            return parent.Param;
        }
        public override void SetValue (GetTelbezoOnuSerialNumberResponse parent, TelbezoOnuSerialNumberParams value)
        {
            parent.Param = value;
        }
    }
}

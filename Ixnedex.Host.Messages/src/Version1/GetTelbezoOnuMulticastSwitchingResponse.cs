/*
 * Models the reply from the OLT: the MAC address of the ONU it describes, followed by one byte for
 * the multicast switching mode, 7 bytes in all. The base class holds and packs the two fields with
 * change notifications. The derived response adds the message ID, cloning, and ToSetRequest, which
 * turns a configuration that was read into a request that writes it back. The internal descriptor
 * registers the Get request and response types under one message ID. It supplies converters to the
 * Set message family and lists the field descriptors: TargetOnu is the ID field in both request
 * and response, and Mode appears only in the response.
 */
using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Get TELBEZO ONU Multicast Switching.
    /// 
    /// This message will return the TELBEZO Multicast Switching configuration in the OLT for a particular ONU.
    /// </summary>
    public class GetTelbezoOnuMulticastSwitchingResponseBase : PackableNotifyBase, IEquatable<GetTelbezoOnuMulticastSwitchingResponseBase>
    {
        private MacAddress targetOnu;
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // An equal value returns early, so no notification is raised for an assignment
                // that changes nothing.
                if (value == TargetOnu)
                {
                    return;
                }
                // Null is refused, which keeps TargetOnu usable by Pack, Unpack, Equals, Clone and
                // ToSetRequest without checks.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                targetOnu = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }
        private Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuMulticastSwitchingMode mode;
        /// <summary>
        /// Get TELBEZO ONU multicast switching mode
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuMulticastSwitchingMode Mode
        {
            get
            {
                return mode;
            }
            set
            {
                // Mode needs no null check, because it is packed to one byte and built back from
                // one byte.
                if (value == Mode)
                {
                    return;
                }
                mode = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Mode"));
            }
        }

        public GetTelbezoOnuMulticastSwitchingResponseBase()
        {
            targetOnu = new MacAddress();
            // A response that has not been unpacked reports IgmpSnooping and an empty MacAddress
            // until the reply overwrites them.
            mode = Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuMulticastSwitchingMode.IgmpSnooping;
        }

        public GetTelbezoOnuMulticastSwitchingResponseBase(MacAddress targetOnu, Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuMulticastSwitchingMode mode)
            : this()
        {
            // Both values pass through their setters, so a null MAC throws here as it would in any
            // other assignment.
            TargetOnu = targetOnu;
            Mode = mode;
        }

        #region Equals
        public bool Equals(GetTelbezoOnuMulticastSwitchingResponseBase other)
        {
            if (other == null)
            {
                return false;                
            }
            if (!TargetOnu.Equals(other.TargetOnu))
            {
                return false;
            }
            // Both fields must match for two responses to compare equal.
            if (!Mode.Equals(other.Mode))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            TargetOnu.Pack(writer);
            // The mode byte comes right after the MAC bytes, and Unpack reads them back in this
            // same order.
            writer.Write((Byte)(Mode));
        }

        public override void Unpack(BinaryReader reader)
        {
            try 
            {
                // The MAC is read into the existing instance. A read failure surfaces as a
                // MessageUnpackException that names TargetOnu.
                TargetOnu.Unpack(reader);
            } 
            catch (Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try 
            {
                // The byte is cast straight to the enum, and C# does not check that it matches a
                // defined member. If the payload ends right after the six MAC bytes, ReadByte
                // fails and the error is reported as a MessageUnpackException naming Mode.
                Mode = (Ixnedex.Host.Messages.Version1.Structures.TelbezoOnuMulticastSwitchingMode)reader.ReadByte();
            } 
            catch (Exception)
            {
                throw new MessageUnpackException("Mode");
            }
        }

        public virtual int GetByteLength()
        {
            var size = 0;
            size += 6;         //TargetOnu
            // For example, 6 MAC bytes plus 1 mode byte gives a length of 7, which matches the two
            // writes in Pack.
            size += 1;            //Mode
            return size;
       }
        #endregion  
    }

    /// <summary>
    /// Get TELBEZO ONU Multicast Switching.
    /// 
    /// This message will return the TELBEZO Multicast Switching configuration in the OLT for a particular ONU.
    /// </summary>
    public class GetTelbezoOnuMulticastSwitchingResponse : GetTelbezoOnuMulticastSwitchingResponseBase,
        IMessageResponse, IEquatable<GetTelbezoOnuMulticastSwitchingResponse>, ICloneable
    {
        public GetTelbezoOnuMulticastSwitchingResponse() 
            : base()
        {}

        #region IMessagePart
        ushort IMessagePart.MessageID => (ushort) MessageID.GetTelbezoOnuMulticastSwitching;

        #endregion
        #region Equals
        public bool Equals(GetTelbezoOnuMulticastSwitchingResponse other)
        {
            if (other == null)
            {
                return false;                
            }
            if (!base.Equals(other))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            var size = base.GetByteLength();
            return size;
        }
        #endregion
        #region Generic Copy Method
        public GetTelbezoOnuMulticastSwitchingResponse Clone()
        {
            var copy = new GetTelbezoOnuMulticastSwitchingResponse();
            copy.TargetOnu = this.TargetOnu.Clone();
            // Mode is assigned directly, while the MAC is cloned so that the copy owns its own
            // address instance.
            copy.Mode = this.Mode;
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Request from Response
        public SetTelbezoOnuMulticastSwitchingRequest ToSetRequest()
        {
            // Both fields are copied, so sending the resulting Set request applies the same mode
            // to the same ONU. The MAC is cloned, so the request and this response share no
            // instance.
            var result = new SetTelbezoOnuMulticastSwitchingRequest();
            result.TargetOnu = this.TargetOnu.Clone();
            result.Mode = this.Mode;
            return result;
        }
        #endregion
    }
    
    internal class GetTelbezoOnuMulticastSwitchingDescriptor : MessageDescriptor
    {
        public GetTelbezoOnuMulticastSwitchingDescriptor() 
            : base(typeof(GetTelbezoOnuMulticastSwitchingRequest), typeof(GetTelbezoOnuMulticastSwitchingResponse), (UInt16)MessageID.GetTelbezoOnuMulticastSwitching, 
                "GetTelbezoOnuMulticastSwitching", "Get Telbezo ONU Multicast Switching", 
                "Manage TELBEZO ONU multicast switching parameters", Categories.Telbezo)
        {
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { 
                // Each read of this property builds a new array. The converter turns a Get request
                // into a Set response that is labelled with the Set message ID.
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezoOnuMulticastSwitchingRequest, SetTelbezoOnuMulticastSwitchingResponse>(
                        "Set Telbezo ONU Multicast Switching Response",
                         (UInt16)MessageID.SetTelbezoOnuMulticastSwitching,
                        ToSetResponse)
                }; 
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { 
                // This converter turns a Get response into a Set request through ToSetRequest.
                return new IMessageConverter[] {
                    new MessageConverter<GetTelbezoOnuMulticastSwitchingResponse, SetTelbezoOnuMulticastSwitchingRequest>(
                        "Set Telbezo ONU Multicast Switching Request",
                         (UInt16)MessageID.SetTelbezoOnuMulticastSwitching,
                        ToSetRequest)
                }; 
            }
        }

        private static SetTelbezoOnuMulticastSwitchingResponse ToSetResponse(GetTelbezoOnuMulticastSwitchingRequest source)
        {
            // This wrapper gives the converter a static delegate that forwards to the instance
            // method.
            return source.ToSetResponse();
        }

        private static SetTelbezoOnuMulticastSwitchingRequest ToSetRequest(GetTelbezoOnuMulticastSwitchingResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]  
            {
                new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor()
            };
        }

        /// <summary>
        /// TargetOnu is the only ID field, and it is the same field that SendResult requires the
        /// reply to echo.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]  
            {
                    new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor()
            };
        }

        /// <summary>
        /// The request lists only TargetOnu, matching the six bytes the request packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]  
            {
                new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The response fields are listed in the same order Pack writes them: the MAC first,
            // then Mode.
            return new IFieldDescriptor[]  
            {
                new GetTelbezoOnuMulticastSwitching_IDField_TargetOnuFieldDescriptor(),
                new GetTelbezoOnuMulticastSwitching_Response_ModeFieldDescriptor()
            };
        }
    }
}

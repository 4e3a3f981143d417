using System;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// This message will return the polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Configuration of the poll rate allows a tradeoff to be made between bandwidth usage and response 
    /// time to upstream bursts. Longer poll rates use less upstream bandwidth but doesn't allow as 
    /// quick of a response to bursty traffic. The per-utilization level poll rates enable tuning the 
    /// bandwidth/response time tradeoff to maximize utilization of the GPON.
    /// 
    /// Note: Polling rate must be specified for each DBA utilization level and operates identically 
    /// for each Tcont type. Set DBA Polling Rate message is used to configure the DBA polling rate.
    /// 
    /// The polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Response is identical in content to the Set DBA Polling Rate High Resolution request.
    /// </summary>
    public class GetDbaPollingRateHighResolutionResponseBase : PackableNotifyBase, IEquatable<GetDbaPollingRateHighResolutionResponseBase>
    {
        /// <summary>
        /// Holds exactly eight rates, one per utilization level; the bounds are fixed at
        /// construction and the setter keeps them.
        /// </summary>
        private BoundedList<UInt16> rates;
        /// <summary>
        /// Polling rate for level [N] (one per level, x65.5us)
        /// </summary>
        public BoundedList<ushort> Rates
        {
            get
            {
                return rates;
            }
            set
            {
                // Assigning the same list is a no-op, so no change event is raised for it.
                if (value == Rates)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement list must have the same 8..8 bounds, otherwise Pack and
                // GetByteLength would disagree on size.
                if ((value.MinimumEntries != rates.MinimumEntries) || (value.MaximumEntries != rates.MaximumEntries))
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                rates = value;
                // Raised only after the field has changed, so listeners read the new list.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Rates"));
            }
        }

        public GetDbaPollingRateHighResolutionResponseBase()
        {
            // Minimum and maximum are both eight, so the list always has eight entries.
            rates= new BoundedList<ushort>(8,8);
        }

        /// <summary>
        /// Copies the given values into the existing bounded list instead of adopting the caller's
        /// list.
        /// </summary>
        public GetDbaPollingRateHighResolutionResponseBase(IList<ushort> rates)
            : this()
        {
            this.Rates.SetEntries(rates);
        }

        #region Equals
        public bool Equals(GetDbaPollingRateHighResolutionResponseBase other)
        {
            if (other == null)
            {
                return false;                
            }
            // Compares entry by entry, so two separate lists holding the same rates count as
            // equal.
            if (!Rates.EntriesEqual(other.Rates))
            {
                return false;
            }
            return true;
        }
        #endregion

        #region IPackable
        /// <summary>
        /// Writes each rate as a 16-bit value in list order; eight rates give 16 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            for (int i0 = 0; i0 < Rates.Count; i0++)
            {   
                writer.Write((Rates)[i0]);
            }
        }

        /// <summary>
        /// Reads over the existing list in place, so the list must already hold eight entries
        /// before unpacking.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try 
            {
                for (int i0 = 0; i0 < Rates.Count; i0++)
                {   
                    (Rates)[i0] = reader.ReadUInt16();
                }
            } 
            catch (Exception)
            {
                // Any read failure, such as a message cut short, is reported against the Rates
                // field.
                throw new MessageUnpackException("Rates");
            }
        }

        public virtual int GetByteLength()
        {
            var size = 0;
            // Eight rates of two bytes each give 16 bytes; this must match the fixed list bounds.
            size += (8*2);         //Rates
            return size;
       }
        #endregion  
    }

    /// <summary>
    /// This message will return the polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Configuration of the poll rate allows a tradeoff to be made between bandwidth usage and response 
    /// time to upstream bursts. Longer poll rates use less upstream bandwidth but doesn't allow as 
    /// quick of a response to bursty traffic. The per-utilization level poll rates enable tuning the 
    /// bandwidth/response time tradeoff to maximize utilization of the GPON.
    /// 
    /// Note: Polling rate must be specified for each DBA utilization level and operates identically 
    /// for each Tcont type. Set DBA Polling Rate message is used to configure the DBA polling rate.
    /// 
    /// The polling rate per utilization level for a given GPON Tcont.
    /// 
    /// Response is identical in content to the Set DBA Polling Rate High Resolution request.
    /// </summary>
    public class GetDbaPollingRateHighResolutionResponse : GetDbaPollingRateHighResolutionResponseBase,
        IMessageResponse, IEquatable<GetDbaPollingRateHighResolutionResponse>, ICloneable
    {
        public GetDbaPollingRateHighResolutionResponse() 
            : base()
        {}

        #region IMessagePart
        ushort IMessagePart.MessageID => (ushort) MessageID.GetDbaPollingRateHighResolution;

        #endregion
        #region Equals
        public bool Equals(GetDbaPollingRateHighResolutionResponse other)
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
        /// <summary>
        /// The rates list is cloned so the copy and the original can be changed independently.
        /// </summary>
        public GetDbaPollingRateHighResolutionResponse Clone()
        {
            var copy = new GetDbaPollingRateHighResolutionResponse();
            copy.Rates = (BoundedList<UInt16>)this.Rates.Clone();
            return copy;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Request from Response
        /// <summary>
        /// Turns a get reply into a set request with the same rates, so read values can be written
        /// back unchanged.
        /// </summary>
        public SetDbaPollingRateHighResolutionRequest ToSetRequest()
        {
            var result = new SetDbaPollingRateHighResolutionRequest();
            // Cloned so later edits to the set request leave this response untouched.
            result.Rates = (BoundedList<UInt16>)this.Rates.Clone();
            return result;
        }
        #endregion
    }
    
    /// <summary>
    /// Registers the message pair under one ID and links each side to its matching set message.
    /// </summary>
    internal class GetDbaPollingRateHighResolutionDescriptor : MessageDescriptor
    {
        public GetDbaPollingRateHighResolutionDescriptor() 
            : base(typeof(GetDbaPollingRateHighResolutionRequest), typeof(GetDbaPollingRateHighResolutionResponse), (UInt16)MessageID.GetDbaPollingRateHighResolution, 
                "GetDbaPollingRateHighResolution", "Get DBA Polling Rate, High Resolution", 
                "Manage DBA polling rate (high-resolution us)", Categories.SlaControl)
        {
        }

        /// <summary>
        /// Lets a get request be turned into the set response with the same ID family.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { 
                return new IMessageConverter[] {
                    new MessageConverter<GetDbaPollingRateHighResolutionRequest, SetDbaPollingRateHighResolutionResponse>(
                        "Set DBA Polling Rate, High Resolution Response",
                         (UInt16)MessageID.SetDbaPollingRateHighResolution,
                        ToSetResponse)
                }; 
            }
        }

        /// <summary>
        /// Lets a get response be turned into a set request carrying its rates.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { 
                return new IMessageConverter[] {
                    new MessageConverter<GetDbaPollingRateHighResolutionResponse, SetDbaPollingRateHighResolutionRequest>(
                        "Set DBA Polling Rate, High Resolution Request",
                         (UInt16)MessageID.SetDbaPollingRateHighResolution,
                        ToSetRequest)
                }; 
            }
        }

        private static SetDbaPollingRateHighResolutionResponse ToSetResponse(GetDbaPollingRateHighResolutionRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetDbaPollingRateHighResolutionRequest ToSetRequest(GetDbaPollingRateHighResolutionResponse source)
        {
            return source.ToSetRequest();
        }

        /// <summary>
        /// Rates is the only field and belongs to the response, since the request is empty.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]  
            {
                new GetDbaPollingRateHighResolution_Response_RatesFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]  
            {
                new GetDbaPollingRateHighResolution_Response_RatesFieldDescriptor()
            };
        }
    }

    internal class GetDbaPollingRateHighResolution_Response_RatesFieldDescriptor : FieldDescriptor<BoundedList<UInt16>, GetDbaPollingRateHighResolutionResponseBase>
    {
        public GetDbaPollingRateHighResolution_Response_RatesFieldDescriptor() 
            : base("Rates", "Rates", "Polling rate for level [N] (one per level, x65.5us)")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Fixed eight-entry list, matching the bounds used by the message itself.
            return new ListFieldInfo<UInt16>(8, 8);
        }

        public override BoundedList<UInt16> GetValue(GetDbaPollingRateHighResolutionResponseBase parent)
        {
            return parent.Rates;
        }

        public override void SetValue(GetDbaPollingRateHighResolutionResponseBase parent, BoundedList<UInt16> value)
        {
            // Goes through the property setter, so the same null and bounds checks apply.
            parent.Rates = value;
        }
    }
}

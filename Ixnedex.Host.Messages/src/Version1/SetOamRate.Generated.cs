using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
	/// <summary>
	/// Wire layout is three single bytes in fixed order: MinRate, MaxRate, OamTimeout, three bytes
	/// in total.
	/// </summary>
	public class GetOamRateResponseBase : PackableNotifyBase, IEquatable<GetOamRateResponseBase>
    {
        private Byte minRate;
		private Byte maxRate;
		private Byte oamTimeout;
		
		#region Constructors
        public GetOamRateResponseBase()
            : base()
        {
            minRate = 0;
			maxRate = 0;
			oamTimeout = 0;
        }
        public GetOamRateResponseBase(
			Byte minRate,
			Byte maxRate,
			Byte oamTimeout)
            : this()
        {
            MinRate = minRate;
			MaxRate = maxRate;
			OamTimeout = oamTimeout;
        }
		#endregion
		
		#region Accessors
		public Byte MinRate
		{
			get { return minRate; }
			// Setting the same value raises no change notification.
			set
			{
				if (value == MinRate) return;
				minRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
			}
		}	
		public Byte MaxRate
		{
			get { return maxRate; }
			set
			{
				if (value == MaxRate) return;
				maxRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
			}
		}	
		public Byte OamTimeout
		{
			get { return oamTimeout; }
			set
			{
				if (value == OamTimeout) return;
				oamTimeout = value;
				OnPropertyChanged(new PropertyChangedEventArgs("OamTimeout"));
			}
		}
		#endregion
        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(GetOamRateResponseBase other)
        {
            // All three fields are parameters here and must all match for equality.
            if (other == null) return false;
            
			if (!MinRate.Equals(other.MinRate)) return false;
			if (!MaxRate.Equals(other.MaxRate)) return false;
			if (!OamTimeout.Equals(other.OamTimeout)) return false;
			
            return true;
        }
		
		#region Packing
		/// <summary>
		/// Write order must stay the same as in Unpack and GetByteLength, or the bytes are read
		/// into the wrong fields.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
            writer.Write(MinRate);
			writer.Write(MaxRate);
			writer.Write(OamTimeout);
        }
        /// <summary>
        /// Each read wraps any failure, such as a short stream, in MessageUnpackException naming
        /// the field that could not be read.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			try { MinRate = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("MinRate"); }
			
			try { MaxRate = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("MaxRate"); }
			
			try { OamTimeout = reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("OamTimeout"); }
			
        }
        /// <summary>
        /// One byte per field, so this is always 3; keep in step with Pack if fields are added.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;

            ret += 1;
			ret += 1;
			ret += 1;

            return ret;
        }
        #endregion

    }

    /// <summary>
    /// Set OAM rate
    /// </summary>
    public class SetOamRateRequest : GetOamRateResponseBase, IMessageRequest, IEquatable<SetOamRateRequest>, ICloneable
    {		
		/// <summary>
		/// Request and response both use ID 1; no get conversion is registered in this file to
		/// check against.
		/// </summary>
		ushort IMessagePart.MessageID { get { return 1; } }
		
		#region Constructors
		
        public SetOamRateRequest()
            : base()
        {			
		}
        /// <summary>
        /// Values go through the setters, so each raises a change notification when it differs from
        /// its zero default.
        /// </summary>
        public SetOamRateRequest(
			Byte minRate,
			Byte maxRate,
			Byte oamTimeout)
            : this()
        {
            MinRate = minRate;
			MaxRate = maxRate;
			OamTimeout = oamTimeout;
        }
		#endregion

        public SendResult TrySend(OltCommunication olt)
        {
            return new SendResult(olt.Send(this, 
				new SetOamRateResponse())
            );
        }
        public SendResult Send(OltCommunication olt)
        {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this,
				new SetOamRateResponse(),
				timeout
                ));
        }
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this,
				new SetOamRateResponse(),
				timeoutMs
				)
            );
        }
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(SetOamRateRequest other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }


        /// <summary>
        /// No ID fields exist for this message, so a successful reply is accepted without any
        /// mismatch check.
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result)
                : base(result)
            {
            }

            public new SetOamRateRequest Request
            {
                get { return (SetOamRateRequest)base.Request; }
            }

            public new SetOamRateResponse Response
            {
                get { return (SetOamRateResponse)base.Response; }
            }
        }

        #region Packing
		public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int x = base.GetByteLength();
            return x;
        }
        #endregion

#region Clone
		/// <summary>
		/// All fields are bytes, so a field-by-field copy yields a fully independent clone.
		/// </summary>
		public new SetOamRateRequest Clone()
        {
            var ret = new SetOamRateRequest();
			ret.MinRate = this.MinRate;
			ret.MaxRate = this.MaxRate;
			ret.OamTimeout = this.OamTimeout;
            return ret;
        }
        object ICloneable.Clone() { return this.Clone(); }
#endregion

		public GetOamRateResponse ToGetResponse()
        {
            var ret = new GetOamRateResponse();
            ret.MinRate = this.MinRate;
            ret.MaxRate = this.MaxRate;
            ret.OamTimeout = this.OamTimeout;
            return ret;
        }
    }

    /// <summary>
    /// Empty base: the get request and set reply carry no fields, pack to zero bytes and all
    /// compare equal when non-null.
    /// </summary>
    public class GetOamRateRequestBase : PackableNotifyBase, IEquatable<GetOamRateRequestBase>
    {		
        #region Constructors
        public GetOamRateRequestBase()
            : base()
        {
		}

		#endregion


        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(GetOamRateRequestBase other)
        {
            if (other == null) return false;
            
            // Done with parameter checks
            return true;
        }

        #region Packing
		/// <summary>
		/// Nothing is written, so the reply has an empty body.
		/// </summary>
		public override void Pack(System.IO.BinaryWriter writer)
        {
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
        }
        public virtual int GetByteLength()
        {
            int ret = 0;

            return ret;
        }
        #endregion

    }

    public class SetOamRateResponse : GetOamRateRequestBase, IMessageResponse, IEquatable<SetOamRateResponse>, ICloneable
    {
		ushort IMessagePart.MessageID { get { return 1; } }
		
		#region Constructors
        public SetOamRateResponse()
            : base()
        {
		}

		#endregion


        /// <summary>
        /// For the purposes of equality testing, the 'ID' fields denote the identity of the message
        /// the 'Base', or non-ID, fields denote message parameters.
        /// This function returns true if only the parameter fields between the messages are equal
        /// </summary>
        public bool Equals(SetOamRateResponse other)
        {
            if (other == null) return false;
            return base.Equals(other);
        }

        #region Packing
		public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }
        public override void Unpack(System.IO.BinaryReader reader)
        {			
			base.Unpack(reader);
        }
        public override int GetByteLength()
        {
            int x = base.GetByteLength();
            return x;
        }
        #endregion

#region Clone
		/// <summary>
		/// With no fields there is nothing to copy; any instance equals any other.
		/// </summary>
		public new SetOamRateResponse Clone()
        {
            var ret = new SetOamRateResponse();
            return ret;
        }
        object ICloneable.Clone() { return this.Clone(); }
#endregion

		public GetOamRateRequest ToGetRequest()
        {
            var ret = new GetOamRateRequest();
            return ret;
        }
    }
}

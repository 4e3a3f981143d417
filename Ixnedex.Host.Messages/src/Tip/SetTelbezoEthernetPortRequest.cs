using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    ///<summary>TIP Message 0x012B</summary>
    public partial class SetTelbezoEthernetPortRequest : PackableNotifyBase, IMessageRequest, IEquatable<SetTelbezoEthernetPortRequest>
    {
        /// <summary>
        /// Never null: the constructor sets a default and the setter rejects null, so Pack, Equals
        /// and Clone can dereference it without a check.
        /// </summary>
        private TelbezoOnuPortLabelBase targetPort;

        private bool flowControlEnable;

        private bool autoNegoEnable;

        private bool restartAutoNego;

        private bool phyEnable;

        /// <summary>Default constructor</summary>
        public SetTelbezoEthernetPortRequest()
        {
            // Default port label so a new request can be packed or edited before a port is chosen.
            this.targetPort = new TelbezoOnuPortLabel21();

            this.flowControlEnable = false;

            this.autoNegoEnable = false;

            this.restartAutoNego = false;

            this.phyEnable = false;
        }
		
		
		/// <summary>All-fields constructor</summary>
        public SetTelbezoEthernetPortRequest(
			TelbezoOnuPortLabelBase targetPort, 
			bool flowControlEnable, 
			bool autoNegoEnable, 
			bool restartAutoNego, 
			bool phyEnable
            ) : this()
        {
			// Goes through the properties, so a null targetPort throws ArgumentNullException and
			// each changed value raises PropertyChanged.
			this.TargetPort = targetPort;
			
			this.FlowControlEnable = flowControlEnable;
			
			this.AutoNegoEnable = autoNegoEnable;
			
			this.RestartAutoNego = restartAutoNego;
			
			this.PhyEnable = phyEnable;
        }
		
		#region Easy properties

        /// <summary>Provides easy access to the private field with the same name</summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return this.targetPort;
            }

            set
            {
                // Compared by reference before the null check, so assigning the same instance
                // raises no event.
                if (object.ReferenceEquals(value, this.TargetPort))
                    return;

                // Null is rejected because Pack and GetByteLength call members on TargetPort.
                if (value == null)
                    throw new ArgumentNullException();

                this.targetPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>Provides easy access to the private field with the same name</summary>
        public bool FlowControlEnable
        {
            get
            {
                return this.flowControlEnable;
            }

            set
            {
                // Change notification fires only when the value really changes; the same pattern
                // is used by the other bool setters.
                if (value == this.FlowControlEnable)
                    return;

                this.flowControlEnable = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("FlowControlEnable"));
            }
        }

        /// <summary>Provides easy access to the private field with the same name</summary>
        public bool AutoNegoEnable
        {
            get
            {
                return this.autoNegoEnable;
            }

            set
            {
                if (value == this.AutoNegoEnable)
                    return;

                this.autoNegoEnable = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("AutoNegoEnable"));
            }
        }

        /// <summary>Provides easy access to the private field with the same name</summary>
        public bool RestartAutoNego
        {
            get
            {
                return this.restartAutoNego;
            }

            set
            {
                if (value == this.RestartAutoNego)
                    return;

                this.restartAutoNego = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("RestartAutoNego"));
            }
        }

        /// <summary>Provides easy access to the private field with the same name</summary>
        public bool PhyEnable
        {
            get
            {
                return this.phyEnable;
            }

            set
            {
                if (value == this.PhyEnable)
                    return;

                this.phyEnable = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("PhyEnable"));
            }
        }

        #endregion

        #region IMessage implementation
        /// <summary>
        /// Request and response share ID 0x012B.
        /// </summary>
        UInt16 IMessagePart.MessageID { get { return (UInt16)(0x012b); } }
		
        /// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <returns>Sending result container object</returns>
        public SendResult TrySend(OltCommunication olt)
        {
            // A fresh response instance tells the library which type to unpack the reply into;
            // errors stay in the result instead of being thrown.
            return new SendResult(olt.Send(this ,new SetTelbezoEthernetPortResponse()));
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult Send(OltCommunication olt)
        {
            // Throws whatever error the result carries, after the same send as TrySend.
            SendResult result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeout">The timeout of sending</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
        {
            return new SendResult(olt.Send(this ,new SetTelbezoEthernetPortResponse(), timeout));
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeout">The timeout of sending</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult Send(OltCommunication olt, TimeSpan timeout)
        {
            SendResult result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeoutMs">The timeout of sending (in millisecond)</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult TrySend(OltCommunication olt, int timeoutMs)
        {
            return new SendResult(olt.Send(this ,new SetTelbezoEthernetPortResponse(), timeoutMs));
        }
		
		
		/// <summary>
        /// Sends this message in the synchronized way.
        /// </summary>
        /// <param name="olt">The communication library instance</param>
        /// <param name="timeoutMs">The timeout of sending (in millisecond)</param>
        /// <exception cref="OltErrorCodeException">Error code returned from OLT</exception>
        /// <exception cref="MessageParseException">Error occured while parsing the received message or OLT returned a bad (unresolvable) message ID</exception>
        /// <exception cref="OltTimeoutException">Response timeout</exception>
        /// <exception cref="OltCommunicationErrorException">OLT port and/or library instance are not connected to the OLT</exception>
        /// <returns>Sending result container object</returns>
        public SendResult Send(OltCommunication olt, int timeoutMs)
        {
            SendResult result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }
		
		
		
        /// <summary>
        /// Sending result container object for mapping the TIP response message
        /// </summary>
        public class SendResult : SendMessageResponse
        {
            internal SendResult(SendMessageResponse result) : base(result)
            {
                // Only on success: the reply must name the same TargetPort as the request, or the
                // pair is rejected with IDFieldMismatchException.
                if (this.IsSuccess && !this.Request.TargetPort.Equals(this.Response.TargetPort))
                {
                    throw new IDFieldMismatchException(string.Format("ID field mismatch! TargetPort value was {0}, is now {1}", Request.TargetPort, Response.TargetPort));
                }
            }
            
            /// <summary>The mapped request</summary>
            public SetTelbezoEthernetPortRequest Request { get { return (SetTelbezoEthernetPortRequest)base.Request; } }
            
	        /// <summary>The mapped response</summary>
            public SetTelbezoEthernetPortResponse Response { get { return (SetTelbezoEthernetPortResponse)base.Response; } }
        }

        #endregion

        #region IEquatable<SetTelbezoEthernetPortRequest> implementation

        public bool Equals(SetTelbezoEthernetPortRequest other)
        {
            if (other == null) { return false; }
            
            // TargetPort is never null, so calling Equals on it cannot throw; the four bools
            // follow in wire order.
            if (!this.TargetPort.Equals(other.TargetPort))
                return false; 
            
            if (!this.FlowControlEnable.Equals(other.FlowControlEnable))
                return false; 
            
            if (!this.AutoNegoEnable.Equals(other.AutoNegoEnable))
                return false; 
            
            if (!this.RestartAutoNego.Equals(other.RestartAutoNego))
                return false; 
            
            if (!this.PhyEnable.Equals(other.PhyEnable))
                return false; 
            
            return true;
        }

        #endregion

        #region IPackable implementation

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Wire order: port label, then flow control, auto-negotiation, restart
            // auto-negotiation and PHY enable, one byte each via BinaryWriter. Unpack and
            // GetByteLength must follow the same order.
            this.TargetPort.Pack(writer);
			
			writer.Write(this.FlowControlEnable);
			
			writer.Write(this.AutoNegoEnable);
			
			writer.Write(this.RestartAutoNego);
			
			writer.Write(this.PhyEnable);
			
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            try
            {
                // The port label is read through a static factory, so the concrete label type
                // comes from the stream, not from the current value.
                this.TargetPort = TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                // The field name is put in front of the inner failure path, so the error shows
                // where in the nested structure it failed.
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }
            
            try
            {
                // Any read failure, such as an end of stream, is reported as a
                // MessageUnpackException naming this field; the same applies to the three bools
                // below.
                this.FlowControlEnable = reader.ReadBoolean();
            }
            catch (Exception)
            {
				throw new MessageUnpackException("FlowControlEnable");
            }
            
            try
            {
                this.AutoNegoEnable = reader.ReadBoolean();
            }
            catch (Exception)
            {
				throw new MessageUnpackException("AutoNegoEnable");
            }
            
            try
            {
                this.RestartAutoNego = reader.ReadBoolean();
            }
            catch (Exception)
            {
				throw new MessageUnpackException("RestartAutoNego");
            }
            
            try
            {
                this.PhyEnable = reader.ReadBoolean();
            }
            catch (Exception)
            {
				throw new MessageUnpackException("PhyEnable");
            }
            
        }

        #endregion

        #region IHasByteLength

        /// <summary>
        /// Label length plus one byte for each of the four bools; for a 3-byte label that gives 3 +
        /// 4 = 7. Must match Pack.
        /// </summary>
        public virtual int GetByteLength()
        {
            int length = 0;
			
            length += this.TargetPort.GetByteLength();
			
			length += 1;
			
			length += 1;
			
			length += 1;
			
			length += 1;
			
			return length;
        }
        #endregion

        #region ICloneable

        /// <summary>
        /// Creates a deep copy of this instance
        /// </summary>
        /// <returns>The clone instance</returns>
        public SetTelbezoEthernetPortRequest Clone()
        {
            SetTelbezoEthernetPortRequest clone = new SetTelbezoEthernetPortRequest();
			
            // The port label is cloned so the copy is independent; the bools are value types and
            // copy directly.
            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.FlowControlEnable = this.FlowControlEnable;
            clone.AutoNegoEnable = this.AutoNegoEnable;
            clone.RestartAutoNego = this.RestartAutoNego;
            clone.PhyEnable = this.PhyEnable;
            
			return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion
        
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

using Ixnedex.Host.Messages.Tip.Structures;

using FieldsAndPropertiesDict = System.Collections.Generic.Dictionary<Ixnedex.Host.MessageFramework.IFieldDescriptor, System.Collections.Generic.IEnumerable<System.ComponentModel.PropertyDescriptor>>;


namespace Ixnedex.Host.Messages.Tip 
{
	#region Primitive Classes

		/// <summary>
		/// Request/command
		/// </summary>
		public class GetPortRequest : PackableNotifyBase, IMessageRequest, IEquatable<GetPortRequest>
		{
			#region Member Declarations

            private PortLabel   port;

			#endregion
		
			#region Constructors

            /// <summary>
			/// Creates default instance of GetPortRequest
			/// </summary>
			public GetPortRequest()
			{
                port = new PortLabel();
			}

            /// <summary>
			/// Creates instance of GetPortRequest specifying field values
			/// </summary>
			public GetPortRequest(PortLabel port) : this()
			{
                 Port = port;

			}
			#endregion

			#region Properties

			/// <summary>
			/// Port label information
			/// </summary>
            [Description("Port label information")]
            [ListBindable(false)]
			[global::System.Xml.Serialization.XmlElement(Order=0)]
            public  PortLabel Port
            {
                get { return port; }
                set
                {
                    // An equal value returns before the null check and raises no PropertyChanged
                    // event.
                    if (value == Port) return;
                    if (value == null) throw new ArgumentNullException();
                    port = value;
                    OnPropertyChanged(new PropertyChangedEventArgs("Port"));
                }
            }
			#endregion

			#region IMessagePart Members

            /// <summary>
            /// Message ID 21 identifies a port query on the wire. The response type must use the
            /// same ID.
            /// </summary>
            ushort IMessagePart.MessageID { get { return unchecked((ushort)(21 )); } }

		    #endregion

			#region Send Methods
			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// No exceptions are thrown here; use SendResult.ThrowErrorExceptions() to do that
			/// </summary>
			public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
			{
				// A fresh GetPortResponse is passed in as the target for the device reply on every
				// send.
				return new SendResult(olt.Send(this, new GetPortResponse()));
			}		

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// Any error will result in relevant exception being thrown
			/// </summary>
			public SendResult Send(OltCommunicationLib.OltCommunication olt)
			{
				var res = TrySend(olt); res.ThrowErrorExceptions(); return res;
			}

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// No exceptions are thrown here; use SendResult.ThrowErrorExceptions() to do that
			/// </summary>
			public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
			{
				return new SendResult(olt.Send(this, new GetPortResponse(), timeout));
			}		

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// Any error will result in relevant exception being thrown
			/// </summary>
			public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
			{
				var res = TrySend(olt, timeout); res.ThrowErrorExceptions(); return res;
			}

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// No exceptions are thrown here; use SendResult.ThrowErrorExceptions() to do that
			/// </summary>
			public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
			{
				return new SendResult(olt.Send(this, new GetPortResponse(), timeoutMs));
			}		

			/// <summary>
			/// (OPERATION METHOD) Performs blocking send of request to specified device. 
			/// Any error will result in relevant exception being thrown
			/// </summary>
			public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
			{
				var res = TrySend(olt, timeoutMs); res.ThrowErrorExceptions(); return res;
			}

		    #endregion

			#region IEquatable Implementation
            
			public bool Equals(GetPortRequest other)
            {
                if ((object)other == null) return false;

				return Port.Equals(other.Port);
			}
		    #endregion

			#region IPackable Members
            public override void Pack(BinaryWriter writer)
            {
                // The port label is the whole request body. GetByteLength counts it as 8 bytes.
                Port.Pack(writer);

            }

            public override void Unpack(BinaryReader reader)
            {
                
                try
                {
                    Port.Unpack(reader);
                }
                catch (Exception)
                {
                    // Any failure while reading the label is reported under the "Port" path, and
                    // the original exception is not kept.
                    throw new MessageUnpackException("Port");
                }

            }

            /// <summary>
            /// Gets length in bytes of object as it would be transmitted
            /// </summary>
            public virtual int GetByteLength()
            {
                // Fixed or maximum length
                int len = 0;
                // The fixed 8-byte length of the port label. This must match what PortLabel.Pack
                // writes.
                len += 8;
                return len;
            }

            public GetPortRequest Clone()
            {
                var ret = new GetPortRequest();
                // The label is cloned so that editing the copy leaves this request's Port
                // unchanged.
                ret.Port = Port.Clone();
				return ret;

            }

            object ICloneable.Clone() { return Clone(); }

            #endregion

            #region SendResult Class
            /// <summary>
            /// Result of a GetPort API call
            /// </summary>
            public class SendResult : SendMessageResponse
            {
                internal SendResult(SendMessageResponse result) : base(result)
                {
                    // Port is the identification field. On success, a reply naming a different
                    // port throws IDFieldMismatchException, even from TrySend, instead of being
                    // returned.
                    if (IsSuccess && !Request.Port.Equals(Response.Port)) throw new IDFieldMismatchException(string.Format("ID field mismatch! Port value was {0}, is now {1}",
                        Request.Port, Response.Port));
                }

                /// <summary>
                /// Original request used in API call
                /// </summary>
                public new GetPortRequest Request { get { return (GetPortRequest)base.Request; } }

                /// <summary>
                /// Response received. Only valid if IsSuccess is True.
                /// </summary>
                public new GetPortResponse Response { get { return (GetPortResponse)base.Response; } }
            }
            #endregion


		}
		

	#endregion

}

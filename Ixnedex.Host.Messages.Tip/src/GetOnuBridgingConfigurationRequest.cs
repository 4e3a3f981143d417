using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetOnuBridgingConfigurationRequest

	/// <summary>Represents a request to Get ONU Bridging Configuration</summary>
	public sealed class GetOnuBridgingConfigurationRequest : PackableBase, IMessageRequest, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetOnuBridgingConfigurationRequest>
	{
		#region Constructors

			/// <summary>Constructor</summary>
			public GetOnuBridgingConfigurationRequest()
			{
				// The ONU field starts as a fresh MacAddress and is never null, so Pack, Equals
				// and Clone can use it without checking.
				this.onu = new MacAddress();
			}

			/// <summary>Convenience constructor to allow setting properties inline</summary>
			public GetOnuBridgingConfigurationRequest(MacAddress onu)
				: this()
		{
			// This goes through the property rather than the field, so a null onu throws
			// ArgumentNullException here.
			this.Onu = onu;
		}

			#endregion

		#region Public Properties

			#region Onu

		private MacAddress onu;

		/// <summary>ONU to manage</summary>
		public MacAddress Onu
		{
			get { return this.onu; }
			set
			{
				// A null ONU is rejected so that Pack, Unpack, Equals and Clone never meet a null
				// address.
				if (value == null) throw new ArgumentNullException();
				this.onu = value;
			}
		}


			#endregion

			#endregion

		#region Overridden methods

			#region IMessagePart.MessageID

				/// <summary>The ID of GetOnuBridgingConfiguration</summary>
				UInt16 IMessagePart.MessageID
				{
					get { return (UInt16)Messages.GetOnuBridgingConfiguration; }
				}

			#endregion

			#endregion

		#region Public Methods

			/// <summary>Sends a request using OltCommunication.Send() using the default timeout</summary>
			/// <param name="olt">The OltCommunication object to send through</param>
			/// <returns>The combined request and response object form the send operation</returns>
			public SendResult Send(OltCommunication olt)
			{
				// A fresh response object is handed to Send each time, so one response instance is
				// never shared between two sends.
				return new SendResult(olt.Send(this, new GetOnuBridgingConfigurationResponse()));
			}

			/// <summary>Sends a request using OltCommunication.Send() using the supplied timeout</summary>
			/// <param name="olt">The OltCommunication object to send through</param>
			/// <param name="timeout">The maximum amount of time to wait to receive a response</param>
			/// <returns>The combined request and response object form the send operation</returns>
			public SendResult Send(OltCommunication olt, TimeSpan timeout)
			{
				return new SendResult(olt.Send(this, new GetOnuBridgingConfigurationResponse(), timeout));
			}

			/// <summary>Sends a request using OltCommunication.Send() using the supplied timeout</summary>
			/// <param name="olt">The OltCommunication object to send through</param>
			/// <param name="timeoutMs">The maximum amount of time in milliseconds to wait to receive a response</param>
			/// <returns>The combined request and response object form the send operation</returns>
			public SendResult Send(OltCommunication olt, Int32 timeoutMs)
			{
				return new SendResult(olt.Send(this, new GetOnuBridgingConfigurationResponse(), timeoutMs));
			}

			/// <summary>Represents the result of a Send()</summary>
			public sealed class SendResult : SendMessageResponse
		{
			#region Constructor
	
				internal SendResult(SendMessageResponse result)
					: base(result)
				{
					// The ONU is the ID field of this message. A successful reply must echo the
					// ONU that was asked for; if it doesn't, this throws IDFieldMismatchException
					// and no result is returned.
					if (this.IsSuccess && !Request.Onu.Equals(Response.Onu)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}

			#endregion
	
			#region Public Properties
	
					/// <summary>Request which was used to generate this response (may be null)</summary>
					public new GetOnuBridgingConfigurationRequest Request
					{
						get { return (GetOnuBridgingConfigurationRequest)base.Request; }
					}

					/// <summary>Response which was used to generate this response</summary>
					public new GetOnuBridgingConfigurationResponse Response
					{
						get { return (GetOnuBridgingConfigurationResponse)base.Response; }
					}

			#endregion
		}

			#endregion

		#region Interfaces

			#region IEquatable<GetOnuBridgingConfigurationRequest>

				/// <summary>Compares this object to another object for equatability</summary>
				/// <param name="other">The other object to compare to</param>
				/// <returns>Let b = this.Equals(a), then (for example) a == b &lt;==&gt; b == a</returns>
				public bool Equals(GetOnuBridgingConfigurationRequest other)
				{
					if (other == null) return false;

					// Only the ONU is compared, because it is the only field this request carries.
					return
					
							Onu.Equals(other.Onu)
										;
				}

			#endregion

			#region IBytePackable

				/// <summary>Write this object out to the supplied writer using little endian byte ordering</summary>
				/// <param name="writer">The writer object to write to</param>
				public override void Pack(BinaryWriter writer)
				{
					// The ONU is the whole request body. Pack writes it, Unpack reads it, and
					// GetByteLength counts its 6 bytes, so all three must change together.
					Onu.Pack(writer);
				}

				/// <summary>Read data from supplied reader using little endian byte ordering to this object</summary>
				/// <param name="reader">The reader object to read from</param>
				public override void Unpack(BinaryReader reader)
				{
					Onu.Unpack(reader);
				}

			#endregion

			#region IHasByteLength

			/// <summary>Returns the byte length of this object</summary>
			/// <returns>Returns a 32 bit integer representing the byte length</returns>
			public Int32 GetByteLength()
			{
				// The length is fixed at 6 bytes, which is the size of the ONU address.
				Int32 result = 0;

					// onu
					result += 6;

				return result;
			}

			#endregion

			#region ICloneable

				/// <summary>Makes a deep copy of this object</summary>
				/// <returns>A deep copy of this object</returns>
				public GetOnuBridgingConfigurationRequest Clone()
				{
					GetOnuBridgingConfigurationRequest result = new GetOnuBridgingConfigurationRequest();

					// The address is cloned so the copy and the original never share one
					// MacAddress object.
					result.Onu = Onu.Clone();

					return result;
				}

					#region ICloneable.Clone

					/// <summary>Makes a deep copy of this object</summary>
					/// <returns>A deep copy of this object</returns>
					Object ICloneable.Clone()
					{
						return this.Clone();
					}

					#endregion

			#endregion

			#region Conversion methods

			/// <summary>Creates a SetOnuBridgingConfigurationResponse equivalent to this object</summary>
			/// <returns>A SetOnuBridgingConfigurationResponse object which is semantically equivalent to this object</returns>
			public SetOnuBridgingConfigurationResponse ToSetResponse()
			{
				// The Set reply carries only the ONU, so the ONU is the only thing to copy.
				SetOnuBridgingConfigurationResponse result = new SetOnuBridgingConfigurationResponse();

				result.Onu = Onu.Clone();

				return result;
			}

			#endregion

			#endregion
	}

	#endregion
}

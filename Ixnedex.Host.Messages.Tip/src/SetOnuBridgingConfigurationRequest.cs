using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region SetOnuBridgingConfigurationRequest

	/// <summary>Represents a request to Set ONU Bridging Configuration</summary>
	public sealed class SetOnuBridgingConfigurationRequest : PackableBase, IMessageRequest, IMessagePart, IHasByteLength, ICloneable, IEquatable<SetOnuBridgingConfigurationRequest>
	{
		#region Constructors

			/// <summary>Constructor</summary>
			public SetOnuBridgingConfigurationRequest()
			{
				// Every field starts at its default: the learn limit is 0 and all three flags are
				// false. A request sent without setting them disables all three flags.
				this.onu = new MacAddress();
				this.aggLearnLim = new UInt16();
				this.floodUnknownDa = new Boolean();
				this.allowLocalSwitching = new Boolean();
				this.downstreamBurstTolerance = new Boolean();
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
				// A null ONU is rejected so that Pack, Equals and Clone never meet a null address.
				if (value == null) throw new ArgumentNullException();
				this.onu = value;
			}
		}


			#endregion

			#region AggLearnLim

		private UInt16 aggLearnLim;

		/// <summary>Aggregate ONU learn limit</summary>
		public UInt16 AggLearnLim
		{
			get { return this.aggLearnLim; }
			set { this.aggLearnLim = value; }
		}


			#endregion

			#region FloodUnknownDa

		private Boolean floodUnknownDa;

		/// <summary>Flood unknown DA</summary>
		public Boolean FloodUnknownDa
		{
			get { return this.floodUnknownDa; }
			set { this.floodUnknownDa = value; }
		}


			#endregion

			#region AllowLocalSwitching

		private Boolean allowLocalSwitching;

		/// <summary>Allow local switching</summary>
		public Boolean AllowLocalSwitching
		{
			get { return this.allowLocalSwitching; }
			set { this.allowLocalSwitching = value; }
		}


			#endregion

			#region DownstreamBurstTolerance

		private Boolean downstreamBurstTolerance;

		/// <summary>Enable downstream burst tolerance</summary>
		public Boolean DownstreamBurstTolerance
		{
			get { return this.downstreamBurstTolerance; }
			set { this.downstreamBurstTolerance = value; }
		}


			#endregion

			#endregion

		#region Overridden methods

			#region IMessagePart.MessageID

				/// <summary>The ID of SetOnuBridgingConfiguration</summary>
				UInt16 IMessagePart.MessageID
				{
					get { return (UInt16)Messages.SetOnuBridgingConfiguration; }
				}

			#endregion

			#endregion

		#region Public Methods

			/// <summary>Sends a request using OltCommunication.Send() using the default timeout</summary>
			/// <param name="olt">The OltCommunication object to send through</param>
			/// <returns>The combined request and response object form the send operation</returns>
			public SendResult Send(OltCommunication olt)
			{
				// The reply to a Set carries only the ONU, and SendResult checks it against the
				// request.
				return new SendResult(olt.Send(this, new SetOnuBridgingConfigurationResponse()));
			}

			/// <summary>Sends a request using OltCommunication.Send() using the supplied timeout</summary>
			/// <param name="olt">The OltCommunication object to send through</param>
			/// <param name="timeout">The maximum amount of time to wait to receive a response</param>
			/// <returns>The combined request and response object form the send operation</returns>
			public SendResult Send(OltCommunication olt, TimeSpan timeout)
			{
				return new SendResult(olt.Send(this, new SetOnuBridgingConfigurationResponse(), timeout));
			}

			/// <summary>Sends a request using OltCommunication.Send() using the supplied timeout</summary>
			/// <param name="olt">The OltCommunication object to send through</param>
			/// <param name="timeoutMs">The maximum amount of time in milliseconds to wait to receive a response</param>
			/// <returns>The combined request and response object form the send operation</returns>
			public SendResult Send(OltCommunication olt, Int32 timeoutMs)
			{
				return new SendResult(olt.Send(this, new SetOnuBridgingConfigurationResponse(), timeoutMs));
			}

			/// <summary>Represents the result of a Send()</summary>
			public sealed class SendResult : SendMessageResponse
		{
			#region Constructor
	
				internal SendResult(SendMessageResponse result)
					: base(result)
				{
					// A successful reply whose ONU differs from the one requested throws instead
					// of returning a result.
					if (this.IsSuccess && !Request.Onu.Equals(Response.Onu)) throw new IDFieldMismatchException(String.Format("ID field mismatch! Onu value was {0}, is now {1}", Request.Onu, Response.Onu));
				}

			#endregion
	
			#region Public Properties
	
					/// <summary>Request which was used to generate this response (may be null)</summary>
					public new SetOnuBridgingConfigurationRequest Request
					{
						get { return (SetOnuBridgingConfigurationRequest)base.Request; }
					}

					/// <summary>Response which was used to generate this response</summary>
					public new SetOnuBridgingConfigurationResponse Response
					{
						get { return (SetOnuBridgingConfigurationResponse)base.Response; }
					}

			#endregion
		}

			#endregion

		#region Interfaces

			#region IEquatable<SetOnuBridgingConfigurationRequest>

				/// <summary>Compares this object to another object for equatability</summary>
				/// <param name="other">The other object to compare to</param>
				/// <returns>Let b = this.Equals(a), then (for example) a == b &lt;==&gt; b == a</returns>
				public bool Equals(SetOnuBridgingConfigurationRequest other)
				{
					if (other == null) return false;

					return
					
							Onu.Equals(other.Onu)
										&& AggLearnLim.Equals(other.AggLearnLim)
										&& FloodUnknownDa.Equals(other.FloodUnknownDa)
										&& AllowLocalSwitching.Equals(other.AllowLocalSwitching)
										&& DownstreamBurstTolerance.Equals(other.DownstreamBurstTolerance)
										;
				}

			#endregion

			#region IBytePackable

				/// <summary>Write this object out to the supplied writer using little endian byte ordering</summary>
				/// <param name="writer">The writer object to write to</param>
				public override void Pack(BinaryWriter writer)
				{
					// This layout must stay byte-identical to GetOnuBridgingConfigurationResponse,
					// because the converters copy values straight between the two.
					Onu.Pack(writer);

					// The learn limit is 2 bytes, low byte first, with a range of 0 to 65535.
					writer.Write(AggLearnLim);

					writer.Write(FloodUnknownDa);

					writer.Write(AllowLocalSwitching);

					writer.Write(DownstreamBurstTolerance);
				}

				/// <summary>Read data from supplied reader using little endian byte ordering to this object</summary>
				/// <param name="reader">The reader object to read from</param>
				public override void Unpack(BinaryReader reader)
				{
					// The fields are read in the order Pack writes them. A short stream makes
					// BinaryReader throw EndOfStreamException.
					Onu.Unpack(reader);

					this.AggLearnLim = reader.ReadUInt16();

					this.FloodUnknownDa = reader.ReadBoolean();

					this.AllowLocalSwitching = reader.ReadBoolean();

					this.DownstreamBurstTolerance = reader.ReadBoolean();
				}

			#endregion

			#region IHasByteLength

			/// <summary>Returns the byte length of this object</summary>
			/// <returns>Returns a 32 bit integer representing the byte length</returns>
			public Int32 GetByteLength()
			{
				// Worked size: 6 + 2 + 1 + 1 + 1 = 11 bytes, the same as the Get reply.
				Int32 result = 0;

					// onu
					result += 6;

					// aggLearnLim
					result += 2; // for unsigned short

					// floodUnknownDa
					result += 1;

					// allowLocalSwitching
					result += 1;

					// downstreamBurstTolerance
					result += 1;

				return result;
			}

			#endregion

			#region ICloneable

				/// <summary>Makes a deep copy of this object</summary>
				/// <returns>A deep copy of this object</returns>
				public SetOnuBridgingConfigurationRequest Clone()
				{
					SetOnuBridgingConfigurationRequest result = new SetOnuBridgingConfigurationRequest();

					// The address is cloned so the copy and the original do not share one
					// MacAddress object.
					result.Onu = Onu.Clone();

					result.AggLearnLim = this.AggLearnLim;

					result.FloodUnknownDa = this.FloodUnknownDa;

					result.AllowLocalSwitching = this.AllowLocalSwitching;

					result.DownstreamBurstTolerance = this.DownstreamBurstTolerance;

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

			/// <summary>Creates a GetOnuBridgingConfigurationResponse equivalent to this object</summary>
			/// <returns>A GetOnuBridgingConfigurationResponse object which is semantically equivalent to this object</returns>
			public GetOnuBridgingConfigurationResponse ToGetResponse()
			{
				// The Get reply this builds shows the settings the request would apply.
				GetOnuBridgingConfigurationResponse result = new GetOnuBridgingConfigurationResponse();

				result.Onu = Onu.Clone();

				result.AggLearnLim = this.AggLearnLim;

				result.FloodUnknownDa = this.FloodUnknownDa;

				result.AllowLocalSwitching = this.AllowLocalSwitching;

				result.DownstreamBurstTolerance = this.DownstreamBurstTolerance;

				return result;
			}

			#endregion

			#endregion
	}

	#endregion
}

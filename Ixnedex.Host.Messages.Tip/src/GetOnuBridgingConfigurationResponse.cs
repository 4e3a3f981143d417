using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region GetOnuBridgingConfigurationResponse

	/// <summary>Represents a response to Get ONU Bridging Configuration</summary>
	public sealed class GetOnuBridgingConfigurationResponse : PackableBase, IMessageResponse, IMessagePart, IHasByteLength, ICloneable, IEquatable<GetOnuBridgingConfigurationResponse>
	{
		#region Constructors

			/// <summary>Constructor</summary>
			public GetOnuBridgingConfigurationResponse()
			{
				// Every field starts at its default: the ONU is a fresh address, the learn limit
				// is 0 and the three flags are false.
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

				/// <summary>The ID of GetOnuBridgingConfiguration</summary>
				UInt16 IMessagePart.MessageID
				{
					// The Get request and the Get reply share the same message ID.
					get { return (UInt16)Messages.GetOnuBridgingConfiguration; }
				}

			#endregion

			#endregion

		#region Interfaces

			#region IEquatable<GetOnuBridgingConfigurationResponse>

				/// <summary>Compares this object to another object for equatability</summary>
				/// <param name="other">The other object to compare to</param>
				/// <returns>Let b = this.Equals(a), then (for example) a == b &lt;==&gt; b == a</returns>
				public bool Equals(GetOnuBridgingConfigurationResponse other)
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
					// The wire order is ONU, learn limit, flood, local switching, burst tolerance.
					// Unpack and GetByteLength follow the same order, and
					// SetOnuBridgingConfigurationRequest uses the same layout.
					Onu.Pack(writer);

					// BinaryWriter writes a UInt16 as 2 bytes, low byte first.
					writer.Write(AggLearnLim);

					// BinaryWriter writes each Boolean as a single byte: 1 for true, 0 for false.
					writer.Write(FloodUnknownDa);

					writer.Write(AllowLocalSwitching);

					writer.Write(DownstreamBurstTolerance);
				}

				/// <summary>Read data from supplied reader using little endian byte ordering to this object</summary>
				/// <param name="reader">The reader object to read from</param>
				public override void Unpack(BinaryReader reader)
				{
					// The fields are read back in exactly the order Pack writes them. If the
					// stream runs short, BinaryReader throws EndOfStreamException.
					Onu.Unpack(reader);

					this.AggLearnLim = reader.ReadUInt16();

					// BinaryReader.ReadBoolean treats any non-zero byte as true.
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
				// Worked size: 6 + 2 + 1 + 1 + 1 = 11 bytes.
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
				public GetOnuBridgingConfigurationResponse Clone()
				{
					GetOnuBridgingConfigurationResponse result = new GetOnuBridgingConfigurationResponse();

					// Only the ONU needs a clone; the other fields are value types and are copied
					// on assignment.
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

			/// <summary>Creates a SetOnuBridgingConfigurationRequest equivalent to this object</summary>
			/// <returns>A SetOnuBridgingConfigurationRequest object which is semantically equivalent to this object</returns>
			public SetOnuBridgingConfigurationRequest ToSetRequest()
			{
				// This builds a Set request carrying the same settings, so a configuration that
				// was read can be written back unchanged.
				SetOnuBridgingConfigurationRequest result = new SetOnuBridgingConfigurationRequest();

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

using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	#region SetOnuBridgingConfigurationResponse

	/// <summary>Represents a response to Set ONU Bridging Configuration</summary>
	public sealed class SetOnuBridgingConfigurationResponse : PackableBase, IMessageResponse, IMessagePart, IHasByteLength, ICloneable, IEquatable<SetOnuBridgingConfigurationResponse>
	{
		#region Constructors

			/// <summary>Constructor</summary>
			public SetOnuBridgingConfigurationResponse()
			{
				// The ONU starts as a fresh address, so it is never null.
				this.onu = new MacAddress();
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

		#region Interfaces

			#region IEquatable<SetOnuBridgingConfigurationResponse>

				/// <summary>Compares this object to another object for equatability</summary>
				/// <param name="other">The other object to compare to</param>
				/// <returns>Let b = this.Equals(a), then (for example) a == b &lt;==&gt; b == a</returns>
				public bool Equals(SetOnuBridgingConfigurationResponse other)
				{
					if (other == null) return false;

					// Equality depends on the ONU alone, because it is the only field.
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
					// The whole reply body is the 6-byte ONU.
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
				Int32 result = 0;

					// onu
					result += 6;

				return result;
			}

			#endregion

			#region ICloneable

				/// <summary>Makes a deep copy of this object</summary>
				/// <returns>A deep copy of this object</returns>
				public SetOnuBridgingConfigurationResponse Clone()
				{
					SetOnuBridgingConfigurationResponse result = new SetOnuBridgingConfigurationResponse();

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

			/// <summary>Creates a GetOnuBridgingConfigurationRequest equivalent to this object</summary>
			/// <returns>A GetOnuBridgingConfigurationRequest object which is semantically equivalent to this object</returns>
			public GetOnuBridgingConfigurationRequest ToGetRequest()
			{
				GetOnuBridgingConfigurationRequest result = new GetOnuBridgingConfigurationRequest();

				// This gives a Get request for the same ONU, so the settings can be read back
				// after a Set.
				result.Onu = Onu.Clone();

				return result;
			}

			#endregion

			#endregion
	}

	#endregion
}

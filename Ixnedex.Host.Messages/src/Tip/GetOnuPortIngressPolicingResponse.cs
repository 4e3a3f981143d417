using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuPortIngressPolicingResponseBase : Ixnedex.Host.MessageFramework.PackableNotifyBase, System.IEquatable<GetOnuPortIngressPolicingResponseBase>
	{
		private Utilities.PortLabel onuPort;
		private Ixnedex.Host.Messages.Tip.Structures.OnuRateUnits rateUnits;
		/// <summary>
		/// Rates has no explicit bounds here. Any list assigned to Rates must match its
		/// MinimumEntries and MaximumEntries.
		/// </summary>
		private Ixnedex.Host.MessageFramework.BoundedList<OnuIngressRateLevel> rates;

		public GetOnuPortIngressPolicingResponseBase()
		{
			onuPort = new Utilities.PortLabel();
			rateUnits = OnuRateUnits.Kbps;
			rates = new BoundedList<OnuIngressRateLevel>();
		}

		public GetOnuPortIngressPolicingResponseBase(Utilities.PortLabel onuPort, Ixnedex.Host.Messages.Tip.Structures.OnuRateUnits rateUnits, IEnumerable<OnuIngressRateLevel> rates)
			:
			this()
		{
			OnuPort = onuPort;

			RateUnits = rateUnits;

			// AddRange is applied after this() has created an empty list, so the constructor
			// appends to it rather than replacing it.
			Rates.AddRange(rates);

		}

		public GetOnuPortIngressPolicingResponseBase(Utilities.PortLabel onuPort, Ixnedex.Host.Messages.Tip.Structures.OnuRateUnits rateUnits, params OnuIngressRateLevel[] rates)
			:
			this()
		{
			OnuPort = onuPort;

			RateUnits = rateUnits;

			Rates.AddRange(rates);

		}

		#region Public properties

		public Utilities.PortLabel OnuPort
		{
			get
			{
				return this.onuPort;
			}

			set
			{
				if (value == OnuPort)
				{
					return;
				}

				if (value == null)
				{
					throw new System.ArgumentNullException();
				}

				this.onuPort = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("OnuPort"));
			}
		}

		public Ixnedex.Host.Messages.Tip.Structures.OnuRateUnits RateUnits
		{
			get
			{
				return this.rateUnits;
			}

			set
			{
				if (value == RateUnits)
				{
					return;
				}


				// Any byte is accepted, since Unpack casts the raw byte straight to OnuRateUnits
				// without checking the range.
				this.rateUnits = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("RateUnits"));
			}
		}

		public byte RatesCount
		{
			get
			{
				// The count is truncated to a byte when packed, so a list with more than 255
				// entries would pack a count that does not match the entries that follow.
				return (byte)Rates.Count;
			}
		}

		public Ixnedex.Host.MessageFramework.BoundedList<OnuIngressRateLevel> Rates
		{
			get
			{
				return this.rates;
			}

			set
			{
				if ((object)value == Rates)
				{
					return;
				}

				if ((object)value == null)
				{
					throw new System.ArgumentNullException();
				}

				if (value.MinimumEntries != this.rates.MinimumEntries || value.MaximumEntries != this.rates.MaximumEntries)
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}

				this.rates = value;

				this.OnPropertyChanged(new PropertyChangedEventArgs("Rates"));
			}
		}
		#endregion

		/// <summary>
		/// Determines if this instance and another specified instance have the same value.
		/// </summary>
		/// <param name="other">The another specified instance to check.</param>
		/// <returns>If other has the same value as this instance, true; else false.</returns>
		public bool Equals(GetOnuPortIngressPolicingResponseBase other)
		{
			if (other == null)
			{
				return false;
			}

			return OnuPort.Equals(other.OnuPort)

				&& RateUnits.Equals(other.RateUnits)

				&& Rates.EntriesEqual(other.Rates)

					;
		}
		/// <summary>
		/// Writes this instance to the given stream in binary format.
		/// </summary>
		/// <param name="writer">Binary stream to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			OnuPort.Pack(writer);

			// The wire layout is port, one unit byte, one count byte, then each rate level.
			// GetByteLength assumes exactly this layout.
			writer.Write((byte)RateUnits);

			writer.Write(RatesCount);

			for (int i = 0; i < Rates.Count; ++i)
			{
				Rates[i].Pack(writer);
			}
		}
		/// <summary>
		/// Reads a packed instance from the given stream, overwriting this instance.
		/// </summary>
		/// <param name="reader">Binary stream to read from.</param>
		public override void Unpack(BinaryReader reader)
		{

			try
			{
				OnuPort.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("OnuPort");
			}

			try
			{
				RateUnits = (OnuRateUnits)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RateUnits");
			}



			byte ratesCount = 0;
			try
			{
				ratesCount = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RatesCount");
			}

			try
			{
				// The list is cleared before reading, so the result reflects only this message.
				Rates.Clear();
			
				while (Rates.Count < ratesCount)
				{
					OnuIngressRateLevel element = new OnuIngressRateLevel();
				
					element.Unpack(reader);
				
					Rates.Add(element);
				}
			}
			catch (MessageUnpackException exc)
			{
				throw new MessageUnpackException("Rates", exc.FailurePath);
			}
		}
		/// <summary>
		/// Gets the maximum possible packed byte length of an instance of this message.
		/// </summary>
		/// <returns>The maximum byte length of a packed instance.</returns>
		public virtual int GetByteLength()
		{
			int result = 0;


			// Length is 8 for the port, 1 for the units, 1 for the count, then 5 per rate level.
			// For example, 3 rates give 8 + 1 + 1 + 15 = 25 bytes.
			result += 8;

			result += 1;

			result += 1;

			result += 5 * Rates.Count;


			return result;
		}
	}
}

/// <summary>
/// Response. Methods and properties used to manage the rate units and rates of ingress policing configured for a specific ONU port.
/// </summary>

namespace Ixnedex.Host.Messages.Tip
{
	using OltCommunicationLib;

	public class GetOnuPortIngressPolicingResponse : Ixnedex.Host.Messages.Tip.GetOnuPortIngressPolicingResponseBase
									, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetOnuPortIngressPolicingResponse>
	{

		ushort IMessagePart.MessageID
		{
			get
			{
				return 203;
			}
		}

		/// <summary>
		/// Determines if this instance and another specified instance have the same value.
		/// </summary>
		/// <param name="other">The another specified instance to check.</param>
		/// <returns>If other has the same value as this instance, true; else false.</returns>
		public bool Equals(GetOnuPortIngressPolicingResponse other)
		{
			if (other == null)
			{
				return false;
			}

			return
				base.Equals(other);
		}
		/// <summary>
		/// Writes this instance to the given stream in binary format.
		/// </summary>
		/// <param name="writer">Binary stream to write to.</param>
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);
		}
		/// <summary>
		/// Reads a packed instance from the given stream, overwriting this instance.
		/// </summary>
		/// <param name="reader">Binary stream to read from.</param>
		public override void Unpack(BinaryReader reader)
		{
			base.Unpack(reader);
		}
		/// <summary>
		/// Gets the maximum possible packed byte length of an instance of this message.
		/// </summary>
		/// <returns>The maximum byte length of a packed instance.</returns>
		public override int GetByteLength()
		{
			int result = 0;

			result += base.GetByteLength();


			return result;
		}
		/// <summary>
		/// Makes a copy of this instance.
		/// </summary>
		/// <returns>The copy.</returns>
		public new GetOnuPortIngressPolicingResponse Clone()
		{
			GetOnuPortIngressPolicingResponse clone = new GetOnuPortIngressPolicingResponse();

			clone.OnuPort = this.OnuPort.Clone();

			clone.RateUnits = this.RateUnits;

			// The rate list is cloned to match its bounds, since the Rates setter rejects a list
			// whose bounds differ.
			clone.Rates = this.Rates.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		/// <summary>
		/// Answers this response with a Set Onu Port Ingress Policing request.
		/// </summary>
		public SetOnuPortIngressPolicingRequest ToSetRequest()
		{
			// This builds the Set request from the values just read, so a read result can be
			// written back as a set.
			SetOnuPortIngressPolicingRequest request = new SetOnuPortIngressPolicingRequest();

			request.OnuPort = this.OnuPort.Clone();

			request.RateUnits = this.RateUnits;

			request.Rates = this.Rates.Clone();


			return request;
		}
	}
}

/*
 * Holds the settings of a Telbezo21 H.248 RTP TID configuration for one target ONU and raises
 * PropertyChanged whenever a setting changes. TrySet copies every property onto a new
 * SetTelbezo21H248RtpTidConfigurationRequest and sends it over the held connection. On success it
 * replaces TargetOnu with the value from the response. Pack writes the fields in a fixed order,
 * and Unpack reads them back in that same order. Unpack wraps each field's read failure in a
 * MessageUnpackException that names the field, so a truncated stream reports where it stopped.
 */
using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// SetTelbezo21H248RtpTidConfigurationUtil
	/// </summary>
	public class SetTelbezo21H248RtpTidConfigurationUtil
		: PackableNotifyBase, ICloneable, IEquatable<SetTelbezo21H248RtpTidConfigurationUtil>
	{
        /// <summary>
        /// Used only by TrySet; it stays null after the parameterless constructor until
        /// ReInitializeOltConnection sets it.
        /// </summary>
        private OltCommunication olt;
		private MacAddress targetOnu;
		private byte numRtpTids;
		private BoundedList<byte> prefix;
		private ulong digitBegin;
		private Telbezo21RtpTidMode rtpTidMode;
		private byte rtpTidLength;
		

		#region Constructors

		public SetTelbezo21H248RtpTidConfigurationUtil(OltCommunication olt)
		{
            ReInitializeOltConnection(olt);
			targetOnu = new MacAddress();
			numRtpTids = 0;
			// Both bounds are 16, and the Prefix setter refuses any list with other bounds, so
			// every prefix this object holds keeps those bounds.
			prefix     = new BoundedList<byte>(16,16);
			digitBegin = 0;
			rtpTidMode = Telbezo21RtpTidMode.Alignment;
			rtpTidLength = 0;
		}
		public SetTelbezo21H248RtpTidConfigurationUtil() : this(null)
		{
		}
		#endregion
		//------------------------------------------------------------------
		#region Fields and Properties
		

		/// <summary>
		/// Target ONU
		/// </summary>
		public MacAddress TargetOnu
		{
			get { return targetOnu;  }
            set
			{
				// A value equal to the current one returns without raising an event; otherwise
				// null is rejected before the field changes.
				if(value == TargetOnu)
					return;
				if(value == null)
                    throw new ArgumentNullException();
        		targetOnu = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
			}
		}


		/// <summary>
		/// Number of RTP TIDs Supported
		/// </summary>
		public byte NumRtpTids
		{
			get { return numRtpTids;  }
            set
			{
				if(value == NumRtpTids)
					return;
        		numRtpTids = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("NumRtpTids"));
			}
		}


		/// <summary>
		/// The Prefix
		/// </summary>
		public BoundedList<byte> Prefix
		{
			get { return prefix;  }
            set
			{
				if(value == Prefix)
					return;
				if(value == null)
                    throw new ArgumentNullException();
				// Matching bounds keep the packed prefix layout fixed; for example, a list built
				// with bounds (8,16) is rejected here.
				if(value.MinimumEntries != prefix.MinimumEntries ||
					value.MaximumEntries != prefix.MaximumEntries)
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
        		prefix = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("Prefix"));
			}
		}


		/// <summary>
		/// MG Digital Map DigitBegin Setting for IP Phone
		/// </summary>
		public ulong DigitBegin
		{
			get { return digitBegin;  }
            set
			{
				if(value == DigitBegin)
					return;
        		digitBegin = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("DigitBegin"));
			}
		}


		/// <summary>
		/// RTP TID Mode
		/// </summary>
		public Telbezo21RtpTidMode RtpTidMode
		{
			get { return rtpTidMode;  }
            set
			{
				if(value == RtpTidMode)
					return;
        		rtpTidMode = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("RtpTidMode"));
			}
		}


		/// <summary>
		/// RTP TID Length Digit
		/// </summary>
		public byte RtpTidLength
		{
			get { return rtpTidLength;  }
            set
			{
				if(value == RtpTidLength)
					return;
        		rtpTidLength = value;
        		OnPropertyChanged(new PropertyChangedEventArgs("RtpTidLength"));
			}
		}
		
		#endregion
		public void ReInitializeOltConnection(OltCommunication olt)
		{
            this.olt = olt;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}
		public SetTelbezo21H248RtpTidConfigurationRequest.SendResult TrySet()
		{
        	SetTelbezo21H248RtpTidConfigurationRequest request = new SetTelbezo21H248RtpTidConfigurationRequest();
			request.TargetOnu = TargetOnu;
			request.NumRtpTids = NumRtpTids;
			request.Prefix = Prefix;
			request.DigitBegin = DigitBegin;
			request.RtpTidMode = RtpTidMode;
			request.RtpTidLength = RtpTidLength;
			
			SetTelbezo21H248RtpTidConfigurationRequest.SendResult sendResult = request.TrySend(olt);
    		
			// The target ONU is updated from the response only on success; on failure the object
			// keeps the value it sent.
			if(sendResult.IsSuccess)
			{
				TargetOnu = sendResult.Response.TargetOnu;
			}
			return sendResult;
      	}

		public SetTelbezo21H248RtpTidConfigurationUtil Clone()
		{
			SetTelbezo21H248RtpTidConfigurationUtil clone = new SetTelbezo21H248RtpTidConfigurationUtil(olt);
			// TargetOnu and Prefix are cloned so the copy does not share these mutable objects
			// with the original; the value-type fields are copied directly.
			clone.TargetOnu = TargetOnu.Clone();
			clone.NumRtpTids = NumRtpTids;
			clone.Prefix = Prefix.Clone();
			clone.DigitBegin = DigitBegin;
			clone.RtpTidMode = RtpTidMode;
			clone.RtpTidLength = RtpTidLength;
			
			return clone;
		}
		#region ICloneable Members
		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		public bool Equals(SetTelbezo21H248RtpTidConfigurationUtil other)
		{
			if(other == null)
			{
				return false;
			}
			if(!TargetOnu.Equals(other.TargetOnu))
			{
				return false;
			}
			if(!NumRtpTids.Equals(other.NumRtpTids))
			{
				return false;
			}
			// The prefix is compared entry by entry, so two different list objects with the same
			// bytes count as equal.
			if(!Prefix.EntriesEqual(other.Prefix))
			{
				return false;
			}
			if(!DigitBegin.Equals(other.DigitBegin))
			{
				return false;
			}
			if(!RtpTidMode.Equals(other.RtpTidMode))
			{
				return false;
			}
			if(!RtpTidLength.Equals(other.RtpTidLength))
			{
				return false;
			}
			return true;
		}
		public override void Pack(BinaryWriter writer)
		{
			TargetOnu.Pack(writer);
			writer.Write(NumRtpTids);
			// One byte is written per prefix entry. With 16 entries and a 6-byte TargetOnu, as the
			// message classes' GetByteLength counts a MAC, the total is 6+1+16+8+1+1 = 33 bytes.
			for(int i = 0; i < Prefix.Count; i++)
			{
				writer.Write(Prefix[i]);
			}
			writer.Write(DigitBegin);
			// The mode goes on the wire as a single byte, and Unpack reads it back with a byte
			// cast.
			writer.Write((byte)RtpTidMode);
			writer.Write(RtpTidLength);
		}
		public override void Unpack(BinaryReader reader)
		{
			// Fields read before a failure keep their new values, so a failed Unpack can leave the
			// object partly overwritten.
			try
			{
				TargetOnu.Unpack(reader);
			}
			catch(Exception)
			{
				throw new MessageUnpackException("TargetOnu");
			}
			try
			{
				// Assigning through the properties raises PropertyChanged for each value that
				// actually changes.
				NumRtpTids = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("NumRtpTids");
			}
			try
			{
				// Entries are overwritten in place by index, so the list keeps its count and
				// bounds, and exactly Prefix.Count bytes are consumed.
				for(int i = 0; i < Prefix.Count; i++)
				{
					Prefix[i] = reader.ReadByte();
				}
			}
			catch(Exception)
			{
				throw new MessageUnpackException("Prefix");
			}
			try
			{
				DigitBegin = reader.ReadUInt64();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("DigitBegin");
			}
			try
			{
				RtpTidMode = (Telbezo21RtpTidMode)reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RtpTidMode");
			}
			try
			{
				RtpTidLength = reader.ReadByte();
			}
			catch(Exception)
			{
				throw new MessageUnpackException("RtpTidLength");
			}
		}
 	}
}

/*
 * Keeps a local copy of one ONU's H.248 RTP TID information and refreshes it from an OLT link.
 * TryGet sends a request that carries only TargetOnu. On success it copies the response's
 * TargetOnu, NumRtpTids and FirstRtpTidName into this object through the setters. The
 * parameterless constructor leaves the link unset, so ReInitializeOltConnection must supply it
 * before any Get. The object packs as MAC address, then the count byte, then the name bytes.
 */
using System;
using System.IO;

using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip.Structures;

using OltCommunicationLib;
using System.ComponentModel;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class GetTelbezo21H248RtpTidInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21H248RtpTidInformationUtil>
	{
		/// <summary>
		/// This is null after the parameterless constructor; Clone passes the same link to the
		/// copy.
		/// </summary>
		private OltCommunication olt;
		private MacAddress targetOnu;
		private byte numRtpTids;
		private BoundedList<byte> firstRtpTidName;
		
		public GetTelbezo21H248RtpTidInformationUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);
			this.targetOnu = new MacAddress();
			this.numRtpTids = 0;
			this.firstRtpTidName = new BoundedList<byte>(32, 32);
		}
	
		public GetTelbezo21H248RtpTidInformationUtil()
			: this(null)
		{}
		
		public MacAddress TargetOnu
		{
			get
			{
				return this.targetOnu;
			}
			set
			{
				if(value != this.TargetOnu)
				{
					if(value == null)
						throw new ArgumentNullException();
					this.targetOnu = value;
					this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
				}
			}
		}
		
		
		public byte NumRtpTids
		{
			get
			{
				return this.numRtpTids;
			}
			set
			{
				if(value != this.NumRtpTids)
				{
					this.numRtpTids = value;
					this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NumRtpTids"));
				}
			}
		}
		
		
		public BoundedList<byte> FirstRtpTidName
		{
			get
			{
				return this.firstRtpTidName;
			}
			set
			{
				if((object)value != this.FirstRtpTidName)
				{
					if(value == null)
						throw new ArgumentNullException();
					// A replacement list must keep the bounds the constructor set, 32 and 32, so a
					// new value cannot change the list's allowed size.
					if (value.MinimumEntries != this.firstRtpTidName.MinimumEntries || value.MaximumEntries != this.firstRtpTidName.MaximumEntries)
						throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
					this.firstRtpTidName = value;
					this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FirstRtpTidName"));
				}
			}
		}
		
		
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}
		
		/// <summary>
		/// Works like TryGet, but throws whatever errors the send result reports.
		/// </summary>
		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}
		
		
		
		public GetTelbezo21H248RtpTidInformationRequest.SendResult TryGet()
		{
			GetTelbezo21H248RtpTidInformationRequest GetTelbezo21H248RtpTidInformation = new GetTelbezo21H248RtpTidInformationRequest();
			
			GetTelbezo21H248RtpTidInformation.TargetOnu = this.TargetOnu;
			GetTelbezo21H248RtpTidInformationRequest.SendResult GetTelbezo21H248RtpTidInformationSend = GetTelbezo21H248RtpTidInformation.TrySend(this.olt);
			if (GetTelbezo21H248RtpTidInformationSend.IsSuccess)
			{
				this.TargetOnu = GetTelbezo21H248RtpTidInformationSend.Response.TargetOnu;
				
				this.NumRtpTids = GetTelbezo21H248RtpTidInformationSend.Response.NumRtpTids;
				
				// The response's list is stored as is, not copied. It must pass the setter's
				// bounds check, or an ArgumentException is thrown.
				this.FirstRtpTidName = GetTelbezo21H248RtpTidInformationSend.Response.FirstRtpTidName;
				
			}
			// The result is returned on failure too, with the local fields left unchanged.
			return GetTelbezo21H248RtpTidInformationSend;
		}
		
		
		
		
		public GetTelbezo21H248RtpTidInformationUtil Clone()
		{
			GetTelbezo21H248RtpTidInformationUtil clone = new GetTelbezo21H248RtpTidInformationUtil(this.olt);
			clone.TargetOnu = this.TargetOnu.Clone();
			clone.NumRtpTids = this.NumRtpTids;
			clone.FirstRtpTidName = this.FirstRtpTidName.Clone();
			
			return clone;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		
		public bool Equals(GetTelbezo21H248RtpTidInformationUtil other)
		{
			if(other == null)
				return false;

			// The OLT link is not compared, and the name list is compared by its entries rather
			// than by reference.
			return  this.TargetOnu.Equals(other.TargetOnu) &&
					this.NumRtpTids.Equals(other.NumRtpTids) &&
					this.FirstRtpTidName.EntriesEqual(other.FirstRtpTidName);
		}
		
		
		public override void Pack(BinaryWriter writer)
		{
			this.TargetOnu.Pack(writer);
			writer.Write(this.NumRtpTids);
			// No length is written for the name, so the reader must already know how many bytes
			// follow; Unpack takes that number from the current list's Count.
			for (int index = 0; index < this.FirstRtpTidName.Count; index++)
				writer.Write(this.FirstRtpTidName[index]);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// TargetOnu is filled in place rather than replaced, so its setter and change
				// event are not used.
				this.TargetOnu.Unpack(reader);
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("TargetOnu");
			}
			try
			{
				this.NumRtpTids = reader.ReadByte();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("NumRtpTids");
			}
			try
			{
				// Entries are overwritten in place, so the list property's setter and event are
				// not involved. A short stream surfaces as an unpack error named FirstRtpTidName.
				for (int index = 0; index < this.FirstRtpTidName.Count; index++)
					this.FirstRtpTidName[index] = reader.ReadByte();
			}
			catch(Exception e)
			{
				throw new MessageUnpackException("FirstRtpTidName");
			}
		}
	}
}

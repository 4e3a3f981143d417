/*
 * Keeps a local copy of one ONU Ethernet port's status. TargetPort selects the port. TryGet sends
 * message 305 over the held OltCommunication and, on success, copies every response field into the
 * properties, which raise PropertyChanged for each value that changes. The parameterless
 * constructor leaves the connection null until ReInitializeOltConnection supplies one. Pack and
 * Unpack use a fixed order: the port label, four booleans, then each list as a count byte followed
 * by 16-bit entries.
 */
using System;
using System.IO;

using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{

	#region GetTelbezoEthernetPortStatusUtil
	public class GetTelbezoEthernetPortStatusUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoEthernetPortStatusUtil>
	{
		#region Members for GetTelbezoEthernetPortStatus

		/// <summary>
		/// The connection used by TryGet; clones share the same reference.
		/// </summary>
		OltCommunication olt;
		TelbezoOnuPortLabelBase targetPort;
		bool linked;
		bool flowControlEnabled;
		bool phyEnabled;
		bool autoNegoEnabled;
		/// <summary>
		/// Both lists are created with bounds -1 and 32, and those bounds must be kept for the life
		/// of the object.
		/// </summary>
		BoundedList<TelbezoOnuAutoCaps> abilities;
		BoundedList<TelbezoOnuAutoCaps> advertised;
		#endregion
		#region Constructor

		public GetTelbezoEthernetPortStatusUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			
			#region init GetTelbezoEthernetPortStatus
			// Defaults to a TelbezoOnuPortLabel21 so that TargetPort is never null before the first
			// Get.
			targetPort=new TelbezoOnuPortLabel21(); 
			linked=false; 
			flowControlEnabled=false; 
			phyEnabled=false; 
			autoNegoEnabled=false; 
			// The Abilities and Advertised setters reject any list whose MinimumEntries or
			// MaximumEntries differ, so the bounds given here are fixed from this point on.
			abilities=new BoundedList<TelbezoOnuAutoCaps>(-1,32); 
			advertised=new BoundedList<TelbezoOnuAutoCaps>(-1,32); 
			#endregion
		}
		public GetTelbezoEthernetPortStatusUtil()
			:this(null)
		{}
		#endregion

		#region GetTelbezoEthernetPortStatus Property definitions
		public TelbezoOnuPortLabelBase TargetPort
		{
			get				
			{
				return targetPort;
			}
			set				
			{
				// The same-value check comes before the null check. Since targetPort is never
				// null, assigning null always throws.
				if (value==TargetPort) {return;}
				if (value==null) {throw new ArgumentNullException();}
				targetPort=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
			}
		}
		public bool Linked
		{
			get				
			{
				return linked;
			}
			set				
			{
				if (value==Linked) {return;}
				linked=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Linked"));
			}
		}
		public bool FlowControlEnabled
		{
			get				
			{
				return flowControlEnabled;
			}
			set				
			{
				if (value==FlowControlEnabled) {return;}
				flowControlEnabled=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FlowControlEnabled"));
			}
		}
		public bool PhyEnabled
		{
			get				
			{
				return phyEnabled;
			}
			set				
			{
				if (value==PhyEnabled) {return;}
				phyEnabled=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhyEnabled"));
			}
		}
		public bool AutoNegoEnabled
		{
			get				
			{
				return autoNegoEnabled;
			}
			set				
			{
				if (value==AutoNegoEnabled) {return;}
				autoNegoEnabled=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AutoNegoEnabled"));
			}
		}
		/// <summary>
		/// Computed from the list on each read. The byte cast holds only while the list has at most
		/// 255 entries, and the lists are built with a maximum of 32.
		/// </summary>
		public byte AbilitiesCount
		{
			get				
			{
                return (byte)Abilities.Count;
			}
		}
		public BoundedList<TelbezoOnuAutoCaps> Abilities
		{
			get				
			{
				return abilities;
			}
			set				
			{
				if (value==Abilities) {return;}
				if (value==null) {throw new ArgumentNullException();}
				// Replacing the list with one that has other bounds throws, even if its entries
				// would fit.
				if (value.MinimumEntries!=abilities.MinimumEntries || value.MaximumEntries!=abilities.MaximumEntries) 
					{throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");}
				abilities=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Abilities"));
			}
		}
		public byte AdvertisedCount
		{
			get				
			{
                return (byte)Advertised.Count;
			}
		}
		public BoundedList<TelbezoOnuAutoCaps> Advertised
		{
			get				
			{
				return advertised;
			}
			set				
			{
				if (value==Advertised) {return;}
				if (value==null) {throw new ArgumentNullException();}
				if (value.MinimumEntries!=advertised.MinimumEntries || value.MaximumEntries!=advertised.MaximumEntries) 
					{throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");}
				advertised=value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Advertised"));
			}
		}
		#endregion

		/// <summary>
		/// Only swaps the reference; the next Get or TryGet uses it.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{ this.olt=olt; }
		/// <summary>
		/// Values from a successful reply are already copied by TryGet before any error is thrown.
		/// </summary>
		public void Get()
		{((SendRawMessageResponse)TryGet()).ThrowErrorExceptions();}

		/// <summary>
		/// On failure, none of the properties are changed, and the result is returned for the
		/// caller to inspect.
		/// </summary>
		public GetTelbezoEthernetPortStatusRequest.SendResult TryGet()
		{
			GetTelbezoEthernetPortStatusRequest req=new GetTelbezoEthernetPortStatusRequest();
			req.TargetPort=TargetPort;
			GetTelbezoEthernetPortStatusRequest.SendResult result=req.TrySend(olt);
			if (result.IsSuccess)
			{
				// The port echoed in the response replaces the local one, and may be a different
				// derived label.
				TargetPort=result.Response.TargetPort;
				Linked=result.Response.Linked;
				FlowControlEnabled=result.Response.FlowControlEnabled;
				PhyEnabled=result.Response.PhyEnabled;
				AutoNegoEnabled=result.Response.AutoNegoEnabled;
				// The response's own list objects become this object's lists, so the two share
				// them afterwards. The setters throw ArgumentException if the response lists have
				// different bounds.
				Abilities=result.Response.Abilities;
				Advertised=result.Response.Advertised;
			}
			return result;}
		#region IEquatable,Clone implementations

		/// <summary>
		/// TargetPort and both lists are cloned, so edits to the copy do not reach this object,
		/// while the connection is shared. The list setters require each clone to keep the original
		/// bounds.
		/// </summary>
		public GetTelbezoEthernetPortStatusUtil Clone()
		{
			GetTelbezoEthernetPortStatusUtil copy=new GetTelbezoEthernetPortStatusUtil(olt);
			copy.TargetPort=(TelbezoOnuPortLabelBase)TargetPort.Clone();
			copy.Linked=Linked;
			copy.FlowControlEnabled=FlowControlEnabled;
			copy.PhyEnabled=PhyEnabled;
			copy.AutoNegoEnabled=AutoNegoEnabled;
			copy.Abilities=Abilities.Clone();
			copy.Advertised=Advertised.Clone();
			return copy;
		}
		object ICloneable.Clone()
		{return Clone();}

		/// <summary>
		/// Lists are compared by entries with EntriesEqual rather than by reference; the connection
		/// is not compared.
		/// </summary>
		public bool Equals(GetTelbezoEthernetPortStatusUtil other)
		{
			if (other==null) { return false; }
			
			if (!TargetPort.Equals(other.TargetPort)) {return false;}
			if (!Linked.Equals(other.Linked)) {return false;}
			if (!FlowControlEnabled.Equals(other.FlowControlEnabled)) {return false;}
			if (!PhyEnabled.Equals(other.PhyEnabled)) {return false;}
			if (!AutoNegoEnabled.Equals(other.AutoNegoEnabled)) {return false;}
			
			// compare list members abilities
			if (!Abilities.EntriesEqual(other.Abilities))
				{return false;}
			// compare list members advertised
			if (!Advertised.EntriesEqual(other.Advertised))
				{return false;}
			
			return true;
		}
		#endregion

		#region Overridden methods (Pack, Unpack, Process)

		/// <summary>
		/// Each list is written as its count byte followed by each entry cast to ushort, 2 bytes
		/// apiece. For example, three abilities take 1 + 3 × 2 = 7 bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			TargetPort.Pack(writer);
			writer.Write(Linked);
			writer.Write(FlowControlEnabled);
			writer.Write(PhyEnabled);
			writer.Write(AutoNegoEnabled);
			
			writer.Write(AbilitiesCount);
			for(int __i =0;__i<Abilities.Count;__i++)
			{
				writer.Write((ushort)Abilities[__i]);
			}
			
			writer.Write(AdvertisedCount);
			for(int __i =0;__i<Advertised.Count;__i++)
			{
				writer.Write((ushort)Advertised[__i]);
			}
			
		}

		/// <summary>
		/// Reads fields in the same order Pack writes them. A failure is rethrown as
		/// MessageUnpackException naming the field; for TargetPort the inner FailurePath is kept as
		/// well.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			#region Unpack code
			
			// Unpack member TargetPort
			try
			{
				// StaticUnpack gives a new label object, which replaces the current one through
				// the setter.
				TargetPort=TelbezoOnuPortLabelBase.StaticUnpack(reader);
			}
			catch (MessageUnpackException e)
			{ throw new MessageUnpackException("TargetPort",e.FailurePath); }
			// Unpack member Linked
			try
			{
				Linked=reader.ReadBoolean();
			}
			catch (Exception) 
			                  	{ throw new MessageUnpackException("Linked"); }
			// Unpack member FlowControlEnabled
			try
			{
				FlowControlEnabled=reader.ReadBoolean();
			}
			catch (Exception) 
			                  	{ throw new MessageUnpackException("FlowControlEnabled"); }
			// Unpack member PhyEnabled
			try
			{
				PhyEnabled=reader.ReadBoolean();
			}
			catch (Exception) 
			                  	{ throw new MessageUnpackException("PhyEnabled"); }
			// Unpack member AutoNegoEnabled
			try
			{
				AutoNegoEnabled=reader.ReadBoolean();
			}
			catch (Exception) 
			                  	{ throw new MessageUnpackException("AutoNegoEnabled"); }
			
			// The count is read into a local before the list is touched. A count byte of 3 reads
			// three ushort values, 6 bytes in all.
			byte abilitiesCount=0;
			// Unpack member AbilitiesCount
			try
			{ abilitiesCount = reader.ReadByte(); }
			catch (Exception) 
			                  	{ throw new MessageUnpackException("AbilitiesCount"); }
			// Unpack member Abilities
			try
			{ 	Abilities.Clear();
				TelbezoOnuAutoCaps Localabilities;
				while (Abilities.Count < abilitiesCount)
				{
					// The cast to the enum accepts any 16-bit value, whether or not it matches a
					// defined TelbezoOnuAutoCaps member.
					Localabilities = (TelbezoOnuAutoCaps)reader.ReadUInt16();
					Abilities.Add(Localabilities);
				} 
			}
			catch (Exception) 
			                  	{ throw new MessageUnpackException("Abilities"); }
			
			// Same count-then-entries pattern as Abilities, applied to Advertised.
			byte advertisedCount=0;
			// Unpack member AdvertisedCount
			try
			{ advertisedCount = reader.ReadByte(); }
			catch (Exception) 
			                  	{ throw new MessageUnpackException("AdvertisedCount"); }
			// Unpack member Advertised
			try
			{ 	Advertised.Clear();
				// Fills Advertised in place until it holds advertisedCount entries; a count of 0
				// leaves it empty.
				while (Advertised.Count < advertisedCount)
				{
					TelbezoOnuAutoCaps Localadvertised = (TelbezoOnuAutoCaps)reader.ReadUInt16();
					Advertised.Add(Localadvertised);
				} 
			}
			catch (Exception) 
			                  	{ throw new MessageUnpackException("Advertised"); }
			#endregion
		}

		#endregion
	}
	#endregion
}

/*
 * Holds one PPPoE entry (client MAC, session ID and VLAN ID) and raises change notification for
 * each property. Its wire form is a fixed 10 bytes: the 6-byte MAC, then SessionId and Vid as
 * 2-byte unsigned values. Unpack reads them back in the same order. The descriptor classes expose
 * the structure and its fields to the message framework by name, getting and setting values
 * through the properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1.Structures
{
	 public class OltPppoeEntry : PackableNotifyBase, ICustomType, IEquatable<OltPppoeEntry>
	{
		private MacAddress clientMac;
		private UInt16 sessionId;
		private UInt16 vid;

		public OltPppoeEntry()
		{
			clientMac = new MacAddress();
			sessionId = 0;
			vid = 0;
		}

		/// <summary>
		/// Assigns through the setters after the defaults are in place, so a SessionId or Vid of 0
		/// raises no PropertyChanged.
		/// </summary>
		public OltPppoeEntry(MacAddress clientMac, UInt16 sessionId, UInt16 vid)
			: this()
		{
			ClientMac = clientMac;
			SessionId = sessionId;
			Vid = vid;
		}

		 public MacAddress ClientMac
		{
			get { return clientMac; }
			set
			{
				if (value == ClientMac)
					return;
				if (value == null)
					throw new ArgumentNullException();
				clientMac = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ClientMac"));
			}
		}

		 public UInt16 SessionId
		{
			get { return sessionId; }
			set
			{
				if (value == SessionId)
					return;
				sessionId = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SessionId"));
			}
		}

		 public UInt16 Vid
		{
			get { return vid; }
			set
			{
				if (value == Vid)
					return;
				vid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vid"));
			}
		}

		public bool Equals(OltPppoeEntry other)
		{
			if(other == null)
				return false;
			if( !ClientMac.Equals( other.ClientMac ) )
				return false;
			if( SessionId != other.SessionId )
				return false;
			if( Vid != other.Vid )
				return false;
			return true;
		}

		/// <summary>
		/// BinaryWriter writes the two UInt16 values little-endian. For example, SessionId 0x1234
		/// goes out as bytes 34 12, right after the six MAC bytes.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			ClientMac.Pack(writer);
			writer.Write(SessionId);
			writer.Write(Vid);
		}

		/// <summary>
		/// The MAC is cloned so the copy does not share a MacAddress with this entry; Unpack, for
		/// example, changes that object in place.
		/// </summary>
		public OltPppoeEntry Clone()
		{
			OltPppoeEntry ret = new OltPppoeEntry();
			ret.ClientMac = ClientMac.Clone();
			ret.SessionId = SessionId;
			ret.Vid = Vid;
			return ret;
		}

		/// <summary>
		/// 6 + 2 + 2 = 10 bytes, matching what Pack writes.
		/// </summary>
		public int GetByteLength()
		{
			int len = 0;
			len += 6;
			len += 2;
			len += 2;
			return len;
		}

		/// <summary>
		/// Reads each field in Pack's order and reports a failure as a MessageUnpackException that
		/// names that field. Fields read before the failure keep their new values.
		/// </summary>
		public override void Unpack(BinaryReader reader)
		{
			try { ClientMac.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("ClientMac"); }
			try { SessionId = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("SessionId"); }
			try { Vid = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("Vid"); }
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
	}

	 class OltPppoeEntryDescriptor : StructureDescriptor<OltPppoeEntry>
	{
		public OltPppoeEntryDescriptor()
			: base(
				"OltPppoeEntry",
				"OLT Pppoe Entry",
				"Single PPPoE entry",
				Categories.Pppoe,
				null
			)
		{
		}

		/// <summary>
		/// Field descriptors are listed in the same order that Pack writes the fields.
		/// </summary>
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[]
			{
				new OltPppoeEntry_ClientMacFieldDescriptor(),
				new OltPppoeEntry_SessionIdFieldDescriptor(),
				new OltPppoeEntry_VidFieldDescriptor(),
			};
		}
	}

	 class OltPppoeEntry_ClientMacFieldDescriptor : FieldDescriptor<MacAddress, OltPppoeEntry>
	{
		public OltPppoeEntry_ClientMacFieldDescriptor()
			: base(
				"ClientMac",
				"Client MAC",
				"PPPoE client MAC address"
			)
		{
		}
		public override MacAddress GetValue(OltPppoeEntry parent)
		{
			return parent.ClientMac;
		}

		public override void SetValue(OltPppoeEntry parent, MacAddress value)
		{
			parent.ClientMac = value;
		}
	}
}

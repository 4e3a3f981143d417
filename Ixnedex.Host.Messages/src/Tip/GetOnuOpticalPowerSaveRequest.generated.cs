/*
 * Holds the single ONU MAC address carried by a request for that ONU's optical power-save state,
 * and moves it to and from a binary stream. Pack writes the address, Unpack reads it back into the
 * same MacAddress object, and GetByteLength reports its fixed six-byte size. A failed read is
 * reported as a MessageUnpackException naming Onu.
 */
#region Using
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using System.IO;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
	public class GetOnuOpticalPowerSaveRequestBase : PackableNotifyBase, IEquatable<GetOnuOpticalPowerSaveRequestBase>
	{
		private MacAddress onu;

		public GetOnuOpticalPowerSaveRequestBase()
		{
			onu = new MacAddress();
		}

		public GetOnuOpticalPowerSaveRequestBase(MacAddress onu) : this()
		{
			Onu = onu;
		}

		public MacAddress Onu
		{
			get
			{
				return onu;
			}
			set
			{
				if(value == Onu) return;
				if(value == null) throw new ArgumentNullException();
				onu = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		public bool Equals(GetOnuOpticalPowerSaveRequestBase other)
		{
			if(ReferenceEquals(other, null)) return false;
			return Onu.Equals(other.Onu);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			Onu.Pack(writer);
		}

		public override void Unpack(System.IO.BinaryReader reader)
		{
			// Any exception from the read is replaced by one that names only the field, so the
			// original exception is not carried along.
			try { Onu.Unpack(reader); } catch(Exception) { throw new MessageUnpackException("Onu"); }
		}

		public virtual int GetByteLength()
		{
			var result = 0;
			result += 6;
			return result;
		}
	}
}

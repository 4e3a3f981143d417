using System;
using System.Collections.ObjectModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{ 
	/// <summary>
	/// LORRETOR vendor info record; it adds no fields, and any bytes after the common header are kept as
	/// unparsed.
	/// </summary>
	public class OnuInfoTlvLorretor : OnuInfoTlv, IEquatable<OnuInfoTlvLorretor>
	{
		public OnuInfoTlvLorretor() { base.VendorOui = WellKnownOui.Lorretor; }

		public override WellKnownOui VendorOui
		{
			get { return base.VendorOui; }
			// Only Lorretor is accepted, since the OUI is what selects this subclass; setting Lorretor again
			// changes nothing.
			set { if (value != WellKnownOui.Lorretor) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Lorretor"); }
		}
		
		public bool Equals(OnuInfoTlvLorretor other)
		{
			if (other == null) return false;
			
			return base.Equals(other); 
		}

		public override bool Equals(OnuInfoTlv other)
		{
			// Matches only OnuInfoTlvLorretor or a subclass, so records from other vendors never
			// compare equal.
			return other != null && typeof(OnuInfoTlvLorretor).IsAssignableFrom(other.GetType()) && Equals((OnuInfoTlvLorretor)other);
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			if (unparsedBytes != null)
			{
				foreach (byte b in unparsedBytes) writer.Write(b);
			}
		}

		public OnuInfoTlvLorretor CloneSpecific()
		{
			OnuInfoTlvLorretor target = new OnuInfoTlvLorretor();
			target.unparsedBytes = unparsedBytes;

			return target;
		}

		protected override int GetSpecificByteLength()
		{
			int length = 0; 
			return length;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{
			// Takes every remaining byte up to the end of the stream, so the stream should hold
			// just this record.
			unparsedBytes = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}

		public override object Clone()
		{
			return CloneSpecific();
		}
	}
}

using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	/// <summary>
	/// Port label for the Telbezo20 version: the base fields, including the target MAC, followed by one
	/// port byte.
	/// </summary>
	public class TelbezoOnuPortLabel20 : TelbezoOnuPortLabelBase, System.IEquatable<TelbezoOnuPortLabel20>
	{
		#region Storage
		
		private byte port;
		
		#endregion

		#region Constructors
		
		public TelbezoOnuPortLabel20() : base()
		{
			port = 0;
			// Sets the classifier through base, because the override below accepts only Telbezo20 and
			// stores nothing.
			base.Version = TelbezoVersionInfo.Telbezo20;
		}

		public TelbezoOnuPortLabel20(Utilities.MacAddress targetMac, byte port) : this()
		{
			TargetMac = targetMac;
			Port = port;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets/sets value for field Port
		/// </summary>
		public byte Port
		{
			get { return port; }
			set
			{
				if (value == Port)
					return;
				// The change event fires only when the value actually differs.
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public override TelbezoVersionInfo Version
		{
			get
			{
				return base.Version;
			}
			set
			{
				// Writing Telbezo20 back is a harmless no-op, and any other version throws.
				if (value != TelbezoVersionInfo.Telbezo20)
					throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from Telbezo20");
			}
		}
		#endregion

		#region Methods
		
		public bool Equals(TelbezoOnuPortLabel20 other)
		{
			if (other == null)
				return false;
			// The port is compared only after the base fields, including the classifier, already
			// match.
			if (base.Equals(other))
				return Port.Equals(other.Port);
			return false;
		}

		public override bool Equals(TelbezoOnuPortLabelBase other)
		{
			if (other == null)
				return false;
			if (typeof(TelbezoOnuPortLabel20).IsAssignableFrom(other.GetType()))
				return this.Equals((TelbezoOnuPortLabel20)other);
			return false;
		}

		public override void Pack(System.IO.BinaryWriter writer)
		{
			base.Pack(writer);
			writer.Write(Port);

		}

		public TelbezoOnuPortLabel20 CloneSpecific()
		{
			TelbezoOnuPortLabel20 CloningResult = new TelbezoOnuPortLabel20();
			// The MAC is cloned so the copy shares no mutable state with the original.
			CloningResult.TargetMac = TargetMac.Clone();
			CloningResult.Port = Port;
			return CloningResult;
		}

		/// <summary>
		/// The port byte is the only field added here, so the size is always 1 on top of the base.
		/// </summary>
		protected override int GetSpecificByteLength()
		{
			int totalSize = 0;
			// Port.Count
			totalSize += 1;
			return totalSize;
		}

		protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
		{

			try { Port = reader.ReadByte(); }
			catch (System.Exception) { throw new MessageFramework.MessageUnpackException("Port"); }

		}

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}


		#region Class Descriptor
	class TelbezoOnuPortLabel20Descriptor : MessageFramework.StructureDescriptor<TelbezoOnuPortLabel20>
	{
		public TelbezoOnuPortLabel20Descriptor()
			: base("TelbezoOnuPortLabel20", "Telbezo Onu Port Label 20", "Telbezo Onu Port Label 20", Categories.Telbezo , null)
		{ }

		public override System.Collections.Generic.IEnumerable<MessageFramework.IFieldDescriptor> GetFields()
		{
			return new MessageFramework.IFieldDescriptor[]
			{
				new TelbezoOnuPortLabel20_PortFieldDescriptor()
			};
		}
	}
	#endregion

	#region Field Descriptors
	#region Port FieldDescriptor
	class TelbezoOnuPortLabel20_PortFieldDescriptor : MessageFramework.FieldDescriptor<byte, TelbezoOnuPortLabel20>
	{
		public TelbezoOnuPortLabel20_PortFieldDescriptor()
			: base("Port", "Port", "Port")
		{ }

		public override byte GetValue(TelbezoOnuPortLabel20 parent)
		{
			return parent.Port;
		}

		public override void SetValue(TelbezoOnuPortLabel20 parent, byte value)
		{
			parent.Port = value;
		}
	}
	#endregion

	#endregion

	#region Enum Port Descriptors
	#region TelbezoOnu Port EnumDescriptor
		/// <summary>
		/// Lists the named port values for generic tools. Zero is the EPON side, and 1 and 2 are
		/// user ports.
		/// </summary>
		class TelbezoOnuPortDescriptor : MessageFramework.EnumDescriptor<TelbezoOnuPort, ushort>
	{
		public TelbezoOnuPortDescriptor()
			: base("TelbezoOnuPort", "Telbezo ONU Port", "TELBEZO labelled ONU ports", Categories.Telbezo , false)
		{ }

		public override System.Collections.Generic.IEnumerable<MessageFramework.EnumEntryDescriptor<ushort>> GetEntries()
		{
			return new MessageFramework.EnumEntryDescriptor<ushort>[]
			{
				new MessageFramework.EnumEntryDescriptor<ushort>("Epon", "EPON", "EPON Port", 0),
				new MessageFramework.EnumEntryDescriptor<ushort>("User1", "User1", "User Port (UNI) 1", 1),
				new MessageFramework.EnumEntryDescriptor<ushort>("User2", "User2", "User Port (UNI) 2", 2)
			};
		}
	}
	#endregion
	#endregion
 }

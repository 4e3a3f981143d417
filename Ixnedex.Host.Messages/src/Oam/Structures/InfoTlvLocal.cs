/*
 * Models a local info TLV whose type classifier is pinned to Local and whose body is a single
 * nested LocalRemoteInfo structure. The default constructor creates an empty nested structure and
 * sets the classifier through the base property. Pack writes the base header and then the nested
 * structure's bytes. Unpacking reads into that same nested instance and wraps its failures so the
 * reported path starts with Info. The descriptor classes expose Info to the message framework
 * through typed get and set calls.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

#endregion

namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class InfoTlvLocal : InfoTlvBase, IEquatable<InfoTlvLocal>
	{
		#region Private Fields
		
		/// <summary>
		/// The constructor creates a default and the setter rejects null, so this is never null
		/// after construction.
		/// </summary>
		private LocalRemoteInfo info;
		#endregion

		#region Constructors

		public InfoTlvLocal()
		{
			info = new LocalRemoteInfo();

			// This goes through base because the override setter below only validates and stores
			// nothing.
			base.Type = InfoTlvType.Local;
		}

		public InfoTlvLocal(LocalRemoteInfo info) 
			: this()
		{
			Info = info;
		}
		#endregion

		#region Public Properties

		public LocalRemoteInfo Info
		{
			get
			{
				return info;
			}
			set
			{
				// A value equal to the current one returns early without raising PropertyChanged.
				// Null throws.
				if (value == Info) return; if (value == null) throw new ArgumentNullException(); info = value;
			
				OnPropertyChanged(new PropertyChangedEventArgs("Info"));
			}
			
		}
		
		#endregion

		#region Class Specific Properties

		/// <summary>
		/// This field is not used for values of this type.
		/// </summary>
		public override InfoTlvType Type
		{
			get
			{
				return base.Type;
			}
			// Assigning Local again does nothing. Any other value throws, so the classifier
			// written by Pack stays Local.
			set
			{if(value != InfoTlvType.Local) throw new MessageFrameworkOperationException("Classifier value cannot be changed from Local"); }
		}
		#endregion

		#region Equality

		/// <summary>
		/// Base fields are compared first, then the nested Info structures by their own Equals.
		/// </summary>
		public bool Equals(InfoTlvLocal other)
		{
			if (ReferenceEquals(other, null)) return false;
			return base.Equals(other) 
				&& Info.Equals(other.Info);
		}

		public override bool Equals(InfoTlvBase other)
		{
			return other != null
				&& typeof (InfoTlvLocal).IsAssignableFrom(other.GetType())
				&& Equals((InfoTlvLocal)other);
		}
		#endregion

		#region Pack and Unpack

		public override void Pack(BinaryWriter writer)
		{
			// The base header goes first, then the nested structure through its PackableBase Pack.
			base.Pack(writer);
			((PackableBase)Info).Pack(writer);
		}

		public InfoTlvLocal CloneSpecific()
		{
			InfoTlvLocal retVal = new InfoTlvLocal();
			// Info.Clone gives the copy its own nested structure instead of sharing this one's.
			retVal.Info = Info.Clone();
			return retVal;
		}

		protected override int GetSpecificByteLength()
		{
			int totalSize = 0;
			// The body length is a fixed 15 bytes, whatever the current Info contents are.
			totalSize += 15;
			return totalSize;
		}

		/// <summary>
		/// This runs after the base has read the classifier. Info is filled in place rather than
		/// replaced, so no PropertyChanged is raised for it.
		/// </summary>
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
			((PackableBase)Info).Unpack(reader);
			}
			catch(MessageUnpackException mex)
			{
				// The nested failure path is kept and Info is put in front of it. Exceptions that
				// are not MessageUnpackException pass through unwrapped.
				throw new MessageUnpackException("Info", mex.FailurePath);
			}
		}

		#endregion

		#region Clone Methods

		public override object Clone()
		{
			return CloneSpecific();
		}
		#endregion
	}

	internal class InfoTlvLocalDescriptor : StructureDescriptor<InfoTlvLocal>
	{
		public InfoTlvLocalDescriptor() 
			: base("InfoTlvLocal", "Info TLV Local", "", Categories.Misc, null)
		{
		}
		public override IEnumerable<IFieldDescriptor> GetFields() { return new IFieldDescriptor[] {
			new InfoTlvLocal_InfoFieldDescriptor(), 
		}; }
	}
		
	internal class InfoTlvLocal_InfoFieldDescriptor : FieldDescriptor<LocalRemoteInfo, InfoTlvLocal>
	{
		public InfoTlvLocal_InfoFieldDescriptor() : base("Info", "Info", "") { }
		
		public override LocalRemoteInfo GetValue(InfoTlvLocal parent)
		{
			return parent.Info;
		}
		
		public override void SetValue(InfoTlvLocal parent, LocalRemoteInfo value)
		{
			parent.Info = value;
		}
	}
}

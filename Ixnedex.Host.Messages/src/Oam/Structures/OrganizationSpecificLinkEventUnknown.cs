/*
 * Holds an organization-specific link event whose body is kept as raw bytes in Unknown. Pack
 * writes the base fields and then those bytes, and GetSpecificByteLength counts them.
 * UnpackClassifiedFields refills the list from whatever remains in the reader. The nested
 * descriptors expose Unknown to the framework as a single byte-list field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Permissions;
using Ixnedex.Host.MessageFramework;
using Utilities;


namespace Ixnedex.Host.Messages.Oam.Structures
{
	public class OrganizationSpecificLinkEventUnknown : OrganizationSpecificLinkEventBase, IEquatable<OrganizationSpecificLinkEventUnknown>
	{
		private BoundedList<byte> unknown;


		public OrganizationSpecificLinkEventUnknown()
		{
			this.unknown = new BoundedList<byte>();
		
			// Oui starts as WellKnownOui.Unknown, and the byte-taking constructors chain here, so
			// they keep that value.
			Oui = WellKnownOui.Unknown;
		}


		public OrganizationSpecificLinkEventUnknown(IEnumerable<byte> unknown)
			: this()
		{
			Unknown.AddRange(unknown);
		}


		public OrganizationSpecificLinkEventUnknown(params byte[] unknown)
			: this()
		{
			Unknown.AddRange(unknown);
		}


		public BoundedList<byte> Unknown
		{
			get
			{
				return this.unknown;
			}
			set
			{
				// Assigning the same list returns early without raising PropertyChanged. A
				// different list must be non-null and carry the same MinimumEntries and
				// MaximumEntries, so the bounds set in the constructor cannot be swapped out.
				if ( value == Unknown )
				{
					return;
				}


				if ( value == null )
				{
					throw new ArgumentNullException();
				}


				if ( value.MinimumEntries != this.unknown.MinimumEntries ||
				     value.MaximumEntries != this.unknown.MaximumEntries )
				{
					throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}


				this.unknown = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Unknown"));
			}
		}




		public bool Equals(OrganizationSpecificLinkEventUnknown other)
		{
			if ( other == null )
			{
				return false;
			}


			// The lists match either by reference or entry by entry.
			return base.Equals(other) &&
				   ((Unknown == other.Unknown) || Unknown.EntriesEqual(other.Unknown));
		}




		public override bool Equals(OrganizationSpecificLinkEventBase other)
		{
			// Accepts the base type but compares only when other is an
			// OrganizationSpecificLinkEventUnknown or a subclass; any other link event, or null,
			// gives false.
			return ( other != null ) &&
				   typeof(OrganizationSpecificLinkEventUnknown).IsAssignableFrom(other.GetType()) &&
				   Equals((OrganizationSpecificLinkEventUnknown)other);
		}




		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);


			for ( int i = 0; i < Unknown.Count; ++i )
			{
				writer.Write((byte)Unknown[i]);
			}
		}




		public OrganizationSpecificLinkEventUnknown CloneSpecific()
		{
			OrganizationSpecificLinkEventUnknown clone = new OrganizationSpecificLinkEventUnknown();
			clone.Oui = Oui;


			// The cloned list goes through the Unknown setter, so it must keep the same bounds or
			// the setter throws.
			clone.Unknown = Unknown.Clone();


			return clone;
		}




		protected override int GetSpecificByteLength()
		{
			int byteLength = 0;


			// Counts one byte per entry: three stored bytes give a specific length of 3.
			byteLength += Unknown.Count;


			return byteLength;
		}




		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			try
			{
				Unknown.Clear();


				// Reads to the end of the stream, so every byte left in the reader becomes part of
				// Unknown, including any that follow this structure in the same stream.
				while ( reader.BaseStream.Position < reader.BaseStream.Length )
				{
					byte @byte = reader.ReadByte();


					Unknown.Add(@byte);
				}
			}
			catch ( Exception )
			{
				// Any read or add failure is reported as a MessageUnpackException naming the
				// Unknown field.
				throw new MessageUnpackException("Unknown");
			}


			// final unmatched byte(s)
			this.unparsedBytes = new System.Collections.ObjectModel.ReadOnlyCollection<byte>(reader.ReadBytes((int)( reader.BaseStream.Length - reader.BaseStream.Position )));
		}




		public override object Clone()
		{
			return CloneSpecific();
		}


	}





	internal class OrganizationSpecificLinkEventUnknownDescriptor : StructureDescriptor<OrganizationSpecificLinkEventUnknown>
	{
		public OrganizationSpecificLinkEventUnknownDescriptor()
			: base("OrganizationSpecificLinkEventUnknown", "Organization Specific Link Event Unknown", "", Categories.Misc, null)
		{
		}




		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return new IFieldDescriptor[] { new OrganizationSpecificLinkEventUnknown_UnknownFieldDescriptor() };
		}


	}





	internal class OrganizationSpecificLinkEventUnknown_UnknownFieldDescriptor : FieldDescriptor<BoundedList<byte>, OrganizationSpecificLinkEventUnknown>
	{
		public OrganizationSpecificLinkEventUnknown_UnknownFieldDescriptor()
			: base("Unknown", "Unknown", "")
		{
		}




		public override IListFieldInfo GetListInfo()
		{
			return new ListFieldInfo<byte>();
		}




		public override BoundedList<byte> GetValue(OrganizationSpecificLinkEventUnknown parent)
		{
			return parent.Unknown;
		}




		public override void SetValue(OrganizationSpecificLinkEventUnknown parent, BoundedList<byte> value)
		{
			parent.Unknown = value;
		}


	}

}

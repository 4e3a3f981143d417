/*
 * Models the multicast control body for the GDA + IP + multicast VLAN ID type: an entries-count
 * byte followed by a list of fixed-size entries. Pack writes the base fields, the stored count
 * byte and each entry in list order. UnpackClassifiedFields reads the count byte and then reads
 * entries until the reader's stream ends. EntriesCount and Entries are set independently, and
 * neither Pack nor Unpack reconciles them. The descriptor classes expose both fields, and the Type
 * override keeps the classifier fixed to GdaIPPlusMcastVlanID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// TELBEZO multicast control entry list format for GDA + IP + Multicast VLAN ID classifier
	/// </summary>
	public class TelbezoMulticastControlGdaIPPlusMcastVlanID : TelbezoMulticastControlBase, IEquatable<TelbezoMulticastControlGdaIPPlusMcastVlanID>
	{
        /// <summary>
        /// Kept as given; it is not derived from the length of the list.
        /// </summary>
        private Byte entriesCount;
		private BoundedList<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID> entries;
		
		public TelbezoMulticastControlGdaIPPlusMcastVlanID()
			: base()
		{
            entriesCount = 0;
			// The list is created here so Entries is never null, and its bounds are the ones any
			// replacement list must match.
			entries = new BoundedList<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>();
			
			// The type is set through the base setter, because the Type override stores nothing.
			base.Type = TelbezoMulticastControlType.GdaIPPlusMcastVlanID;
		}

        public TelbezoMulticastControlGdaIPPlusMcastVlanID(TelbezoMulticastControlAction action, Byte entriesCount, IEnumerable<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID> entries)
            : this()
        {
            Action = action;
            EntriesCount = entriesCount;
            // Entries are appended to the empty list made by the default constructor.
            Entries.AddRange(entries);
        }

        public TelbezoMulticastControlGdaIPPlusMcastVlanID(TelbezoMulticastControlAction action, Byte entriesCount, params TelbezoMulticastControlEntryGdaIPPlusMcastVlanID[] entries)
            : this()
			{
			Action = action;
            EntriesCount = entriesCount;
			// This works like the IEnumerable overload, for entries given as separate arguments.
			Entries.AddRange(entries);
            }

				/// <summary>
		/// Number of remaining list elements in all remaining variable containers
		/// </summary>
        public Byte EntriesCount
		{
			get { return (entriesCount); }
			set
			{
				if(value == EntriesCount) return;
				
				entriesCount = value;

				OnPropertyChanged(new PropertyChangedEventArgs("EntriesCount"));
			}
		}

						
		/// <summary>
		/// List of data groups
		/// </summary>
		public BoundedList<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID> Entries
		{
			get { return (entries); }
			set
			{
				if(value == Entries) return;
				
				if(value == null) throw (new ArgumentNullException());
				
				// A replacement list must have the same minimum and maximum entry bounds as the
				// current one, or it is refused.
				if((value.MinimumEntries != entries.MinimumEntries) || (value.MaximumEntries != entries.MaximumEntries))
					throw (new ArgumentException("MinimumEntries and MaximumEntries must match current value"));
					
				entries = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Entries"));
			}
		}
		
						public override TelbezoMulticastControlType Type
		{
			get
			{
				return (base.Type);
			}
			set
			{
				if(value != TelbezoMulticastControlType.GdaIPPlusMcastVlanID)
					throw (new MessageFrameworkOperationException("Classifier value cannot be changed from GdaIPPlusMcastVlanID"));
			}
		}


		public bool Equals(TelbezoMulticastControlGdaIPPlusMcastVlanID other)
		{
			if(other == null) return (false);
			
			// Lists are compared entry by entry through EntriesEqual, and the stored count byte
			// must match as well.
			if(
				base.Equals(other) &&
				
					EntriesCount.Equals(other.EntriesCount) &&
				
					Entries.EntriesEqual(other.Entries)
					
				)
				return (true);
			else return (false);
		}
		
		public override bool Equals(TelbezoMulticastControlBase other)
		{
			if(other == null) return (false);
			if(other is TelbezoMulticastControlGdaIPPlusMcastVlanID == false) return (false);
			return (Equals((TelbezoMulticastControlGdaIPPlusMcastVlanID)other));
		}

				
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

			// The stored count byte is written as is, even when it differs from Entries.Count.
			writer.Write(EntriesCount);
            for (var i = 0; i < Entries.Count; i++)
            {
                Entries[i].Pack(writer);
            }
					}
		
		public TelbezoMulticastControlGdaIPPlusMcastVlanID CloneSpecific()
		{
			TelbezoMulticastControlGdaIPPlusMcastVlanID ret = new TelbezoMulticastControlGdaIPPlusMcastVlanID();

            ret.Action = Action;
            ret.EntriesCount = EntriesCount;
            // The list is cloned so the copy does not share it, and the Entries setter requires
            // the clone to have the same bounds.
            ret.Entries = Entries.Clone();
			return (ret);
		}
		
				protected override int GetSpecificByteLength()
		{
			int bytes = 0;
			
			bytes += 1;
            // Each entry counts as 10 bytes, so 3 entries give a specific length of 1 + 30 = 31.
            bytes += 10 * Entries.Count;
			
			return (bytes);
		}

				
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
			// The count byte is read but does not limit how many entries follow.
			try {EntriesCount = reader.ReadByte();}
			catch(Exception) {throw (new MessageUnpackException("EntriesCount"));}

			try
			{
                // The list is cleared first so that a repeated unpack does not append to old
                // entries.
                Entries.Clear();
                // Entries are read until the stream position reaches its length, and any
                // MessageUnpackException raised inside an entry is reported under Entries with its
                // inner path.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    var entry = new TelbezoMulticastControlEntryGdaIPPlusMcastVlanID();
                    entry.Unpack(reader);
                    Entries.Add(entry);
                }
			}
			catch(MessageUnpackException ex) {throw (new MessageUnpackException("Entries", ex.FailurePath));}
		}
        
		public override object Clone()
		{
			return (CloneSpecific());
		}

		}
	
	internal class TelbezoMulticastControlGdaIPPlusMcastVlanIDDescriptor : StructureDescriptor<TelbezoMulticastControlGdaIPPlusMcastVlanID>
	{
		public TelbezoMulticastControlGdaIPPlusMcastVlanIDDescriptor()
			: base("TelbezoMulticastControlGdaIPPlusMcastVlanID", "TELBEZO Multicast Control GDA IP + Mcast VLAN ID", "", Categories.Misc, null)
		{
			;
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return (new IFieldDescriptor[]
				{
				new TelbezoMulticastControlGdaIPPlusMcastVlanID_EntriesCountFieldDescriptor (),
                new TelbezoMulticastControlGdaIPPlusMcastVlanID_EntriesFieldDescriptor ()
				});
		}
	}

			internal class TelbezoMulticastControlGdaIPPlusMcastVlanID_EntriesCountFieldDescriptor : FieldDescriptor<Byte, TelbezoMulticastControlGdaIPPlusMcastVlanID>
		{
		public TelbezoMulticastControlGdaIPPlusMcastVlanID_EntriesCountFieldDescriptor()
				: base("EntriesCount", "Entries Count", "Number of remaining list elements in all remaining variable containers")
		{
				}
		
		public override Byte GetValue(TelbezoMulticastControlGdaIPPlusMcastVlanID parent)
		{
			return (parent.EntriesCount);
		}

		public override void SetValue(TelbezoMulticastControlGdaIPPlusMcastVlanID parent, Byte value)
		{
			parent.EntriesCount = value;
		}

				}
	
	internal class TelbezoMulticastControlGdaIPPlusMcastVlanID_EntriesFieldDescriptor : FieldDescriptor<BoundedList<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>, TelbezoMulticastControlGdaIPPlusMcastVlanID>
	{
        public TelbezoMulticastControlGdaIPPlusMcastVlanID_EntriesFieldDescriptor()
			: base("Entries", "Entries", "")
		{
				}
		
		public override IListFieldInfo GetListInfo()
		{
			return (new ListFieldInfo<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID>(null, null, null, null));
		}
		
		public override BoundedList<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID> GetValue(TelbezoMulticastControlGdaIPPlusMcastVlanID parent)
		{
			return (parent.Entries);
		}

		public override void SetValue(TelbezoMulticastControlGdaIPPlusMcastVlanID parent, BoundedList<TelbezoMulticastControlEntryGdaIPPlusMcastVlanID> value)
		{
			// This goes through the Entries setter, so null or a list with different bounds is
			// refused.
			parent.Entries = value;
		}

				}
	
}

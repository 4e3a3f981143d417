/*
 * Models the card management object leaf, whose only field is an optional 32-bit card identifier.
 * Presence is decided by the inherited lengthCache: at 128 or more HasCard is false. Pack,
 * GetSpecificByteLength and UnpackClassifiedFields then all skip the card, so its four bytes are
 * written, counted and read only together. Any bytes left in the reader after the card are kept as
 * unparsed bytes. The descriptor classes expose Card as a settable field whose presence comes from
 * HasCard.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Management object leaf for card
	/// </summary>
	public class TelbezoManagementObjectCard : TelbezoManagementObjectBase, IEquatable<TelbezoManagementObjectCard>
	{
        private UInt32 card;
		
		public TelbezoManagementObjectCard()
			: base()
		{
            card = 0;
			
			// The leaf is set through the base setter, because the Leaf override rejects other
			// values without storing anything.
			base.Leaf = TelbezoLeafManagementObject.Card;
		}

        public TelbezoManagementObjectCard(UInt32 card)
            : this()
        {
            Card = card;
        }

				/// <summary>
		/// Identifies the specific card to be operated upon
		/// </summary>
        public UInt32 Card
		{
			get { return (card); }
			set
			{
				// Assigning the current value raises no PropertyChanged event.
				if(value == Card) return;
				
				card = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Card"));
			}
		}
		

		/// <summary>
		/// Determines if this optional field exists
		/// </summary>
		public bool HasCard
		{
			get
			{
				if(lengthCache >= 128) return (false);
				return (true);
			}
		}
		
				public override TelbezoLeafManagementObject Leaf
		{
			get
			{
				return (base.Leaf);
			}
			set
			{
				if(value != TelbezoLeafManagementObject.Card)
					throw (new MessageFrameworkOperationException("Classifier value cannot be changed from Card"));
			}
		}


		public bool Equals(TelbezoManagementObjectCard other)
		{
			if(other == null) return (false);
			
			// The presence flag is part of equality, so an absent card with identifier 0 differs
			// from a present one with identifier 0.
			if(
				base.Equals(other) &&
				
					Card.Equals(other.Card) &&
					
					HasCard == other.HasCard
				)
				return (true);
			else return (false);
		}
		
		public override bool Equals(TelbezoManagementObjectBase other)
		{
			if(other == null) return (false);
			if(other is TelbezoManagementObjectCard == false) return (false);
			return (Equals((TelbezoManagementObjectCard)other));
		}

				
		public override void Pack(BinaryWriter writer)
		{
			base.Pack(writer);

						
			// An absent card adds nothing after the base fields.
			if(HasCard) writer.Write(Card);
					}
		
		public TelbezoManagementObjectCard CloneSpecific()
		{
			TelbezoManagementObjectCard ret = new TelbezoManagementObjectCard();
			
            // Only Card is copied; the clone's presence follows its own lengthCache, not this
            // one's.
            ret.Card = Card;
			return (ret);
		}
		
				protected override int GetSpecificByteLength()
		{
			int bytes = 0;
			
			// Four bytes for the UInt32 when present, zero otherwise.
			if(HasCard) bytes += 4;
			
			return (bytes);
		}

				
		protected override void UnpackClassifiedFields(BinaryReader reader)
		{
						
			// Any read failure, including a stream too short for four bytes, is reported under
			// Card.
			try {if(HasCard) Card = reader.ReadUInt32();}
			catch(Exception) {throw (new MessageUnpackException("Card"));}

			// Everything after the card up to the end of the reader's base stream is kept as
			// unparsed bytes.
			unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
		}
        
		public override object Clone()
		{
			return (CloneSpecific());
		}

		}
	
	internal class TelbezoManagementObjectCardDescriptor : StructureDescriptor<TelbezoManagementObjectCard>
	{
		public TelbezoManagementObjectCardDescriptor()
			: base("TelbezoManagementObjectCard", "TELBEZO Management Object Card", "", Categories.Misc, null)
		{
			;
		}
		
		public override IEnumerable<IFieldDescriptor> GetFields()
		{
			return (new IFieldDescriptor[]
				{
				new TelbezoManagementObjectCard_CardFieldDescriptor ()
				});
		}
	}

			internal class TelbezoManagementObjectCard_CardFieldDescriptor : FieldDescriptor<UInt32, TelbezoManagementObjectCard>
		{
		public TelbezoManagementObjectCard_CardFieldDescriptor()
				: base("Card", "Card", "")
		{
				}
		
		public override UInt32 GetValue(TelbezoManagementObjectCard parent)
		{
			return (parent.Card);
		}

		public override void SetValue(TelbezoManagementObjectCard parent, UInt32 value)
		{
			parent.Card = value;
		}

				public override bool GetHasValue(TelbezoManagementObjectCard parent)
		{
			// The descriptor reports the field as missing whenever HasCard is false.
			return (parent.HasCard);
		}

		}
}

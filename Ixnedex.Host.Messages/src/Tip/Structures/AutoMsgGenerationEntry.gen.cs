/*
 * Represents one fixed 3-byte record pairing a message ID with a generate flag. Pack writes the
 * ushort ID and then the bool, and Unpack reads them back in the same order. Setters raise
 * PropertyChanged only on real changes, and Clone copies both values into a new entry.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
	#region AutoMsgGenerationEntry

  public class AutoMsgGenerationEntry
        : PackableNotifyBase, ICustomType, IEquatable<AutoMsgGenerationEntry>
	{
        #region Fields
        private ushort messageID;
        private bool generate;
        #endregion Fields

        public AutoMsgGenerationEntry()
		{
        messageID = 0;
        generate = false;
		}

        public AutoMsgGenerationEntry(ushort messageID, bool generate) : this()
		{
			MessageID = messageID;
			Generate = generate;
		}

        public ushort MessageID
        {
            get { return messageID; }
            set
            {
                // Assigning an equal value returns early, so listeners see events only for real
                // changes.
                if (value == MessageID) return;
                messageID = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MessageID"));
            }
        }
		
        public bool Generate
        {
            get { return generate; }
            set
            {
                if (value == Generate) return;
                generate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Generate"));
            }
        }
		
		public bool Equals(AutoMsgGenerationEntry other)
		{
			if (other == null) return false;
            if (!MessageID.Equals(other.MessageID)) return false;
            if (!Generate.Equals(other.Generate)) return false;
			return true;
		}

		
		
		public override void Pack(System.IO.BinaryWriter writer)
		{
            // BinaryWriter writes the ushort as 2 little-endian bytes and the bool as 1 byte,
            // which matches the 3 that GetByteLength reports.
            writer.Write(MessageID);
            writer.Write(Generate);
		}

		public AutoMsgGenerationEntry Clone()
		{
			AutoMsgGenerationEntry newObj = new AutoMsgGenerationEntry();
            newObj.MessageID = MessageID;
            newObj.Generate = Generate;
			return newObj;
		}

        public int GetByteLength()
        {
            int size = 0;
            size += 2;
            size += 1;
            return size;
        }

        public override void Unpack(System.IO.BinaryReader reader)
        {
            // If reading Generate fails, MessageID has already been overwritten, so the entry is
            // left partly updated when MessageUnpackException is thrown.
            try {
            			MessageID = reader.ReadUInt16();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"MessageID");
			}
            try {
            			Generate = reader.ReadBoolean();
            		}
			catch(Exception)
			{
			throw new MessageUnpackException(@"Generate");
			}
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
	}
	#endregion
}

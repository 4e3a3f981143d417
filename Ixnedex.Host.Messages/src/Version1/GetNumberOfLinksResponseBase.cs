/*
 * Carries one unsigned 16-bit MaxLinks value as a two-byte payload, with change notification on
 * the property. Unpack reports a failed read as a MessageUnpackException naming MaxLinks.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    public class GetNumberOfLinksResponseBase : PackableNotifyBase, IEquatable<GetNumberOfLinksResponseBase>
    {
        private ushort maxLinks;
        public GetNumberOfLinksResponseBase()
        {
            maxLinks = 0;
        }
        public GetNumberOfLinksResponseBase(
            ushort maxLinks
            ) : this()
        {
           MaxLinks = maxLinks;
        }
        public ushort MaxLinks { 
            get
            {
                return maxLinks;
            }
            set
            {
                if (maxLinks != value)
                {
                    maxLinks = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(@"MaxLinks"));
                }
            }
        }
        public bool Equals(GetNumberOfLinksResponseBase other)
        {
            if (other == null)
            {
                return false;
            }
            return MaxLinks == other.MaxLinks;
        }
        public override void Pack(BinaryWriter writer)
        {
            // BinaryWriter writes the ushort little-endian, matching ReadUInt16 in Unpack.
            writer.Write(MaxLinks);
        }
        
        public override void Unpack(BinaryReader reader)
        {
            // The value goes through the setter, so PropertyChanged fires when the unpacked value
            // differs from the current one.
            try{MaxLinks = reader.ReadUInt16();}
                catch(Exception)
                {
                    throw new MessageUnpackException(@"MaxLinks");
                }
        }
        public virtual int GetByteLength()
        {
            var length = 0;
            // Fixed at two bytes, the size of the ushort.
            length += 2;
            return length;
        }
    }
}

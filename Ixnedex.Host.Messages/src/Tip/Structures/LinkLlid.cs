using System;
using System.IO;
using Utilities;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Pairs a link MAC address with an LLID. It is packed as 6 MAC bytes followed by a 2-byte LLID,
   /// 8 bytes in all.
   /// </summary>
   public class LinkLlid : MessageFramework.PackableNotifyBase, MessageFramework.ICustomType, IEquatable<LinkLlid>
   {
      private MacAddress linkMac;
      private UInt16 llid;

      /// <summary>
      /// Default constructor, performs all member default assignments.
      /// </summary>
      public LinkLlid()
      {
         linkMac = new MacAddress();
         llid = 0;
      }

      /// <summary>
      /// Initializes all members with the provided values.
      /// </summary>
      /// <remarks>Any params missing from the call will have their default values assigned.</remarks>
      /// <param name="linkMac">Initial value for the LinkMac field.</param>
      /// <param name="llid">Initial value for the Llid field.</param>
      public LinkLlid(MacAddress linkMac, UInt16 llid)
         : this()
      {
         LinkMac = linkMac;
         Llid = llid;
      }

      public MacAddress LinkMac
      {
         get { return linkMac; }
         set
         {
            // The same reference returns early without an event. A null value throws.
            if (value == LinkMac)
            {
               return;
            }
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            linkMac = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LinkMac"));
         }
      }

      public UInt16 Llid
      {
         get { return llid; }
         set
         {
            if (value == Llid)
            {
               return;
            }
            llid = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Llid"));
         }
      }

      /// <summary>
      /// Checks the equality of all fields
      /// </summary>
      /// <param name="other">Instance to compare to</param>
      /// <returns>True if all fields are considered equal.</returns>
      public bool Equals(LinkLlid other)
      {
         if (other == null) return false;
         // Both the MAC and the LLID must match for two instances to be equal.
         if (LinkMac.Equals(other.LinkMac))
         {
            return Llid.Equals(other.Llid);
         }
         return false;
      }

      public override void Pack(BinaryWriter writer)
      {
         LinkMac.Pack(writer);
         // The LLID is written with BinaryWriter, which is little-endian, as 2 bytes after the
         // MAC.
         writer.Write(Llid);
      }

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>A copy of the current instance</returns>
      public LinkLlid Clone()
      {
         var copy = new LinkLlid();
         copy.LinkMac = LinkMac.Clone();
         copy.Llid = Llid;
         return copy;
      }

      public int GetByteLength()
      {
         int length = 0;
         // 6 bytes for the MAC plus 2 bytes for the LLID, so 8 bytes in all.
         length += 6;
         length += 2;
         return length;
      }

      /// <summary>
      /// Each field is read in the same order it is packed. A failure names the field that could
      /// not be read, so a stream that ends after the MAC reports "Llid".
      /// </summary>
      public override void Unpack(BinaryReader reader)
      {
         try
         {
            LinkMac.Unpack(reader);
         }
         catch (Exception)
         {
            throw new MessageFramework.MessageUnpackException("LinkMac");
         }
         try
         {
            Llid = reader.ReadUInt16();
         }
         catch (Exception)
         {
            throw new MessageFramework.MessageUnpackException("Llid");
         }
      }

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>A copy of the current instance</returns>
      object ICloneable.Clone()
      {
         return Clone();
      }
   }
}

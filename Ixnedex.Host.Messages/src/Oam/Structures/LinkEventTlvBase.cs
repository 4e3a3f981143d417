/*
 * Base for link-event TLV structures, which carry one leading type byte followed by fields each
 * subclass defines. Unpack reads the type byte and then calls UnpackClassifiedFields, so
 * subclasses only read what follows the type. StaticUnpack reads the type byte itself, picks a
 * concrete subclass by its value, and lets that subclass read the rest. GetByteLength likewise
 * adds the one-byte common part to the subclass's own length.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public abstract class LinkEventTlvBase : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength,
                                             ICloneable, IEquatable<LinkEventTlvBase>
    {
      #region Private Members

      private LinkEventType type;

      #endregion

      #region Constructor

      public LinkEventTlvBase()
      {
         type = LinkEventType.End;
      }

      #endregion

      #region Properties

      public virtual LinkEventType Type
        {
            get { return type; }
            // Assigning the current value returns early, so PropertyChanged fires only on a real
            // change.
            set
            {
                if (value == Type)
                {
                    return;
                }

                type = value;

                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }

      #endregion

      #region Public Methods

      /// <summary>
      /// Only Type is compared here, so two instances with the same type byte are equal at this
      /// level.
      /// </summary>
      public virtual bool Equals( LinkEventTlvBase other )
      {
         if( (object) other == null )
         {
            return false;
         }

         return Type.Equals( other.Type );
      }

      public override void Pack( BinaryWriter writer )
      {
         writer.Write( (byte) Type );
      }

      public override void Unpack( BinaryReader reader )
      {
         UnpackCommonFields( ref reader );
         UnpackClassifiedFields( reader );
      }

      protected void UnpackCommonFields( ref BinaryReader reader )
      {
         // Any failure while reading the type byte, such as reaching the end of the stream, is
         // rethrown as MessageUnpackException naming "Type".
         try
         {
            Type = (LinkEventType) reader.ReadByte();
         } catch ( Exception )
         {
            throw new MessageUnpackException( "Type" );
         }
      }

      public static LinkEventTlvBase StaticUnpack( BinaryReader reader )
      {
         LinkEventType type = LinkEventType.End;

         try
         {
            type = ( LinkEventType ) reader.ReadByte();
         } catch ( Exception )
         {
            throw new MessageUnpackException( "Type" );
         }
         // A type byte of 0 yields LinkEventTlvEnd. Any value other than 0 or OrganizationSpecific
         // falls through to LinkEventTlvUnknown, so no value is rejected.
         if ((byte) type == 0)
         {
            LinkEventTlvEnd result = new LinkEventTlvEnd();
            result.Type = type;
            // The type byte is already consumed, so the subclass reads only its own fields.
            result.UnpackClassifiedFields( reader );
            return result;
         }     
         if (type == LinkEventType.OrganizationSpecific)
         {
            LinkEventTlvOrganizationSpecific result = new LinkEventTlvOrganizationSpecific();
            result.Type = type;
            result.UnpackClassifiedFields( reader );
            return result;
         }

         // Not what we're expecting.
         LinkEventTlvUnknown unkownResult = new LinkEventTlvUnknown();
         unkownResult.Type = type;
         unkownResult.UnpackClassifiedFields( reader );
         return unkownResult;
      }

      protected abstract void UnpackClassifiedFields( BinaryReader reader );

      public abstract object Clone();

      #endregion

      #region Byte Length

      protected int GetCommonByteLength()
      {
         int length = 0;
         length += 1; //type
         return length;
      }

      protected abstract int GetSpecificByteLength();

      /// <summary>
      /// For example, a subclass with 4 bytes of its own fields reports 1 + 4 = 5.
      /// </summary>
      public int GetByteLength()
      {
         return GetCommonByteLength() + GetSpecificByteLength();
      }

      #endregion
    }
}

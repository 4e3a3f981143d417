using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Multicast group label field that carries a single IPv6 destination address. Its Mask is fixed
   /// to IPv6DA when it is built and cannot be changed afterwards.
   /// </summary>
   public class MulticastGroupFieldIPv6DA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldIPv6DA>
   {
      private Ipv6Address da;

      /// <summary>
      /// Default constructor, performs all member default assignments.
      /// </summary>
      public MulticastGroupFieldIPv6DA()
      {
         da = new Ipv6Address();
         // The base setter is called directly because the overridden Mask setter below only checks
         // the value and never stores it.
         base.Mask = MulticastGroupType.IPv6DA;
      }

      /// <summary>
      /// Initializes all members with the provided values.
      /// </summary>
      /// <remarks>Any params missing from the call will have their default values assigned.</remarks>
      /// <param name="da">Initial value for the Da field.</param>
      public MulticastGroupFieldIPv6DA(Ipv6Address da)
         : this()
      {
         Da = da;
      }

      /// <summary>
      /// The destination address
      /// </summary>
      public Ipv6Address Da
      {
         get { return da; }
         set
         {
            // Assigning the same reference returns early and raises no change event. A null value
            // only reaches the null check when the current address is not null.
            if (value == Da)
            {
               return;
            }
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            da = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Da"));
         }
      }

      /// <summary>
      /// Mask defining which fields are present in the label
      /// </summary>
      public override MulticastGroupType Mask
      {
         get { return base.Mask; }
         set
         {
            // The setter accepts only IPv6DA and stores nothing, so a descriptor or unpack step
            // that writes IPv6DA back succeeds, while any other value throws.
            if (value != MulticastGroupType.IPv6DA)
            {
               throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from IPv6DA");
            }
         }
      }

      /// <summary>
      /// Checks the equality of all fields
      /// </summary>
      /// <param name="other">Instance to compare to</param>
      /// <returns>True if all fields are considered equal.</returns>
      public bool Equals(MulticastGroupFieldIPv6DA other)
      {
         if (other == null) return false;
         return base.Equals(other) &&
                Da.Equals(other.Da);
      }

      /// <summary>
      /// Performs an equality check against a derived type
      /// </summary>
      /// <param name="other">Instance to compare</param>
      /// <returns>True if other is of similar derived type and all fields are equal.</returns>
      public override bool Equals(MulticastGroupFieldBase other)
      {
         // Any instance of this type or a type derived from it is compared field by field. Every
         // other field type compares as unequal.
         return other != null &&
                typeof(MulticastGroupFieldIPv6DA).IsAssignableFrom(other.GetType()) &&
                Equals((MulticastGroupFieldIPv6DA)other);
      }

      /// <summary>
      /// The base part is written first, then the 16 address bytes, which must match the order the
      /// unpack path reads them in.
      /// </summary>
      public override void Pack(BinaryWriter writer)
      {
         base.Pack(writer);
         Da.Pack(writer);
      }

      /// <summary>
      /// Clones this instance into a more derived type.
      /// </summary>
      /// <returns>Copy of the instance</returns>
      public MulticastGroupFieldIPv6DA CloneSpecific()
      {
         var copy = new MulticastGroupFieldIPv6DA();
         // The address is cloned so the copy and the original do not share a mutable address.
         copy.Da = Da.Clone();
         return copy;
      }

      protected override int GetSpecificByteLength()
      {
         int length = 0;
         // An IPv6 address takes 16 bytes. This adds to whatever length the base reports for its
         // common fields.
         length += 16;
         return length;
      }

      /// <summary>
      /// Performs the unpack action on the fields which belong to this
      /// descriptor class and not it's parents.
      /// </summary>
      /// <remarks>This method requires that the stream reader be correctly
      /// oriented such that the bytes in the stream which belong to it's
      /// fields are pointed to by the stream reader</remarks>
      /// <param name="reader">The stream to read bytes from</param>
      protected override void UnpackClassifiedFields(BinaryReader reader)
      {
         // Any read failure, including a short stream, is reported as an unpack error on "Da", and
         // the original exception is dropped.
         try
         {
            Da.Unpack(reader);
         }
         catch (Exception)
         {
            throw new MessageFramework.MessageUnpackException("Da");
         }
      }

      /// <summary>
      /// Clones this instance.
      /// </summary>
      /// <returns>A copy of the current instance</returns>
      public override object Clone()
      {
         return CloneSpecific();
      }
   }
}

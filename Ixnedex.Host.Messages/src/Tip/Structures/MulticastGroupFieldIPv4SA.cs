using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
   /// <summary>
   /// Multicast group label field that carries a single IPv4 source address. Its Mask is fixed to
   /// IPv4SA when it is built and cannot be changed afterwards.
   /// </summary>
   public class MulticastGroupFieldIPv4SA : MulticastGroupFieldBase, IEquatable<MulticastGroupFieldIPv4SA>
   {
      private IpAddress sa;

      /// <summary>
      /// Default constructor, performs all member default assignments.
      /// </summary>
      public MulticastGroupFieldIPv4SA()
      {
         sa = new IpAddress();
         // The base setter is called directly because the overridden Mask setter only checks the
         // value and never stores it.
         base.Mask = MulticastGroupType.IPv4SA;
      }

      /// <summary>
      /// Initializes all members with the provided values.
      /// </summary>
      /// <remarks>Any params missing from the call will have their default values assigned.</remarks>
      /// <param name="sa">Initial value for the Sa field.</param>
      public MulticastGroupFieldIPv4SA(IpAddress sa)
         : this()
      {
         Sa = sa;
      }

      /// <summary>
      /// The source address
      /// </summary>
      public IpAddress Sa
      {
         get { return sa; }
         set
         {
            // Assigning the same reference returns early without an event. The null check after it
            // rejects null whenever the current address is set.
            if (value == Sa)
            {
               return;
            }
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            sa = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Sa"));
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
            // Only IPv4SA is accepted, and nothing is stored. Writing the same classifier back is
            // harmless, and any other value throws.
            if (value != MulticastGroupType.IPv4SA)
            {
               throw new MessageFramework.MessageFrameworkOperationException("Classifier value cannot be changed from IPv4SA");
            }
         }
      }

      /// <summary>
      /// Checks the equality of all fields
      /// </summary>
      /// <param name="other">Instance to compare to</param>
      /// <returns>True if all fields are considered equal.</returns>
      public bool Equals(MulticastGroupFieldIPv4SA other)
      {
         if (other == null) return false;
         return base.Equals(other) &&
                Sa.Equals(other.Sa);
      }

      /// <summary>
      /// Performs an equality check against a derived type
      /// </summary>
      /// <param name="other">Instance to compare</param>
      /// <returns>True if other is of similar derived type and all fields are equal.</returns>
      public override bool Equals(MulticastGroupFieldBase other)
      {
         // Only instances assignable to this type are compared field by field. Any other field
         // type is unequal.
         return other != null &&
                typeof(MulticastGroupFieldIPv4SA).IsAssignableFrom(other.GetType()) &&
                Equals((MulticastGroupFieldIPv4SA)other);
      }

      /// <summary>
      /// The common base fields are written first, then the 4 address bytes.
      /// </summary>
      public override void Pack(BinaryWriter writer)
      {
         base.Pack(writer);
         Sa.Pack(writer);
      }

      /// <summary>
      /// Clones this instance into a more derived type.
      /// </summary>
      /// <returns>Copy of the instance</returns>
      public MulticastGroupFieldIPv4SA CloneSpecific()
      {
         var copy = new MulticastGroupFieldIPv4SA();
         // The address is cloned so the copy does not share a mutable address with the original.
         copy.Sa = Sa.Clone();
         return copy;
      }

      protected override int GetSpecificByteLength()
      {
         int length = 0;
         // An IPv4 address takes 4 bytes, added on top of the base's common field length.
         length += 4;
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
         // A failed read is rethrown as an unpack error that names "Sa", and the cause is not
         // kept.
         try
         {
            Sa.Unpack(reader);
         }
         catch (Exception)
         {
            throw new MessageFramework.MessageUnpackException("Sa");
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

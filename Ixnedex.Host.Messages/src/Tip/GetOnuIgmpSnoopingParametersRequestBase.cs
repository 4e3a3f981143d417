using System;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
   /// <summary>
   /// Request body that identifies one ONU by its MAC address. It is 6 bytes on the wire.
   /// </summary>
   public class GetOnuIgmpSnoopingParametersRequestBase : MessageFramework.PackableNotifyBase, IEquatable<GetOnuIgmpSnoopingParametersRequestBase>
   {
      private MacAddress onu;

      /// <summary>
      /// Default constructor, performs all member default assignments.
      /// </summary>
      public GetOnuIgmpSnoopingParametersRequestBase()
      {
         onu = new MacAddress();
      }

      /// <summary>
      /// Initializes all members with the provided values.
      /// </summary>
      /// <remarks>Any params missing from the call will have their default values assigned.</remarks>
      /// <param name="onu">Initial value for the Onu field.</param>
      public GetOnuIgmpSnoopingParametersRequestBase(MacAddress onu)
         : this()
      {
         Onu = onu;
      }

      /// <summary>
      /// Index into the ONU table
      /// </summary>
      public MacAddress Onu
      {
         get { return onu; }
         set
         {
            // Assigning the same reference is a no-op. A null value throws, so Onu is never null.
            if (value == Onu)
            {
               return;
            }
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            onu = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Onu"));
         }
      }

      /// <summary>
      /// Checks the equality of all fields
      /// </summary>
      /// <param name="other">Instance to compare to</param>
      /// <returns>True if all fields are considered equal.</returns>
      public bool Equals(GetOnuIgmpSnoopingParametersRequestBase other)
      {
         if (other == null) return false;
         // Equality compares only the ONU MAC, which is the only field.
         return Onu.Equals(other.Onu);
      }

      public override void Pack(BinaryWriter writer)
      {
         Onu.Pack(writer);
      }

      /// <summary>
      /// Performs the unpack action on the fields which belong to this
      /// descriptor class and those of it's parents.
      /// </summary>
      /// <remarks>This method requires that the stream reader be correctly
      /// oriented such that the bytes in the stream which belong to the
      /// fields of this class and it's parents are pointed to by the stream reader</remarks>
      /// <param name="reader">The stream to read bytes from</param>
      public override void Unpack(BinaryReader reader)
      {
         try
         {
            Onu.Unpack(reader);
         }
         catch (Exception)
         {
            // A read failure is reported as an unpack error on "Onu".
            throw new MessageFramework.MessageUnpackException("Onu");
         }
      }

      /// <summary>
      /// 6 bytes for the MAC. This is virtual so derived messages can add their own fields.
      /// </summary>
      public virtual int GetByteLength()
      {
         int length = 0;
         length += 6;
         return length;
      }
   }
}

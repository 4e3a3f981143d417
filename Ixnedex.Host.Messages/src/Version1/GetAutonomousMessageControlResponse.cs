using System;
using System.Linq;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
   public partial class GetAutonomousMessageControlResponse : GetAutonomousMessageControlResponseBase, IMessageResponse
   {
      /// <summary>
      /// Reply to get autonomous message control, holding the two report flags.
      /// </summary>
      public GetAutonomousMessageControlResponse() : base()
      {
      }

      #region IMessageResponse members

      /// <summary>
      /// Message ID 12 must match the request and descriptor.
      /// </summary>
      ushort IMessagePart.MessageID { get { return 12; } }

      #endregion

      #region IEquatable members

      /// <summary>
      /// Indicates whether the current object is equal to another object
      /// of the same type.
      /// </summary>
      /// <param name="other">An object to compare with this object.</param>
      /// <returns>true if the current object is equal to the <paramref name="other" /> parameter; otherwise, false.</returns>
      public bool Equals(GetAutonomousMessageControlResponse other)
      {
         if (other == null)
            return false;
         return base.Equals(other);
      }

      #endregion

      #region IPackable members

      /// <summary>
      /// Packs message to binary writer.
      /// </summary>
      /// <param name="writer">To be packed into.</param>
      public override void Pack(BinaryWriter writer)
      {
         base.Pack(writer);
      }

      /// <summary>
      /// Unpacks message from binary reader.
      /// </summary>
      /// <param name="reader">To be unpacked from.</param>
      public override void Unpack(BinaryReader reader)
      {
         base.Unpack(reader);
      }

      #endregion

      #region IHasByteLength members

      public override int GetByteLength()
      {
         Int32 len = base.GetByteLength();
         return len;
      }

      #endregion

      #region ICloneable members

      /// <summary>
      /// Creates a new deep clone of this object.
      /// </summary>
      /// <returns>The cloned object.</returns>
      public GetAutonomousMessageControlResponse Clone()
      {
         // Both flags are copied; they are plain bools, so the clone shares no state.
         GetAutonomousMessageControlResponse clone = new GetAutonomousMessageControlResponse();
         clone.AutoReportAlarms = this.AutoReportAlarms;
         clone.AutoReportDiscoveries = this.AutoReportDiscoveries;
         return clone;
      }

      /// <summary>
      /// Creates a new deep clone of this object.
      /// </summary>
      /// <returns>The cloned object.</returns>
      object ICloneable.Clone()
      {
         return this.Clone();
      }

      #endregion

      #region Converters

      /// <summary>
      /// Builds a set request with the current flags, so a read setting can be written back
      /// unchanged.
      /// </summary>
      public SetAutonomousMessageControlRequest ToSetRequest()
      {
         SetAutonomousMessageControlRequest clone = new SetAutonomousMessageControlRequest();
         clone.AutoReportAlarms = this.AutoReportAlarms;
         clone.AutoReportDiscoveries = this.AutoReportDiscoveries;
         return clone;
      }

      #endregion

   }
}

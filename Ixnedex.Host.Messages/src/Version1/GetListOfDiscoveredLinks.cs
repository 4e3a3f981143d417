namespace Ixnedex.Host.Messages.Version1
{
   using System.Collections.Generic;
   using System.IO;
   using Ixnedex.Host.MessageFramework;
   using Utilities;
   using OltCommunicationLib;
   using System;
   using System.ComponentModel;
#region LinkConfig
#region Config Group

   #region GetListOfDiscoveredLinks

   #region Request

   /// <remarks>
   /// Config Group
   /// 
   /// Gets a list of links currently discovered by the OLT
    /// </remarks>
   public class GetListOfDiscoveredLinksRequest
      : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetListOfDiscoveredLinksRequest>
   {
      #region Constructors

      /// <remarks>
      /// Initializes a new instance of the <see cref="GetListOfDiscoveredLinksRequest"/> class.
      /// 
      /// Config Group
      /// 
      /// Gets a list of links currently discovered by the OLT
      /// </remarks>
      public GetListOfDiscoveredLinksRequest()
      {
      }

      #endregion

      #region IMessagePart Members

      UInt16 IMessagePart.MessageID
      {
         // Message 68. The request has no fields, so it packs to zero bytes.
         get { return 68; }
      }

      #endregion

      #region OltCommunication Send

      /// <summary>
      /// Sends the message to, and returns the response from the Olt with the default Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Does NOT throw unexpected exception</remarks>
      public SendResult TrySend(OltCommunication olt)
      {
         return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse()));
      }
      /// <summary>
      /// Sends the message to, and returns the response from the Olt with the default Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Throws exceptions where SendResult.IsSuccess is false</remarks>
      public SendResult Send(OltCommunication olt)
      {
         var results = TrySend(olt);
         results.ThrowErrorExceptions();
         return results;
      }

      /// <summary>
      /// Sends the message to, and returns the response from the Olt with a custom Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Does NOT throw unexpected exception</remarks>
      public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
      {
         return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse(), timeout));
      }
      /// <summary>
      /// Sends the message to, and returns the response from the Olt with a custom Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Throws exceptions where SendResult.IsSuccess is false</remarks>
      public SendResult Send(OltCommunication olt, TimeSpan timeout)
      {
         var results = TrySend(olt, timeout);
         results.ThrowErrorExceptions();
         return results;
      }

      /// <summary>
      /// Sends the message to, and returns the response from the Olt with a custom Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Does NOT throw unexpected exception</remarks>
      public SendResult TrySend(OltCommunication olt, int timeoutMs)
      {
         return new SendResult(olt.Send(this, new GetListOfDiscoveredLinksResponse(), timeoutMs));
      }
      /// <summary>
      /// Sends the message to, and returns the response from the Olt with a custom Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Throws exceptions where SendResult.IsSuccess is false</remarks>
      public SendResult Send(OltCommunication olt, int timeoutMs)
      {
         var results = TrySend(olt, timeoutMs);
         results.ThrowErrorExceptions();
         return results;
      }

      public class SendResult
         : SendMessageResponse
      {
         /// <summary>
         /// Unlike the statistics message, there are no ID fields to compare here, so any
         /// successful reply is accepted.
         /// </summary>
         internal SendResult(SendMessageResponse result)
            : base(result)
         {
         }

         public new GetListOfDiscoveredLinksRequest Request
         {
            get { return (GetListOfDiscoveredLinksRequest)base.Request; }
         }

         public new GetListOfDiscoveredLinksResponse Response
         {
            get { return (GetListOfDiscoveredLinksResponse)base.Response; }
         }

      }

      #endregion

      #region Packable Members

      ///<remarks>Does not throw exceptions</remarks>
      public bool Equals(GetListOfDiscoveredLinksRequest other)
      {
         if (other == null)
            return false;

         // Any two non-null requests are equal, because the request carries no data.
         return true;
      }

      public override void Pack(BinaryWriter writer)
      {
      }

      public override void Unpack(BinaryReader reader)
      {
      }

      #endregion

      #region IHasByteLength Members

      public virtual int GetByteLength()
      {
         var len = 0;

         return len;
      }

      #endregion

      #region ICloneable member

      ///<remarks>Does not throw exceptions</remarks>
      public GetListOfDiscoveredLinksRequest Clone()
      {
         GetListOfDiscoveredLinksRequest other = new GetListOfDiscoveredLinksRequest();

         return other;
      }
      object ICloneable.Clone()
      {
         return Clone();
      }


      #endregion
   }

   #endregion

   #region Response

   /// <remarks>
   /// Config Group
   /// 
   /// Gets a list of links currently discovered by the OLT
    /// </remarks>
   public class GetListOfDiscoveredLinksResponse
      : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetListOfDiscoveredLinksResponse>
   {
      #region Properties

      private BoundedList<MacAddress> linkMacs;
      [MessageFieldDescriptor(Name = "LinkMacs",
          Summary = "Link Macs",
          Description = "Discovered links")]
      public BoundedList<MacAddress> LinkMacs
      {
         get { return linkMacs; }
         set
         {
            if (value == LinkMacs)
               return;
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            // A replacement list must have the same bounds as the current list. This keeps the
            // limits set in the constructor.
            if (value.MinimumEntries != linkMacs.MinimumEntries
             || value.MaximumEntries != linkMacs.MaximumEntries)
            {
               throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            }
            linkMacs = value;
            OnPropertyChanged(new PropertyChangedEventArgs("LinkMacs"));
         }
      }

      #endregion

      #region Constructors

      /// <remarks>
      /// Initializes a new instance of the <see cref="GetListOfDiscoveredLinksResponse"/> class.
      /// 
      /// Config Group
      /// 
      /// Gets a list of links currently discovered by the OLT
      /// </remarks>
      public GetListOfDiscoveredLinksResponse()
      {
         // The bounds of this list are the ones every later LinkMacs value must match.
         linkMacs = new BoundedList<MacAddress>();
      }

      #endregion

      #region IMessagePart Members

      UInt16 IMessagePart.MessageID
      {
         get { return 68; }
      }

      #endregion

      #region Packable Members

      ///<remarks>Does not throw exceptions</remarks>
      public bool Equals(GetListOfDiscoveredLinksResponse other)
      {
         if (other == null)
            return false;

         return ((IList<MacAddress>)LinkMacs).EntriesEqual(
             (IList<MacAddress>)other.LinkMacs);
      }

      public override void Pack(BinaryWriter writer)
      {
         // No count is written. The reader finds the number of entries from the remaining stream
         // length.
         for (var i = 0; i < LinkMacs.Count; i++)
         {
            LinkMacs[i].Pack(writer);
         }
      }

      public override void Unpack(BinaryReader reader)
      {
         try
         {
            // Old entries are cleared first so that a reused response holds only the current
            // reply.
            LinkMacs.Clear();
            // The reader reads to the end of the stream, so the list must be the last data in the
            // message body. A stream whose length is not a multiple of the entry size fails in
            // MacAddress.Unpack.
            while(reader.BaseStream.Position < reader.BaseStream.Length)
            {
               var value = new MacAddress();
               value.Unpack(reader);
               // Add may throw if the list's maximum is exceeded; that is reported as a LinkMacs
               // unpack failure.
               LinkMacs.Add(value);
            }
         }
         catch (Exception)
         {
            // Any failure leaves LinkMacs partly filled with the entries read before the error.
            throw new MessageUnpackException("LinkMacs");
         }
      }

      #endregion

      #region IHasByteLength Members

      public virtual int GetByteLength()
      {
         var len = 0;

         // Each MAC packs to 6 bytes. For example, 3 links give 18 bytes, and an empty list gives
         // 0.
         len += 6 * LinkMacs.Count;

         return len;
      }

      #endregion

      #region ICloneable member

      ///<remarks>Does not throw exceptions</remarks>
      public GetListOfDiscoveredLinksResponse Clone()
      {
         GetListOfDiscoveredLinksResponse other = new GetListOfDiscoveredLinksResponse();

         // This goes through the setter, so the cloned list must have the same bounds as the new
         // instance's default list.
         other.LinkMacs = this.LinkMacs.Clone();
         return other;
      }
      object ICloneable.Clone()
      {
         return Clone();
      }


      #endregion
   }

   #endregion

   #region Descriptor

   internal class GetListOfDiscoveredLinksDescriptor
      : MessageDescriptor
   {
      public GetListOfDiscoveredLinksDescriptor()
         : base(typeof(GetListOfDiscoveredLinksRequest), typeof(GetListOfDiscoveredLinksResponse),
                68, "GetListOfDiscoveredLinks",
                "Get List of Discovered Links", "Gets a list of links currently discovered by the OLT", Categories.OnuManagement)
      {
      }

      public override IEnumerable<IMessageConverter> RequestConverters
      {
         get
         {
            return new IMessageConverter[] { };
         }
      }

      public override IEnumerable<IMessageConverter> ResponseConverters
      {
         get
         {
            return new IMessageConverter[] { };
         }
      }

      public override IEnumerable<IFieldDescriptor> GetAllFields()
      {
         return new IFieldDescriptor[]
         {
            new GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor(),
         };
      }

      public override IEnumerable<IFieldDescriptor> GetResponseFields()
      {
         return new IFieldDescriptor[]
         {
            new GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor(),
         };
      }
   }

   internal class GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor
      : FieldDescriptor<BoundedList<MacAddress>, GetListOfDiscoveredLinksResponse>
   {
      public GetListOfDiscoveredLinks_Response_LinkMacsFieldDescriptor()
         : base("LinkMacs", "Link Macs", "Discovered links")
      {
      }

      /// <summary>
      /// LinkMacs is the only list field, so it alone provides list metadata to the framework.
      /// </summary>
      public override IListFieldInfo GetListInfo()
      {
         return new ListFieldInfo<MacAddress>();
      }

      public override BoundedList<MacAddress> GetValue(GetListOfDiscoveredLinksResponse parent)
      {
         return parent.LinkMacs;
      }

      public override void SetValue(GetListOfDiscoveredLinksResponse parent, BoundedList<MacAddress> value)
      {
         parent.LinkMacs = value;
      }
   }

   #endregion

   #endregion

   #endregion
#endregion
}

using System;
using Utilities;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip
{
   /// <summary>
   /// Used to create a request to get links matching a Vlan Tag.
   /// </summary>
   /// <remarks><para>There are 3 ways that a request can be sent out:</para>
   /// <para>1) Using <see cref="Send"/> methods, they will send and return a <see cref="GetLogicalLinksForVlanTagResponse"/> or throw an Exception if there is trouble</para>
   /// <para>2) Using <see cref="TrySend"/> methods, they will return a result which will be set to Success if the communication was 
   /// successful, and can be examined for the actual data format is incorrect or no response within a timeout.</para>
   /// <para>3) First set the properties, the using <see cref="GetMessageData"/> to get a <see cref="MessageData"/> packet which can be
   /// sent out manually.  This is useful if the calling code want to use SendRawMessage directly.</para>
   /// </remarks>
   /// <seealso cref="OltCommunication.SendRawMessage(MessageData, int)"/>
   public class GetLogicalLinksForVlanTagRequest : PackableNotifyBase, IMessageRequest, System.ICloneable, IEquatable<GetLogicalLinksForVlanTagRequest>
   {
      VlanTag networkVlan;
      public GetLogicalLinksForVlanTagRequest()
      {
         networkVlan = new VlanTag();
      }
      /// <summary>
      /// Initializes new <see cref="GetLogicalLinksForVlanTagRequest" /> object with some properties specified.
      /// </summary>
      public GetLogicalLinksForVlanTagRequest(VlanTag networkVlan) : this()
      {
         NetworkVlan = networkVlan;
      }
      
      /// <summary>
      /// Tag to get links for
      /// </summary>
      /// <exception cref="ArgumentNullException"><paramref name="value"/> is a null reference (Nothing in Visual Basic)</exception>
      public VlanTag NetworkVlan
      {
         get
         {
            return networkVlan;
         }

         set
         {
            if (value == NetworkVlan) return;
            if (value == null) throw new ArgumentNullException();
            networkVlan = value;
            OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
         }
      }

      /// <summary>
      /// Request and response share message ID 0x51, which pairs them on the wire.
      /// </summary>
      UInt16 IMessagePart.MessageID
      {
         get {return 0x51; }
      }

      /// <summary>
      /// Sends the Request message to the specified OLT and checks for a response.
      /// </summary>
      /// <returns>Result of TrySend() attempt.</returns>
      public SendResult TrySend(OltCommunication olt)
      {
         // A fresh, empty response object is passed in so the reply is unpacked into it.
         return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse()));
      }

      /// <summary>
      /// Sends the Request message to the specified OLT and checks for a response. Exceptions are thrown if problems occur.
      /// </summary>
      /// <returns>Result of TrySend() attempt.</returns>
      public SendResult Send(OltCommunication olt)
      {
         // Send differs from TrySend only by throwing on a failed result.
         SendResult result = TrySend(olt);
         result.ThrowErrorExceptions();
         return result;
      }

      /// <summary>
      /// Sends the Request message to the specified OLT and checks for a response, using a timeout value instead of the OltCommunication's default timeout value.
      /// </summary>
      /// <returns>Result of TrySend() attempt.</returns>
      public SendResult TrySend(OltCommunication olt, TimeSpan timeout)
      {
         return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse(), timeout));
      }

      /// <summary>
      /// Sends the Request message to the specified OLT and checks for a response, using a timeout value instead of the OltCommunication's default timeout value. 
      /// <para>Exceptions are thrown if problems occur.</para>
      /// </summary>
      /// <returns>Result of TrySend() attempt.</returns>
      public SendResult Send(OltCommunication olt, TimeSpan timeout)
      {
         SendResult result = TrySend(olt, timeout);
         result.ThrowErrorExceptions();
         return result;
      }

      /// <summary>
      /// Sends the Request message to the specified OLT and checks for a response, using a timeout value instead of the OltCommunication's default timeout value.
      /// </summary>
      /// <returns>Result of TrySend() attempt.</returns>
      public SendResult TrySend(OltCommunication olt, int timeoutMs)
      {
         return new SendResult(olt.Send(this, new GetLogicalLinksForVlanTagResponse(), timeoutMs));
      }

      /// <summary>
      /// Sends the Request message to the specified OLT and checks for a response, using a timeout value instead of the OltCommunication's default timeout value. 
      /// <para>Exceptions are thrown if problems occur.</para>
      /// </summary>
      /// <returns>Result of TrySend() attempt.</returns>
      public SendResult Send(OltCommunication olt, int timeoutMs)
      {
         SendResult result = TrySend(olt, timeoutMs);
         result.ThrowErrorExceptions();
         return result;
      }

      /// <inheritdoc/>
      public bool Equals(GetLogicalLinksForVlanTagRequest other)
      {
         if (other == null)
         {
            return false;
         }

         // Equality depends only on the VLAN tag, the request's single field.
         return (
            NetworkVlan.Equals(other.NetworkVlan)
             );
      }

      /// <summary>
      /// Converts the sendable properties of this object to a byte sequence
      /// </summary>
      /// <param name="writer">Stream to send byte sequence to</param>
      public override void Pack(System.IO.BinaryWriter writer)
      {
         // The request body is only the VLAN tag, 2 bytes per GetByteLength.
         NetworkVlan.Pack(writer);
      }

      /// <summary>
      /// Fills the sendable properties of this object with by reading the byte sequence
      /// </summary>
      /// <param name="reader">Stream providing bytes</param>
      public override void Unpack(System.IO.BinaryReader reader)
      {
         try
         {
            NetworkVlan.Unpack(reader);
         }
         catch (Exception) { throw new MessageUnpackException("NetworkVlan"); }
      }
      /// <inheritdoc/>
      public virtual int GetByteLength()
      {
         // Must agree with Pack; a change to the VLAN tag encoding has to be made in both.
         int retVal = 0;
         retVal += 2; // VlanTag
         return retVal;
      }
      
      /// <returns>New object with same properties as self</returns>
      public GetLogicalLinksForVlanTagRequest Clone()
      {
         // Cloning the tag keeps the copy independent of this request.
         GetLogicalLinksForVlanTagRequest clone = new GetLogicalLinksForVlanTagRequest();
         clone.NetworkVlan = NetworkVlan.Clone();
         return clone;
      }
      
      object System.ICloneable.Clone()
      {
         return Clone();
      }
      /// <summary>
      /// Contained within a <see cref="TrySend"/> response, contains details pertinent to the communications event, 
      /// such as the <see cref="GetLogicalLinksForVlanTagRequest"/> and <see cref="GetLogicalLinksForVlanTagResponse"/>.
      /// </summary>
      /// <seealso cref="OltCommunication.SendRawMessage(MessageData, int)"/>
      public class SendResult : SendMessageResponse
      {
         internal SendResult(SendMessageResponse result) : base(result)
         {
            // The OLT echoes the tag it answered for; a reply for a different tag is rejected at
            // construction. This check runs only on success, so a failed send never touches the
            // response's tag.
            if (IsSuccess && !Request.NetworkVlan.Equals(Response.NetworkVlan)) throw new IDFieldMismatchException(string.Format("ID field mismatch! NetworkVlan value was {0}, is now {1}", Request.NetworkVlan, Response.NetworkVlan));
         }

         /// <summary>
         /// Gets the <see cref="GetLogicalLinksForVlanTagRequest"/> to be sent to the connected OLT.
         /// </summary>
         public new GetLogicalLinksForVlanTagRequest Request
         {
            get
            {
               return (GetLogicalLinksForVlanTagRequest)base.Request;
            }
         }

         /// <summary>
         /// Gets the <see cref="GetLogicalLinksForVlanTagResponse"/> received from the connected OLT.
         /// </summary>
         public new GetLogicalLinksForVlanTagResponse Response
         {
            get
            {
               return (GetLogicalLinksForVlanTagResponse)base.Response;
            }
         }
      }
   }
   /// <summary>
   /// This message is sent when a request is sent for links associated with a specific tag.
   /// </summary>
   public class GetLogicalLinksForVlanTagResponse : PackableNotifyBase, IMessageResponse, System.ICloneable, IEquatable<GetLogicalLinksForVlanTagResponse>
   {
      VlanTag networkVlan;
      BoundedList<MacAddress> links;
      public GetLogicalLinksForVlanTagResponse()
      {
         networkVlan = new VlanTag();
         links = new BoundedList<MacAddress>();
      }

      /// <summary>
      /// Tag to get links for
      /// </summary>
      /// <exception cref="ArgumentNullException"><paramref name="value"/> is a null reference (Nothing in Visual Basic)</exception>
      public VlanTag NetworkVlan
      {
         get
         {
            return networkVlan;
         }

         set
         {
            if (value == NetworkVlan) return;
            if (value == null) throw new ArgumentNullException();
            networkVlan = value;
            OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
         }
      }

      /// <summary>
      /// Number of elements in Links
      /// </summary>
      /// <remarks>Changes to this property have no effect.  Its value is derived from other properties</remarks>
      public ushort LinksCount
      {
         get
         {
            return (ushort)Links.Count;
         }

      }

      /// <summary>
      /// Links associated with tag
      /// </summary>
      /// <exception cref="ArgumentNullException"><paramref name="value"/> is a null reference (Nothing in Visual Basic)</exception>
      /// <exception cref="ArgumentException"><see cref="Links">Links</see> <see cref="BoundedList{T}.MinimumEntries">MinimumEntries</see>
      /// or <see cref="BoundedList{T}.MaximumEntries">MaximumEntries</see> do not match <paramref name="value"/>
      /// <see cref="BoundedList{T}.MinimumEntries">MinimumEntries</see> or <see cref="BoundedList{T}.MaximumEntries">MaximumEntries</see></exception>
      public BoundedList<MacAddress> Links
      {
         get
         {
            return links;
         }

         set
         {
            if (value == Links) return;
            if (value == null) throw new ArgumentNullException();
            // Replacement lists must keep the current entry bounds; only the contents may change.
            if (value.MinimumEntries != links.MinimumEntries || value.MaximumEntries != links.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            links = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Links"));
         }
      }

      /// <summary>
      /// Same ID as the request, 0x51, so the reply is matched to it.
      /// </summary>
      UInt16 IMessagePart.MessageID
      {
         get {return 0x51; }
      }

      /// <inheritdoc/>
      public bool Equals(GetLogicalLinksForVlanTagResponse other)
      {
         if (other == null)
         {
            return false;
         }

         // Links are compared entry by entry, so order matters: the same links in a different
         // order are not equal.
         return (
            NetworkVlan.Equals(other.NetworkVlan) &&
            Links.EntriesEqual(other.Links)
             );
      }

      /// <summary>
      /// Converts the sendable properties of this object to a byte sequence
      /// </summary>
      /// <param name="writer">Stream to send byte sequence to</param>
      public override void Pack(System.IO.BinaryWriter writer)
      {
         // Wire layout: 2-byte VLAN tag, ushort count, then 6 bytes per link. Two links give 2 + 2
         // + 12 = 16 bytes.
         NetworkVlan.Pack(writer);
         writer.Write(LinksCount);
         for (int i = 0; i < Links.Count; i++)
         {
            Links[i].Pack(writer);
         }
      }

      /// <summary>
      /// Fills the sendable properties of this object with by reading the byte sequence
      /// </summary>
      /// <param name="reader">Stream providing bytes</param>
      public override void Unpack(System.IO.BinaryReader reader)
      {
         // Each stage throws its own field name so a truncated reply shows where it ended.
         try
         {
            NetworkVlan.Unpack(reader);
         }
         catch (Exception) { throw new MessageUnpackException("NetworkVlan"); }

         ushort tmp_LinksCount = default(ushort);
         try
         {
            tmp_LinksCount = reader.ReadUInt16();
         }
         catch (Exception) { throw new MessageUnpackException("LinksCount"); }
         try
         {
            // Cleared before reading so a reused response does not keep links from an earlier
            // reply; a read that fails midway leaves the list partly filled.
            Links.Clear();
            while (Links.Count < tmp_LinksCount)
            {
               // Each link is a new MacAddress, so entries are never shared between positions.
               Utilities.MacAddress tmp = new Utilities.MacAddress();
               tmp.Unpack(reader);
               Links.Add(tmp);
            }
         }
         catch (Exception) { throw new MessageUnpackException("Links"); }
      }
      /// <inheritdoc/>
      public virtual int GetByteLength()
      {
         // Must stay in step with Pack: 2 bytes of tag, 2 bytes of count, and 6 bytes per MAC
         // address. Ten links give 64 bytes.
         int retVal = 0;
         retVal += 2; // VlanTag
         retVal += 2; // Count of Links
         retVal += 6 * Links.Count; // Links
         return retVal;
      }
      
      /// <returns>New object with same properties as self</returns>
      public GetLogicalLinksForVlanTagResponse Clone()
      {
         GetLogicalLinksForVlanTagResponse clone = new GetLogicalLinksForVlanTagResponse();
         clone.NetworkVlan = NetworkVlan.Clone();
         // Both the tag and the list are cloned, so the copy does not alias this response.
         clone.Links = Links.Clone();
         return clone;
      }
      
      object System.ICloneable.Clone()
      {
         return Clone();
      }
   }
}

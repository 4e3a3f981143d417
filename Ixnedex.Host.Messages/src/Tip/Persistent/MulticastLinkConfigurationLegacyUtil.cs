using System;
using Utilities;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
   /// <summary>
   /// Enables changes made to configuration properties to be buffered locally and transmitted to the connected OLT in bulk (see 
   /// <see cref="Get"/> and <see cref="Set"/> methods).  However, messages can also be issued individually using the 
   /// <see cref="GetMulticastLinkConfigurationLegacyRequest.TrySend"/> and <see cref="SetMulticastLinkConfigurationLegacyRequest.TrySend"/> methods.
   /// </summary>
   /// <remarks>No exceptions will be thrown by any methods in this class, even if the CommunicationStatus indicates an issue with the message.  It is the 
   /// responsibility of calling code to examine the CommunicationStatus of this object and determine what to do if it is not CommunicationStatus.Success.
   /// </remarks>
   public class MulticastLinkConfigurationLegacyUtil : PackableNotifyBase, ICloneable, IEquatable<MulticastLinkConfigurationLegacyUtil>
   {
      /// <summary>
      /// Null is allowed here; sending with a null OLT is left to whatever TrySend does with it.
      /// </summary>
      OltCommunication olt;

      MacAddress link;
      BoundedList<ushort> reqQueueSizes;
      

      public MulticastLinkConfigurationLegacyUtil(OltCommunication olt)
      {
         ReInitializeOltConnection(olt);
         link = new MacAddress();
         reqQueueSizes = new BoundedList<ushort>();
      }

      public MulticastLinkConfigurationLegacyUtil() : this(null) {}

      /// <summary>
      /// Target OLT link
      /// </summary>
      /// <exception cref="ArgumentNullException"><paramref name="value"/> is a null reference (Nothing in Visual Basic)</exception>
      public MacAddress Link
      {
         get
         {
            return link;
         }

         set
         {
            // Returning early on an equal value avoids a change notification when nothing changed.
            if (value == Link) return;
            if (value == null) throw new ArgumentNullException();
            link = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Link"));
         }
      }

      /// <summary>
      /// Number of elements in Req Queue Sizes
      /// </summary>
      /// <remarks>Changes to this property have no effect.  Its value is derived from other properties</remarks>
      public ushort ReqQueueSizesCount
      {
         get
         {
            // The count is truncated to ushort, so a list longer than 65535 would wrap; for
            // example 65536 entries would report 0.
            return (ushort)ReqQueueSizes.Count;
         }

      }

      /// <summary>
      /// Required queue sizes for link
      /// </summary>
      /// <exception cref="ArgumentNullException"><paramref name="value"/> is a null reference (Nothing in Visual Basic)</exception>
      /// <exception cref="ArgumentException"><see cref="ReqQueueSizes">ReqQueueSizes</see> <see cref="BoundedList{T}.MinimumEntries">MinimumEntries</see>
      /// or <see cref="BoundedList{T}.MaximumEntries">MaximumEntries</see> do not match <paramref name="value"/>
      /// <see cref="BoundedList{T}.MinimumEntries">MinimumEntries</see> or <see cref="BoundedList{T}.MaximumEntries">MaximumEntries</see></exception>
      public BoundedList<ushort> ReqQueueSizes
      {
         get
         {
            return reqQueueSizes;
         }

         set
         {
            // Returning early on the same value suppresses a redundant change notification.
            if (value == ReqQueueSizes) return;
            if (value == null) throw new ArgumentNullException();
            // A replacement list must keep the same entry bounds as the current one, so bounds set
            // at construction cannot be swapped out by assignment.
            if (value.MinimumEntries != reqQueueSizes.MinimumEntries || value.MaximumEntries != reqQueueSizes.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
            reqQueueSizes = value;
            OnPropertyChanged(new PropertyChangedEventArgs("ReqQueueSizes"));
         }
      }

      /// <summary>
      /// Reinitialzes the Olt used to send out messages.
      /// </summary>
      /// <param name="olt">Olt to use to send messages</param>
      public void ReInitializeOltConnection(OltCommunication olt)
      {
         this.olt = olt;
      }

      /// <summary>
      /// Gets properties stored on OLT and initializes this object with those properties.
      /// </summary>
      public void Get()
      {
         // Unlike TryGet, this throws on any non-success result.
         TryGet().ThrowErrorExceptions();
      }

      /// <summary>
      /// Gets properties stored on OLT and initializes this object with those properties.
      /// </summary>
      /// <returns>Send Result</returns>
      public GetMulticastLinkConfigurationLegacyRequest.SendResult TryGet()
      {
         GetMulticastLinkConfigurationLegacyRequest request = new GetMulticastLinkConfigurationLegacyRequest();
         // The link identifies which configuration the OLT returns, so it must be set before
         // sending.
         request.Link = Link;
         var result = request.TrySend(olt);
         if (result.IsSuccess)
         {
            // Copying goes through the property setters, so listeners see change events; a
            // response list with different bounds would throw here.
            Link = result.Response.Link;
            ReqQueueSizes = result.Response.ReqQueueSizes;
         }
         return result;
      }

      /// <summary>
      /// Sets OLT properties with corresponding properties in this object.
      /// </summary>
      public void Set()
      {
         TrySet().ThrowErrorExceptions();
      }

      /// <summary>
      /// Sets OLT properties with corresponding properties in this object.
      /// </summary>
      /// <returns>Send Result</returns>
      public SetMulticastLinkConfigurationLegacyRequest.SendResult TrySet()
      {
         SetMulticastLinkConfigurationLegacyRequest request = new SetMulticastLinkConfigurationLegacyRequest();
         // Both the link and the full queue-size list go out; the OLT replaces its values with
         // these.
         request.Link = Link;
         request.ReqQueueSizes = ReqQueueSizes;
         var result = request.TrySend(olt);
         if (result.IsSuccess)
         {
            // Only the link comes back in a Set response, so the queue sizes are left as sent.
            Link = result.Response.Link;
         }
         return result;
      }

      /// <summary>
      /// Returns a deep clone of this object
      /// </summary>
      /// <returns><see cref="MulticastLinkConfigurationLegacyUtil"/> clone</returns>
      public MulticastLinkConfigurationLegacyUtil Clone()
      {
         // The clone shares the OLT connection but gets its own copies of the link and list, so
         // edits to one do not reach the other.
         MulticastLinkConfigurationLegacyUtil clone = new MulticastLinkConfigurationLegacyUtil(olt);
         clone.Link = Link.Clone();
         clone.ReqQueueSizes = ReqQueueSizes.Clone();
         return clone;
      }

      object ICloneable.Clone()
      {
         return Clone();
      }

      /// <inheritdoc/>
      /// <summary>
      /// Determines whether this object is equal to another <see cref="MulticastLinkConfigurationLegacyUtil"/> object
      /// </summary>
      /// <param name="other">The other <see cref="MulticastLinkConfigurationLegacyUtil"/> object</param>
      /// <returns>True if the properties in each object are equal, otherwise false</returns>
      public bool Equals(MulticastLinkConfigurationLegacyUtil other)
      {
         if (other == null)
         {
            return false;
         }

         // Lists are compared by entries, not reference, so two separately built lists with the
         // same values are equal.
         return (
            Link.Equals(other.Link) &&
            ReqQueueSizes.EntriesEqual(other.ReqQueueSizes)
             );
      }

      /// <summary>
      /// Converts the sendable properties of this object to a byte sequence
      /// </summary>
      /// <param name="writer">Stream to send byte sequence to</param>
      public override void Pack(System.IO.BinaryWriter writer)
      {
         // Wire layout: link, then a ushort count, then each queue size as a ushort. With 3 sizes
         // the queue part is 2 + 3×2 = 8 bytes after the link.
         Link.Pack(writer);
         writer.Write(ReqQueueSizesCount);
         for (int i = 0; i < ReqQueueSizes.Count; i++)
         {
            writer.Write(ReqQueueSizes[i]);
         }
      }

      /// <summary>
      /// Fills the sendable properties of this object with by reading the byte sequence
      /// </summary>
      /// <param name="reader">Stream providing bytes</param>
      public override void Unpack(System.IO.BinaryReader reader)
      {
         // Each field is read in its own try so a short or bad stream reports which field failed.
         try
         {
            Link.Unpack(reader);
         }
         catch (Exception) { throw new MessageUnpackException("Link"); }

         // The count is read first and used only to drive the loop; ReqQueueSizesCount is always
         // recomputed from the list.
         ushort tmp_ReqQueueSizesCount = default(ushort);
         try
         {
            tmp_ReqQueueSizesCount = reader.ReadUInt16();
         }
         catch (Exception) { throw new MessageUnpackException("ReqQueueSizesCount"); }
         try
         {
            // Clearing first means unpacking replaces any previous entries instead of appending to
            // them. A failure partway leaves the list partly filled.
            ReqQueueSizes.Clear();
            while (ReqQueueSizes.Count < tmp_ReqQueueSizesCount)
            {
               ushort tmp = reader.ReadUInt16();
               ReqQueueSizes.Add(tmp);
            }
         }
         catch (Exception) { throw new MessageUnpackException("ReqQueueSizes"); }
      }
   }
}

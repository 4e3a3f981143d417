/*
 * Defines the MPCP statistics query with message ID 165: a request naming one link and direction,
 * a response that echoes both and adds a Stats body, and a descriptor that registers the pair and
 * exposes each field by name. A caller sets Link and Dir and calls Send or TrySend; Pack writes
 * the request as two bytes, and the reply is unpacked in the same order followed by Stats.
 * SendResult types the result and throws when a successful reply echoes a different Link or Dir.
 * Field descriptors read and write through the properties, so PropertyChanged still fires.
 */
namespace Ixnedex.Host.Messages.Version1
{
   using System.Collections.Generic;
   using System.IO;
   using Ixnedex.Host.MessageFramework;
   using Ixnedex.Host.Messages.Version1.Structures;
   using Utilities;
   using OltCommunicationLib;
   using System;
   using System.ComponentModel;

#region Protocol Analysis Group

   #region GetMpcpStatistics

   #region Request

   /// <remarks>
   /// Protocol Analysis Group
   /// 
   /// OLT/ONU MPCP statistics
    /// </remarks>
   public class GetMpcpStatisticsRequest
      : PackableNotifyBase, IMessageRequest, ICloneable, IEquatable<GetMpcpStatisticsRequest>
   {
      #region Properties

      /// <summary>
      /// Backing field for the link selector; it starts as TaggedLabel.Empty and travels as one
      /// byte on the wire.
      /// </summary>
      private TaggedLabel link;
      /// <remarks>
      /// OLT/ONU link to get stats for    /// </remarks>
      [MessageFieldDescriptor(Name = "Link",
          Summary = "Link",
          Description = "OLT/ONU link to get stats for")]
      public TaggedLabel Link
      {
         get { return link; }
         set
         {
            // Returning early when the value is unchanged means PropertyChanged fires only on a
            // real change.
            if (value == Link)
               return;
            link = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Link"));
         }
      }

      /// <summary>
      /// Direction to report; it defaults to Upstream and is packed as one byte after Link.
      /// </summary>
      private Direction dir;
      [MessageFieldDescriptor(Name = "Dir",
          Summary = "Dir",
          Description = "Direction")]
      public Direction Dir
      {
         get { return dir; }
         set
         {
            if (value == Dir)
               return;
            dir = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
         }
      }

      #endregion

      #region Constructors

      /// <remarks>
      /// Initializes a new instance of the <see cref="GetMpcpStatisticsRequest"/> class.
      /// 
      /// Protocol Analysis Group
      /// 
      /// OLT/ONU MPCP statistics
      /// </remarks>
      public GetMpcpStatisticsRequest()
      {
         // Defaults are written to the fields directly, so constructing a request raises no
         // PropertyChanged events.
         link = TaggedLabel.Empty;
         dir = Direction.Upstream;
      }

      /// <remarks>
      /// Initializes a new instance of the <see cref="GetMpcpStatisticsRequest"/> class based on the supplied parameters.
      /// 
      /// Protocol Analysis Group
      /// 
      /// OLT/ONU MPCP statistics
      /// </remarks>
      public GetMpcpStatisticsRequest(TaggedLabel link,
          Direction dir)
         : this()
      {
         // These go through the setters after this() has set the defaults, so a notification fires
         // only when an argument differs from its default; for example, passing Direction.Upstream
         // raises nothing for Dir.
         Link = link;
         Dir = dir;
      }

      #endregion

      #region IMessagePart Members

      /// <summary>
      /// Matches the ID returned by GetMpcpStatisticsResponse and registered by
      /// GetMpcpStatisticsDescriptor.
      /// </summary>
      UInt16 IMessagePart.MessageID
      {
         get { return 165; }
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
         // A fresh response object is handed to the OLT layer to receive the reply, and the raw
         // result is wrapped so its Request and Response come back typed.
         return new SendResult(olt.Send(this, new GetMpcpStatisticsResponse()));
      }
      /// <summary>
      /// Sends the message to, and returns the response from the Olt with the default Timeout
      /// </summary>
      /// <returns>SendResult object with response message or error code</returns>
      /// <remarks>Throws exceptions where SendResult.IsSuccess is false</remarks>
      public SendResult Send(OltCommunication olt)
      {
         var results = TrySend(olt);
         // Send is TrySend plus this call, which throws when the result is not a success;
         // otherwise the same result is returned.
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
         // Same as the default-timeout form, with the wait bounded by the given TimeSpan.
         return new SendResult(olt.Send(this, new GetMpcpStatisticsResponse(), timeout));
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
         // The timeout is given in milliseconds, for example 2000 for two seconds.
         return new SendResult(olt.Send(this, new GetMpcpStatisticsResponse(), timeoutMs));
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

      /// <summary>
      /// Typed view of the OLT reply; its constructor also checks that the reply belongs to this
      /// request.
      /// </summary>
      public class SendResult
         : SendMessageResponse
      {
         internal SendResult(SendMessageResponse result)
            : base(result)
         {
            // Failed results skip the check and are returned as they are; a success must echo both
            // ID fields exactly.
            if (IsSuccess)
            {
               // For example, a request for one link, Upstream, answered with a different Link
               // throws here. Because the check runs in the constructor, the
               // IDFieldMismatchException escapes TrySend as well as Send, rather than coming from
               // ThrowErrorExceptions.
               if (!Request.Link.Equals(Response.Link))
               {
                  throw new IDFieldMismatchException(string.Format("ID field mismatch! Link value was {0}, is now {1}", Request.Link, Response.Link));
               }
               if (!Request.Dir.Equals(Response.Dir))
               {
                  throw new IDFieldMismatchException(string.Format("ID field mismatch! Dir value was {0}, is now {1}", Request.Dir, Response.Dir));
               }
            }
         }

         /// <summary>
         /// The new modifier hides the untyped base property; the cast assumes the base request is
         /// a GetMpcpStatisticsRequest, which holds when the result comes from this class's
         /// TrySend.
         /// </summary>
         public new GetMpcpStatisticsRequest Request
         {
            get { return (GetMpcpStatisticsRequest)base.Request; }
         }

         public new GetMpcpStatisticsResponse Response
         {
            get { return (GetMpcpStatisticsResponse)base.Response; }
         }

      }

      #endregion

      #region Packable Members

      ///<remarks>Does not throw exceptions</remarks>
      public bool Equals(GetMpcpStatisticsRequest other)
      {
         if (other == null)
            return false;

         // Value equality over both ID fields; the request carries no other data.
         return Link.Equals(other.Link)
             && Dir.Equals(other.Dir);
      }

      public override void Pack(BinaryWriter writer)
      {
         // The wire layout is Link then Dir, one byte each, 2 bytes in total as GetByteLength
         // reports; Unpack must read them in the same order.
         writer.Write((byte)Link);
         writer.Write((byte)Dir);
      }

      public override void Unpack(BinaryReader reader)
      {
         // Each field is read in its own try so a short or bad stream reports which field failed;
         // for example, a stream holding one byte fails on Dir.
         try
         {
            Link = (TaggedLabel)reader.ReadByte();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("Link");
         }
         try
         {
            Dir = (Direction)reader.ReadByte();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("Dir");
         }
      }

      #endregion

      #region IHasByteLength Members

      public virtual int GetByteLength()
      {
         var len = 0;

         // For example, 1 byte for Link + 1 byte for Dir = 2.
         len += sizeof(byte);
         len += sizeof(byte);

         return len;
      }

      #endregion

      #region ICloneable member

      ///<remarks>Does not throw exceptions</remarks>
      public GetMpcpStatisticsRequest Clone()
      {
         GetMpcpStatisticsRequest other = new GetMpcpStatisticsRequest();

         // The clone starts from the defaults and takes both fields through the setters.
         other.Link = this.Link;
         other.Dir = this.Dir;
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
   /// Protocol Analysis Group
   /// 
   /// OLT/ONU MPCP statistics
    /// </remarks>
   public class GetMpcpStatisticsResponse
      : PackableNotifyBase, IMessageResponse, ICloneable, IEquatable<GetMpcpStatisticsResponse>
   {
      #region Properties

      /// <summary>
      /// Echo of the request's Link, which SendResult compares against the request.
      /// </summary>
      private TaggedLabel link;
      /// <remarks>
      /// OLT/ONU link to get stats for    /// </remarks>
      [MessageFieldDescriptor(Name = "Link",
          Summary = "Link",
          Description = "OLT/ONU link to get stats for")]
      public TaggedLabel Link
      {
         get { return link; }
         set
         {
            if (value == Link)
               return;
            link = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Link"));
         }
      }

      /// <summary>
      /// Echo of the request's Dir, also checked by SendResult.
      /// </summary>
      private Direction dir;
      [MessageFieldDescriptor(Name = "Dir",
          Summary = "Dir",
          Description = "Direction")]
      public Direction Dir
      {
         get { return dir; }
         set
         {
            if (value == Dir)
               return;
            dir = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
         }
      }

      /// <summary>
      /// Statistics body. It is not null once constructed, since the constructor creates one and
      /// the setter rejects null; Pack, Unpack and Equals call into it without null checks.
      /// </summary>
      private MpcpStatisticsParams stats;
      [MessageFieldDescriptor(Name = "Stats",
          Summary = "Stats",
          Description = "Statistics body")]
      public MpcpStatisticsParams Stats
      {
         get { return stats; }
         set
         {
            if (value == Stats)
               return;
            if (value == null)
            {
               throw new ArgumentNullException();
            }
            stats = value;
            OnPropertyChanged(new PropertyChangedEventArgs("Stats"));
         }
      }

      #endregion

      #region Constructors

      /// <remarks>
      /// Initializes a new instance of the <see cref="GetMpcpStatisticsResponse"/> class.
      /// 
      /// Protocol Analysis Group
      /// 
      /// OLT/ONU MPCP statistics
      /// </remarks>
      public GetMpcpStatisticsResponse()
      {
         link = TaggedLabel.Empty;
         dir = Direction.Upstream;
         // Stats is created up front because Unpack fills the existing instance in place instead
         // of replacing it.
         stats = new MpcpStatisticsParams();
      }

      #endregion

      #region IMessagePart Members

      UInt16 IMessagePart.MessageID
      {
         get { return 165; }
      }

      #endregion

      #region Packable Members

      ///<remarks>Does not throw exceptions</remarks>
      public bool Equals(GetMpcpStatisticsResponse other)
      {
         if (other == null)
            return false;

         // Equality also compares Stats through its own Equals.
         return Link.Equals(other.Link)
             && Dir.Equals(other.Dir)
             && Stats.Equals(other.Stats);
      }

      public override void Pack(BinaryWriter writer)
      {
         writer.Write((byte)Link);
         writer.Write((byte)Dir);
         // The layout is a Link byte, a Dir byte, then whatever Stats.Pack writes; the request's
         // layout is the first two bytes of this one.
         Stats.Pack(writer);
      }

      public override void Unpack(BinaryReader reader)
      {
         try
         {
            Link = (TaggedLabel)reader.ReadByte();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("Link");
         }
         try
         {
            Dir = (Direction)reader.ReadByte();
         }
         catch (Exception)
         {
            throw new MessageUnpackException("Dir");
         }
         // Stats.Unpack reports its own failing field, and this wraps it under "Stats" with the
         // inner FailurePath kept, so the error names the nested path. Only MessageUnpackException
         // is caught here, so other exceptions from Stats.Unpack pass through unwrapped.
         try
         {
            Stats.Unpack(reader);
         }
         catch (MessageUnpackException e)
         {
            throw new MessageUnpackException("Stats", e.FailurePath);
         }
      }

      #endregion

      #region IHasByteLength Members

      public virtual int GetByteLength()
      {
         var len = 0;

         len += sizeof(byte);
         len += sizeof(byte);
         // Stats is counted as a fixed 32 bytes, so the total is 1 + 1 + 32 = 34.
         len += 32;

         return len;
      }

      #endregion

      #region ICloneable member

      ///<remarks>Does not throw exceptions</remarks>
      public GetMpcpStatisticsResponse Clone()
      {
         GetMpcpStatisticsResponse other = new GetMpcpStatisticsResponse();

         other.Link = this.Link;
         other.Dir = this.Dir;
         // Stats goes through Clone instead of passing the same reference.
         other.Stats = this.Stats.Clone();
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

   /// <summary>
   /// Registers the pair under ID 165 and the name GetMpcpStatistics in the Statistics category,
   /// and lists which field descriptors apply to the request, the response and the ID role.
   /// </summary>
   internal class GetMpcpStatisticsDescriptor
      : MessageDescriptor
   {
      public GetMpcpStatisticsDescriptor()
         : base(typeof(GetMpcpStatisticsRequest), typeof(GetMpcpStatisticsResponse),
                165, "GetMpcpStatistics",
                "Get MPCP Statistics", "OLT/ONU MPCP statistics", Categories.Statistics)
      {
      }

      /// <summary>
      /// No converters are supplied for either direction; each call returns a new empty array.
      /// </summary>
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
            new GetMpcpStatistics_IDField_LinkFieldDescriptor(),
            new GetMpcpStatistics_IDField_DirFieldDescriptor(),
            new GetMpcpStatistics_Response_StatsFieldDescriptor(),
         };
      }

      /// <summary>
      /// Link and Dir are the ID fields: they are present in both messages and are the same pair
      /// SendResult requires the reply to echo.
      /// </summary>
      public override IEnumerable<IFieldDescriptor> GetIDFields()
      {
         return new IFieldDescriptor[]
         {
            new GetMpcpStatistics_IDField_LinkFieldDescriptor(),
            new GetMpcpStatistics_IDField_DirFieldDescriptor(),
         };
      }

      public override IEnumerable<IFieldDescriptor> GetRequestFields()
      {
         return new IFieldDescriptor[]
         {
            new GetMpcpStatistics_IDField_LinkFieldDescriptor(),
            new GetMpcpStatistics_IDField_DirFieldDescriptor(),
         };
      }

      /// <summary>
      /// Response fields are the two ID fields plus Stats, in wire order.
      /// </summary>
      public override IEnumerable<IFieldDescriptor> GetResponseFields()
      {
         return new IFieldDescriptor[]
         {
            new GetMpcpStatistics_IDField_LinkFieldDescriptor(),
            new GetMpcpStatistics_IDField_DirFieldDescriptor(),
            new GetMpcpStatistics_Response_StatsFieldDescriptor(),
         };
      }
   }

   /// <summary>
   /// The three-type-argument base lets one descriptor read and write Link on either a request or a
   /// response, with an overload for each parent type.
   /// </summary>
   internal class GetMpcpStatistics_IDField_LinkFieldDescriptor
      : FieldDescriptor<TaggedLabel, GetMpcpStatisticsRequest, GetMpcpStatisticsResponse>
   {
      public GetMpcpStatistics_IDField_LinkFieldDescriptor()
         : base("Link", "Link", "OLT/ONU link to get stats for")
      {
      }

      public override TaggedLabel GetValue(GetMpcpStatisticsRequest parent)
      {
         return parent.Link;
      }

      /// <summary>
      /// Writes through the property setter, so PropertyChanged fires on a change.
      /// </summary>
      public override void SetValue(GetMpcpStatisticsRequest parent, TaggedLabel value)
      {
         parent.Link = value;
      }

      public override TaggedLabel GetValue(GetMpcpStatisticsResponse parent)
      {
         return parent.Link;
      }

      public override void SetValue(GetMpcpStatisticsResponse parent, TaggedLabel value)
      {
         parent.Link = value;
      }
   }

   internal class GetMpcpStatistics_IDField_DirFieldDescriptor
      : FieldDescriptor<Direction, GetMpcpStatisticsRequest, GetMpcpStatisticsResponse>
   {
      public GetMpcpStatistics_IDField_DirFieldDescriptor()
         : base("Dir", "Dir", "Direction")
      {
      }

      public override Direction GetValue(GetMpcpStatisticsRequest parent)
      {
         return parent.Dir;
      }

      public override void SetValue(GetMpcpStatisticsRequest parent, Direction value)
      {
         parent.Dir = value;
      }

      public override Direction GetValue(GetMpcpStatisticsResponse parent)
      {
         return parent.Dir;
      }

      public override void SetValue(GetMpcpStatisticsResponse parent, Direction value)
      {
         parent.Dir = value;
      }
   }

   /// <summary>
   /// The two-type-argument base applies because Stats exists only on the response.
   /// </summary>
   internal class GetMpcpStatistics_Response_StatsFieldDescriptor
      : FieldDescriptor<MpcpStatisticsParams, GetMpcpStatisticsResponse>
   {
      public GetMpcpStatistics_Response_StatsFieldDescriptor()
         : base("Stats", "Stats", "Statistics body")
      {
      }

      public override MpcpStatisticsParams GetValue(GetMpcpStatisticsResponse parent)
      {
         return parent.Stats;
      }

      /// <summary>
      /// Setting null throws ArgumentNullException from the Stats setter.
      /// </summary>
      public override void SetValue(GetMpcpStatisticsResponse parent, MpcpStatisticsParams value)
      {
         parent.Stats = value;
      }
   }

   #endregion

   #endregion
#endregion
}

/*
 * Keeps a stored copy of one MPCP statistics query: the link and direction to ask about, the last
 * statistics body received, and the OLT connection used to ask. TryGet builds a
 * GetMpcpStatisticsRequest from the current Link and Dir, sends it with the default timeout, and
 * on success copies the echoed Link, Dir and Stats back into this object; Get does the same but
 * throws on failure. Pack and Unpack use the response message's byte layout for Link, Dir and
 * Stats; the connection is not part of the packed data.
 */
namespace Ixnedex.Host.Messages.Version1.Persistent
{
   using System;
   using System.IO;
   using Ixnedex.Host.MessageFramework;
   using Ixnedex.Host.Messages.Version1.Structures;
   using Utilities;
   using System.ComponentModel;
   using OltCommunicationLib;

   /// <remarks>
   /// Utility Group
   /// 
   /// Util for managing MPCP statistics
   /// </remarks>
   public class GetMpcpStatisticsUtil
      : PackableNotifyBase, ICloneable, IEquatable<GetMpcpStatisticsUtil>
   {
      #region Properties
      /// <summary>
      /// Connection used by TryGet; it is null after the parameterless constructor until
      /// ReInitializeOltConnection supplies one.
      /// </summary>
      private OltCommunication olt;
      private TaggedLabel link;
      /// <remarks>
      /// OLT/ONU link to get stats for    /// </remarks>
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
      private Direction dir;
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
      private MpcpStatisticsParams stats;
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
      /// Initializes a new instance of the <see cref="GetMpcpStatisticsUtil"/> class with
      /// the supplied olt communication. 
      /// </remarks>
      public GetMpcpStatisticsUtil(OltCommunication olt)
      {
         ReInitializeOltConnection(olt);
         link = TaggedLabel.Empty;
         dir = Direction.Upstream;
         stats = new MpcpStatisticsParams();
      }

      /// <remarks>
      /// Initializes a new instance of the <see cref="GetMpcpStatisticsUtil"/> class with no
      /// olt communication
      /// </remarks>
      public GetMpcpStatisticsUtil()
         : this(null)
      {
      }

      #endregion
      
      #region OltCommunication

      /// <summary>
      /// Replaces the connection only; Link, Dir and Stats keep their values.
      /// </summary>
      public void ReInitializeOltConnection(OltCommunication olt)
      {
         this.olt = olt;
      }

      /// <remarks>
      /// Throws an exception if message fails.
      /// </remarks>
      public void Get()
      {
         TryGet().ThrowErrorExceptions();
      }
      /// <remarks>
      /// Doesn't throw an exception if message fails.
      /// </remarks>
      public GetMpcpStatisticsRequest.SendResult TryGet()
      {
         // The request is built from the current Link and Dir each time, so set them before
         // calling.
         var request = new GetMpcpStatisticsRequest();
         request.Link = Link;
         request.Dir = Dir;

         var results = request.TrySend(olt);
         if(results.IsSuccess)
         {
            // These are written only on success; on failure this object keeps its previous values.
            // Stats takes the response's instance directly, not a clone.
            Link = results.Response.Link;
            Dir = results.Response.Dir;
            Stats = results.Response.Stats;
         }
         return results;
      }
      #endregion
      #region IPackable and IEquatable Members

      /// <remarks>Does not throw exceptions</remarks>
      public GetMpcpStatisticsUtil Clone()
      {
         // The clone shares the same connection object, while Stats is cloned.
         GetMpcpStatisticsUtil other = new GetMpcpStatisticsUtil(olt);

         other.Link = this.Link;
         other.Dir = this.Dir;
         other.Stats = this.Stats.Clone();
         return other;
      }
      object ICloneable.Clone()
      {
         return Clone();
      }

      ///<remarks>Does not throw exceptions</remarks>
      public bool Equals(GetMpcpStatisticsUtil other)
      {
         if (other == null)
            return false;

         // The connection is left out of equality, so two utils on different OLTs holding the same
         // data are equal.
         return Link.Equals(other.Link)
             && Dir.Equals(other.Dir)
             && Stats.Equals(other.Stats);
      }

      public override void Pack(BinaryWriter writer)
      {
         // Same layout as GetMpcpStatisticsResponse: a Link byte, a Dir byte, then Stats; the
         // connection is not written.
         writer.Write((byte)Link);
         writer.Write((byte)Dir);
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
         try
         {
            // Fills the existing Stats in place and wraps a nested MessageUnpackException under
            // "Stats" with its FailurePath.
            Stats.Unpack(reader);
         }
         catch (MessageUnpackException e)
         {
            throw new MessageUnpackException("Stats", e.FailurePath);
         }
      }
      #endregion
   }
}

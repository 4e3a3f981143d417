/*
 * Holds one static OLT bridging entry, a Link and a TargetMac, together with the OltCommunication
 * used to send it, so callers can add or delete the entry with one call. TryAdd and TryDelete copy
 * the current fields into a new request and send it over the stored connection. On success, each
 * takes the Link back from the response. Add and Delete do the same and then throw for errors. The
 * connection is set by the constructor or ReInitializeOltConnection; it is left out of equality
 * and packing, and a clone shares it.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
#pragma warning disable 1591 //C# doesn't understand that using "Generated Code" makes this unnecessary

    public class OltStaticBridgingEntryUtil :
    PackableNotifyBase, ICloneable, IEquatable<OltStaticBridgingEntryUtil>
    {

        /// <summary>
        /// Shared by TryAdd and TryDelete; the parameterless constructor leaves it null until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunication olt;

        public OltStaticBridgingEntryUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.link = new LogLink();
            this.targetMac = new MacAddress();
        }

        public OltStaticBridgingEntryUtil()
            : this(null) {}

        private LogLink link;
        public LogLink Link
        {
            get { return link; }
            set
            {
                if (value == link) return; //no change
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        private MacAddress targetMac;
        public MacAddress TargetMac
        {
            get { return targetMac; }
            set
            {
                if (value == targetMac) return; //no change
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                targetMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }


        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Runs the operation and throws an exception if it fails. Requires the other operation's properties to all be set.
        /// </summary>
        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// Runs the operation, and returns the raw response. Requires the other operation's properties to all be set.
        /// </summary>
        public AddOltStaticBridgingEntryRequest.SendResult TryAdd()
        {
            AddOltStaticBridgingEntryRequest request = new AddOltStaticBridgingEntryRequest();
            // The request receives this object's own Link and TargetMac instances, not clones.
            request.Link = this.Link;
            request.TargetMac = this.TargetMac;
            

            // Can throw IDFieldMismatchException from the SendResult constructor when the reply's
            // Link differs from the one sent.
            AddOltStaticBridgingEntryRequest.SendResult toReturn = request.TrySend(olt);

            if (toReturn.IsSuccess)
            {
                // SendResult has already checked that the sent Link Equals the response's, so the
                // value is unchanged. The field now refers to the response's Link object, and
                // PropertyChanged fires only if == treats the two as different.
                Link = toReturn.Response.Link;
            }
            
            return toReturn;
        }



        /// <summary>
        /// Runs the operation and throws an exception if it fails. Requires the other operation's properties to all be set.
        /// </summary>
        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Runs the operation, and returns the raw response. Requires the other operation's properties to all be set.
        /// </summary>
        public DeleteOltStaticBridgingEntryRequest.SendResult TryDelete()
        {
            DeleteOltStaticBridgingEntryRequest request = new DeleteOltStaticBridgingEntryRequest();
            request.Link = this.Link;
            request.TargetMac = this.TargetMac;
            

            // Sent over the same stored connection as TryAdd; on success, Link is again taken from
            // the response.
            DeleteOltStaticBridgingEntryRequest.SendResult toReturn = request.TrySend(olt);

            if (toReturn.IsSuccess)
            {
                Link = toReturn.Response.Link;
            }
            
            return toReturn;
        }



        public OltStaticBridgingEntryUtil Clone()
        {
            // The clone shares this instance's connection but receives cloned Link and TargetMac
            // objects.
            var toReturn = new OltStaticBridgingEntryUtil(olt);
            toReturn.Link = this.Link.Clone();
            toReturn.TargetMac = this.TargetMac.Clone();
            return toReturn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The connection is not compared, so two utilities on different connections are equal when
        /// their Link and TargetMac are.
        /// </summary>
        public bool Equals(OltStaticBridgingEntryUtil other)
        {
            if (other == null) return false;

            return Link.Equals(other.Link) &&
            TargetMac.Equals(other.TargetMac);
        }



        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            TargetMac.Pack(writer);
        }
        /// <summary>
        /// Same field order and error wrapping as the message parts. Only a MessageUnpackException
        /// from Link keeps its failure path, while any TargetMac failure becomes a
        /// MessageUnpackException naming TargetMac.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Link", e.FailurePath);
            }
            try
            {
                TargetMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TargetMac");
            }
        }
    }

#pragma warning restore 1591
}

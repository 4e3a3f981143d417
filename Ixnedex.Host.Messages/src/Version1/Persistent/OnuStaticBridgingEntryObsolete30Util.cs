/*
 * Holds one entry for the Obsolete30 ONU static bridging messages, a Link and a MacToAdd, with the
 * OltCommunication used to send it. TryAdd and TryDelete each build a new request from the current
 * Link and MacToAdd and send it over the stored connection. On success, each replaces Link with
 * the Link from the response. Add and Delete call them and then throw for errors. Pack and Unpack
 * cover only Link followed by MacToAdd, and equality compares only those two fields.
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
    #region Obsolete30

    public class OnuStaticBridgingEntryObsolete30Util :
    PackableNotifyBase, ICloneable, IEquatable<OnuStaticBridgingEntryObsolete30Util>
    {

        /// <summary>
        /// Null after the parameterless constructor; TryAdd and TryDelete send over whichever
        /// connection is stored when they run.
        /// </summary>
        private OltCommunication olt;

        public OnuStaticBridgingEntryObsolete30Util(OltCommunication olt)
        {
            // Stores the connection, then gives both fields default objects; because the setters
            // reject null, Link and MacToAdd stay non-null afterwards.
            ReInitializeOltConnection(olt);
            this.link = new LogLink();
            this.macToAdd = new MacAddress();
        }

        public OnuStaticBridgingEntryObsolete30Util()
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

        private MacAddress macToAdd;
        public MacAddress MacToAdd
        {
            get { return macToAdd; }
            set
            {
                // Returns before the null check when == reports no change, so PropertyChanged is
                // raised only for a different, non-null value.
                if (value == macToAdd) return; //no change
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                macToAdd = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MacToAdd"));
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
        public AddOnuStaticBridgingEntryObsolete30Request.SendResult TryAdd()
        {
            AddOnuStaticBridgingEntryObsolete30Request request = new AddOnuStaticBridgingEntryObsolete30Request();
            // The request receives this object's own Link and MacToAdd instances rather than
            // clones.
            request.Link = this.Link;
            request.MacToAdd = this.MacToAdd;
            

            AddOnuStaticBridgingEntryObsolete30Request.SendResult toReturn = request.TrySend(olt);

            if (toReturn.IsSuccess)
            {
                // Only a successful result updates Link; the response's Link replaces the field,
                // and PropertyChanged is raised when == reports a change.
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
        public DeleteOnuStaticBridgingEntryObsolete30Request.SendResult TryDelete()
        {
            DeleteOnuStaticBridgingEntryObsolete30Request request = new DeleteOnuStaticBridgingEntryObsolete30Request();
            request.Link = this.Link;
            // The delete request carries the same MacToAdd value that an add would use.
            request.MacToAdd = this.MacToAdd;
            

            DeleteOnuStaticBridgingEntryObsolete30Request.SendResult toReturn = request.TrySend(olt);

            if (toReturn.IsSuccess)
            {
                Link = toReturn.Response.Link;
            }
            
            return toReturn;
        }



        public OnuStaticBridgingEntryObsolete30Util Clone()
        {
            // Shares the connection, while Link and MacToAdd are assigned their Clone results.
            var toReturn = new OnuStaticBridgingEntryObsolete30Util(olt);
            toReturn.Link = this.Link.Clone();
            toReturn.MacToAdd = this.MacToAdd.Clone();
            return toReturn;
        }
        object ICloneable.Clone()
        {
            return Clone();
        }

        public bool Equals(OnuStaticBridgingEntryObsolete30Util other)
        {
            if (other == null) return false;

            // The connection is left out, so equality depends only on Link and MacToAdd.
            return Link.Equals(other.Link) &&
            MacToAdd.Equals(other.MacToAdd);
        }



        /// <summary>
        /// Writes Link then MacToAdd, the same order in which Unpack reads them back.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            MacToAdd.Pack(writer);
        }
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
                MacToAdd.Unpack(reader);
            }
            catch (Exception)
            {
                // Any failure in MacToAdd becomes a MessageUnpackException naming MacToAdd without
                // the original failure path; the Link branch above keeps its failure path.
                throw new MessageUnpackException("MacToAdd");
            }
        }
    }

    #endregion

}

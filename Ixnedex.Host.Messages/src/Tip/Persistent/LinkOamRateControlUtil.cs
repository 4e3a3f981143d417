/*
 * Keeps a local copy of one link's OAM rate settings and syncs it with an OLT. Get and TryGet read
 * the settings for the current Link into the properties, and Set and TrySet send the current
 * properties. Every call uses the stored connection, so it must be set, through the constructor or
 * ReInitializeOltConnection, before Get or Set runs. Pack and Unpack serialize the three values in
 * a fixed order.
 */
using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class LinkOamRateControlUtil : PackableNotifyBase, ICloneable, IEquatable<LinkOamRateControlUtil>
    {
        /// <summary>
        /// Used by TryGet and TrySet. It is left out of equality and packing, and clones share it.
        /// </summary>
        OltCommunication olt;
        MacAddress link;
        byte maxRate;
        byte minRate;


        /// <summary>
        /// Link starts as a new MacAddress, so it is non-null from the start, and both rates start
        /// at 0.
        /// </summary>
        public LinkOamRateControlUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            link = new MacAddress();
            maxRate = 0;
            minRate = 0;
        }

        public LinkOamRateControlUtil()
            : this(null)
        { }

        #region Public properties

        public MacAddress Link
        {
            get { return link; }
            set
            {
                // The early return on an equal value suppresses a change notification. The null
                // check comes after it, and rejecting null keeps Link usable by Equals, Clone and
                // Pack.
                if (value == link)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public byte MaxRate
        {
            get { return maxRate; }
            set
            {
                if (value == maxRate)
                    return;
                maxRate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxRate"));
            }
        }

        public byte MinRate
        {
            get { return minRate; }
            set
            {
                if (value == minRate)
                    return;
                minRate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinRate"));
            }
        }

        #endregion

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request's SendResult throws IDFieldMismatchException when a successful reply carries
        /// a different Link. So on success Link gets an equal value and only the rates can change,
        /// while on failure the properties stay as they were.
        /// </summary>
        public GetLinkOamRateControlRequest.SendResult TryGet()
        {
            GetLinkOamRateControlRequest message = new GetLinkOamRateControlRequest();
            message.Link = Link;

            GetLinkOamRateControlRequest.SendResult result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                Link = result.Response.Link;
                MaxRate = result.Response.MaxRate;
                MinRate = result.Response.MinRate;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// On success only Link is refreshed from the reply, and MaxRate and MinRate keep the
        /// values that were sent.
        /// </summary>
        public SetLinkOamRateControlRequest.SendResult TrySet()
        {
            SetLinkOamRateControlRequest message = new SetLinkOamRateControlRequest();
            message.Link = Link;
            message.MaxRate = MaxRate;
            message.MinRate = MinRate;

            SetLinkOamRateControlRequest.SendResult result = message.TrySend(olt);
            if (result.IsSuccess)
            {
                Link = result.Response.Link;
            }
            return result;
        }

        #region ICloneable

        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        public LinkOamRateControlUtil Clone()
        {
            // The clone shares this instance's connection but gets its own copy of Link.
            LinkOamRateControlUtil clone = new LinkOamRateControlUtil(this.olt);
            clone.Link = Link.Clone();
            clone.MaxRate = MaxRate;
            clone.MinRate = MinRate;
            return clone;
        }

        /// <summary>
        /// Creates a deep copy of this instance.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region IEquatable<T>

        /// <summary>
        /// Compares only Link and the two rates and ignores the connection, so utilities bound to
        /// different OLTs can be equal.
        /// </summary>
        public bool Equals(LinkOamRateControlUtil other)
        {
            if ((object)other == null)
                return false;

            return Link.Equals(other.Link) &&
                    MaxRate.Equals(other.MaxRate) &&
                    MinRate.Equals(other.MinRate);
        }

        #endregion

        #region IPackable

        /// <summary>
        /// Writes Link, then one byte each for MaxRate and MinRate. With MaxRate 10 and MinRate 3,
        /// the two bytes after Link are 0x0A and 0x03, and Unpack reads in the same order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            writer.Write(MaxRate);
            writer.Write(MinRate);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Fills the existing Link object rather than going through the setter, so no Link
                // notification is raised, while the rates below do notify when they change. Each
                // failure becomes a MessageUnpackException naming the field.
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
            }

            try
            {
                MaxRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxRate");
            }

            try
            {
                MinRate = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinRate");
            }
        }

        #endregion
    }
}

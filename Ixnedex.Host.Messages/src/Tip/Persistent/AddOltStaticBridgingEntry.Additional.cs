/*
 * Holds a Link and TargetMac pair with change notifications, plus an OltCommunication, and turns
 * the pair into add or delete requests on demand. TryAdd and TryDelete build a fresh request from
 * the current fields and send it. On success they copy the Link from the response back, which can
 * raise PropertyChanged. The pair also packs and unpacks itself as two consecutive MAC addresses.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Tip;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltStaticBridgingEntryUtil : PackableNotifyBase, ICloneable, IEquatable<OltStaticBridgingEntryUtil>
    {
        /// <summary>
        /// Handle passed to every send. The parameterless constructor leaves it null until
        /// ReInitializeOltConnection sets it.
        /// </summary>
        private OltCommunication olt;

        private MacAddress link;
        private MacAddress targetMac;

        public OltStaticBridgingEntryUtil(OltCommunication olt) {
            this.ReInitializeOltConnection(olt);
            this.link = new MacAddress();
            this.targetMac = new MacAddress();
        }

        public OltStaticBridgingEntryUtil()
            : this(null) { }

        public MacAddress Link
        {
            get { return link; }
            set
            {
                // The equality test runs before the null test, so assigning the current value
                // returns quietly. A changed value must be non-null and raises PropertyChanged for
                // Link.
                if (value == Link) return;
                if (value == null) throw new System.ArgumentNullException();

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public MacAddress TargetMac
        {
            get { return targetMac; }
            set
            {
                // Same order of checks as Link, raising PropertyChanged for TargetMac.
                if (value == TargetMac) return;
                if (value == null) throw new System.ArgumentNullException();

                targetMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
            }
        }

        /// <summary>
        /// Replaces the connection without touching Link or TargetMac.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Add()
        {
            TryAdd().ThrowErrorExceptions();
        }

        /// <summary>
        /// The request is given the same MacAddress objects this instance holds, not copies.
        /// </summary>
        public AddOltStaticBridgingEntryRequest.SendResult TryAdd()
        {
            var res = (new AddOltStaticBridgingEntryRequest {
                Link = Link,
                TargetMac = TargetMac
            }).TrySend(olt);

            if (res.IsSuccess)
            {
                // Takes on the Link echoed in the reply; SendResult has already required it to
                // equal the Link sent.
                Link = res.Response.Link;
            }

            return res;

        }

        public void Delete()
        {
            TryDelete().ThrowErrorExceptions();
        }

        public DeleteOltStaticBridgingEntryRequest.SendResult TryDelete()
        {
            var res = (new DeleteOltStaticBridgingEntryRequest {
                Link = Link,
                TargetMac = TargetMac
            }).TrySend(olt);

            if (res.IsSuccess)
            {
                Link = res.Response.Link;
            }

            return res;
        }

        /// <summary>
        /// The new instance shares the connection but gets cloned addresses.
        /// </summary>
        public OltStaticBridgingEntryUtil Clone()
        {
            var ret = new OltStaticBridgingEntryUtil(olt);

            ret.Link = Link.Clone();
            ret.TargetMac = TargetMac.Clone();

            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #region IEquatable<OltStaticBridgingEntryUtil> Members

        /// <summary>
        /// Compares only the two addresses; the connection is not part of equality.
        /// </summary>
        public bool Equals(OltStaticBridgingEntryUtil other)
        {
            if (other == null) return false;

            return Link.Equals(other.Link) &&
                TargetMac.Equals(other.TargetMac);
        }

        #endregion

        #region IPackable Members

        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            TargetMac.Pack(writer);
        }

        /// <summary>
        /// Reads into the existing address objects in the order Pack wrote them, so no
        /// PropertyChanged is raised. Any failure is rethrown as MessageUnpackException naming the
        /// field that failed, without the original exception.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                Link.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Link");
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

        #endregion
    }
}

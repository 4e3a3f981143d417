/*
 * Keeps a local copy of an ONU's link MAC and information and refreshes it from the OLT. TryGet
 * sends a GetOnuInfoRequest built from the current LinkMac over the stored connection. On success
 * it copies the reply's LinkMac and Info into the properties, and the setters raise change
 * notifications for values that differ. Get does the same and then calls ThrowErrorExceptions. The
 * connection must be set, either in the constructor or through ReInitializeOltConnection, before
 * Get or TryGet, and Pack and Unpack cover only LinkMac and Info.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class GetOnuInfoUtil : PackableNotifyBase, ICloneable, IEquatable<GetOnuInfoUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; it must be set before Get or TryGet, which
        /// hand it to GetOnuInfoRequest.TrySend.
        /// </summary>
        private OltCommunication olt;

        private MacAddress linkMac;
        private LinkInformationBase info;



        public GetOnuInfoUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);


            linkMac = new MacAddress();
            info = new LinkInformationBase();

        }

        public GetOnuInfoUtil()
            : this(null)
        {
        }

        public MacAddress LinkMac
        {
            get { return linkMac; }
            set
            {
                if (value == LinkMac)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                linkMac = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }
        public LinkInformationBase Info
        {
            get { return info; }
            set
            {
                if (value == Info)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }



        /// <summary>
        /// Replaces the connection used by later Get and TryGet calls; the stored values are kept.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Retrieves the current values from the OLT.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOnuInfoRequest.SendResult TryGet()
        {
            GetOnuInfoRequest request = new GetOnuInfoRequest();

            // Only the MAC is sent; Info is filled solely from the reply.
            request.LinkMac = LinkMac;

            GetOnuInfoRequest.SendResult result = request.TrySend(olt);

            // On failure the properties keep their previous values. On success Info holds the
            // reply's own LinkInformationBase instance, not a copy.
            if (result.IsSuccess)
            {
                LinkMac = result.Response.LinkMac;
                Info = result.Response.Info;

            }

            return result;
        }


        public GetOnuInfoUtil Clone()
        {
            // The clone shares the same connection object; only LinkMac and Info are copied.
            GetOnuInfoUtil ret = new GetOnuInfoUtil(olt);
            ret.LinkMac = this.LinkMac.Clone();
            ret.Info = this.Info.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// The connection plays no part in equality.
        /// </summary>
        public Boolean Equals(GetOnuInfoUtil other)
        {
            if (other == null)
                return false;

            return
                LinkMac.Equals(other.LinkMac) &&
                Info.Equals(other.Info);
        }
        public override void Pack(BinaryWriter writer)
        {

            LinkMac.Pack(writer);
            Info.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                LinkMac.Unpack(reader);

            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }
            try
            {
                Info.Unpack(reader);

            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Info", e.FailurePath);
            }
        }
    }
}

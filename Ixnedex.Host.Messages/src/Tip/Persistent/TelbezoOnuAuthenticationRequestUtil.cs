using System;
using System.ComponentModel;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;


namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps the request inputs and the last reply together with a connection, so one object can be
    /// sent again and again and holds the latest result.
    /// </summary>
    public class TelbezoOnuAuthenticationRequestUtil : PackableNotifyBase, ICloneable, IEquatable<TelbezoOnuAuthenticationRequestUtil>
    {
        private OltCommunication olt;
        private MacAddress link;
        private TelbezoOnuAuthenticationType type;
        private TelbezoOnuAuthRequestInfo info;

        /// <summary>
        /// Constructor taking the comms object
        /// </summary>
        public TelbezoOnuAuthenticationRequestUtil(OltCommunication olt)
        {
            // A null connection is accepted here; it must be set through ReInitializeOltConnection
            // before sending.
            this.ReInitializeOltConnection(olt);
            this.link = new MacAddress();
            this.type = default(TelbezoOnuAuthenticationType);
            // Same placeholder default as the response message, so Info is never null.
            this.info = new TelbezoOnuAuthRequestInfoLoid();
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public TelbezoOnuAuthenticationRequestUtil()
            : this(null) { }

        //--------------------------------
        // Properties
        //--------------------------------
        public MacAddress Link
        {
            get
            {
                return link;
            }
            set
            {
                if (value == Link)
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }
        public TelbezoOnuAuthenticationType Type
        {
            get
            {
                return type;
            }
            set
            {
                if (value == Type)
                    return;

                type = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Type"));
            }
        }
        public TelbezoOnuAuthRequestInfo Info
        {
            get
            {
                return info;
            }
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

        //--------------------------------
        // OLT Communication
        //--------------------------------
        public void ReInitializeOltConnection(OltCommunication olt) { this.olt = olt; }

        /// <summary>
        /// sends the message utilizing the defined comms object
        /// </summary>
        public void Send()
        {
            TrySend().ThrowErrorExceptions();
        }

        /// <summary>
        /// Attempts to send this message using the supplied OltCommunication and returns the typed response.
        /// This will block until the response is received. If a non SendSuccess SendResult is returned then 
        /// the state of the ID fields in the resulting Request and Response properties is undefined.
        /// </summary>
        /// <returns></returns>
        public TelbezoOnuAuthenticationRequestRequest.SendResult TrySend()
        {
            // A new request is built on every send, so the message that is sent never shares state
            // with this object, apart from the Link reference.
            TelbezoOnuAuthenticationRequestRequest outgoingMsg = new TelbezoOnuAuthenticationRequestRequest();

            outgoingMsg.Link = Link;
            outgoingMsg.Type = Type;
            TelbezoOnuAuthenticationRequestRequest.SendResult rslt = outgoingMsg.TrySend(this.olt);

            if (rslt.IsSuccess)
            {
                // Results are copied back only on success; a failed send leaves Link and Info as
                // they were.
                Link = rslt.Response.Link;
                Info = rslt.Response.Info;
            }

            return rslt;
        }

        public TelbezoOnuAuthenticationRequestUtil Clone()
        {
            // The clone shares the same connection object; only the data fields are deep copied.
            TelbezoOnuAuthenticationRequestUtil newObj = new TelbezoOnuAuthenticationRequestUtil(this.olt);

            newObj.Link = Link.Clone();
            newObj.Type = Type;
            newObj.Info = (TelbezoOnuAuthRequestInfo)Info.Clone();

            return newObj;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Compares each of the elements of this class with those of the object passed in.
        /// </summary>
        /// <param name="other">Object to compare this object to</param>
        /// <returns>true if all properties of the two objects are equal, false otherwise</returns>
        public bool Equals(TelbezoOnuAuthenticationRequestUtil other)
        {
            if (other == null)
                return false;

            return Link.Equals(other.Link)
                && Type.Equals(other.Type)
                && Info.Equals(other.Info);
        }

        //---------------------------------
        // Packability
        //---------------------------------
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            writer.Write((byte)Type);
            Info.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try { Link.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Link"); }
            try { Type = (TelbezoOnuAuthenticationType)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Type"); }
            try { Info = TelbezoOnuAuthRequestInfo.StaticUnpack(reader); }
            catch (MessageUnpackException e) { throw new MessageUnpackException("Info", e.FailurePath); }
        }
    }

}

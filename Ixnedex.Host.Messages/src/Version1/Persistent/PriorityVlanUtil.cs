/*
 * Keeps a local copy of one link's priority VLAN settings together with the OltCommunication used
 * to read and write them. TryGet sends a GetPriorityVlanRequest for the current Link and, on
 * success, copies the reply's fields into this object. TrySet sends all current fields in a
 * SetPriorityVlanRequest and, on success, takes back only the Link. Get and Set do the same and
 * raise errors as exceptions. The object can also be cloned, compared, and packed or unpacked in
 * the byte layout of GetPriorityVlanResponse.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;
using System.ComponentModel;
using System.IO;

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class PriorityVlanUtil
        : PackableNotifyBase, ICloneable, IEquatable<PriorityVlanUtil>
    {
        #region Fields

        /// <summary>
        /// Connection used by TryGet and TrySet; it takes no part in Equals, Pack or Unpack.
        /// </summary>
        OltCommunication olt;
        LogLink link;
        UInt16 netVid;
        TosCos upCos;
        PriSelect priSelect;
        TosCos minPri;
        TosCos maxPri;
        Boolean transmitNonTos;

        #endregion Fields

        #region Construction Methods

        /// <summary>
        /// Whatever connection is given, null included, is stored as it is; Get and Set send
        /// through whatever olt holds at the time of the call.
        /// </summary>
        public PriorityVlanUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            link = new LogLink();
            netVid = (UInt16)0;
            upCos = (TosCos)(Byte)0;
            priSelect = PriSelect.COS;
            minPri = (TosCos)(Byte)0;
            maxPri = (TosCos)(Byte)0;
            transmitNonTos = (Boolean)false;
        }

        /// <summary>
        /// Starts with no connection, so ReInitializeOltConnection must supply one before Get or
        /// Set.
        /// </summary>
        public PriorityVlanUtil()
            : this(null) 
        { }

        #endregion Construction Methods

        #region Properties

        public LogLink Link
        {
            get { return link; }
            set
            {
                // An equal but separate LogLink counts as a change, so TryGet's assignment from
                // the reply raises PropertyChanged for Link.
                if (ReferenceEquals(value, this.Link)) return;
                if (ReferenceEquals(value, null)) throw new ArgumentNullException();
                link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
        }

        public UInt16 NetVid
        {
            get { return netVid; }
            set
            {
                if (value == NetVid) return;
                netVid = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NetVid"));
            }
        }

        public TosCos UpCos
        {
            get { return upCos; }
            set
            {
                if (value == UpCos) return;
                upCos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpCos"));
            }
        }

        public PriSelect PriSelect
        {
            get { return priSelect; }
            set
            {
                if (value == PriSelect) return;
                priSelect = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriSelect"));
            }
        }

        public TosCos MinPri
        {
            get { return minPri; }
            set
            {
                if (value == MinPri) return;
                minPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinPri"));
            }
        }

        public TosCos MaxPri
        {
            get { return maxPri; }
            set
            {
                if (value == MaxPri) return;
                maxPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxPri"));
            }
        }

        public Boolean TransmitNonTos
        {
            get { return transmitNonTos; }
            set
            {
                if (value == TransmitNonTos) return;
                transmitNonTos = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransmitNonTos"));
            }
        }

        #endregion Properties

        /// <summary>
        /// Replaces only the connection; the stored settings stay, so Set can write them through
        /// the new connection.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            // Fields change only when the get succeeds; on an error they keep their old values and
            // the exception is raised after that.
            TryGet().ThrowErrorExceptions();
        }

        public GetPriorityVlanRequest.SendResult TryGet()
        {
            GetPriorityVlanRequest request = new GetPriorityVlanRequest();
            // The request shares this object's LogLink instance instead of using a clone.
            request.Link = this.Link;
            // For a successful reply that names a different link, SendResult throws
            // IDFieldMismatchException before this returns, so the copy below runs only for a
            // matching link.
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Values are copied one at a time through the setters, so each field that differs
                // raises its own PropertyChanged event.
                this.Link = result.Response.Link;
                this.NetVid = result.Response.NetVid;
                this.UpCos = result.Response.UpCos;
                this.PriSelect = result.Response.PriSelect;
                this.MinPri = result.Response.MinPri;
                this.MaxPri = result.Response.MaxPri;
                this.TransmitNonTos = result.Response.TransmitNonTos;
            }
            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetPriorityVlanRequest.SendResult TrySet()
        {
            SetPriorityVlanRequest request = new SetPriorityVlanRequest();
            // All seven values are sent, and the request shares this object's LogLink instance.
            request.Link = this.Link;
            request.NetVid = this.NetVid;
            request.UpCos = this.UpCos;
            request.PriSelect = this.PriSelect;
            request.MinPri = this.MinPri;
            request.MaxPri = this.MaxPri;
            request.TransmitNonTos = this.TransmitNonTos;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only Link is taken from the reply; the other fields keep the values that were
                // sent.
                this.Link = result.Response.Link;
            }
            return result;
        }

        #region Clone Methods

        public PriorityVlanUtil Clone()
        {
            // The clone uses the same connection object, but Link is cloned so the two do not
            // share a LogLink.
            PriorityVlanUtil cl = new PriorityVlanUtil(olt);
            cl.Link = this.Link.Clone();
            cl.NetVid = this.NetVid;
            cl.UpCos = this.UpCos;
            cl.PriSelect = this.PriSelect;
            cl.MinPri = this.MinPri;
            cl.MaxPri = this.MaxPri;
            cl.TransmitNonTos = this.TransmitNonTos;
            return cl;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion Clone Methods

        #region Comparison Methods

        public Boolean Equals(PriorityVlanUtil other)
        {
            if (ReferenceEquals(other, null)) return false;
            // Only the settings are compared; two objects on different connections with equal
            // fields are equal.
            return Link.Equals(other.Link) &&
                NetVid.Equals(other.NetVid) &&
                UpCos.Equals(other.UpCos) &&
                PriSelect.Equals(other.PriSelect) &&
                MinPri.Equals(other.MinPri) &&
                MaxPri.Equals(other.MaxPri) &&
                TransmitNonTos.Equals(other.TransmitNonTos);
        }

        #endregion Comparison Methods

        #region Pack/Unpack Methods

        /// <summary>
        /// Same field order and sizes as GetPriorityVlanResponseBase.Pack, so bytes written by one
        /// type unpack into the other.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Link.Pack(writer);
            writer.Write(NetVid);
            writer.Write((Byte)UpCos);
            writer.Write((Byte)PriSelect);
            writer.Write((Byte)MinPri);
            writer.Write((Byte)MaxPri);
            writer.Write(TransmitNonTos);
        }

        public override void Unpack(BinaryReader reader)
        {
            #region Link
            try
            {
                // Link.Unpack is called on the existing object and not through the setter, so no
                // PropertyChanged is raised for Link.
                Link.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Link", ex.FailurePath);
            }
            #endregion Link

            #region NetVid
            try
            {
                NetVid = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // A short stream or other read error becomes a MessageUnpackException that names
                // the field; fields read before it keep their new values.
                throw new MessageUnpackException("NetVid");
            }
            #endregion NetVid

            #region UpCos
            try
            {
                UpCos = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("UpCos");
            }
            #endregion UpCos

            #region PriSelect
            try
            {
                PriSelect = (PriSelect)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PriSelect");
            }
            #endregion PriSelect

            #region MinPri
            try
            {
                MinPri = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MinPri");
            }
            #endregion MinPri

            #region MaxPri
            try
            {
                MaxPri = (TosCos)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxPri");
            }
            #endregion MaxPri

            #region TransmitNonTos
            try
            {
                // Any non-zero byte is read as true.
                TransmitNonTos = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("TransmitNonTos");
            }
            #endregion TransmitNonTos
        }

        #endregion Pack/Unpack Methods
    
    }
}

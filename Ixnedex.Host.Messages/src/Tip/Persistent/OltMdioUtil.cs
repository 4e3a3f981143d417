/*
 * OltMdioUtil holds a Port/Reg/Val triple plus an OltCommunication handle, and reads or writes one
 * MDIO register by building a GetOltMdioRequest or SetOltMdioRequest from those properties. On
 * success TryGet copies Port, Reg and Val back from the response, while TrySet copies only Port
 * and Reg, leaving Val as it was sent. Get and Set are the throwing forms. The object also packs,
 * compares and clones itself on Port, Reg and Val; the connection is left out of all three.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OltMdioUtil :
        PackableNotifyBase, ICloneable, IEquatable<OltMdioUtil>
    {
        /// <summary>
        /// Can be null after the parameterless constructor; ReInitializeOltConnection sets or
        /// replaces it before TryGet or TrySet use it.
        /// </summary>
        OltCommunication olt;

        /// <summary>
        /// Port starts as a new PortLabel, and the setter refuses null, so Port is never null,
        /// which Pack, Unpack, Equals and Clone rely on.
        /// </summary>
        public OltMdioUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            port = new PortLabel();
            reg = 0;
            val = 0;
        }

        public OltMdioUtil() : this(null) {}

        #region Fields

        PortLabel port;
        ushort reg;
        ushort val;

        #endregion

        #region Properties

        /// <summary>
        /// Throws ArgumentNullException rather than store null.
        /// </summary>
        public PortLabel Port
        {
            get { return port; }
            set 
            {
                if (value == Port) return;
                if (value == null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        public ushort Reg
        {
            get { return reg; }
            set
            {
                if (value == Reg) return;
                reg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public ushort Val
        {
            get { return val; }
            set
            {
                if (value == Val) return;
                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Only swaps the handle; Port, Reg and Val stay as they are.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #region Get

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Only Port and Reg go into the request; the current Val is ignored on a read. On failure
        /// the properties are left unchanged.
        /// </summary>
        public GetOltMdioRequest.SendResult TryGet()
        {
            GetOltMdioRequest req = new GetOltMdioRequest();
            req.Port = Port;
            req.Reg = Reg;
            GetOltMdioRequest.SendResult res = req.TrySend(olt);
            if (res.IsSuccess)
            {
                // The setters raise PropertyChanged only for values that differ, so usually just
                // Val notifies.
                Port = res.Response.Port;
                Reg = res.Response.Reg;
                Val = res.Response.Val;
            }
            return res;
        }

        #endregion

        #region Set

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends all three values; on failure nothing is copied back.
        /// </summary>
        public SetOltMdioRequest.SendResult TrySet()
        {
            SetOltMdioRequest req = new SetOltMdioRequest();
            req.Port = Port;
            req.Reg = Reg;
            req.Val = Val;
            SetOltMdioRequest.SendResult res = req.TrySend(olt);
            if (res.IsSuccess)
            {
                // Val is not read back from the Set response and keeps the value that was sent.
                Port = res.Response.Port;
                Reg = res.Response.Reg;
            }
            return res;
        }

        #endregion

        #region IClonable / ICopyable

        /// <summary>
        /// Shares the same connection, but calls Port.Clone() rather than sharing the PortLabel
        /// reference.
        /// </summary>
        public OltMdioUtil Clone()
        {
            OltMdioUtil rtn = new OltMdioUtil(olt);
            rtn.Port = Port.Clone();
            rtn.Reg = Reg;
            rtn.Val = Val;
            return rtn;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion

        #region IEquatable

        /// <summary>
        /// Compares Port, Reg and Val only; objects on different connections can be equal.
        /// </summary>
        public bool Equals(OltMdioUtil other)
        {
            if (other == null) return false;
            if (!Port.Equals(other.Port)) return false;
            if (!Reg.Equals(other.Reg)) return false;
            if (!Val.Equals(other.Val)) return false;
            return true;
        }

        #endregion
        #endregion

        #region Support

        #region IPackable

        /// <summary>
        /// Layout: the port's own packed form, then Reg and Val as little-endian UInt16. The
        /// connection is not packed.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            writer.Write(Reg);
            writer.Write(Val);
        }

        /// <summary>
        /// Port.Unpack fills the existing PortLabel in place without using the Port setter, so no
        /// PropertyChanged is raised for Port; Reg and Val go through their setters. Each failure
        /// is reported under the field's name.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try { Port.Unpack(reader); } catch (Exception) { throw new MessageUnpackException("Port"); }
            try { Reg = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Reg"); }
            try { Val = reader.ReadUInt16(); } catch (Exception) { throw new MessageUnpackException("Val"); }
        }

        #endregion
        #endregion
    }
}

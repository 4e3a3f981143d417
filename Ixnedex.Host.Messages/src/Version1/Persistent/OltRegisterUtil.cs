/*
 * Keeps a local register number and value and syncs them with the OLT over a stored connection.
 * TryGet sends a read request for Reg and, on success, copies the reply's Reg and Val back; TrySet
 * sends Reg and Val and, on success, copies back only Reg. Get and Set wrap these and throw when
 * the result reports an error. A connection must be supplied before either is called. Equals, Pack
 * and Unpack cover only Reg and Val.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using OltCommunicationLib.CommunicationErrors;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1;

#pragma warning disable 1591

namespace Ixnedex.Host.Messages.Version1.Persistent
{
    /// <summary>
    /// Get/Set Register Util
    /// </summary>
    public class OltRegisterUtil : PackableNotifyBase, ICloneable, IEquatable<OltRegisterUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; TryGet and TrySet hand it straight to TrySend,
        /// so set it first.
        /// </summary>
        private OltCommunication olt;

        private UInt32 reg;
        private UInt32 val;

        public OltRegisterUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            reg = 0;
            val = 0;
        }

        public OltRegisterUtil()
            : this(null)
        {
        }

        public UInt32 Reg
        {
            get { return reg; }
            set
            {
                // Returning early on an equal value means PropertyChanged fires only on a real
                // change, so TryGet raises no event for fields the reply left the same.
                if (value == Reg)
                    return;

                reg = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reg"));
            }
        }

        public UInt32 Val
        {
            get { return val; }
            set
            {
                if (value == Val)
                    return;

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Gets the field values from the OLT.
        /// </summary>
        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Gets the field values from the OLT.
        /// </summary>
        public GetOltRegisterRequest.SendResult TryGet()
        {
            var request = new GetOltRegisterRequest();
            // The OLT is asked for the register named by Reg, so set Reg first; on a failed send
            // both fields keep their old values.
            request.Reg = Reg;

            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                Reg = result.Response.Reg;
                Val = result.Response.Val;
            }

            return result;
        }

        /// <summary>
        /// Sets the field values on the OLT.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sets the field values on the OLT.
        /// </summary>
        public SetOltRegisterRequest.SendResult TrySet()
        {
            var request = new SetOltRegisterRequest();
            request.Reg = Reg;
            request.Val = Val;

            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // Only Reg is taken from the set reply; Val stays as it was sent.
                Reg = result.Response.Reg;
            }

            return result;
        }

        public OltRegisterUtil Clone()
        {
            // The clone shares this instance's connection object.
            OltRegisterUtil clone = new OltRegisterUtil(olt);
            clone.Reg = Reg;
            clone.Val = Val;
            
            return clone;
        }

        Object ICloneable.Clone()
        {
            return Clone();
        }


        public bool Equals(OltRegisterUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // The connection is not compared, so utils on different OLTs with equal values are
            // equal.
            return (Reg.Equals(other.Reg) &&
                Val.Equals(other.Val));
        }

        /// <inheritdoc/>
        public override void Pack(BinaryWriter writer)
        {
            // Eight bytes: Reg, then Val, each a four-byte UInt32 in BinaryWriter's little-endian
            // order; Unpack reads them in the same order.
            writer.Write(Reg);
            writer.Write(Val);

        }

        /// <inheritdoc/>
        public override void Unpack(BinaryReader reader)
        {
            // Each read failure is rethrown naming its field; a failure on Val leaves Reg already
            // updated and its PropertyChanged raised.
            try { Reg = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Reg"); }

            try { Val = reader.ReadUInt32(); }
            catch (Exception) { throw new MessageUnpackException("Val"); }

        }
    }
}

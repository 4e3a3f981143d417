/*
 * Keeps a local copy of one legacy OLT GPIO pin, its index, direction and value, along with the
 * OltCommunication used to read or write it. TryGet asks the OLT about the pin at PinIdx with
 * message 72 and, on success, copies all three values back. TrySet sends all three in a
 * SetOltGpioRequest and, on success, copies back only the pin index. Get and Set call the matching
 * Try method, then ThrowErrorExceptions on its result. Each property setter raises PropertyChanged
 * only when the value actually changes.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.Messages.Version1;
using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
namespace Ixnedex.Host.Messages.Version1.Persistent
{
    public class OltGpioUtil : PackableNotifyBase, ICloneable, IEquatable<OltGpioUtil>
    {
        /// <summary>
        /// May be null from the parameterless constructor; it is read only when TryGet or TrySet
        /// sends.
        /// </summary>
        private OltCommunication olt;
        private Byte pinIdx;
        private OltLegacyGpioDir dir;
        private Boolean val;
        public OltGpioUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            // Values before any read: pin 0, Input and false.
            this.pinIdx = (Byte)0;
            this.dir = OltLegacyGpioDir.Input;
            this.val = false;
        }
        public OltGpioUtil()
            : this(null)
        {
        }
        public Byte PinIdx
        {
            get
            {
                return this.pinIdx;
            }
            set
            {
                if (value == this.PinIdx) return;
                this.pinIdx = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("PinIdx"));
            }
        }
        public OltLegacyGpioDir Dir
        {
            get
            {
                return this.dir;
            }
            set
            {
                if (value == this.Dir) return;
                this.dir = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }
        public Boolean Val
        {
            get
            {
                return this.val;
            }
            set
            {
                if (value == this.Val) return;
                this.val = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        public GetOltGpioRequest.SendResult TryGet()
        {
            GetOltGpioRequest getOltGpioRequest = new GetOltGpioRequest();
            // Only the pin index is sent; direction and value come back in the response.
            getOltGpioRequest.PinIdx = this.PinIdx;
            GetOltGpioRequest.SendResult result = getOltGpioRequest.TrySend(this.olt);
            if (result.IsSuccess)
            {
                this.PinIdx = result.Response.PinIdx;
                this.Dir = result.Response.Dir;
                this.Val = result.Response.Val;
            }
            return result;
        }


        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        public SetOltGpioRequest.SendResult TrySet()
        {
            SetOltGpioRequest setOltGpioRequest = new SetOltGpioRequest();
            setOltGpioRequest.PinIdx = this.PinIdx;
            setOltGpioRequest.Dir = this.Dir;
            setOltGpioRequest.Val = this.Val;
            SetOltGpioRequest.SendResult result = setOltGpioRequest.TrySend(this.olt);
            if (result.IsSuccess)
            {
                // Direction and value are not taken from the set response, so the local values
                // that were sent stay as they are.
                this.PinIdx = result.Response.PinIdx;
            }
            return result;
        }




        public OltGpioUtil Clone()
        {
            // Shares the connection; the three values are plain values, so the copy is
            // independent.
            OltGpioUtil clone = new OltGpioUtil(this.olt);
            clone.PinIdx = this.PinIdx;
            clone.Dir = this.Dir;
            clone.Val = this.Val;

            return clone;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        /// <summary>
        /// Compares pin, direction and value; the connection is ignored.
        /// </summary>
        public bool Equals(OltGpioUtil other)
        {
            if (ReferenceEquals(other, null))
                return false;

            if (!this.PinIdx.Equals(other.PinIdx)) return false;
            if (!this.Dir.Equals(other.Dir)) return false;
            if (!this.Val.Equals(other.Val)) return false;


            return true;
        }

        /// <summary>
        /// Writes three bytes in order: pin index, direction cast to a byte, and the value as one
        /// byte, 1 for true and 0 for false. Example: pin 5 with value true gives 05, then the
        /// direction byte, then 01.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            OltGpioUtil outer = this;
            writer.Write(outer.PinIdx);
            writer.Write((Byte)outer.Dir);
            writer.Write(outer.Val);
        }
        /// <summary>
        /// Reads fields in the Pack order. Each field has its own try, so a MessageUnpackException
        /// names the field that failed, and fields read before it keep their new values.
        /// ReadBoolean treats any nonzero byte as true.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            OltGpioUtil outer = this;
            try
            {
                outer.PinIdx = reader.ReadByte();
            }
            catch (System.Exception) { throw new MessageUnpackException("PinIdx"); }
            try
            {
                outer.Dir = (OltLegacyGpioDir)reader.ReadByte();
            }
            catch (System.Exception) { throw new MessageUnpackException("Dir"); }
            try
            {
                outer.Val = reader.ReadBoolean();
            }
            catch (System.Exception) { throw new MessageUnpackException("Val"); }
        }
    }
}

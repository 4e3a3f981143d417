using System;
using System.IO;
using System.Text;
using System.ComponentModel;
using Utilities;

namespace FrameLib {
    /// <summary>
    /// This class describes a PPPoE TAG used in PPPoE Discovery frames only. See section 4.9 of RFC 2516.
    /// <para />
    /// This class was based off the documentation found at:
    ///  http://www.ietf.org/rfc/rfc2516.txt
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    [TypeConverter(typeof(FlPppoeTagTypeConverter))]
    public abstract class FlPppoeTag {
        /// <summary>
        /// Type indicates the value that describes how to interpret the associated value
        /// </summary>
        public FlPppoeTagType Type { get; set; }
        /// <summary>
        /// Length indicates the length of the Value field in octets.
        /// </summary>
        public UInt16 Length { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public FlPppoeTag() { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="type">Type of the tag</param>
        /// <param name="length">Length of the tag value</param>
        public FlPppoeTag(FlPppoeTagType type, UInt16 length) {
            Type = type;
            Length = length;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlPppoeTag(BinaryReader b) {
            Unpack(b);
        }

        /// <summary>
        /// Packs the PPPoE Tag into the given BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public virtual void Pack(BinaryWriter b) {
            // Header is the 16-bit type followed by the 16-bit value length, four bytes in all;
            // subclasses write their value after it.
            b.Write((UInt16) this.Type);
            b.Write(this.Length);
        }
        /// <summary>
        /// Unpack a PPPoE Discovery tag from the BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader to read from</param>
        public virtual void Unpack(BinaryReader b) {
            // Reads the same four-byte header that Pack writes, so subclasses must call this
            // before reading their value.
            this.Type = (FlPppoeTagType)b.ReadUInt16();
            this.Length = b.ReadUInt16();
        }


        /// <summary>
        /// Unpacks the next PPPoE tag from the BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader to read from</param>
        /// <returns>The corresponding PPPoETag</returns>
        public static FlPppoeTag UnpackTag(BinaryReader b) {
            // Get the type so we can construct the correct type
            var type = (FlPppoeTagType)b.ReadUInt16();
            // Rewind the two type bytes so the chosen tag's own Unpack reads the full header from
            // the start.
            b.BaseStream.Position -= 2;
            switch (type) {
                case FlPppoeTagType.EndOfList:
                    return new FlPppoeTagEndOfList(b);
                case FlPppoeTagType.ServiceName:
                    return new FlPppoeTagServiceName(b);
                case FlPppoeTagType.AccessConcentratorName:
                    return new FlPppoeTagServiceName(b);
                case FlPppoeTagType.HostUnique:
                    return new FlPppoeTagHostUnique(b);
                case FlPppoeTagType.AccessConcentratorCookie:
                    return new FlPppoeTagAccessConcentratorCookie(b);
                case FlPppoeTagType.VendorSpecific:
                    return new FlPppoeTagVendorSpecific(b);
                case FlPppoeTagType.RelaySessionId:
                    return new FlPppoeTagRelaySessionId(b);
                case FlPppoeTagType.ServiceNameError:
                    return new FlPppoeTagServiceNameError(b);
                case FlPppoeTagType.AccessConcentratorSystemError:
                    return new FlPppoeTagAccessConcentratorSystemError(b);
                case FlPppoeTagType.GenericError:
                    return new FlPppoeTagGenericError(b);
                default:
                    // Unknown tag types stop parsing, because without a matching class the tag's
                    // value cannot be skipped here.
                    throw new ApplicationException("Unknown pppoe tag type: " + type);
            }
        }

        /// <summary>
        /// Returns the string representation of the object
        /// </summary>
        /// <returns>The string representation</returns>
        public override string ToString() {
            return ClassPrinter.WriteObject(this, true);
        }

        /// <summary>
        /// Returns length of class when written out using binary writer to a stream
        /// </summary>
        /// <returns>The length in bytes</returns>
        public int GetLength() {
            // Measures the size by packing into a scratch stream, so the result always matches
            // what Pack writes. For a service name "ab" this gives 4 + 2 = 6.
            MemoryStream ms = new MemoryStream();
            BinaryWriter b = new BinaryWriter(ms);
            Pack(b);
            b.Close();
            return ms.ToArray().Length;
        }
    }

    /// <summary>
    /// PPPoE Tag - Service Name
    /// <para />
    /// This class describes a PPPoE TAG used in PPPoE Discovery frames only. See section 4.9 of RFC 2516.
    /// <para />
    /// This class was based off the documentation found at:
    ///  http://www.ietf.org/rfc/rfc2516.txt
    /// </summary>
    public class FlPppoeTagServiceName : FlPppoeTag {
        /// <summary>
        /// Name of the service
        /// </summary>
        public String Name {
            // Decodes only the bytes actually stored. The char buffer is sized by the byte count,
            // which is enough because UTF-8 never yields more chars than bytes.
            get {
                //Decode the name from UTF-8, wouldn't want to have any unhandled character sets
                char[] chars = new char[name.Length];
                Decoder dec = UTF8Encoding.UTF8.GetDecoder();
                int count = dec.GetChars(name, 0, name.Length, chars, 0);
                return new String(chars, 0, count);
            }
            set {
                // Setting the name also updates Length to the encoded byte count, so the header
                // stays consistent. A null value throws here.
                name = UTF8Encoding.UTF8.GetBytes(value.ToCharArray());
                Length = (UInt16)name.Length;
            }
        }
        /// <summary>
        /// Starts empty, so an unnamed tag packs as a bare four-byte header with a zero length.
        /// </summary>
        private byte[] name = new byte[0];

        /// <summary>
        /// Constructor
        /// </summary>
        public FlPppoeTagServiceName() : base(FlPppoeTagType.ServiceName, 0) { }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name of the service</param>
        public FlPppoeTagServiceName(String name) : this() {
            Name = name;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="b"></param>
        public FlPppoeTagServiceName(BinaryReader b) {
            Unpack(b);
        }

        /// <summary>
        /// Packs the PPPoE Tag into the given BinaryWriter
        /// </summary>
        /// <param name="b">BinaryWriter</param>
        public override void Pack(BinaryWriter b) {
            base.Pack(b);
            b.Write(this.name);
        }
        /// <summary>
        /// Unpacks the PPPoE Tag from the given BinaryReader
        /// </summary>
        /// <param name="b">BinaryReader</param>
        public override void Unpack(BinaryReader b) {
            base.Unpack(b);
            // Reads exactly Length bytes of value. A short stream gives fewer bytes without
            // throwing.
            this.name = b.ReadBytes(this.Length);
        }
    }
}

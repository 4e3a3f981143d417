/*
 * Defines the wire messages for setting one OLT GPIO pin, and the descriptor that registers them.
 * A request carries pin index, direction and level, which GetOltGpioResponseBase packs in that
 * order as three bytes. The response carries only the pin index, through GetOltGpioRequestBase.
 * SetOltGpioRequest sends itself with a fresh SetOltGpioResponse through OltCommunication and
 * wraps the outcome in SendResult, which rejects a reply whose pin index differs.
 * SetOltGpioDescriptor ties both types to message ID 73, lists their fields, and supplies
 * converters that copy fields to turn a request into a Get response and a response into a Get
 * request.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip {
    /// <summary>
    /// Holds the three GPIO fields shared by the Set request and the Get response and owns their
    /// binary layout. Each setter that changes a value raises PropertyChanged through
    /// PackableNotifyBase.
    /// </summary>
    public class GetOltGpioResponseBase: PackableNotifyBase, IEquatable<GetOltGpioResponseBase> {
        private byte                            pinIdx;
        private OltLegacyGpioDir                dir;
        private bool                            val;




        /// <summary>
        /// Defaults are pin 0, Input direction and a low level, so a new instance packs to pin byte
        /// 0, the byte value of Input and a false byte.
        /// </summary>
        public GetOltGpioResponseBase() {
            pinIdx      = 0;
            dir         = OltLegacyGpioDir.Input;
            val         = false;
        }
        public GetOltGpioResponseBase(
                byte                        pinIdx,
                OltLegacyGpioDir            dir,
                bool                        val) : this() {
            // Runs the default constructor first and then assigns through the property setters, so
            // the same change checks apply as for later edits.
            PinIdx                      = pinIdx;
            Dir                         = dir;
            Val                         = val;
        }





               /// <summary>
               /// Get or set PinIdx
               /// </summary>
        public byte PinIdx {
            get {
                return pinIdx;
            }
            set {
                // Returning early on an equal value keeps PropertyChanged from firing when nothing
                // changed; setting 7 twice notifies only once.
                if (value == PinIdx) {
                    return;
                }

                pinIdx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PinIdx"));
            }
        }

               /// <summary>
               /// Get or set Dir
               /// </summary>
        public OltLegacyGpioDir Dir {
            get {
                return dir;
            }
            set {
                if (value == Dir) {
                    return;
                }

                dir = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Dir"));
            }
        }

               /// <summary>
               /// Get or set Val
               /// </summary>
        public bool Val {
            get {
                return val;
            }
            set {
                if (value == Val) {
                    return;
                }

                val = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }





        /// <summary>
        /// Compares the three values field by field, and a null argument gives false. The runtime
        /// type of other is not checked, so any subclass instance holding the same values compares
        /// equal.
        /// </summary>
        public bool Equals(GetOltGpioResponseBase other) {
            if (other == null)  {
                return false;
            }

            return (
                PinIdx.Equals(other.PinIdx) &&
                Dir.Equals(other.Dir)       &&
                Val.Equals(other.Val));
        }




        /// <summary>
        /// Writes the pin index as one byte, the direction cast to one byte, then the level as
        /// BinaryWriter's one-byte boolean (1 for true, 0 for false). Pin 5, Input, high therefore
        /// gives 05, the byte value of Input, 01. The order must match Unpack, and the byte count
        /// must match the 3 from GetByteLength.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(PinIdx);
            writer.Write((byte)Dir);
            writer.Write(Val);
        }


        /// <summary>
        /// Reads the fields back in Pack order through the property setters, so changed values
        /// raise PropertyChanged. Any read error, such as the stream ending early, is replaced by a
        /// MessageUnpackException naming the field. Fields read before the failure keep their new
        /// values.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
           // unpack //
            //pinIdx
            try {
                PinIdx              = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("PinIdx");
            }


           // byte value to OltLegacyGpioDir //
            //dir
            try {
                // The cast does not check that the byte is a defined OltLegacyGpioDir member, so
                // an unknown byte is stored as it is rather than failing here.
                Dir                 = (OltLegacyGpioDir)reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("Dir");
            }
            //val
            try {
                // ReadBoolean treats any nonzero byte as true, so a received 02 unpacks as true
                // and packs back out as 01.
                Val                 = reader.ReadBoolean();
            } catch (Exception) {
                throw new MessageUnpackException("Val");
            }


        }


        /// <summary>
        /// Fixed size of 3 bytes, one per field, with no variable part. It is virtual so subclasses
        /// can add their own bytes; SetOltGpioRequest adds none.
        /// </summary>
        public virtual int GetByteLength()
        {
            var length = 0;
            //pinIdx
            length += 1;//PinIdx
            //dir
            length += 1;//Dir
            //val
            length += 1;//Val
            return length;
        }
    }




    /// <summary>
    /// The Set request adds no fields to the base, only the message ID, the sending helpers,
    /// cloning and conversion to a Get response.
    /// </summary>
    public class SetOltGpioRequest: GetOltGpioResponseBase, IMessageRequest, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltGpioRequest> {
        public SetOltGpioRequest(): base() {

        }
        public SetOltGpioRequest(
                byte                        pinIdx,
                OltLegacyGpioDir            dir,
                bool                        val) : this() {
            PinIdx                      = pinIdx;
            Dir                         = dir;
            Val                         = val;
        }

        /// <summary>
        /// Explicit interface member, so the ID is read through IMessagePart; the response and the
        /// descriptor use the same 73.
        /// </summary>
        ushort IMessagePart.MessageID {
            get { return 73; }
        }

        /// <summary>
        /// Passes a new empty SetOltGpioResponse for OltCommunication to fill, then wraps the
        /// result. The SendResult constructor can still throw IDFieldMismatchException on a
        /// successful reply with a different pin, even in this Try variant.
        /// </summary>
        public SendResult TrySend(OltCommunication olt) {
            return new SendResult(olt.Send(this, new SetOltGpioResponse()));
        }

        /// <summary>
        /// Same as TrySend, but calls ThrowErrorExceptions on the result before returning it. The
        /// TimeSpan and millisecond overloads below pair the same way and only pass the timeout
        /// through.
        /// </summary>
        public SendResult Send(OltCommunication olt) {
            var result = TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, TimeSpan timeout) {
            return new SendResult(olt.Send(this, new SetOltGpioResponse(), timeout));
        }

        public SendResult Send(OltCommunication olt, TimeSpan timeout) {
            var result = TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        public SendResult TrySend(OltCommunication olt, int timeoutMs) {
            return new SendResult(olt.Send(this, new SetOltGpioResponse(), timeoutMs));
        }

        public SendResult Send(OltCommunication olt, int timeoutMs) {
            var result = TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }


        /// <summary>
        /// Delegates to the base comparison of pin, direction and level; the null check here
        /// returns false before the base call.
        /// </summary>
        public bool Equals(SetOltGpioRequest other) {
            if (other == null)  {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }


        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }


        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// All three fields are value types, so plain assignment gives an independent copy. Setting
        /// through the properties on a fresh instance raises PropertyChanged only for values that
        /// differ from the defaults.
        /// </summary>
        public SetOltGpioRequest Clone() {
            SetOltGpioRequest clone = new SetOltGpioRequest();
            clone.PinIdx                = PinIdx;
            clone.Dir                   = Dir;
            clone.Val                   = Val;
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Copies pin, direction and level into a GetOltGpioResponse; the descriptor's request
        /// converter calls this method.
        /// </summary>
        public GetOltGpioResponse ToGetResponse() {
            var result = new GetOltGpioResponse();
            result.PinIdx               = PinIdx;
            result.Dir                  = Dir;
            result.Val                  = Val;
            return result;
        }

        /// <summary>
        /// Wraps the framework's send result and, on success, checks that the reply echoes the
        /// request's pin index. A request for pin 3 answered with pin 4 throws
        /// IDFieldMismatchException from this constructor.
        /// </summary>
        public class SendResult : SendMessageResponse {
            internal SendResult(SendMessageResponse result) : base(result) {
                if (IsSuccess) {
                    Int32 matchChecker;
                    // CompareTo is zero only when both bytes are equal, so any other result counts
                    // as a mismatch.
                    matchChecker = Request.PinIdx.CompareTo(Response.PinIdx);
                    if (matchChecker != 0) throw new IDFieldMismatchException(string.Format("ID field mismatch! PinIdx value was {0}, is now {1}", Request.PinIdx, Response.PinIdx));
                }
            }

            /// <summary>
            /// Hides the base property with a typed view. The cast relies on the request given to
            /// OltCommunication.Send being a SetOltGpioRequest, as it is in TrySend.
            /// </summary>
            public new SetOltGpioRequest Request {
                get {
                    return (SetOltGpioRequest) base.Request;
                }
            }

            public new SetOltGpioResponse Response {
                get {
                    return (SetOltGpioResponse) base.Response;
                }
            }
        }
    }




    /// <summary>
    /// Holds only the pin index and its one-byte layout. SetOltGpioResponse builds on it, so the
    /// Set reply carries just the pin.
    /// </summary>
    public class GetOltGpioRequestBase: PackableNotifyBase, IEquatable<GetOltGpioRequestBase> {
        private byte                            pinIdx;




        public GetOltGpioRequestBase() {
            pinIdx      = 0;
        }
        public GetOltGpioRequestBase(
                byte                        pinIdx) : this() {
            PinIdx                      = pinIdx;
        }





               /// <summary>
               /// Get or set PinIdx
               /// </summary>
        public byte PinIdx {
            get {
                return pinIdx;
            }
            set {
                if (value == PinIdx) {
                    return;
                }

                pinIdx = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PinIdx"));
            }
        }





        /// <summary>
        /// Equal when the pin indexes match; null gives false.
        /// </summary>
        public bool Equals(GetOltGpioRequestBase other) {
            if (other == null)  {
                return false;
            }

            return (
                PinIdx.Equals(other.PinIdx));
        }




        /// <summary>
        /// Writes the single pin byte, which GetByteLength below counts as 1.
        /// </summary>
        public override void Pack(BinaryWriter writer) {
            writer.Write(PinIdx);
        }


        /// <summary>
        /// A missing byte becomes a MessageUnpackException naming PinIdx.
        /// </summary>
        public override void Unpack(BinaryReader reader) {
           // unpack //
            //pinIdx
            try {
                PinIdx              = reader.ReadByte();
            } catch (Exception) {
                throw new MessageUnpackException("PinIdx");
            }


        }


        public virtual int GetByteLength()
        {
            var length = 0;
            //pinIdx
            length += 1;//PinIdx
            return length;
        }
    }




    /// <summary>
    /// The Set reply is one pin byte with the same ID 73 as the request. SendResult reads its
    /// PinIdx to confirm that it answers the request's pin.
    /// </summary>
    public class SetOltGpioResponse: GetOltGpioRequestBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<SetOltGpioResponse> {
        public SetOltGpioResponse(): base() {

        }


        ushort IMessagePart.MessageID {
            get { return 73; }
        }


        public bool Equals(SetOltGpioResponse other) {
            if (other == null)  {
                return false;
            }

            return base.Equals(other);
        }

        public override void Pack(BinaryWriter writer) {
            base.Pack(writer);
        }


        public override void Unpack(BinaryReader reader) {
            base.Unpack(reader);
        }


        public override int GetByteLength()
        {
            var length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Copies only the pin, the sole field of this message.
        /// </summary>
        public SetOltGpioResponse Clone() {
            SetOltGpioResponse clone = new SetOltGpioResponse();
            clone.PinIdx                = PinIdx;
            return clone;
        }
        object ICloneable.Clone() { return Clone(); }

        /// <summary>
        /// Turns the reply into a Get request for the same pin; the descriptor's response converter
        /// calls this method.
        /// </summary>
        public GetOltGpioRequest ToGetRequest() {
            var result = new GetOltGpioRequest();
            result.PinIdx               = PinIdx;
            return result;
        }
    }





    /// <summary>
    /// Registers the Set request and response types under ID 73 with their display names and the
    /// OltLowLevel category, and exposes their converters and field lists to the framework.
    /// </summary>
    internal class SetOltGpioDescriptor : MessageDescriptor {
        public SetOltGpioDescriptor() : base(
                    typeof(SetOltGpioRequest),
                    typeof(SetOltGpioResponse),
                    73,
                    "SetOltGpio",
                    "Set OLT GPIO", "OLT GPIO Legacy",
                    Categories.OltLowLevel) {
        }

        /// <summary>
        /// Builds a new one-element array on each read, holding a converter from SetOltGpioRequest
        /// to GetOltGpioResponse that is labelled, given 72 and calls ToGetResponse below.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltGpioRequest, GetOltGpioResponse>(
                            "Get OLT GPIO Response",
                            72,
                            ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] {
                    new MessageConverter<SetOltGpioResponse, GetOltGpioRequest>(
                            "Get OLT GPIO Request",
                            72,
                            ToGetRequest)
                };
            }
        }

        /// <summary>
        /// Static adapter so the converter can take a method group; it only forwards to the
        /// request's own copy method.
        /// </summary>
        private static GetOltGpioResponse ToGetResponse(
            SetOltGpioRequest source) {
            return source.ToGetResponse();
        }

        private static GetOltGpioRequest ToGetRequest(
            SetOltGpioResponse source) {
            return source.ToGetRequest();
        }


        /// <summary>
        /// Lists pin, direction and level in the same order that Pack writes them; GetRequestFields
        /// below returns the same list.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields() {
            return new IFieldDescriptor[] {
                new GetOltGpio_IDField_PinIdxFieldDescriptor(),
                new GetOltGpio_Response_DirFieldDescriptor(),
                new GetOltGpio_Response_ValFieldDescriptor()
            };
        }

        /// <summary>
        /// Only the pin is an ID field, which matches the single check that SendResult makes on a
        /// successful reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields() {
            return new IFieldDescriptor[] {
                new GetOltGpio_IDField_PinIdxFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields() {
            return new IFieldDescriptor[] {
                new GetOltGpio_IDField_PinIdxFieldDescriptor(),
                new GetOltGpio_Response_DirFieldDescriptor(),
                new GetOltGpio_Response_ValFieldDescriptor()
            };
        }

        /// <summary>
        /// The response fields are just the pin, matching the one byte that SetOltGpioResponse
        /// packs.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields() {
            return new IFieldDescriptor[] {
                new GetOltGpio_IDField_PinIdxFieldDescriptor()
            };
        }




    }

}

/*
 * Defines the response to message 453 and a descriptor that exposes its fields by name. The
 * response carries a target port label, a one-byte run mode, a link MAC and two 32-bit strobe
 * values, and serializes them in a fixed order through Pack and Unpack, which GetByteLength must
 * match byte for byte. Clone and ToSetRequest both deep-copy the two object fields; ToSetRequest
 * builds a message 454 request with identical values. The descriptor's field classes read and
 * write properties on whichever related message type they are handed, and its converters route to
 * ToSetRequest and to the Get request's ToSetResponse.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>Get Optical Monitoring Control</summary> 
    public sealed class GetOpticalMonitoringControlResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetOpticalMonitoringControlResponse>
    {
        /// <summary>
        /// Never null: the constructor sets a placeholder label and the Target setter rejects null,
        /// so Pack, Equals, Clone and GetByteLength dereference it without checks.
        /// </summary>
        private TaggedLabelBase target;
        /// <summary>
        /// Pack writes this as a single byte and Unpack reads it back by casting that byte, so only
        /// the low 8 bits of the enum value travel.
        /// </summary>
        private OltOpticalRunMode newRunMode;
        /// <summary>
        /// Never null, like target; Unpack fills this existing instance in place rather than
        /// replacing it, so a reference obtained earlier from LinkMac sees the unpacked address.
        /// </summary>
        private MacAddress linkMac;
        /// <summary>
        /// Both strobe values are packed as 4-byte unsigned integers in BinaryWriter's
        /// little-endian order.
        /// </summary>
        private UInt32 startStrobe;
        private UInt32 endStrobe;
        /// <summary>
        /// The placeholder objects keep the non-null rules in force before any Unpack; Clone and
        /// ToSetRequest replace them straight away through the setters.
        /// </summary>
        public GetOpticalMonitoringControlResponse()
        {
            // initialize all fields
            this.target = new TaggedLabelUnknown();
            this.newRunMode = OltOpticalRunMode.Off;
            this.linkMac = new MacAddress();
            this.startStrobe = (UInt32)0;
            this.endStrobe = (UInt32)0;
        }
        /// <summary>Target OLT EPON port</summary>
        public TaggedLabelBase Target
        {
            get { return target; }
            // Unpack, Clone, ToSetRequest and the Target field descriptor all assign through this
            // setter, so each of them throws ArgumentNullException rather than storing null.
            set
            {
                // Set
                if (value == null) throw new ArgumentNullException();
                target = value;
            }
        }
        /// <summary>New run mode for collection of rx power stats</summary>
        public OltOpticalRunMode NewRunMode
        {
            get { return newRunMode; }
            set
            {
                // Set
                newRunMode = value;
            }
        }
        /// <summary>Link MAC Address -- Ignored if run mode is not 'single'</summary>
        public MacAddress LinkMac
        {
            get { return linkMac; }
            // Replaces the reference itself; the previous MacAddress object is left unchanged, so
            // anything else still holding it keeps its value.
            set
            {
                // Set
                if (value == null) throw new ArgumentNullException();
                linkMac = value;
            }
        }
        /// <summary>Start strobe (1st strobe)</summary>
        public UInt32 StartStrobe
        {
            get { return startStrobe; }
            // No order is enforced between StartStrobe and EndStrobe; any pair of 32-bit values is
            // stored and packed as given.
            set
            {
                // Set
                startStrobe = value;
            }
        }
        /// <summary>End strobe (2nd strobe)</summary>
        public UInt32 EndStrobe
        {
            get { return endStrobe; }
            set
            {
                // Set
                endStrobe = value;
            }
        }
        #region IMessagePart implementation
        /// <summary>
        /// Matches MessageID on the descriptor below, which names this class as its ResponseType;
        /// the Set request and response use 454.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 453; } }
        #endregion

        #region IEquatable<GetOpticalMonitoringControlResponse>

        /// <summary>Test that an object is not null and that all fields are equivalent</summary>
        /// <param name="other">The object to test for equality</param>
        /// <returns>True of equal, false otherwise</returns>
        public bool Equals(
            GetOpticalMonitoringControlResponse other)
        {
            // A null argument gives false instead of throwing.
            if (other == null) return false;
            // Evaluation stops at the first differing field, in declaration order; Target and
            // LinkMac are compared with their own Equals, so the result depends on how those types
            // define equality.
            return this.Target.Equals(other.Target) && this.NewRunMode.Equals(other.NewRunMode) && this.LinkMac.Equals(other.LinkMac) && this.StartStrobe.Equals(other.StartStrobe) && this.EndStrobe.Equals(other.EndStrobe);
        }

        #endregion

        #region IPackable, IHasByteLength
        
        /// <summary>
        /// Packs the object into the specified binary writer.
        /// </summary>
        /// <param name="writer">The binary writer.</param>
        public override void Pack(
            BinaryWriter writer)
        {
            // Pack Target
            Target.Pack(writer);

            // Pack NewRunMode
            writer.Write((Byte)NewRunMode);

            // Pack LinkMac
            LinkMac.Pack(writer);

            // Pack StartStrobe
            writer.Write((UInt32)StartStrobe);

            // Pack EndStrobe
            writer.Write((UInt32)EndStrobe);

        }

        /// <summary>
        /// Unpacks the object via the specified binary reader.
        /// </summary>
        /// <param name="reader">The binary reader.</param>
        public override void Unpack(
            BinaryReader reader)
        {
            // Unpack Target
            Target = (TaggedLabelBase)TaggedLabelBase.StaticUnpack(reader);

            // Unpack NewRunMode
            NewRunMode = (OltOpticalRunMode)reader.ReadByte();

            // Unpack LinkMac
            LinkMac.Unpack(reader);

            // Unpack StartStrobe
            StartStrobe = (UInt32)reader.ReadUInt32();

            // Unpack EndStrobe
            EndStrobe = (UInt32)reader.ReadUInt32();
        }

        /// <summary>
        /// Gets the packed byte length of all fields.
        /// </summary>
        public int GetByteLength()
        {
            // Sums the widths in Pack's order: Target's own length, then 1 byte of run mode, 6
            // bytes of MAC and 4 + 4 bytes of strobes. For example, a Target reporting 5 bytes
            // gives 5 + 1 + 6 + 4 + 4 = 20.
            int accumulator = 0;

            // Add byte length for Target
            accumulator += Target.GetByteLength();
            
            // Add byte length for NewRunMode
            ++accumulator;
            
            // Add byte length for LinkMac
            accumulator += 6;
            
            // Add byte length for StartStrobe
            accumulator += 4;
            
            // Add byte length for EndStrobe
            accumulator += 4;

            // The MAC is counted as a fixed 6 bytes, so if Pack or MacAddress.Pack changes, this
            // total must change with it or it will no longer equal the bytes written.
            return accumulator;
        }

        #endregion
        
        #region ICloneable

        /// <summary>Clones a specified instance.</summary>
        /// <returns>Returns the cloned instance, does not copy underlying buffers.</returns>
        public GetOpticalMonitoringControlResponse Clone()
        {
            // Starts from a fresh instance whose default objects are overwritten below through the
            // setters.
            var copy = new GetOpticalMonitoringControlResponse();
            // Target and LinkMac are cloned rather than shared, so editing or unpacking into the
            // copy's objects leaves the original untouched. The cast is needed because the label's
            // Clone result is typed more loosely than TaggedLabelBase.
            copy.Target = (TaggedLabelBase)this.Target.Clone();
            // Value-type fields are copied directly.
            copy.NewRunMode = this.NewRunMode;
            copy.LinkMac = this.LinkMac.Clone();
            copy.StartStrobe = this.StartStrobe;
            copy.EndStrobe = this.EndStrobe;
            return copy;
        }

        /// <summary>
        /// Explicit ICloneable form; it returns the same deep copy as the typed Clone, as object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Builds a message 454 request carrying the same five values. It is also reached through
        /// ResponseConverters via the static wrapper at the end of the descriptor.
        /// </summary>
        public SetOpticalMonitoringControlRequest ToSetRequest()
        {
            var result = new SetOpticalMonitoringControlRequest();
            // The copies are as independent as in Clone, so editing the request's Target or
            // LinkMac does not alter this response.
            result.Target = (TaggedLabelBase)this.Target.Clone();
            result.NewRunMode = this.NewRunMode;
            result.LinkMac = this.LinkMac.Clone();
            result.StartStrobe = this.StartStrobe;
            result.EndStrobe = this.EndStrobe;
            return result;
        }
    }

    /// <summary>GetOpticalMonitoringControl Descriptor</summary>
    internal sealed class GetOpticalMonitoringControlDescriptor : MessageDescriptor
    {
        #region Fields


        #region TargetField

        /// <summary>Target field</summary>
        private class TargetIDFieldDescriptor : FieldDescriptor<TaggedLabelBase>
        {
            public override string ShortName { get { return "Target"; } }
            public override string LongName { get { return "Target"; } }
            public override string Description { get { return "Target OLT EPON port"; } }
            /// <summary>
            /// Dispatches on the runtime type of parent. This one descriptor serves all four
            /// optical monitoring control message types, and each of them has a Target property.
            /// </summary>
            public override TaggedLabelBase GetValue(object parent)
            {
                // A null parent throws ArgumentNullException before any type test.
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlRequest) return ((GetOpticalMonitoringControlRequest)parent).Target;
                if (parent is GetOpticalMonitoringControlResponse) return ((GetOpticalMonitoringControlResponse)parent).Target;
                if (parent is SetOpticalMonitoringControlRequest) return ((SetOpticalMonitoringControlRequest)parent).Target;
                if (parent is SetOpticalMonitoringControlResponse) return ((SetOpticalMonitoringControlResponse)parent).Target;
                // Any other type, including unrelated message classes, throws ArgumentException.
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Assigns through each type's Target setter, so for the three types whose setters are
            /// shown here a null value throws ArgumentNullException.
            /// </summary>
            public override void SetValue(object parent, TaggedLabelBase value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlRequest) ((GetOpticalMonitoringControlRequest)parent).Target = value;
                else if (parent is GetOpticalMonitoringControlResponse) ((GetOpticalMonitoringControlResponse)parent).Target = value;
                else if (parent is SetOpticalMonitoringControlRequest) ((SetOpticalMonitoringControlRequest)parent).Target = value;
                else if (parent is SetOpticalMonitoringControlResponse) ((SetOpticalMonitoringControlResponse)parent).Target = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region NewRunModeField

        /// <summary>NewRunMode field</summary>
        private class NewRunModeResponseFieldDescriptor : FieldDescriptor<OltOpticalRunMode>
        {
            public override string ShortName { get { return "NewRunMode"; } }
            public override string LongName { get { return "New Run Mode"; } }
            public override string Description { get { return "New run mode for collection of rx power stats"; } }
            /// <summary>
            /// Only the Get response and the Set request are accepted. Any other parent, the Get
            /// request and Set response included, falls through to ArgumentException.
            /// </summary>
            public override OltOpticalRunMode GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) return ((GetOpticalMonitoringControlResponse)parent).NewRunMode;
                if (parent is SetOpticalMonitoringControlRequest) return ((SetOpticalMonitoringControlRequest)parent).NewRunMode;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Stores the value without validation; the type checks mirror GetValue.
            /// </summary>
            public override void SetValue(object parent, OltOpticalRunMode value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) ((GetOpticalMonitoringControlResponse)parent).NewRunMode = value;
                else if (parent is SetOpticalMonitoringControlRequest) ((SetOpticalMonitoringControlRequest)parent).NewRunMode = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region LinkMacField

        /// <summary>LinkMac field</summary>
        private class LinkMacResponseFieldDescriptor : FieldDescriptor<MacAddress>
        {
            public override string ShortName { get { return "LinkMac"; } }
            public override string LongName { get { return "Link MAC"; } }
            public override string Description { get { return "Link MAC Address -- Ignored if run mode is not 'single'"; } }
            /// <summary>
            /// Returns the MacAddress object held by parent, not a copy, so mutating the result
            /// changes the message itself.
            /// </summary>
            public override MacAddress GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) return ((GetOpticalMonitoringControlResponse)parent).LinkMac;
                if (parent is SetOpticalMonitoringControlRequest) return ((SetOpticalMonitoringControlRequest)parent).LinkMac;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Goes through the LinkMac setter, which throws ArgumentNullException on a null value
            /// for both accepted types.
            /// </summary>
            public override void SetValue(object parent, MacAddress value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) ((GetOpticalMonitoringControlResponse)parent).LinkMac = value;
                else if (parent is SetOpticalMonitoringControlRequest) ((SetOpticalMonitoringControlRequest)parent).LinkMac = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region StartStrobeField

        /// <summary>StartStrobe field</summary>
        private class StartStrobeResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "StartStrobe"; } }
            public override string LongName { get { return "Start Strobe"; } }
            public override string Description { get { return "Start strobe (1st strobe)"; } }
            /// <summary>
            /// Uses the same two-type dispatch as the other response-only fields; the UInt32 is
            /// returned by value.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) return ((GetOpticalMonitoringControlResponse)parent).StartStrobe;
                if (parent is SetOpticalMonitoringControlRequest) return ((SetOpticalMonitoringControlRequest)parent).StartStrobe;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) ((GetOpticalMonitoringControlResponse)parent).StartStrobe = value;
                else if (parent is SetOpticalMonitoringControlRequest) ((SetOpticalMonitoringControlRequest)parent).StartStrobe = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #region EndStrobeField

        /// <summary>EndStrobe field</summary>
        private class EndStrobeResponseFieldDescriptor : FieldDescriptor<UInt32>
        {
            public override string ShortName { get { return "EndStrobe"; } }
            public override string LongName { get { return "End Strobe"; } }
            public override string Description { get { return "End strobe (2nd strobe)"; } }
            /// <summary>
            /// Mirrors the StartStrobe descriptor field for field, but reads and writes EndStrobe.
            /// </summary>
            public override UInt32 GetValue(object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) return ((GetOpticalMonitoringControlResponse)parent).EndStrobe;
                if (parent is SetOpticalMonitoringControlRequest) return ((SetOpticalMonitoringControlRequest)parent).EndStrobe;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, UInt32 value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent is GetOpticalMonitoringControlResponse) ((GetOpticalMonitoringControlResponse)parent).EndStrobe = value;
                else if (parent is SetOpticalMonitoringControlRequest) ((SetOpticalMonitoringControlRequest)parent).EndStrobe = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }

        #endregion

        #endregion

        #region IMessageDescriptor Implementation
        /// <summary>
        /// Same ID as the response's IMessagePart.MessageID; the Set pair uses 454, which the
        /// converters below also pass.
        /// </summary>
        public override ushort MessageID { get { return 453; } }
        public override string ShortName { get { return "GetOpticalMonitoringControl"; } }
        public override string LongName { get { return "Get Optical Monitoring Control"; } }
        public override string Description { get { return "Manage OLT optical power monitoring current control"; } }
        /// <summary>
        /// RequestType and ResponseType tie this descriptor to the Get request and to the response
        /// class above.
        /// </summary>
        public override Type RequestType { get { return typeof(GetOpticalMonitoringControlRequest); } }
        public override Type ResponseType { get { return typeof(GetOpticalMonitoringControlResponse); } }
        public override ICategory Category { get { return Categories.OltLowLevel; } }
        /// <summary>
        /// Builds new descriptor instances on every call. The order follows the response's packed
        /// field order: Target, run mode, MAC, start strobe, end strobe.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            // Bind all fields
            var fields = new IFieldDescriptor[]
            {
                        new TargetIDFieldDescriptor(),
                        new NewRunModeResponseFieldDescriptor(),
                        new LinkMacResponseFieldDescriptor(),
                        new StartStrobeResponseFieldDescriptor(),
                        new EndStrobeResponseFieldDescriptor(),
            };

            // Return array of all fields
            return fields;
        }
        /// <summary>
        /// Target is the only ID field; the Set request's SendResult checks that this same field
        /// matches between request and response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // Bind ID fields
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                        new TargetIDFieldDescriptor(),
            };
        
            // Return array of ID fields
            return fields;
        }
        /// <summary>
        /// Only Target is listed for the request side, while GetResponseFields lists all five
        /// fields.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // Bind Request fields
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                        new TargetIDFieldDescriptor(),
            };

            // Return array of Request fields
            return fields;
        }
        /// <summary>
        /// Identical to GetAllFields; by these lists, only the response side carries the run mode,
        /// MAC and strobes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // Bind Response fields
            IFieldDescriptor[] fields = new IFieldDescriptor[]
            {
                        new TargetIDFieldDescriptor(),
                        new NewRunModeResponseFieldDescriptor(),
                        new LinkMacResponseFieldDescriptor(),
                        new StartStrobeResponseFieldDescriptor(),
                        new EndStrobeResponseFieldDescriptor(),
            };

            // Return array of Response fields
            return fields;
        }
        #endregion
        #region IMessageConverter Implementation

        /// <summary>
        /// Each access builds a new one-element array. Here 454 is the MessageID of the Set
        /// messages produced by the conversion.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get 
            { 
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetOpticalMonitoringControlRequest, SetOpticalMonitoringControlResponse>("To Set Optical Monitoring Control Response", 454, ToSetResponse),
                }; 
            }
        }

        /// <summary>
        /// Pairs this response type with ToSetRequest through the static wrapper below, yielding a
        /// 454 request.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get 
            { 
                return new IMessageConverter[] 
                {
                    new MessageConverter<GetOpticalMonitoringControlResponse, SetOpticalMonitoringControlRequest>("To Set Optical Monitoring Control Request", 454, ToSetRequest),
                }; 
            }
        }

        /// <summary>
        /// These static wrappers adapt the instance conversion methods to the single-argument
        /// method form passed to MessageConverter. ToSetResponse is defined on the Get request
        /// type.
        /// </summary>
        private static SetOpticalMonitoringControlResponse ToSetResponse(GetOpticalMonitoringControlRequest source)
        {
            // A null source throws NullReferenceException here.
            return source.ToSetResponse();
        }

        /// <summary>
        /// Delegates to ToSetRequest above, which deep-copies Target and LinkMac.
        /// </summary>
        private static SetOpticalMonitoringControlRequest ToSetRequest(GetOpticalMonitoringControlResponse source)
        {
            return source.ToSetRequest();
        }

        #endregion
    }
}

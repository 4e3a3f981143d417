/*
 * Models the reply to message 352, which carries a port label followed by a fixed list of 16-bit
 * drop-down weights, and registers how that message pair is described and converted.
 * GetDbaDropDownWeightsResponse serializes its port first and then each weight in list order.
 * Unpack reads them back in that same order into the list it already holds.
 * GetDbaDropDownWeightsDescriptor links message 352 to its request and response types, lists which
 * fields each side carries, and offers converters that turn a Get request or response into the
 * matching Set message (353). Its nested field descriptors read and write the port and weights on
 * whichever message type of this pair has them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Fields;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Get ingress ONU to NNI drop-down weights
    /// </summary>
    public sealed class GetDbaDropDownWeightsResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<GetDbaDropDownWeightsResponse>
    {
        #region Instance variables
        /// <summary>
        /// Never null once constructed, because the constructor fills it and the Port setter
        /// rejects null.
        /// </summary>
        PortLabel port;
        /// <summary>
        /// Created with bounds 7 and 7. The Weights setter accepts only lists with those same
        /// bounds, and Pack, Unpack and GetByteLength all size their work by its Count.
        /// </summary>
        BoundedList<UInt16> weights;
        #endregion

        #region Constructor
        public GetDbaDropDownWeightsResponse()
            : base()
        {
            port = new PortLabel();
            weights = new BoundedList<UInt16>(7, 7);
        }
        #endregion

        #region Message Part Properties

        public PortLabel Port
        {
            get { return port; }
            set
            {
                if (value == null)
                    throw new ArgumentNullException();
                port = value;
            }
        }

        /// <summary>
        /// [2-byte WORD] DLL transmission probability drop down weight for the nth ONU priority level at the ingress scheduler.
        /// </summary>
        public BoundedList<UInt16> Weights
        {
            get { return weights; }
            set
            {
                if(value == null)
                    throw new ArgumentNullException();

                // Replacing the list is allowed only when its MinimumEntries and MaximumEntries
                // equal those of the current list. A list built with bounds 7 and 7 is accepted,
                // and any other bounds raise ArgumentException.
                if(value.MinimumEntries != weights.MinimumEntries || value.MaximumEntries != weights.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                weights = value;
            }
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Explicit interface member, reachable only through IMessagePart; its value matches the
        /// MessageID reported by GetDbaDropDownWeightsDescriptor below.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 352; }
        }

        #endregion

        #region IEquatable<GetDbaDropDownWeightsResponse> methods

        public bool Equals(GetDbaDropDownWeightsResponse other)
        {
            if(other == null)
                return false;
            // Compares the ports first and then the weight entries; the && skips the entry
            // comparison after a port mismatch.
            return this.Port.Equals(other.Port) &&
                   Weights.EntriesEqual(other.Weights);
        }

        #endregion

        #region Packing methods

        /// <summary>
        /// Wire order is the port followed by each weight as a 2-byte unsigned value, which
        /// BinaryWriter writes little-endian. Unpack must read in exactly this order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
            for(int i = 0; i < Weights.Count; i++)
            {
                writer.Write(Weights[i]);
            }
        }

        /// <summary>
        /// Fills the existing list slots, so the number of weights read comes from Weights.Count
        /// rather than from the stream. With 7 entries it reads 7 values, 14 bytes after the port.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
            for(int i = 0; i < Weights.Count; i++)
            {
                Weights[i] = reader.ReadUInt16();
            }
        }

        /// <summary>
        /// Port length plus 2 bytes per weight. For example, 7 weights give the port's length plus
        /// 14, matching what Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int length = 0;
            length += Port.GetByteLength();
            length += 2 * Weights.Count;
            return length;
        }

        #endregion

        #region Cloning methods

        /// <summary>
        /// Assigns clones of the port and list to a new instance through the setters, so the cloned
        /// list must keep bounds 7 and 7 or the Weights setter throws.
        /// </summary>
        public GetDbaDropDownWeightsResponse Clone()
        {
            var ret = new GetDbaDropDownWeightsResponse();
            ret.Port = Port.Clone();
            ret.Weights = Weights.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        /// <summary>
        /// Turns a read result into a write request for message 353 carrying cloned port and
        /// weights; GetDbaDropDownWeightsDescriptor offers this as its response converter.
        /// </summary>
        public SetDbaDropDownWeightsRequest ToSetRequest()
        {
            var ret = new SetDbaDropDownWeightsRequest();
            ret.Port = Port.Clone();
            ret.Weights = Weights.Clone();
            return ret;
        }
    }

    /// <summary>
    /// Describes message 352 to the message framework: its request and response types, names,
    /// category, converters and field layout.
    /// </summary>
    internal sealed class GetDbaDropDownWeightsDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(GetDbaDropDownWeightsRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(GetDbaDropDownWeightsResponse); }
        }

        public override ushort MessageID
        {
            get { return 352; }
        }

        public override string ShortName
        {
            get { return "GetDbaDropDownWeights"; }
        }

        public override string LongName
        {
            get { return "Get DBA Drop-down Weights"; }
        }

        public override string Description
        {
            get { return "Manage ingress/DBA drop-down weights"; }
        }

        public override ICategory Category
        {
            get { return Categories.SlaControl; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // Wraps GetDbaDropDownWeightsRequest.ToSetResponse as a converter from a Get
                // request to a Set response with ID 353.
                return new IMessageConverter[]
                {
                    new MessageConverter<GetDbaDropDownWeightsRequest, SetDbaDropDownWeightsResponse>(
                        "To Set DBA Drop-down Weights Response",
                        353,
                        ToSetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
                    new MessageConverter<GetDbaDropDownWeightsResponse, SetDbaDropDownWeightsRequest>(
                        "To Set DBA Drop-down Weights Request",
                        353,
                        ToSetRequest)
                };
            }
        }

        private static SetDbaDropDownWeightsResponse ToSetResponse(GetDbaDropDownWeightsRequest source)
        {
            return source.ToSetResponse();
        }

        private static SetDbaDropDownWeightsRequest ToSetRequest(GetDbaDropDownWeightsResponse source)
        {
            return source.ToSetRequest();
        }

        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new WeightsResponseFieldDescriptor()
            };
        }
        /// <summary>
        /// The port is the only identifying field. It is also the value that
        /// SetDbaDropDownWeightsRequest.SendResult compares between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// A Get request carries only the port; the weights appear only on the response side.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new WeightsResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// Reads or writes the Port of whichever of the four Get/Set request and response types it
        /// is handed, choosing by runtime type.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
            public override string ShortName
            {
                get
                {
                    return "Port";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Port";
                }
            }

            public override string Description
            {
                get
                {
                    return "OLT EPON port to control";
                }
            }
            /// <summary>
            /// A null parent gives ArgumentNullException, and any object that is not one of the
            /// four message types gives ArgumentException.
            /// </summary>
            public override PortLabel GetValue(object parent)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if (parent is GetDbaDropDownWeightsRequest)
                    return ((GetDbaDropDownWeightsRequest)parent).Port;
                if (parent is GetDbaDropDownWeightsResponse)
                    return ((GetDbaDropDownWeightsResponse)parent).Port;
                if (parent is SetDbaDropDownWeightsRequest)
                    return ((SetDbaDropDownWeightsRequest)parent).Port;
                if (parent is SetDbaDropDownWeightsResponse)
                    return ((SetDbaDropDownWeightsResponse)parent).Port;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(object parent, PortLabel value)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                // Assignments go through each type's Port setter, so a null value is rejected
                // there, as the setters in these files do.
                if (parent is GetDbaDropDownWeightsRequest)
                    ((GetDbaDropDownWeightsRequest)parent).Port = value;
                else if (parent is GetDbaDropDownWeightsResponse)
                    ((GetDbaDropDownWeightsResponse)parent).Port = value;
                else if (parent is SetDbaDropDownWeightsRequest)
                    ((SetDbaDropDownWeightsRequest)parent).Port = value;
                else if (parent is SetDbaDropDownWeightsResponse)
                    ((SetDbaDropDownWeightsResponse)parent).Port = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
        /// <summary>
        /// Only the Get response and the Set request carry weights, so only those two types are
        /// accepted.
        /// </summary>
        private class WeightsResponseFieldDescriptor : FieldDescriptor<BoundedList<UInt16>>
        {
            public override string ShortName
            {
                get
                {
                    return "Weights";
                }
            }

            public override string LongName
            {
                get
                {
                    return "Weights";
                }
            }

            public override string Description
            {
                get
                {
                    return "Drop-down weight for level [N] (one per level, starting at level 1)";
                }
            }
            /// <summary>
            /// Reports a fixed size of 7 entries, the same bounds the message constructors give
            /// their weight lists and the Weights setters require.
            /// </summary>
            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<UInt16>(7, 7, null, null);
            }
            public override BoundedList<UInt16> GetValue(object parent)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if (parent is GetDbaDropDownWeightsResponse)
                    return ((GetDbaDropDownWeightsResponse)parent).Weights;
                if (parent is SetDbaDropDownWeightsRequest)
                    return ((SetDbaDropDownWeightsRequest)parent).Weights;
                throw new ArgumentException("parent was not of correct type for this field");
            }
            /// <summary>
            /// Goes through the Weights setter, so a null list, or one with bounds other than those
            /// of the current list, throws.
            /// </summary>
            public override void SetValue(object parent, BoundedList<UInt16> value)
            {
                if(parent == null) throw new ArgumentNullException("parent");
                if (parent is GetDbaDropDownWeightsResponse)
                    ((GetDbaDropDownWeightsResponse)parent).Weights = value;
                else if (parent is SetDbaDropDownWeightsRequest)
                    ((SetDbaDropDownWeightsRequest)parent).Weights = value;
                else throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    }
}

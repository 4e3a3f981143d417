/*
 * Models the reply to message 353, which carries only a port label, and the descriptor that
 * registers the Set message pair. SetDbaDropDownWeightsResponse packs, unpacks, sizes, compares
 * and clones just that port. SetDbaDropDownWeightsDescriptor links ID 353 to its request and
 * response types and declares that the request carries port and weights while the reply carries
 * only the port. It provides converters from a Set request to a Get response and from a Set
 * response to a Get request (ID 352). Its private field descriptors mirror those in
 * GetDbaDropDownWeightsDescriptor and read or write fields on any Get or Set message type that has
 * them.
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
    /// Set ingress ONU to NNI drop-down weights
    /// </summary>
    public sealed class SetDbaDropDownWeightsResponse : PackableBase, IMessageResponse, ICloneable, IEquatable<SetDbaDropDownWeightsResponse>
    {
        #region Instance variables
        /// <summary>
        /// Never null once constructed, because the constructor fills it and the setter rejects
        /// null.
        /// </summary>
        PortLabel port;
        #endregion

        #region Constructor
        public SetDbaDropDownWeightsResponse()
            : base()
        {
            port = new PortLabel();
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
        #endregion

        #region Internal Properties

        /// <summary>
        /// Same ID as the Set request, 353, which SetDbaDropDownWeightsDescriptor also reports.
        /// </summary>
        UInt16 IMessagePart.MessageID
        {
            get { return 353; }
        }

        #endregion

        #region IEquatable<SetDbaDropDownWeightsResponse> methods

        public bool Equals(SetDbaDropDownWeightsResponse other)
        {
            if(other == null)
                return false;
            // Only the port takes part, since it is the whole message body.
            return this.Port.Equals(other.Port);
        }

        #endregion

        #region Packing methods

        /// <summary>
        /// The body is the port alone; Unpack reads it back the same way, and GetByteLength equals
        /// the port's own length.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            Port.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            Port.Unpack(reader);
        }

        public int GetByteLength()
        {
            int length = 0;
            length += Port.GetByteLength();
            return length;
        }

        #endregion

        #region Cloning methods

        /// <summary>
        /// Assigns a cloned port through the setter to a new instance.
        /// </summary>
        public SetDbaDropDownWeightsResponse Clone()
        {
            var ret = new SetDbaDropDownWeightsResponse();
            ret.Port = Port.Clone();
            return ret;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion
        /// <summary>
        /// Builds a Get request (352) for the port this reply names, carrying a cloned port; the
        /// descriptor below uses it as the response converter.
        /// </summary>
        public GetDbaDropDownWeightsRequest ToGetRequest()
        {
            var ret = new GetDbaDropDownWeightsRequest();
            ret.Port = Port.Clone();
            return ret;
        }
    }

    /// <summary>
    /// Describes message 353 to the message framework: request and response types, names, category,
    /// converters and field layout.
    /// </summary>
    internal sealed class SetDbaDropDownWeightsDescriptor : MessageDescriptor
    {
        public override Type RequestType
        {
            get { return typeof(SetDbaDropDownWeightsRequest); }
        }

        public override Type ResponseType
        {
            get { return typeof(SetDbaDropDownWeightsResponse); }
        }

        public override ushort MessageID
        {
            get { return 353; }
        }

        public override string ShortName
        {
            get { return "SetDbaDropDownWeights"; }
        }

        public override string LongName
        {
            get { return "Set DBA Drop-down Weights"; }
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
                // Converts a Set request into a Get response carrying the same port and weights by
                // calling SetDbaDropDownWeightsRequest.ToGetResponse.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDbaDropDownWeightsRequest, GetDbaDropDownWeightsResponse>(
                        "To Get DBA Drop-down Weights Response",
                        352,
                        ToGetResponse)
                };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                // Converts a Set response into a Get request for its port via ToGetRequest.
                return new IMessageConverter[]
                {
                    new MessageConverter<SetDbaDropDownWeightsResponse, GetDbaDropDownWeightsRequest>(
                        "To Get DBA Drop-down Weights Request",
                        352,
                        ToGetRequest)
                };
            }
        }

        private static GetDbaDropDownWeightsResponse ToGetResponse(SetDbaDropDownWeightsRequest source)
        {
            return source.ToGetResponse();
        }

        private static GetDbaDropDownWeightsRequest ToGetRequest(SetDbaDropDownWeightsResponse source)
        {
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists both port and weights even though the reply carries only the port;
        /// GetRequestFields and GetResponseFields give the split between the two sides.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new WeightsResponseFieldDescriptor()
            };
        }
        /// <summary>
        /// Port is the identifying field, the same one SendResult checks between request and reply.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// The Set request carries both fields, matching its Pack order of port then weights.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor(),
                new WeightsResponseFieldDescriptor()
            };
        }

        /// <summary>
        /// A Set reply carries the port only, matching Pack and Unpack above.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[]
            {
                new PortIDFieldDescriptor()
            };
        }

        /// <summary>
        /// Private to this descriptor, so it does not clash with the class of the same name in
        /// GetDbaDropDownWeightsDescriptor. It dispatches on runtime type across the four Get and
        /// Set message types.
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
            /// Throws ArgumentNullException for a null parent and ArgumentException for an object
            /// of any other type.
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
            /// <summary>
            /// Writes through each type's Port setter, so null values are rejected there.
            /// </summary>
            public override void SetValue(object parent, PortLabel value)
            {
                if(parent == null) throw new ArgumentNullException("parent");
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
        /// Accepts only the Get response and the Set request, the two types that have a Weights
        /// list.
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
            /// Fixed size of 7 entries, matching the 7, 7 bounds that the message constructors use
            /// and the Weights setters enforce.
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
            /// Assigns through the Weights setter, which throws for null or for a list whose bounds
            /// differ from those of the current list.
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

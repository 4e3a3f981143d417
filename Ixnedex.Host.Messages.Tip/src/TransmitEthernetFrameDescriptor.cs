/*
 * Describes message 222 to the message framework: its request and response types, its names and
 * category, and the field descriptors that read and write its values. Each field descriptor picks
 * its target object by checking the runtime type of the parent it is given. Port is present on
 * both the request and the response and is the only ID field. Frame exists only on the request and
 * is shown as hex. There are no converters in either direction, and every call returns new arrays
 * and new descriptor instances.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    internal sealed class TransmitEthernetFrameDescriptor : MessageDescriptor
    {
        #region MessageDescriptor Members

        public override System.Type RequestType
        {
            get { return typeof(TransmitEthernetFrameRequest); }
        }

        public override System.Type ResponseType
        {
            get { return typeof(TransmitEthernetFrameResponse); }
        }

        public override ushort MessageID
        {
            // The same identifier that TransmitEthernetFrameRequest and
            // TransmitEthernetFrameResponse report through IMessagePart.MessageID.
            get { return 222; }
        }

        public override string ShortName
        {
            get { return "TransmitEthernetFrame"; }
        }

        public override string LongName
        {
            get { return "Transmit  Ethernet Frame"; }
        }

        public override string Description
        {
            get { return "Transmit an Ethernet frame over the given NNI or EPON port"; }
        }

        public override ICategory Category
        {
            get { return Categories.OltLowLevel; }
        }

        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                // An empty array means no converters are registered for requests; the response
                // list below is empty in the same way.
                return new IMessageConverter[] {
        };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] {
        };
            }
        }

        /// <summary>
        /// Each call builds new descriptor instances. The full set is the same as the request set:
        /// Port followed by Frame.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
          new PortIDFieldDescriptor(),
          new FrameRequestFieldDescriptor(),
        };
        }

        /// <summary>
        /// Port is the ID field, which matches the check in TransmitEthernetFrameRequest.SendResult
        /// that compares the request's Port with the response's Port.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] {
          new PortIDFieldDescriptor(),
        };
        }

        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
          new PortIDFieldDescriptor(),
          new FrameRequestFieldDescriptor(),
        };
        }

        /// <summary>
        /// The response carries only Port, so Frame does not appear here.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
          new PortIDFieldDescriptor(),
        };
        }

        #endregion

        #region FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>

        /// <summary>
        /// Used for both message types. GetValue and SetValue test the parent against the request
        /// type first and then the response type, and cast to whichever matches.
        /// </summary>
        private sealed class PortIDFieldDescriptor : FieldDescriptor<Ixnedex.Host.Messages.Tip.Structures.PortLabel>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "Port"; }
            }

            public override string LongName
            {
                get { return "Port"; }
            }

            public override string Description
            {
                get { return "OLT port to transmit on"; }
            }

            public override Ixnedex.Host.Messages.Tip.Structures.PortLabel GetValue(object parent)
            {
                // A null parent throws ArgumentNullException. Any object other than the two
                // message types throws ArgumentException.
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is TransmitEthernetFrameRequest)
                    return ((TransmitEthernetFrameRequest)parent).Port;
                if (parent is TransmitEthernetFrameResponse)
                    return ((TransmitEthernetFrameResponse)parent).Port;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, Ixnedex.Host.Messages.Tip.Structures.PortLabel value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // Assigning through the Port property means a null value throws
                // ArgumentNullException from that setter.
                if (parent is TransmitEthernetFrameRequest)
                    ((TransmitEthernetFrameRequest)parent).Port = value;
                else if (parent is TransmitEthernetFrameResponse)
                    ((TransmitEthernetFrameResponse)parent).Port = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
        #region FieldDescriptor<Ixnedex.Host.MessageFramework.BoundedList<byte>>

        /// <summary>
        /// Frame is accepted only on the request, so a response parent falls through to
        /// ArgumentException.
        /// </summary>
        private sealed class FrameRequestFieldDescriptor : FieldDescriptor<BoundedList<byte>>
        {
            #region IFieldDescriptor Members

            public override string ShortName
            {
                get { return "Frame"; }
            }

            public override string LongName
            {
                get { return "Frame"; }
            }

            public override string Description
            {
                get { return "Frame contents"; }
            }

            public override FieldDisplayMode DisplayMode
            {
                // HexEdit marks the frame bytes to be shown and edited as hex.
                get { return FieldDisplayMode.HexEdit; }
            }

            public override IListFieldInfo GetListInfo()
            {
                return new ListFieldInfo<byte>(null, null, null, null);
            }

            public override BoundedList<byte> GetValue(object parent)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                if (parent is TransmitEthernetFrameRequest)
                    return ((TransmitEthernetFrameRequest)parent).Frame;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            public override void SetValue(object parent, BoundedList<byte> value)
            {
                if (parent == null)
                    throw new ArgumentNullException("parent");
                // The assignment goes through the request's Frame setter, which rejects null and
                // any list whose MinimumEntries or MaximumEntries differ from the current frame's.
                if (parent is TransmitEthernetFrameRequest)
                    ((TransmitEthernetFrameRequest)parent).Frame = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }

            #endregion
        }

        #endregion
    }
}

using System.ComponentModel;
using System.IO;
using Utilities;

namespace FrameLib
{
    /// <summary>
    /// Protocol class of type FlLayerPppoe
    /// </summary>
    [TypeDescriptionProvider(typeof(CustomTypeDescriptionProvider))]
    public class FlFramePppoeSession : FlFrameBase
    {
        /// <summary>
        /// Creates an instance of FlFramePppoeSession
        /// </summary>
        public FlFramePppoeSession()
        {
            // The layer must exist before Unpack runs, because the Pppoe getter casts it and
            // Unpack dereferences the result.
            this.layer = new FlLayerPppoeSession();
        }


        /// <summary>
        /// Creates an instance of FlFramePppoeSession from an FlLayerPppoeSession
        /// </summary>
        public FlFramePppoeSession(FlLayerPppoeSession pppoe)
        {
            // If a null layer is passed here, Pppoe returns null and Pack, Unpack and ToString
            // will throw.
            this.layer = pppoe;
        }


        /// <summary>
        /// Creates an instance of FlFramePppoeSession from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        public FlFramePppoeSession(BinaryReader b) : this()
        {
            Unpack(b);
        }


        /// <summary>
        /// Gets the FlLayerPppoeSession contained in this instance
        /// </summary>
        public FlLayerPppoeSession Pppoe
        {
            get { return this.layer as FlLayerPppoeSession; }
        }


        /// <summary>
        /// Gets/sets the IP payload data
        /// </summary>
        public FlFrameIpv4 Ipv4
        {
            get { return this.Payload as FlFrameIpv4; }
            set { this.Payload = value; }
        }

        /// <summary>
        /// Gets/sets the payload as a FlFrameTkPppPayload
        /// </summary>
        public FlFrameTkPppPayload TkPppPayload
        {
            get { return this.Payload as FlFrameTkPppPayload; }
            set { this.Payload = value; }
        }



        #region Methods

        /// <summary>
        /// Packs the layer into a BinaryWriter
        /// </summary>
        /// <param name="b"></param>
        internal override void Pack(BinaryWriter b)
        {
            Pppoe.Pack(b);
            if (Payload != null)
            {
                Payload.Pack(b);
            }
        }


        /// <summary>
        /// Unpacks the layer from a BinaryReader
        /// </summary>
        /// <param name="b"></param>
        internal override void Unpack(BinaryReader b)
        {
            // Any payload from an earlier unpack is dropped first, so protocols that are not
            // recognised leave the frame without a payload.
            ClearPayload();
            Pppoe.Unpack(b);

            // The payload type is chosen by the PPP protocol field; other values leave the
            // remaining bytes unread.
            switch (Pppoe.Protocol)
            {
                case FlPppProtocol.Ipv4:
                    Ipv4 = new FlFrameIpv4(b);
                    break;
                case FlPppProtocol.TkPppPayload:
                    TkPppPayload = new FlFrameTkPppPayload(b);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Gets a string containing the layer and its payload
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var payload = (Payload == null) ? "" : Payload.ToString();
            return Pppoe.ToString() + "\n" + payload + "\n";
        }


        /// <summary>
        /// Calls FillDynamicFields() on all protocols
        /// </summary>
        public override void FillDynamicFields()
        {
            // The payload is filled first because the session layer's length depends on the
            // already finished payload bytes.
            if (Payload != null)
            {
                Payload.FillDynamicFields();
            }

            // GetPayloads supplies the packed payloads so the PPPoE layer can work out its own
            // dynamic fields.
            Pppoe.FillDynamicFields(GetPayloads());
        }

        #endregion
    }
}

using AutoPacker;
using Utilities;

namespace OltMessages
{
    /// <summary>
    /// This message is used to manage physical addressable MDIO at a global level over the OAM on behalf of the host.
    /// </summary>
    public class ManageOnuPhyAddressableMdio : AutoPackMessage, IGetMessage, ISetMessage, ILinkLabel
    {
        /// <summary>
        /// Phyical address of the target PHY
        /// </summary>
        [MessageField(PackAttributes.PhysicalPortId)]
        public byte PhyAddress = 0;

        /// <summary>
        /// The register address to set or read.
        /// </summary>
        [MessageField(PackAttributes.PhysicalPortId)]
        public ushort RegisterAddress = 0;

        /// <summary>
        /// The bits to set or read in the register.
        /// </summary>
        [MessageField(PackAttributes.CommonU8)]
        public ushort BitsToAffect;

        /// <summary>
        /// The value to set or read on the bits affected bits.
        /// </summary>
        [MessageField(PackAttributes.CommonU8)]
        public ushort ValueToReadOrSet = 0;

        /// <summary>
        /// The target entity reciving the MDIO instruction.
        /// </summary>
        [MessageField(PackAttributes.PhysicalPortId)]
        public MacAddress Onu = MacAddress.Default;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ManageOnuPhyAddressableMdio()
        {
            // A new instance is a get request until SetToSetMessage is called.
            SetToGetMessage();
        }

        /// <summary>
        /// Sets this message into a get message
        /// </summary>
        public void SetToGetMessage()
        {
            // The message type and id are set together, so the request type cannot disagree with
            // the id.
            SetType(MessageTypes.GetRequest, MessageIds.GetONUPHYAddressableMDIO);
        }

        /// <summary>
        /// Sets this message into a set message
        /// </summary>
        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetONUPHYAddressableMDIO);
        }


        /// <summary>
        /// Exposes Onu through ILinkLabel, so code that handles labels generically reads and writes
        /// this same field.
        /// </summary>
        public MacAddress LinkLabel
        {
            set
            {
                Onu = value;
            }
            get
            {
                return Onu;
            }
        }
    }
}

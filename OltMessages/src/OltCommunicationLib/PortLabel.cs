using System;
using System.IO;
using System.Globalization;
using Utilities;

namespace OltCommunicationLib
{
    /// <summary>
    /// Port numbers on ONUs and OLTs.
    /// </summary>
    public enum PortLabels : short
    {
        onuEpon = 0,
        onuUserPort1 = 1,
        onuUserPort2 = 2,
        onuUserPort3 = 3,
        onuUserPort4 = 4,
        onuUserPort5 = 5,
        onuUserPort6 = 6,
        onuUserPort7 = 7,
        onuUserPort8 = 8,
        onuUserPort9 = 9,
        onuUserPort10 = 10,
        /// <summary>
        /// OLT and ONU names share values, so 0 has two names and 1 has three.
        /// </summary>
        oltEpon = 0,
        oltNNI = 1,
        oltNNI1 = 1,
        oltNNI2 = 2,
    }

    /// <summary>
    /// Simple structure that tells us a mac address and a port number.  This is going to act as a unique port id
    /// and is the backbone for most commands sent to the OLT.
    /// </summary>
    public class PortLabel : ICloneable
    {
        /// <summary>
        /// Structure that encompasses all the ports across the whole system.
        /// </summary>
        public static PortLabel Default
        {
            get { return new PortLabel(MacAddress.Default, PortLabels.onuEpon); }
        }
        
        /// <summary>
        /// String = mac address:PortLabel where portlabel is a number in hex
        /// </summary>
        /// <param name="formatStr"></param>
        public PortLabel(string formatStr)
        {
            // Breaks at the first colon, so the MAC part must contain no colons.
            portMac = new MacAddress(formatStr.Substring(0, formatStr.IndexOf(":")));
            string valStr = formatStr.Substring(formatStr.IndexOf(":") + 1);
            // The number is read as hex, matching ToString; anything else is taken as an enum name.
            short portNum;
            if (short.TryParse(valStr, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out portNum))
                portLabel = (PortLabels)portNum;
            else
                portLabel = (PortLabels)Enum.Parse(typeof(PortLabels), valStr);
        }       

        /// <summary>
        /// Create a port label.  Default label is General Epon port.  For instructions
        /// like clearing counters etc... this label is appropriate.
        /// </summary>
        /// <param name="m">Mac Address to save in label</param>
        /// <param name="l">Port Number for label</param>
        public PortLabel(MacAddress m, PortLabels l)
        {
            portLabel = l;
            portMac = m;
        }
        
        /// <summary>
        /// Read port label out of binary data.
        /// </summary>
        /// <param name="b">Reader of binary data</param>
        public PortLabel(BinaryReader b)
        {            
            portMac = new MacAddress(b);
            // The wire layout is the MAC, then a signed 16-bit port number.
            portLabel = (PortLabels)b.ReadInt16();
        }
        
        ///<summary>
        /// Serialize port information.
        ///</summary>
        ///<param name="b"> Writer to save information to</param>
        public void Pack(BinaryWriter b)
        {
            portMac.Pack(b);
            b.Write((Int16)portLabel);
        }
        
        ///<summary>
        /// Pretty print this port label.
        ///</summary>
        public override string ToString()
        {
            // Example: port 10 is printed as "A".
            return portMac.ToString() + ":" + ((Int16)portLabel).ToString("X");
        }
        
        ///<summary>
        /// Compare two port labels.  Same port means same mac address and same port under that mac.
        ///</summary>
        ///<param name="a">Left operand</param>
        ///<param name="b">Right operand</param>
        ///<returns>True if they are the same</returns>
        public static bool operator ==(PortLabel a, PortLabel b)
        {
            if (((object)a) == null && ((object)b) == null)
                return true;
            if (((object)a) == null || ((object)b) == null)
                return false;
            return a.Equals(b);
        }
        
        ///<summary>
        ///Compare two port labels.  Same port means same mac address and same port under that mac.
        ///</summary>
        ///<param name="a">Left operand</param>
        ///<param name="b">Right operand</param>
        ///<returns>True if they are different</returns>
        public static bool operator !=(PortLabel a, PortLabel b)
        {
             if (((object)a) == null && ((object)b) == null)
                return false;
            if (((object)a) == null || ((object)b) == null)
                return true;
            return !a.Equals(b);
        }
        
        ///<summary>
        ///Compare two port labels.  Same port means same mac address and same port under that mac.
        ///</summary>
        ///<param name="obj">Port label</param>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Passing a non-PortLabel throws instead of returning false.
            PortLabel b = (PortLabel)obj;
            return (this.portLabel == b.portLabel) &&
                (this.portMac == b.portMac);
        }

        /// <summary>
        /// Hash a PortLabel.  For this I'll just compare the strings identifying the representation
        /// of the items.
        /// </summary>
        public override int GetHashCode()
        {
            // Built from the same MAC and port as Equals, so equal labels hash alike.
            return ToString().GetHashCode();
        }



        #region Members to build the port label object

        ///<summary>
        /// Mac address of the device the port is on.
        ///</summary>
        [MessageField(PackAttributes.NoPack | PackAttributes.ContinueOnlyIfDataLeft)]
        public MacAddress portMac = MacAddress.Default;
       
        ///<summary>
        /// The port number on that device.
        ///</summary>
        [MessageField(PackAttributes.NoPack | PackAttributes.ContinueOnlyIfDataLeft)]
        public PortLabels portLabel;
        #endregion

        #region ICloneable Members

        public object Clone()
        {
            return new PortLabel(portMac.Clone(), portLabel);
        }

        #endregion
    }

    ///<summary>
    /// This packed civilly with tags.  This is special in that only onus can have user ports.
    ///</summary>
    public class OnuTaggedUserPortLabel : TaggedPortLabel
    {
        ///<summary>
        /// This packed civilly with tags.  This information pack labelType first followed by the information in the
        /// Port label structure
        ///</summary>
        ///<param name="p"> Port to save off.  </param>
        public OnuTaggedUserPortLabel(PortLabel p)
            : base(p, LabelTypes.OnuUserPortLabel)
        {
        }
    }
}

/*
 * Names a port by type (EPON or NNI) and a number within that type, and converts to and from a
 * single absolute port number. On an OLT, the EPON ports come first at 0 to NumEponPorts-1 and the
 * NNI ports follow. On an ONU there is one EPON port at 0, and the other ports start at 1 and are
 * shown as UNI. Labels sort all EPON ports before NNI ports.
 */
using System;
using Ixnedex.Utils.Internal;
using Utilities.ExtensibleObject;

namespace PcHostGui.Templates
{
    /// <summary>
    /// A general structure for all port numbers.
    /// </summary>
    public class PortLabel : ExtensibleObject, IComparable, IComparable<PortLabel>
    {
        #region Public Fields

        public PortType Type { get; set; }
        public UInt16 Number { get; set; }

        #endregion
        #region Constructors

        public PortLabel()
        { }

        public PortLabel(PortType type, UInt16 num)
        {
            Type = type;
            Number = num;
        }

        #endregion

        #region Static Methods

        private const int NumOnuEponPorts = 1;

        /// <summary>
        /// Example: with 8 EPON ports, absolute 10 becomes NNI-2, and absolute 3 stays EPON-3.
        /// </summary>
        public static PortLabel FromOltAbsolutePortNumber(UInt16 portNumber, ITemplateContext context)
        {
            if (portNumber < context.NumEponPorts)
                return new PortLabel(PortType.PortType_Epon, portNumber);
            return new PortLabel(PortType.PortType_NNI, (UInt16)(portNumber - context.NumEponPorts));
        }

        /// <summary>
        /// The context is not used, because the ONU's single EPON port count is fixed.
        /// </summary>
        public static PortLabel FromOnuAbsolutePortNumber(UInt16 portNumber, ITemplateContext context)
        {
            if (portNumber < NumOnuEponPorts)
                return new PortLabel(PortType.PortType_Epon, portNumber);
            return new PortLabel(PortType.PortType_NNI, (UInt16)(portNumber - NumOnuEponPorts));
        }

        #endregion

        #region Public Methods

        public UInt16 GetOltAbsolutePortNumber(ITemplateContext context)
        {
            if (Type == PortType.PortType_Epon)
                return Number;
            else
                return (UInt16)(Number + context.NumEponPorts);
        }

        public UInt16 GetOnuAbsolutePortNumber(ITemplateContext context)
        {
            if (Type == PortType.PortType_Epon)
                return Number;
            else
                return (UInt16)(Number + NumOnuEponPorts);
        }

        /// <summary>
        /// NNI numbers are offset by 4096, so every EPON port with a number below 4096 sorts before
        /// any NNI port. Any other port type throws NotSupportedException.
        /// </summary>
        private int GetComparablePortNum()
        {
            switch (Type)
            {
            case PortType.PortType_Epon:
                return Number;
            case PortType.PortType_NNI:
                return 4096 + Number;
            default:
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Returns a positive value when compared with null, so null sorts before any label.
        /// </summary>
        public int CompareTo(PortLabel other)
        {
            if (other == null)
                return int.MaxValue;
            return GetComparablePortNum().CompareTo(other.GetComparablePortNum());
        }

        public int CompareTo(object obj)
        {
            return CompareTo(obj as PortLabel);
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            return ToOltString();
        }

        public string ToOltString()
        {
            switch (Type)
            {
            case PortType.PortType_Epon:
                return string.Format("EPON-{0}", Number);
            case PortType.PortType_NNI:
                return string.Format("NNI-{0}", Number);
            default:
                throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Same as ToOltString except that non-EPON ports are shown as UNI-n, the ONU's name for
        /// them.
        /// </summary>
        public string  ToOnuString()
        {
            switch (Type)
        	{
	        case PortType.PortType_Epon:
		        return string.Format("EPON-{0}",Number);
            case PortType.PortType_NNI:
                return string.Format("UNI-{0}", Number);
            default:
                throw new NotSupportedException();
        	}
        }
        #endregion
    }
}

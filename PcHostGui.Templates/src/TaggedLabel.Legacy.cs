using VelvaLin.Telbezo;

namespace PcHostGui.Templates
{
    public partial class TaggedLabel
    {
        /// <summary>
        /// The legacy (VelvaLin) TELBEZO ONU port label: the ONU MAC and the one-based TELBEZO port
        /// number, as in the TIP labels. Null for anything but an ONU port.
        /// </summary>
        public TkTelbezoOnuPortLabel ToTkTelbezoOnuPortLabel()
        {
            if (Type != TaggedLabelType.OnuPort)
                return null;

            return new TkTelbezoOnuPortLabel(Mac, GetTelbezoOnuPortNumber());
        }
    }
}

using System;
using Ixnedex.Host.Messages.Tip.Structures;


namespace PcHostGui.Templates.Common_Templates
{
	#region FrameForwardingTemplate

	public abstract class FrameForwardingTemplate : DeviceTemplate
	{
		public abstract ONU_Templates.OnuTemplate Onu { get; }

		#region Getters/setters

		/// <summary>
		/// Every bit in the Bitmap represents the group the pedestal will monitor for frames.  If the bit
		/// representing a group is set, the ONU will forward any frames that match the filter from that 
		/// group up to the OLT.
		/// 
		/// Each bit represents a group number.
		/// </summary>
		public System.UInt16 Bitmap { get; set; }

		#endregion

		public FrameForwardingTemplate()
		{
			Bitmap = 0;
		}

        public Boolean GetGroupSet(Int32 pGroup)
        {
            // Groups are numbered 0 to 15, one per bit of the 16-bit Bitmap; any other number
            // reads as not set.
            if(pGroup < 0 || pGroup > 15)
                return false;
            return ((Bitmap & (1 << pGroup)) != 0);
        }

        public void SetGroupSet(Int32 pGroup, Boolean pSet)
        {
            if(pGroup >= 0 && pGroup <= 15)
            {
                if(pSet)
                {
                    // The shift is done in UInt32 and cast back to UInt16; e.g. group 3 sets bit
                    // 0x0008. Numbers outside 0 to 15 are ignored, leaving Bitmap unchanged.
                    Bitmap |= (UInt16)((UInt32)1 << pGroup);
                }
                else
                {
                    // Clearing ANDs with the inverted bit, so group 3 clears 0x0008 and keeps the
                    // other fifteen group bits.
                    Bitmap &= (UInt16)~((UInt32)1 << pGroup);
                }
            }
        }
    }

	#endregion
}

using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    /// <summary>
    /// The product ids are cast from raw numbers, so this template is offered only where those ids
    /// match.
    /// </summary>
    [OnuSettings("Ixnedex Hardware", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuIxnedexHardwareTemplate : OnuSettingsTemplate
    {
        #region Constructor

        public OnuIxnedexHardwareTemplate()
        {
        }

        #endregion Constructor


        #region Interface to the ONU MDIO

        /// <summary>
        /// Writes a value to the ONU MDIO
        /// </summary>
        /// <param name="userPortNum">logical MDIO id</param>
        /// <param name="regAddress">register address</param>
        /// <param name="mask">the bits to be changed</param>
        /// <param name="val">value </param>
        /// <returns>true if succeeded</returns>
        public bool SetMdio(ushort userPortNum, ushort regAddress, ushort mask, ushort val)
        {
            // The mask selects which bits of the register are written; the call's result is passed
            // straight back, so false means the terminal did not accept the write.
            return Onu.Functions.SetMdio(userPortNum, regAddress, mask, val);
        }
        /// <summary>
        /// Reads the ONU MDIO
        /// </summary>
        /// <param name="userPortNum">logical MDIO id</param>
        /// <param name="regAddress">register address</param>
        /// <param name="val">Output - value</param>
        /// <returns>true if succeeded</returns>
        public bool GetMdio(ushort userPortNum, ushort regAddress, out ushort val)
        {
            // val is assigned by the called function even when the read fails, so check the
            // returned flag before using it.
            return Onu.Functions.GetMdio(userPortNum, regAddress, out val);
        }


        /// <summary>
        /// Writes a value to the ONU PHY
        /// </summary>
        /// <param name="regAddress">register address</param>
        /// <param name="mask">the bits to be changed</param>
        /// <param name="val">value </param>
        /// <returns>true if succeeded</returns>
        public bool SetPhyMdio(byte phyAddr,ushort regAddress, ushort mask, ushort val)
        {
            // phyAddr picks the physical-layer chip on the management bus, unlike the logical port
            // id used by SetMdio.
            return Onu.Functions.SetPhyMdio(phyAddr,regAddress, mask, val);
        }
        /// <summary>
        /// Reads the ONU PHY
        /// </summary>
        /// <param name="regAddress">register address</param>
        /// <param name="val">Output - value</param>
        /// <returns>true if succeeded</returns>
        public bool GetPhyMdio(byte phyAddr,ushort regAddress,ushort mask, out ushort val)
        {
            // The mask is passed through to the read as well; the result and val come straight
            // from the called function.
            return Onu.Functions.GetPhyMdio(phyAddr,regAddress,mask, out val);
        }


        #endregion Interface to the ONU MDIO
    }
}

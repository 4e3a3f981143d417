using AutoPacker;
using VelvaLin.OltLowLevel;

namespace OltMessages
{
    /// <summary>
    /// This message collects more complex optical monitoring parameters, including 
    /// byte-compressed optical power values.  Each field should provide documentation 
    /// on the purpose and expected contents.  
    /// </summary>
    public class TkOltOpticalMonitoringParams : AutoPackable
    {
        /// <summary>
        /// Every field here is packed in both directions, so the request has to fill all of them,
        /// including the power values.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse)] public TkOltOpticalHardwareType hardwareType;

        //Fields relating to i2c transactions
        [MessageField(PackAttributes.BothRequestAndResponse)] public byte bus;
        /// <summary>
        /// The i2c fields bus, speed, device, register and length are each one byte, so each is
        /// limited to 0 to 255.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse)] public byte speed;
        [MessageField(PackAttributes.BothRequestAndResponse)] public byte device;
        [MessageField(PackAttributes.BothRequestAndResponse)] public byte register;
        [MessageField(PackAttributes.BothRequestAndResponse)] public byte length;

        //Fields containing a TBD number of digital average optical power values, each stored in 
        //four bytes, so we wouldn't want to exceed 16 PONs with this message type.  Each power value 
        //should work out to 1 byte of signed waapi data in dBm.  That is:
        //  0xC183C0EF = -61.0235 dBm
        //  0xFFFFC183 = -0.0235 dBm
        //  0x00000000 = 0 dBm
        //  0x01000000 = 1 dBm
        [MessageField(PackAttributes.BothRequestAndResponse)] public uint pwr4;            
        [MessageField(PackAttributes.BothRequestAndResponse)] public uint pwr3;            
        [MessageField(PackAttributes.BothRequestAndResponse)] public uint pwr2;            
        [MessageField(PackAttributes.BothRequestAndResponse)] public uint pwr1;            
        /// <summary>
        /// Fields are packed in declaration order, so pwr4 comes first and pwr0 last; reordering
        /// them changes the wire layout.
        /// </summary>
        [MessageField(PackAttributes.BothRequestAndResponse)] public uint pwr0;            
    }
}

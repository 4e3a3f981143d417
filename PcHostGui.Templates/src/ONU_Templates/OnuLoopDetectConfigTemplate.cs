/*
 * Holds an ONU's loop-detect settings in six public fields and moves them to and from the device.
 * Apply copies the fields into one parameter block and sends it as a SET addressed by the ONU's
 * MAC. Revert sends a GET with the same target and overwrites the fields from the reply only when
 * the GET succeeds, so a failed read leaves them unchanged. The KT and Velbenex templates inherit
 * this behavior without change.
 */
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Loop Detect Config", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuLoopDetectConfigTemplate : OnuSettingsTemplate
    {
        public bool Enabled;   
        public byte Interval;  
        public byte BlockTime; 
        public bool BlockCapable; 
        public bool SendCapable; 
        public bool OltMacCapable; 

        protected override bool ApplySingleInner()
        {
            VelvaLin.Rstp.TkOnuLoopDetectParam param = new VelvaLin.Rstp.TkOnuLoopDetectParam
                {
                    enabled = Enabled,
                    interval = Interval,
                    blockTime = BlockTime,
                    blockCapable = BlockCapable,
                    sendCapable = SendCapable,
                    oltMacCapable = OltMacCapable
                };

            VelvaLin.Rstp.TkOnuLoopDetect setMessage = new VelvaLin.Rstp.TkOnuLoopDetect();
            setMessage.target = new VelvaLin.TkTaggedOnuLabel(Onu.Mac);
            setMessage.param = param;

            // Success comes only from the message result; the device is not read back to check the
            // fields.
            return Comm.SendSet(setMessage).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            VelvaLin.Rstp.TkOnuLoopDetect getMessage = new VelvaLin.Rstp.TkOnuLoopDetect();
            getMessage.target = new VelvaLin.TkTaggedOnuLabel(Onu.Mac);

            if (Comm.SendGet(getMessage).IsSuccess == false)
                return false;

            Enabled = getMessage.param.enabled;
            Interval = getMessage.param.interval;
            BlockTime = getMessage.param.blockTime;
            BlockCapable = getMessage.param.blockCapable;
            SendCapable = getMessage.param.sendCapable;
            OltMacCapable = getMessage.param.oltMacCapable;

            return true;
        }
    }
}

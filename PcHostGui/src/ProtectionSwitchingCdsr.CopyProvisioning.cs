using System;
using PcHostGui.Templates;
using PcHostGui.Templates.Dest_Templates;

namespace PcHostGui
{
    public partial class ProtectionSwitchingCdsr
    {
        private partial class ActiveAndStandbyDest
        {
            /// <summary>
            /// Makes one setting of the standby destination equal to the active one's: the active
            /// setting is read from its OLT, its values are copied into the standby setting, and
            /// the standby setting is applied when that changed it.
            /// </summary>
            public void CopyProvisioning<T>(Func<DestTemplate, T> setting) where T : DeviceTemplate
            {
                DestTemplate standby = StandbyDest;
                if (standby == null)
                    return;

                T source = setting(ActiveDest);
                T target = setting(standby);
                if (!source.Revert())
                    return;
                if (!target.HasRevertedAtLeastOnce)
                    target.Revert();

                target.FromBytes(source.ToBytes());
                if (target.Dirty)
                    target.Apply();
            }
        }
    }
}

/*
 * Runs apply and revert operations over device templates in bulk. ApplyAll sorts the given
 * templates by their prerequisites and filters each one through PreProcessBatchOptions. It applies
 * each remaining template with up to NumRetries attempts via TryOperationManyTimes, then runs
 * PostProcessBatchOptions, and collects every template that failed at either step. RevertAll walks
 * a template tree depth-first and reverts each node that an export profile points at, optionally
 * only the dirty ones. Post-processing may reset an OLT or ONU and then block the calling thread
 * while it polls the device state for up to about 45 seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PcHostGui.Templates;
using PcHostGui.Templates.OLT_Templates;
using PcHostGui.Templates.ONU_Templates;
using Utilities;

namespace PcHostGui
{
    public static class BatchOperationEngine
    {
        /// <summary>
        /// This pause follows every failed attempt, including the last one, so an operation that
        /// always fails costs three calls and three 10 ms sleeps.
        /// </summary>
        public static readonly TimeSpan BackOffBetweenRetries = TimeSpan.FromMilliseconds(10);
        public const int NumRetries = 3;

        private enum OperationType { Apply, Revert }

        public static void RevertAll(FirstClassDeviceTemplate target, ImportExportProfile profile)
        {
            RevertAll(target, profile, false);
        }

        public static void RevertAllDirty(FirstClassDeviceTemplate target, ImportExportProfile profile)
        {
            RevertAll(target, profile, true);
        }

        public static List<DeviceTemplate> ApplyAll(List<DeviceTemplate> toApply)
        {
            toApply = TemplateCommon.SortByPrereqs(toApply);

            List<DeviceTemplate> errorFeatures = new List<DeviceTemplate>();
            // Templates rejected by PreProcessBatchOptions are dropped silently: they are not
            // applied and do not appear in the returned error list.
            foreach (DeviceTemplate feature in toApply.Where(t => PreProcessBatchOptions(t, OperationType.Apply)))
            {
                // A template counts as failed if its apply still fails after all retries, or if
                // the post-apply step fails, for example a reset after which the device is not
                // ready.
                if (ApplyAllSingle(feature))
                {
                    if (!PostProcessBatchOptions(feature, OperationType.Apply))
                        errorFeatures.Add(feature);
                }
                else
                    errorFeatures.Add(feature);
            }

            return errorFeatures;
        }

        /// <summary>
        /// Only the first profile entry whose path matches the target is acted on, because every
        /// branch in the inner loop ends with break, so a node is reverted at most once. When
        /// onlyIfDirty is set, a clean node is skipped but its children are still visited.
        /// </summary>
        private static void RevertAll(DeviceTemplate target, ImportExportProfile profile, bool onlyIfDirty)
        {
            if (!onlyIfDirty || target.Dirty)
            {
                foreach (TemplateProvisioningSpecifier tps in profile.ToExport)
                {
                    if (tps.IsPathToTemplate(target))
                    {
                        if (!PreProcessBatchOptions(target, OperationType.Revert))
                            break;

                        // When the revert fails, post-processing is skipped.
                        // PostProcessBatchOptions returns true for reverts without doing anything,
                        // and its result is ignored here.
                        if (!TryOperationManyTimes(target.RevertSingle))
                            break;

                        PostProcessBatchOptions(target, OperationType.Revert);
                        break;
                    }
                }
            }

            foreach (DeviceTemplate child in target.Children.OfType<DeviceTemplate>())
                RevertAll(child, profile, onlyIfDirty);
        }

        private static bool ApplyAllSingle(DeviceTemplate toApply)
        {
            // A template with no apply operation is reported as a failure by ApplyAll rather than
            // skipped.
            if (toApply.HasApply)
                return TryOperationManyTimes(toApply.Apply);

            return false;
        }

        private static bool TryOperationManyTimes(Func<bool> operation)
        {
            for (int ii = 0; ii < NumRetries; ii++)
            {
                if (operation())
                    return true;

                System.Threading.Thread.Sleep((int)BackOffBetweenRetries.TotalMilliseconds);
            }

            return false;
        }

        /// <summary>
        /// Returns false to skip the template. LeavePreExisting skips it outright, and each of the
        /// other flags skips it unless the owning OLT meets that flag's condition. The type
        /// argument is not checked, so apply and revert are filtered alike.
        /// </summary>
        private static bool PreProcessBatchOptions(DeviceTemplate feature, OperationType type)
        {
            BatchOptions options = feature.GetBatchOptions();

            if ((options & BatchOptions.LeavePreExisting) == BatchOptions.LeavePreExisting)
                return false;

            if ((options & BatchOptions.VendorExtsRequired) == BatchOptions.VendorExtsRequired)
            {
                OltTemplate olt = feature.FirstClassDevice.Olt;
                VendorOamTypes extSupport = olt.GetVendorOamSupported();

                // The template is skipped when the OLT reports none of the vendor OAM types
                // covered by VendorOamTypes.All.
                if ((extSupport & VendorOamTypes.All) == VendorOamTypes.None)
                    return false;
            }
            if ((options & BatchOptions.RequireDhcpSnooping) == BatchOptions.RequireDhcpSnooping)
            {
                OltTemplate olt = feature.FirstClassDevice.Olt;
                if (!olt.GetIsDhcpV4SnoopingEnabled())
                    return false;
            }
            if ((options & BatchOptions.RequirePppoeSnooping) == BatchOptions.RequirePppoeSnooping)
            {
                OltTemplate olt = feature.FirstClassDevice.Olt;
                if (!olt.GetIsPppoeSnoopingEnabled())
                    return false;
            }

            return true;
        }

        private static bool PostProcessBatchOptions(DeviceTemplate feature, OperationType type)
        {
            bool success = true;

            // Only an apply can trigger a reset; for a revert this method always reports success.
            if (type == OperationType.Apply &&
                (feature.GetBatchOptions() & BatchOptions.ResetAfterApply) == BatchOptions.ResetAfterApply)
            {
                success = success && ResetAndWait(feature);
            }

            return success;
        }

        private static bool ResetAndWait(DeviceTemplate feature)
        {
            // The readiness check is bound to the concrete device type before Reset is called, so
            // the wait loop below can poll that device's State.
            ValueGetter<bool> isReadyAgain;
            if (feature is OltTemplate)
            {
                isReadyAgain = () => ((OltTemplate)feature).State == OltTemplate.States.ConnectedSynced;
                ((OltTemplate)feature).Functions.Reset();
            }
            else if (feature is OnuTemplate)
            {
                isReadyAgain = () => ((OnuTemplate)feature).State == OnuTemplate.States.Ready;
                ((OnuTemplate)feature).Functions.Reset();
            }
            else
                return false;

            int timeoutms = 1000;
            int timeoutsec = 45;

            bool didReset = false;
            // Polls once a second for at most 45 seconds. didReset records that the device was
            // seen not ready, so the loop ends early only after the device has left its ready
            // state and then returned to it. Example: the device is ready at second 0, not ready
            // from 1 to 9, and ready at 10, so the loop breaks at 10.
            for (int i = 0; i < timeoutsec; i++)
            {
                if (isReadyAgain())
                {
                    if (didReset)
                        break;
                }
                else
                    didReset = true;

                System.Threading.Thread.Sleep(timeoutms);
            }

            // The result depends only on the state at the end, so a device that never leaves its
            // ready state still returns true after the full 45 seconds.
            return isReadyAgain();
        }

    }
}

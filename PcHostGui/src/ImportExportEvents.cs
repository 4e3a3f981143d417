/*
 * Immutable event-argument types (private setters, values set only in the constructor) that carry
 * a device, label, alarm, statistic ID or product ID to event handlers.
 */
using System;
using PcHostGui.Templates;

namespace PcHostGui
{
    /// <summary>
    /// Pairs a key with a message text for an error that handlers may choose to skip.
    /// </summary>
    public class SkippableErrorEventArgs : EventArgs
    {
        public string Key { get; private set; }
        public string Message { get; private set; }

        public SkippableErrorEventArgs(string key, string message)
        {
            Key = key;
            Message = message;
        }
    }
    public class DeviceChangedEventArgs : EventArgs
    {
        public FirstClassDeviceTemplate Device { get; private set; }

        public DeviceChangedEventArgs(FirstClassDeviceTemplate device)
        {
            Device = device;
        }
    }
    /// <summary>
    /// Bundles the device, its TaggedLabel and the Alarm structure from the host message library.
    /// </summary>
    public class DeviceAlarmEventArgs : EventArgs
    {
        public FirstClassDeviceTemplate Device { get; private set; }
        public TaggedLabel Label { get; private set; }
        public Ixnedex.Host.Messages.Tip.Structures.Alarm Alarm { get; private set; }

        public DeviceAlarmEventArgs(FirstClassDeviceTemplate device, TaggedLabel label, Ixnedex.Host.Messages.Tip.Structures.Alarm alarm)
        {
            Device = device;
            Label = label;
            Alarm = alarm;
        }
    }
    /// <summary>
    /// Like DeviceAlarmEventArgs, but it identifies the alarm by StatisticId instead of an Alarm
    /// structure.
    /// </summary>
    public class DeviceStatisticAlarmEventArgs : EventArgs
    {
        public FirstClassDeviceTemplate Device { get; private set; }
        public TaggedLabel Label { get; private set; }
        public StatisticId StatID { get; private set; }

        public DeviceStatisticAlarmEventArgs(FirstClassDeviceTemplate device, TaggedLabel label, StatisticId statID)
        {
            Device = device;
            Label = label;
            StatID = statID;
        }
    }

    public class OltProductIDEventArgs : EventArgs
    {
        public ushort ProductID { get; private set; }
        public OltProductIDEventArgs(ushort productID)
        {
            ProductID = productID;
        }
    }
    /// <summary>
    /// Reports an ONU product ID together with its VendorOamTypes.
    /// </summary>
    public class OnuProductIDEventArgs : EventArgs
    {
        public VendorOamTypes OamTypes { get; private set; }
        public ushort ProductID { get; private set; }

        public OnuProductIDEventArgs(VendorOamTypes oamTypes, ushort productID)
        {
            OamTypes = oamTypes;
            ProductID = productID;
        }
    }
}

/*
 * Maps the three byte properties of the default-OAM-rate response base onto field descriptors.
 * Generic code can then read and write MinRate, MaxRate and OamTimeout by descriptor without
 * knowing the concrete response type. Each descriptor is a thin getter/setter pair over one
 * property.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Typed on the response base rather than the concrete response, so it works for any type that
    /// derives from it.
    /// </summary>
    internal class GetDefaultOamRate_Response_MinRateFieldDescriptor : FieldDescriptor<byte, GetDefaultOamRateResponseBase>
    {
        public GetDefaultOamRate_Response_MinRateFieldDescriptor()
            : base("MinRate", "Min Rate", "Number of seconds between OAM heartbeats")
        {
            
        }

        public override byte GetValue(GetDefaultOamRateResponseBase parent)
        {
            return parent.MinRate;
        }

        public override void SetValue(GetDefaultOamRateResponseBase parent, byte value)
        {
            // Writes through the property setter rather than a field, so whatever that setter does
            // also runs here.
            parent.MinRate = value;
        }
    }

    internal class GetDefaultOamRate_Response_MaxRateFieldDescriptor : FieldDescriptor<byte, GetDefaultOamRateResponseBase>
    {
        public GetDefaultOamRate_Response_MaxRateFieldDescriptor()
            : base("MaxRate", "Max Rate", "Maximum number of OAM frames per second")
        {
            
        }

        public override byte GetValue(GetDefaultOamRateResponseBase parent)
        {
            return parent.MaxRate;
        }

        public override void SetValue(GetDefaultOamRateResponseBase parent, byte value)
        {
            parent.MaxRate = value;
        }
    }

    /// <summary>
    /// The timeout is held in a single byte, so it ranges from 0 to 255.
    /// </summary>
    internal class GetDefaultOamRate_Response_OamTimeoutFieldDescriptor : FieldDescriptor<byte, GetDefaultOamRateResponseBase>
    {
        public GetDefaultOamRate_Response_OamTimeoutFieldDescriptor()
            : base("OamTimeout", "Oam Timeout", "When sending OAM to the ONU, how long to wait for the ONU to respond in seconds")
        {
            
        }

        public override byte GetValue(GetDefaultOamRateResponseBase parent)
        {
            return parent.OamTimeout;
        }

        public override void SetValue(GetDefaultOamRateResponseBase parent, byte value)
        {
            parent.OamTimeout = value;
        }
    }
}

/*
 * Defines the three byte-typed field descriptors for GetOamRateResponseBase that
 * GetOamRateDescriptor lists, one each for MinRate, MaxRate and OamTimeout. Each passes get and
 * set straight to the matching property, so the descriptor adds no range checks of its own beyond
 * the 0 to 255 of a byte.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Per its description, a MinRate of 10 means ten seconds between OAM heartbeats.
    /// </summary>
    internal class GetOamRate_Response_MinRateFieldDescriptor : FieldDescriptor<byte, GetOamRateResponseBase>
    {
        public GetOamRate_Response_MinRateFieldDescriptor()
            : base("MinRate", "Min Rate", "Number of seconds between OAM heartbeats")
        {
        }

        public override byte GetValue(GetOamRateResponseBase parent)
        {
            return parent.MinRate;
        }

        public override void SetValue(GetOamRateResponseBase parent, byte value)
        {
            parent.MinRate = value;
        }
    }

    /// <summary>
    /// Because it is typed to the response base, the same descriptor serves any subclass of
    /// GetOamRateResponseBase.
    /// </summary>
    internal class GetOamRate_Response_MaxRateFieldDescriptor : FieldDescriptor<byte, GetOamRateResponseBase>
    {
        public GetOamRate_Response_MaxRateFieldDescriptor()
            : base("MaxRate", "Max Rate", "Maximum number of OAM frames per second")
        {
        }

        public override byte GetValue(GetOamRateResponseBase parent)
        {
            return parent.MaxRate;
        }

        public override void SetValue(GetOamRateResponseBase parent, byte value)
        {
            parent.MaxRate = value;
        }
    }

    /// <summary>
    /// Per its description, an OamTimeout of 3 means waiting three seconds for an ONU to respond to
    /// OAM.
    /// </summary>
    internal class GetOamRate_Response_OamTimeoutFieldDescriptor : FieldDescriptor<byte, GetOamRateResponseBase>
    {
        public GetOamRate_Response_OamTimeoutFieldDescriptor()
            : base("OamTimeout", "Oam Timeout", "When sending OAM to the ONU, how long " +
                "to wait for the ONU to respond in seconds")
        {
        }

        public override byte GetValue(GetOamRateResponseBase parent)
        {
            return parent.OamTimeout;
        }

        public override void SetValue(GetOamRateResponseBase parent, byte value)
        {
            parent.OamTimeout = value;
        }
    }

    
}

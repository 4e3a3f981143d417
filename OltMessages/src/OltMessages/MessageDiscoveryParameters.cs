/*
 * Holds a discovery period and window together with an EPON port label, and the same instance can
 * be tagged as either a get or a set request for discovery parameters. All three fields are marked
 * for the AutoPacker base to pack, unpack and dump: oltEpon through PackAttributes.All, and the
 * two numeric fields through explicit flags. Equality compares only the period and the window.
 */
using System;
using AutoPacker;
using Utilities;

namespace OltMessages
{
    public class MessageDiscoveryParameters : AutoPackMessage, ICloneable, IGetMessage, ISetMessage, INoLabel
    {
        [MessageField(PackAttributes.All)]
        public PortLabel oltEpon = PortLabel.Default;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack | PackAttributes.Dump)]
        public ushort discoveryPeriod;

        [MessageField(PackAttributes.Pack | PackAttributes.Unpack | PackAttributes.Dump)]
        public uint discoveryWindow;

        public void SetToGetMessage()
        {
            SetType(MessageTypes.GetRequest, MessageIds.GetDiscoveryParameters);
        }

        public void SetToSetMessage()
        {
            SetType(MessageTypes.SetRequest, MessageIds.SetDiscoveryParameters);
        }

        public override string MessageData()
        {
            // The window is printed before the period, so a window of 1000 and a period of 50 give
            // "Discovery Window 1000" and "Discovery Period 50" on two lines.
            return string.Format("Discovery Window {0}\nDiscovery Period {1}", discoveryWindow, discoveryPeriod);
        }

        #region Equals & Clone

        public override bool Equals(object obj)
        {
            if (obj == null || GetType() != obj.GetType())
                return false;

            MessageDiscoveryParameters m = (MessageDiscoveryParameters) obj;

            // Messages for different port labels compare equal when their period and window match,
            // because oltEpon is not compared.
            if (discoveryPeriod != m.discoveryPeriod)
                return false;

            if (discoveryWindow != m.discoveryWindow)
                return false;

            return true;
        }

        public static bool operator ==(MessageDiscoveryParameters a, MessageDiscoveryParameters b)
        {
            // The static object.Equals handles null on either side before it calls the override.
            return Equals(a, b);
        }

        public static bool operator !=(MessageDiscoveryParameters a, MessageDiscoveryParameters b)
        {
            return !Equals(a, b);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public object Clone()
        {
            MessageDiscoveryParameters m = new MessageDiscoveryParameters();
            m.discoveryPeriod = discoveryPeriod;
            m.discoveryWindow = discoveryWindow;

            return m;
        }

        #endregion
    }
}

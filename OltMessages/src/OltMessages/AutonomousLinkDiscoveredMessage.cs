/*
 * Autonomous link discovery message that uses the GetLinkInformationBase layout under the
 * LinkDiscovery id, with a stored Timeout that starts at 10000. Clone copies public instance
 * fields by reflection onto a fresh instance.
 */
using System;
using System.Reflection;
using Utilities;

namespace OltMessages
{
    public class AutonomousLinkDiscoveredMessage : GetLinkInformationBase, IAutonomousMessage, ICloneable
    {
        #region IAutonomousMessage Members
        int timeout;
        public AutonomousLinkDiscoveredMessage()
            : base()
        {
            msgId = MessageIds.LinkDiscovery;
            Timeout = 10000;
        }
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }
        #endregion

        #region ICloneable Members

        /// <summary>
        /// This is a shallow copy, so the tlvs array is shared with the clone. Timeout is backed by
        /// a private field that the Public binding flags skip, so the clone keeps 10000 rather than
        /// the source's value.
        /// </summary>
        public object Clone()
        {
            AutonomousLinkDiscoveredMessage temp = new AutonomousLinkDiscoveredMessage();
            FieldInfo[] fieldInfoA = FieldGetter.GetFieldsInDeclareOrder(GetType(), BindingFlags.Instance | BindingFlags.Public);
            foreach (FieldInfo field in fieldInfoA)
            {
                field.SetValue(temp, field.GetValue(this));
            }
            return temp;
        }
        #endregion
    }
}

using System;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Sets and provides the EPON Loop Timing of the OLT.
    /// <para>The sum of the MinDelay, OnuDelay, and 128-t(PortIndex)% is too small 
    /// in order for the OLT to always receive data from an ONU.</para>
    /// This value can be smaller to improve the maximum reach, or bigger
    /// if there are issues with ONUs on smaller reaches.
    /// <para>The sum of the MaxDelay, OnuDelay, and t(PortIndex)% is at least too big for all
    /// of the ONUs to avoid overlapping another's transmission.</para>
    /// If 0 &lt;= OltDelayOffset &lt; 128, OltDelayOffset will be the new t value.
    /// If 128 &lt;= OltDelayOffset &lt; 256, t will be 128.
    /// If -128 &lt;= OltDelayOffset &lt; 0, OltDelayOffset will be added to the current t value.
    /// If OltDelayOffset &lt; -128, t will be 0
    /// </summary>
    public class GetEponLoopTimingRequestBase : PackableNotifyBase, IEquatable<GetEponLoopTimingRequestBase>
    {
        public GetEponLoopTimingRequestBase()
        {
			// The port starts as a fresh label, never null, so Pack and Equals can use it
			// directly.
			port = new PortLabel();
        }

        /// <summary>
        /// Complete constructor.
        /// </summary>
        /// <param name="port"></param>
        public GetEponLoopTimingRequestBase(PortLabel port)
            : this()
        {
            this.Port = port;
        }

        #region Properties

        private PortLabel port;

        public PortLabel Port
        {
            get { return this.port; }
            set 
            {
                // An unchanged reference returns early without an event; null is always rejected,
                // so the port can never become null.
                if (value == this.Port)
                    return;
                if (value == null)
                    throw new System.ArgumentNullException();
                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        #endregion
		
		#region IEquatable<GetEponLoopTimingRequestBase> Members

        public bool Equals(GetEponLoopTimingRequestBase other)
        {
			if (other == null)
				return false;

			if (!this.Port.Equals(other.Port))
			    return false;

			return true;
        }

        #endregion

        public override void Pack(System.IO.BinaryWriter writer)
        {
                {
                    // The port label is the only field and is written with its own packing, so the
                    // request is exactly its port bytes.
                    this.Port.Pack(writer);
                }
        }

        public override void Unpack(System.IO.BinaryReader reader)
 
        {
            try
            {
            // Unpack fills the existing label in place, and any failure is reported with the field
            // name "Port".
            this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }
        }

        /// <summary>
        /// The port label is taken to pack to 8 bytes; this must stay equal to what Pack writes.
        /// </summary>
        public virtual int GetByteLength()
        {
            int ret = 0;
            ret += 8;
            return ret;
        }

    }
}

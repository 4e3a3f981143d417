/*
 * Keeps a local copy of one ONU's bypass-software-learning state and syncs it with a connection
 * through the Get and Set messages. TryGet sends the current OnuMac and, on success, overwrites
 * OnuMac and Bypass from the reply. TrySet sends both fields and, on success, updates only OnuMac.
 * Get and Set are the forms that also call ThrowErrorExceptions on the result. The connection must
 * be supplied, through the constructor or ReInitializeOltConnection, before any call that sends,
 * since TrySend calls Send on it.
 */
using System;
using Utilities;
using System.IO;
using System.ComponentModel;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Utility class for managing ONU Switch Bypass Software Learning.
    /// 
    /// Manage whether or not to bypass software learning on switch ONUs
    /// </summary>

    public class OnuSwitchBypassSoftwareLearningUtil 
        : PackableNotifyBase,
        ICloneable,
        IEquatable<OnuSwitchBypassSoftwareLearningUtil>
    {
        #region Constructors

        /// <summary>
        /// Null is accepted here, and the parameterless constructor passes exactly that.
        /// </summary>
        public OnuSwitchBypassSoftwareLearningUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
            this.onuMac = new MacAddress();
            this.bypass = false;
        }

        public OnuSwitchBypassSoftwareLearningUtil() 
            : this(null)
        {
        }
        #endregion

        #region Properties
        private MacAddress onuMac;
        public MacAddress OnuMac
        {
        	get { return this.onuMac; }
        	set 
            { 
                // Assigning the same value returns early without raising PropertyChanged. Null is
                // rejected.
                if (value == this.OnuMac) return;
                if (value == null) throw new ArgumentNullException();
                this.onuMac = value; 
				OnPropertyChanged(new PropertyChangedEventArgs("OnuMac"));
            }
        }

        private bool bypass;
        public bool Bypass
        {
        	get { return this.bypass; }
        	set 
            { 
                if (value == this.Bypass) return;
                this.bypass = value; 
				OnPropertyChanged(new PropertyChangedEventArgs("Bypass"));
            }
        }
        #endregion

        #region "Get" interface
		/// <summary>
		/// Clone passes this on, so a copy sends over the same connection.
		/// </summary>
		private OltCommunication olt;

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetOnuSwitchBypassSoftwareLearningRequest.SendResult TryGet()
        {
            var request = new GetOnuSwitchBypassSoftwareLearningRequest();
            request.OnuMac = OnuMac;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                OnuMac = result.Response.OnuMac;
                // Both values go through their setters, so listeners hear only about values that
                // actually changed.
                Bypass = result.Response.Bypass;
            }
            return result;
        }
        #endregion

        #region "Set" interface
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        public SetOnuSwitchBypassSoftwareLearningRequest.SendResult TrySet()
        {
            var request = new SetOnuSwitchBypassSoftwareLearningRequest();
            request.OnuMac = OnuMac;
            request.Bypass = Bypass;
            var result = request.TrySend(olt);
            if (result.IsSuccess)
            {
                // The reply's Bypass is not read, so Bypass keeps the value that was sent.
                OnuMac = result.Response.OnuMac;
            }
            return result;
        }
        #endregion

        #region ICloneable
        public OnuSwitchBypassSoftwareLearningUtil Clone() 
        {
            var copy = new OnuSwitchBypassSoftwareLearningUtil(this.olt);
            // OnuMac is cloned so the copy can change independently, while the connection stays
            // shared.
            copy.OnuMac = OnuMac.Clone();
            copy.Bypass = Bypass;
            return copy;
        }

        object ICloneable.Clone() 
        {
            return Clone();
        }
		#endregion

        #region Equality
        public bool Equals(OnuSwitchBypassSoftwareLearningUtil other)
        {
            if (Object.ReferenceEquals(other, null)) return false;
            if (!OnuMac.Equals(other.OnuMac)) return false;
            if (!Bypass.Equals(other.Bypass)) return false;
            return true;
        }
        #endregion

        #region IPackable
        public override void Pack(BinaryWriter writer)
        {
            OnuMac.Pack(writer);
            // BinaryWriter writes a bool as one byte: 1 for true, 0 for false.
            writer.Write(Bypass);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Decodes into the existing OnuMac object in place.
                OnuMac.Unpack(reader);
            }
            catch (Exception)
            {
                // Any exception, not just an unpack failure, is reported as a
                // MessageUnpackException naming the field, and the inner error is not passed on.
                throw new MessageUnpackException("OnuMac");
            }
            try
            {
                Bypass = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Bypass");
            }
        }
        #endregion
    }
}

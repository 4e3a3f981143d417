/*
 * Multicast SLA get, set and delete request for a queue, built on AutoPackMessage. The
 * MessageField-marked fields describe the body, with the queue label marked LabelFollows and
 * SlaState marked EndOfGetSetOnly. Equality is defined over the SLA values, and Default gives a
 * starting set of values for a new SLA.
 */
using System;
using AutoPacker;
using OltCommunicationLib;
using Utilities;

namespace OltMessages
{
    public class ManageMulticastSla : AutoPackMessage, IGetMessage, ISetMessage, IDeleteMessage, INoAutoTest, ILinkLabel
    {

        #region Public Members
        [MessageField(PackAttributes.LabelFollows)] 
        public QueueLabel queueLbl = QueueLabel.Default;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt32 Min; 
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt32 Max;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt16 delaySensitive;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt16 MaxBurstSize;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt32 TdmRate;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt32 TdmGrantLength;
        // ReSharper disable once MemberCanBePrivate.Global
        [MessageField]
        public UInt16 Reserved;
        [MessageField(PackAttributes.EndOfGetSetOnly)] 
		public byte SlaState;
		#endregion

		#region Comparison
		public override int GetHashCode()
		{
			return this.queueLbl.GetHashCode();
		}
		/// <summary>
		/// Casting to object makes the null checks use reference comparison instead of calling this
		/// operator again.
		/// </summary>
		public static bool operator==(ManageMulticastSla a, ManageMulticastSla b)
		{
			object aObj = (object) a;
			object bObj = (object) b;
			if (aObj == null && bObj == null)
				return true;
			if (aObj == null || bObj == null)
				return false;
			return a.Equals(b);
		}

		public static bool operator !=(ManageMulticastSla a, ManageMulticastSla b)
		{
			object aObj = (object) a;
			object bObj = (object) b;
			if (aObj == null && bObj == null)
				return false;
			if (aObj == null || bObj == null)
				return true;
			return !a.Equals(b);
		}

		/// <summary>
		/// Compares only the six rate and burst values, not the queue label, Reserved or SlaState.
		/// A non-null argument of another type makes the cast throw InvalidCastException rather
		/// than return false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			var omp = (ManageMulticastSla)obj;
			var mp = this;
			if (mp.Min != omp.Min ||
				mp.Max != omp.Max ||
                mp.delaySensitive != omp.delaySensitive ||
				mp.MaxBurstSize != omp.MaxBurstSize ||
				mp.TdmRate != omp.TdmRate ||
				mp.TdmGrantLength != omp.TdmGrantLength)
				return false;
			return true;
		}
		#endregion

		/// <summary>
		/// Each read builds a new instance with minimum and maximum both 1000000, burst size 100,
		/// and the TDM and delay values zero; the queue label stays at QueueLabel.Default.
		/// </summary>
		public static ManageMulticastSla Default {
			get {
				ManageMulticastSla sMan = new ManageMulticastSla();
				sMan.Min = sMan.Max = 1000000;
				sMan.delaySensitive = 0;
				sMan.MaxBurstSize = 100;
				sMan.TdmRate = 0;
				sMan.TdmGrantLength = 0;
				return sMan;
			}
		}

        #region IGetMessage, ISetMessage members
        public void SetToGetMessage()
		{
            SetType(MessageTypes.Get, MessageIds.GetMulticastSla);
		}

		public void SetToSetMessage()
		{
            SetType(MessageTypes.Set, MessageIds.SetMulticastSla);
		}

        public void SetToDeleteMessage()
        {
            SetType(MessageTypes.Delete, MessageIds.DeleteMulticastSla);
        }
        #endregion

        #region ILinkLabel members
        /// <summary>
        /// Maps onto the MAC inside the queue label's port label rather than replacing the label.
        /// </summary>
        public MacAddress LinkLabel {
            get { return queueLbl.portLabel.portMac; }
			set { queueLbl.portLabel.portMac = value; }
        }
        #endregion
    }
}

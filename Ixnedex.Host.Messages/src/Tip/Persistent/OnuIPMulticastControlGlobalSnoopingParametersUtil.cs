/*
 * Keeps a local, change-notifying copy of one ONU's global IP multicast snooping parameters and
 * synchronizes it with the device. TryGet sends a Get request for the current Onu and, on success,
 * copies all six response values into the properties. TrySet sends all six properties and copies
 * back only the Onu. Get and Set call these and throw when the result carries an error. The stored
 * OltCommunication is used by both operations and handed to clones, but it is not part of equality
 * or the packed bytes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Xml.Serialization;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class OnuIPMulticastControlGlobalSnoopingParametersUtil : PackableNotifyBase, ICloneable, IEquatable<OnuIPMulticastControlGlobalSnoopingParametersUtil>
    {
        #region Private Fields

        /// <summary>
        /// Null when the parameterless constructor is used. It must be supplied through
        /// ReInitializeOltConnection before TryGet or TrySet are called.
        /// </summary>
        private OltCommunication olt;

		private MacAddress _onu;

		/// <summary>
		/// Robustness count, Value of 0x00 indicates unsupported feature
		/// </summary>
		private byte _robustnessCount;

		/// <summary>
		/// Last member query count, Value of 0x00 indicates unsupported feature
		/// </summary>
		private byte _lastMemberQueryCount;

		/// <summary>
		/// Fast leave capability enabled
		/// </summary>
		private bool _fastLeaveEnabled;

		/// <summary>
		/// IGMP/MLD mode
		/// </summary>
		private OnuIgmpMldMode _igmpMldMode;

		/// <summary>
		/// Multicast snooping options
		/// </summary>
		private OnuIpmcSnoopingOptions _options;

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes this Util
		/// </summary>
        public OnuIPMulticastControlGlobalSnoopingParametersUtil(OltCommunication olt)
        {
            // The connection is stored first through the same method callers use to swap it later.
            // Fields are then set directly, so construction raises no PropertyChanged events.
            this.ReInitializeOltConnection(olt);
			this._onu = new MacAddress();
			this._robustnessCount = 0;
			this._lastMemberQueryCount = 0;
			this._fastLeaveEnabled = false;
			this._igmpMldMode = OnuIgmpMldMode.IgmpV12;
			this._options = OnuIpmcSnoopingOptions.None;
        }

		/// <summary>
		/// .NET requires a default constructor
		/// </summary>
		public OnuIPMulticastControlGlobalSnoopingParametersUtil()
			: this(null)
		{ }

		#endregion

		#region Public Properties

		/// <summary>
		/// Target ONU
		/// </summary>
		public MacAddress Onu
		{
			get { return _onu; }
			set
			{
				// Assigning the current value returns early without an event. Otherwise null is
				// rejected, so Onu, created in the constructor, stays non-null for Pack, Equals
				// and Clone.
				if (value == Onu)
					return;
				if (value == null)
					throw new ArgumentNullException();

				_onu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
			}
		}

		/// <summary>
		/// Robustness Count, Value of 0x00 indicates unsupported feature
		/// </summary>
		public byte RobustnessCount
		{
			get { return _robustnessCount; }
			set
			{
				// Same pattern as Onu: PropertyChanged fires only when the value actually differs.
				if (value == RobustnessCount)
					return;

				_robustnessCount = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("RobustnessCount"));
			}
		}

		/// <summary>
		/// Last Member Query Count, Value of 0x00 indicates unsupported feature
		/// </summary>
		public byte LastMemberQueryCount
		{
			get { return _lastMemberQueryCount; }
			set
			{
				if (value == LastMemberQueryCount)
					return;

				_lastMemberQueryCount = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("LastMemberQueryCount"));
			}
		}

		/// <summary>
		/// Fast leave capability enabled
		/// </summary>
		public bool FastLeaveEnabled
		{
			get { return _fastLeaveEnabled; }
			set
			{
				if (value == FastLeaveEnabled)
					return;

				_fastLeaveEnabled = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("FastLeaveEnabled"));
			}
		}

		/// <summary>
		/// IGMP/MLD Mode
		/// </summary>
		public OnuIgmpMldMode IgmpMldMode
		{
			get { return _igmpMldMode; }
			set
			{
				if (value == IgmpMldMode)
					return;

				_igmpMldMode = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("IgmpMldMode"));
			}
		}

		/// <summary>
		/// Multicast snooping options
		/// </summary>
		public OnuIpmcSnoopingOptions Options
		{
			get { return _options; }
			set
			{
				if (value == Options)
					return;

				_options = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Options"));
			}
		}

		#endregion

		#region Public Methods

        /// <summary>
        /// Replaces only the connection. The parameter values are left as they are, so the next Get
        /// or Set targets the new OLT with the same settings.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Sends a GetOnuIPMulticastControlGlobalSnoopingParametersRequest
        /// </summary>
        /// <exception cref="MessageErrorException"></exception>
        public void Get()
        {
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a GetOnuIPMulticastControlGlobalSnoopingParametersRequest
        /// </summary>
        public GetOnuIPMulticastControlGlobalSnoopingParametersRequest.SendResult TryGet()
        {
            GetOnuIPMulticastControlGlobalSnoopingParametersRequest request = new GetOnuIPMulticastControlGlobalSnoopingParametersRequest();

			// Only the ONU is sent. It is assigned by reference, not cloned, so the request and
			// this object share one MacAddress.
			request.Onu = this.Onu;

            GetOnuIPMulticastControlGlobalSnoopingParametersRequest.SendResult result = request.TrySend(this.olt);

            // On failure no property changes, and the result is returned either way for the caller
            // to inspect. Get throws from it instead.
            if (result.IsSuccess)
            {
				// Each value goes through its setter, so only values that differ from the local
				// copy raise PropertyChanged. Onu itself is replaced by the response's object.
				Onu = result.Response.Onu;
				RobustnessCount = result.Response.RobustnessCount;
				LastMemberQueryCount = result.Response.LastMemberQueryCount;
				FastLeaveEnabled = result.Response.FastLeaveEnabled;
				IgmpMldMode = result.Response.IgmpMldMode;
				Options = result.Response.Options;
            }
            return result;
        }

        /// <summary>
        /// Sends a SetOnuIPMulticastControlGlobalSnoopingParametersRequest
        /// </summary>
        /// <exception cref="MessageErrorException"></exception>
        public void Set()
        {
            this.TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a SetOnuIPMulticastControlGlobalSnoopingParametersRequest
        /// </summary>
        public SetOnuIPMulticastControlGlobalSnoopingParametersRequest.SendResult TrySet()
        {
            SetOnuIPMulticastControlGlobalSnoopingParametersRequest request = new SetOnuIPMulticastControlGlobalSnoopingParametersRequest();

			// All six current values are sent as they are, including the defaults if Get was never
			// called.
			request.Onu = this.Onu;
			request.RobustnessCount = this.RobustnessCount;
			request.LastMemberQueryCount = this.LastMemberQueryCount;
			request.FastLeaveEnabled = this.FastLeaveEnabled;
			request.IgmpMldMode = this.IgmpMldMode;
			request.Options = this.Options;

            SetOnuIPMulticastControlGlobalSnoopingParametersRequest.SendResult result = request.TrySend(this.olt);

            if (result.IsSuccess)
            {
				// Only the ONU is taken back from a successful response. The other properties keep
				// the values that were sent.
				Onu = result.Response.Onu;
            }
            return result;
        }

		#endregion

		#region ICloneable Members

		public OnuIPMulticastControlGlobalSnoopingParametersUtil Clone()
		{
            // The clone receives the same connection reference, so both objects send through the
            // same OltCommunication.
            OnuIPMulticastControlGlobalSnoopingParametersUtil clone = new OnuIPMulticastControlGlobalSnoopingParametersUtil(this.olt);

			clone.Onu = this.Onu.Clone();
			clone.RobustnessCount = this.RobustnessCount;
			clone.LastMemberQueryCount = this.LastMemberQueryCount;
			clone.FastLeaveEnabled = this.FastLeaveEnabled;
			clone.IgmpMldMode = this.IgmpMldMode;
			clone.Options = this.Options;

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

        #endregion

        #region IEquatable Members

        /// <summary>
        /// Compares the six parameter values in Pack order. The connection is ignored, so two
        /// objects bound to different OLTs can be equal.
        /// </summary>
        public bool Equals(OnuIPMulticastControlGlobalSnoopingParametersUtil other)
        {
            if (other == null)
                return false;

			if (!this.Onu.Equals(other.Onu))
				return false;
			if (!this.RobustnessCount.Equals(other.RobustnessCount))
				return false;
			if (!this.LastMemberQueryCount.Equals(other.LastMemberQueryCount))
				return false;
			if (!this.FastLeaveEnabled.Equals(other.FastLeaveEnabled))
				return false;
			if (!this.IgmpMldMode.Equals(other.IgmpMldMode))
				return false;
			if (!this.Options.Equals(other.Options))
				return false;

			return true;
		}

		#endregion

		#region IPackable<IPackHelper> Members

		/// <summary>
		/// The layout is Onu, then RobustnessCount (1 byte), LastMemberQueryCount (1 byte),
		/// FastLeaveEnabled (1 byte), mode (1 byte) and options (2 bytes, little-endian). That is 6
		/// bytes after the ONU. Unpack must read the same widths in the same order.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			this.Onu.Pack(writer);
			writer.Write(this.RobustnessCount);
			writer.Write(this.LastMemberQueryCount);
			writer.Write(this.FastLeaveEnabled);
			writer.Write((byte)this.IgmpMldMode);
			writer.Write((ushort)this.Options);
		}

		public override void Unpack(BinaryReader reader)
		{
			// Each read is wrapped so a short or bad stream surfaces as a MessageUnpackException
			// naming the field. Values go through the setters, so unpacking raises change events
			// for fields that differ.
			try { this.Onu.Unpack(reader); }
			catch (Exception e)
			{
				throw new MessageUnpackException("Onu");
			}
			try { this.RobustnessCount = reader.ReadByte(); }
			catch (Exception e)
			{
				throw new MessageUnpackException("RobustnessCount");
			}
			try { this.LastMemberQueryCount = reader.ReadByte(); }
			catch (Exception e)
			{
				throw new MessageUnpackException("LastMemberQueryCount");
			}
			try { this.FastLeaveEnabled = reader.ReadBoolean(); }
			catch (Exception e)
			{
				throw new MessageUnpackException("FastLeaveEnabled");
			}
			// The cast from a byte is not range-checked, so a byte with no named OnuIgmpMldMode
			// member is stored as it is.
			try { this.IgmpMldMode = (OnuIgmpMldMode)reader.ReadByte(); }
			catch (Exception e)
			{
				throw new MessageUnpackException("IgmpMldMode");
			}
			try { this.Options = (OnuIpmcSnoopingOptions)reader.ReadUInt16(); }
			catch (Exception e)
			{
				throw new MessageUnpackException("Options");
			}
		}

		#endregion
	}
}

using System;
using System.IO;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent {
	/// <summary>
	/// Utility for the Get/Set ONU Bridging Learning Table Mode messages. 
	/// </summary>
	/// <remarks>Utils keep track of the OLT communication object they were created with. This means that the Get/Set methods don't take
	/// an OLT parameter. If you use the ReInitializeOltConnection method, you will change this.</remarks>
	public class OnuBridgingLearningTableModeUtil : PackableNotifyBase, ICloneable, IEquatable<OnuBridgingLearningTableModeUtil> {
		/// <summary>
		/// Null until a constructor or ReInitializeOltConnection supplies one; TryGet and TrySet
		/// pass it to the request unchecked.
		/// </summary>
		private OltCommunication olt;

		private PortLabel port;
		/// <summary>
		/// ONU EPON port to act on
		/// </summary>
		public PortLabel Port {
			get { return port; }
			set {
				// Returning early on an equal reference means no change event fires when the same
				// port is assigned again.
				if (value == Port) return;
				// The null check sits after the equality test, so assigning null while Port is
				// already null returns without throwing.
				if (value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		private OnuLearningTableMode learningTableMode;
		/// <summary>
		/// Condition under which Base-EPON MAC learning table will accept new MAC addresses
		/// </summary>
		public OnuLearningTableMode LearningTableMode {
			get { return learningTableMode; }
			set {
				if (value == LearningTableMode) return;
				learningTableMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LearningTableMode"));
			}
		}

		#region Constructors
		/// <summary>
		/// Basic constructor
		/// </summary>
		/// <param name="olt">OLT communications object to use for Send/Get</param>
		public OnuBridgingLearningTableModeUtil(OltCommunication olt) {
			// A null connection is accepted here; ReInitializeOltConnection must be called before
			// Get or Set.
			ReInitializeOltConnection(olt);
			port = new PortLabel();
			// Fields are set directly, so constructing the util raises no PropertyChanged events.
			learningTableMode = OnuLearningTableMode.Overflow;
		}

		/// <summary>
		/// Constructor for use when the OLT communications object isn't available at compile time
		/// </summary>
		public OnuBridgingLearningTableModeUtil() : this(null) {}
		#endregion Constructors

		#region Get/Set
		/// <summary>
		/// Reinitialize the OLT communications object. For use when you created this util without one.
		/// </summary>
		/// <param name="olt"></param>
		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}

		/// <summary>
		/// Get ONU Bridging Learning Table Mode, using the OLT communications object used to create this util
		/// </summary>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public void Get() {
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Get ONU Bridging Learning Table Mode, using the OLT communications object used to create this util
		/// </summary>
		/// <returns>Result of request</returns>
		public GetOnuBridgingLearningTableModeRequest.SendResult TryGet() {
			GetOnuBridgingLearningTableModeRequest r = new GetOnuBridgingLearningTableModeRequest();
			r.Port = Port;
			// The shared request reuses the util's own Port instance rather than a copy.
			var result = r.TrySend(olt);
			if (result.IsSuccess) {
				// SendResult has already thrown if the reply's port differed from the request's,
				// so this only swaps in the reply's equal instance.
				Port = result.Response.Port;
				LearningTableMode = result.Response.LearningTableMode;
			}
			return result;
		}

		/// <summary>
		/// Set ONU Bridging Learning Table Mode, using the OLT communications object used to create this util
		/// </summary>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public void Set() {
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Set ONU Bridging Learning Table Mode, using the OLT communications object used to create this util
		/// </summary>
		/// <returns>Result of request</returns>
		public SetOnuBridgingLearningTableModeRequest.SendResult TrySet() {
			SetOnuBridgingLearningTableModeRequest r = new SetOnuBridgingLearningTableModeRequest();
			r.Port = Port;
			r.LearningTableMode = LearningTableMode;
			var result = r.TrySend(olt);
			// A set reply carries no learning table mode, so only the port is taken back and the
			// local mode stays as sent.
			if (result.IsSuccess) {
				Port = result.Response.Port;
			}
			return result;
		}
		#endregion Get/Set

		#region Clone/Equals
		/// <summary>
		/// Create a clone of this
		/// </summary>
		/// <returns>Clone of this</returns>
		/// <remarks>Creates a OnuBridgingLearningTableModeUtil, with the same OLT connection</remarks>
		public OnuBridgingLearningTableModeUtil Clone() {
			OnuBridgingLearningTableModeUtil _clone = new OnuBridgingLearningTableModeUtil(olt);
			// The port is cloned so the copy and the original can be edited independently; only
			// the connection is shared.
			_clone.Port = Port.Clone();
			_clone.LearningTableMode = LearningTableMode;
			return _clone;
		}

		/// <summary>
		/// Create a clone of this
		/// </summary>
		/// <returns>Clone of this</returns>
		/// <remarks>Creates a OnuBridgingLearningTableModeUtil, with the same OLT connection</remarks>
		object ICloneable.Clone() {
			return this.Clone();
		}

		/// <summary>
		/// Determine if this is equivalent to another Util
		/// </summary>
		/// <param name="other">Util to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(OnuBridgingLearningTableModeUtil other) {
			// The connection is left out on purpose, so two utils bound to different OLTs still
			// compare equal when their fields match.
			if (other == null) return false;
			if (!Port.Equals(other.Port)) return false;
			if (!LearningTableMode.Equals(other.LearningTableMode)) return false;
			return true;
		}
		#endregion Clone/Equals

		#region Pack/Unpack
		/// <summary>
		/// Pack as raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to pack raw bytes into</param>
		public override void Pack(BinaryWriter writer) {
			// The wire order is the port followed by one byte of mode; Unpack must read in the
			// same order.
			Port.Pack(writer);
			// The mode is narrowed to a single byte, so enum values above 255 would not survive a
			// round trip.
			writer.Write((byte)LearningTableMode);
		}

		/// <summary>
		/// Unpack from raw bytes
		/// </summary>
		/// <param name="reader">BinaryReader to extract raw bytes from</param>
		/// <exception cref="MessageUnpackException">Failed to unpack raw bytes into this</exception>
		public override void Unpack(BinaryReader reader) {
			// Each field gets its own try block so the thrown MessageUnpackException names the
			// field that failed.
			try { Port.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Port"); }

			// The byte is cast without a range check, so an undefined value is stored as it was
			// read.
			try { LearningTableMode = (OnuLearningTableMode)reader.ReadByte(); }
			catch (Exception) { throw new MessageUnpackException("LearningTableMode"); }
		}
		#endregion Pack/Unpack
	}
}

/*
 * Keeps one ONU port's bridging settings as observable properties and moves them between the OLT
 * and a byte stream. TryGet sends a GetOnuBridgingModeRequest for Port and, on success, copies
 * every response value into the properties. TrySet sends all current values and takes only Port
 * back. Setters raise PropertyChanged only on an actual change; HasMinLearnLimit raises nothing.
 * Pack and Unpack use the same field order, and MinLearnLimit is optional at the end.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;

namespace Ixnedex.Host.Messages.Version1.Persistent {
	/// <summary>
	/// Reads and writes the bridging mode settings of an ONU port
	/// </summary>
	public class OnuBridgingModeUtil : PackableNotifyBase, ICloneable, IEquatable<OnuBridgingModeUtil> {
		/// <summary>
		/// Connection used by TryGet and TrySet. It is null when built with the parameterless
		/// constructor until ReInitializeOltConnection supplies one.
		/// </summary>
		private OltCommunication olt;

		private PortLabel port;

		private UInt16 learnLimit;
		private UInt16 ageLimit;
		private OnuForwardMode fwMode;
        private UInt16 minLearnLimit;
        /// <summary>
        /// Because this starts true, Pack writes MinLearnLimit unless the flag is cleared; Unpack
        /// and TryGet overwrite it.
        /// </summary>
        private Boolean hasMinLearnLimit = true; //Initalized to true to make porting more streamline

		public OnuBridgingModeUtil(OltCommunication olt) {
			ReInitializeOltConnection(olt);
			port = new PortLabel();
			learnLimit = 0;
			ageLimit = 0;
			fwMode = OnuForwardMode.Forward802dot1d;
			minLearnLimit = 0;
		}
		public OnuBridgingModeUtil()
			: this(null) {
		}

		public PortLabel Port {
			get { return port; }
			set {
				// The unchanged-value check runs before the null check. Passing null throws
				// ArgumentNullException unless that comparison treats it as equal to the current
				// port.
				if (value == Port) {
					return;
				}

				if (value == null) {
					throw new ArgumentNullException();
				}
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		public UInt16 LearnLimit {
			get { return learnLimit; }
			set {
				if (value == LearnLimit) {
					return;
				}

				learnLimit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LearnLimit"));
			}
		}

		public UInt16 AgeLimit {
			get { return ageLimit; }
			set {
				if (value == AgeLimit) {
					return;
				}

				ageLimit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AgeLimit"));
			}
		}

		public OnuForwardMode FwMode {
			get { return fwMode; }
			set {
				if (value == FwMode) {
					return;
				}

				fwMode = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FwMode"));
			}
		}

		public UInt16 MinLearnLimit {
			get { return minLearnLimit; }
			set {
				if (value == MinLearnLimit) {
					return;
				}

				minLearnLimit = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MinLearnLimit"));
			}
		}
		public Boolean HasMinLearnLimit {
			get { return hasMinLearnLimit; }
			set { hasMinLearnLimit = value; }
		}

		public void ReInitializeOltConnection(OltCommunication olt) {
			this.olt = olt;
		}

		public void Get() {
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Only Port is sent. On failure the properties keep their previous values and the result
		/// carries the error, which Get turns into exceptions.
		/// </summary>
		public GetOnuBridgingModeRequest.SendResult TryGet() {
			GetOnuBridgingModeRequest request = new GetOnuBridgingModeRequest();
			request.Port = Port;

			GetOnuBridgingModeRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess) {
				Port = result.Response.Port;
				LearnLimit = result.Response.LearnLimit;
				AgeLimit = result.Response.AgeLimit;
				FwMode = result.Response.FwMode;
				MinLearnLimit = result.Response.MinLearnLimit;
				HasMinLearnLimit = result.Response.HasMinLearnLimit;
			}
			return result;
		}

		public void Set() {
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Only Port is copied back from the response, so the other properties keep the values that
		/// were sent.
		/// </summary>
		public SetOnuBridgingModeRequest.SendResult TrySet() {
			SetOnuBridgingModeRequest request = new SetOnuBridgingModeRequest();
			request.Port = Port;
			request.LearnLimit = LearnLimit;
			request.AgeLimit = AgeLimit;
			request.FwMode = FwMode;
            request.MinLearnLimit = MinLearnLimit;
            request.HasMinLearnLimit = HasMinLearnLimit;

			SetOnuBridgingModeRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess) {
				Port = result.Response.Port;
			}
			return result;
		}

		/// <summary>
		/// The clone shares the same olt connection but gets its own copy of Port.
		/// </summary>
		public OnuBridgingModeUtil Clone() {
			OnuBridgingModeUtil retVal = new OnuBridgingModeUtil(olt);
			retVal.Port = Port.Clone();
			retVal.LearnLimit = LearnLimit;
			retVal.AgeLimit = AgeLimit;
			retVal.FwMode = FwMode;
			retVal.MinLearnLimit = MinLearnLimit;
			retVal.HasMinLearnLimit = HasMinLearnLimit;
			return retVal;
		}
		object ICloneable.Clone() {
			return Clone();
		}

		/// <summary>
		/// Compares all six setting values; the olt connection is not part of equality.
		/// </summary>
		public bool Equals(OnuBridgingModeUtil other) {
			if (other == null) {
				return false;
			}

			return Port.Equals(other.Port) &&
			// ReSharper disable AssignNullToNotNullAttribute
				LearnLimit.Equals(other.LearnLimit) &&
				AgeLimit.Equals(other.AgeLimit) &&
				FwMode.Equals(other.FwMode) &&
				MinLearnLimit.Equals(other.MinLearnLimit) &&
				HasMinLearnLimit.Equals(other.HasMinLearnLimit);
					// ReSharper restore AssignNullToNotNullAttribute
		}

		/// <summary>
		/// Layout is Port, LearnLimit (2 bytes), AgeLimit (2 bytes), FwMode (1 byte), then
		/// MinLearnLimit (2 bytes) only when HasMinLearnLimit is true.
		/// </summary>
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			writer.Write(LearnLimit);
			writer.Write(AgeLimit);
			writer.Write((Byte)FwMode);
			if (HasMinLearnLimit) {
				writer.Write(MinLearnLimit);
			}
		}

		/// <summary>
		/// Each read failure is rethrown as a MessageUnpackException naming the field. For Port,
		/// the inner FailurePath is kept.
		/// </summary>
		public override void Unpack(BinaryReader reader) {
			try {
				Port.Unpack(reader);
			} catch (MessageUnpackException e) {
				throw new MessageUnpackException("Port", e.FailurePath);
			}
			try {
				LearnLimit = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("LearnLimit");
			}
			try {
				AgeLimit = reader.ReadUInt16();
			} catch (Exception) {
				throw new MessageUnpackException("AgeLimit");
			}
			try {
				FwMode = (OnuForwardMode)reader.ReadByte();
			} catch (Exception) {
				throw new MessageUnpackException("FwMode");
			}
			try {
				// Presence is inferred from what is left in the whole stream. With 2 or more bytes
				// remaining after FwMode, MinLearnLimit is read; with 1 byte left, the flag
				// becomes false and that byte stays unread. A stream without Length support lands
				// in the MinLearnLimit catch.
				hasMinLearnLimit = ((reader.BaseStream.Length - reader.BaseStream.Position) >= 2);
				if (HasMinLearnLimit) {
					MinLearnLimit = reader.ReadUInt16();
				}
			} catch (Exception) {
				throw new MessageUnpackException("MinLearnLimit");
			}
		}
	}
}

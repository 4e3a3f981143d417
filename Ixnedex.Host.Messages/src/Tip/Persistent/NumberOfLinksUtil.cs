using System;
using System.IO;
using System.ComponentModel;

using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent {
	/// <summary>
	/// Utility for the Get/Set Number Of Links messages. 
	/// </summary>
	/// <remarks>Utils keep track of the OLT communication object they were created with. This means that the Get/Set methods don't take
	/// an OLT parameter. If you use the ReInitializeOltConnection method, you will change this.</remarks>
	public class NumberOfLinksUtil : PackableNotifyBase, ICloneable, IEquatable<NumberOfLinksUtil> {
		/// <summary>
		/// Null until a constructor or ReInitializeOltConnection supplies one; TryGet and TrySet
		/// pass it on unchecked.
		/// </summary>
		private OltCommunication olt;

		private PortLabel port;
		/// <summary>
		/// OLT EPON port to control
		/// </summary>
		public PortLabel Port {
			get { return port; }
			set {
				// Assigning the same reference again fires no change event.
				if (value == Port) return;
				// This check runs after the equality test, so assigning null while Port is already
				// null returns silently.
				if (value == null) throw new ArgumentNullException();
				port = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Port"));
			}
		}

		private UInt16 maxLinks;
		/// <summary>
		/// Maximum number of links the OLT will allow
		/// </summary>
		public UInt16 MaxLinks {
			get { return maxLinks; }
			set {
				if (value == MaxLinks) return;
				maxLinks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MaxLinks"));
			}
		}

		#region Constructors
		/// <summary>
		/// Basic constructor
		/// </summary>
		/// <param name="olt">OLT communications object to use for Send/Get</param>
		public NumberOfLinksUtil(OltCommunication olt) {
			// A null connection is accepted here; ReInitializeOltConnection must come before Get
			// or Set.
			ReInitializeOltConnection(olt);
			port = new PortLabel();
			// The backing fields are set directly, so construction raises no PropertyChanged
			// events.
			maxLinks = 0;
		}

		/// <summary>
		/// Constructor for use when the OLT communications object isn't available at compile time
		/// </summary>
		public NumberOfLinksUtil() : this(null) {}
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
		/// Get Number Of Links, using the OLT communications object used to create this util
		/// </summary>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public void Get() {
			TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Get Number Of Links, using the OLT communications object used to create this util
		/// </summary>
		/// <returns>Result of request</returns>
		public GetNumberOfLinksRequest.SendResult TryGet() {
			GetNumberOfLinksRequest r = new GetNumberOfLinksRequest();
			r.Port = Port;
			var result = r.TrySend(olt);
			if (result.IsSuccess) {
				// SendResult has already thrown if the reply's port differed from the request's.
				Port = result.Response.Port;
				MaxLinks = result.Response.MaxLinks;
			}
			return result;
		}

		/// <summary>
		/// Set Number Of Links, using the OLT communications object used to create this util
		/// </summary>
		/// <exception cref="ResponseTimeoutException">No response received within Timeout</exception>
		/// <exception cref="OltTransmitException">OLT reported the request failed for some reason</exception>
		public void Set() {
			TrySet().ThrowErrorExceptions();
		}

		/// <summary>
		/// Set Number Of Links, using the OLT communications object used to create this util
		/// </summary>
		/// <returns>Result of request</returns>
		public SetNumberOfLinksRequest.SendResult TrySet() {
			SetNumberOfLinksRequest r = new SetNumberOfLinksRequest();
			r.Port = Port;
			r.MaxLinks = MaxLinks;
			var result = r.TrySend(olt);
			// A set reply carries no MaxLinks, so the local value stays as it was sent.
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
		/// <remarks>Creates a NumberOfLinksUtil, with the same OLT connection</remarks>
		public NumberOfLinksUtil Clone() {
			NumberOfLinksUtil _clone = new NumberOfLinksUtil(olt);
			// The port is cloned so the two utils do not share a mutable label; the connection is
			// shared.
			_clone.Port = Port.Clone();
			_clone.MaxLinks = MaxLinks;
			return _clone;
		}

		/// <summary>
		/// Create a clone of this
		/// </summary>
		/// <returns>Clone of this</returns>
		/// <remarks>Creates a NumberOfLinksUtil, with the same OLT connection</remarks>
		object ICloneable.Clone() {
			return this.Clone();
		}

		/// <summary>
		/// Determine if this is equivalent to another Util
		/// </summary>
		/// <param name="other">Util to compare this to</param>
		/// <returns>True if this is equivalent to other</returns>
		public bool Equals(NumberOfLinksUtil other) {
			// The OLT connection is not compared, only the port and MaxLinks.
			if (other == null) return false;
			if (!Port.Equals(other.Port)) return false;
			if (!MaxLinks.Equals(other.MaxLinks)) return false;
			return true;
		}
		#endregion Clone/Equals

		#region Pack/Unpack
		/// <summary>
		/// Pack as raw bytes
		/// </summary>
		/// <param name="writer">BinaryWriter to pack raw bytes into</param>
		public override void Pack(BinaryWriter writer) {
			Port.Pack(writer);
			// BinaryWriter writes the UInt16 as two bytes, little-endian; Unpack reads it back
			// with ReadUInt16.
			writer.Write(MaxLinks);
		}

		/// <summary>
		/// Unpack from raw bytes
		/// </summary>
		/// <param name="reader">BinaryReader to extract raw bytes from</param>
		/// <exception cref="MessageUnpackException">Failed to unpack raw bytes into this</exception>
		public override void Unpack(BinaryReader reader) {
			// A failure inside either field is rethrown with that field's name.
			try { Port.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Port"); }

			try { MaxLinks = reader.ReadUInt16(); }
			catch (Exception) { throw new MessageUnpackException("MaxLinks"); }
		}
		#endregion Pack/Unpack
	}
}

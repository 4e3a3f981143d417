/*
 * Keeps a local copy of one domain's IP multicast host-copy settings and syncs it with the OLT
 * over a stored connection. The settings are a domain ID, seven OltIgmpFwdConPerDir forwarding
 * rules and a reserved byte. TryGet sends a get request keyed by DomainId and, on success, loads
 * every field from the response; TrySet sends all fields in a set request and, on success, takes
 * back only DomainId. Get and Set wrap these and raise any error the result carries. Pack and
 * Unpack serialise the fields in a fixed order, and Clone copies the rules while passing on the
 * same connection.
 */
using System;
using System.ComponentModel;
using System.IO;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// OLT IP Multicast MAC DA Host Copy, This is a persistent utility class
	/// </summary>
	public class OltIPMulticastHostCopyUtil : PackableNotifyBase, ICloneable, IEquatable<OltIPMulticastHostCopyUtil>
	{
		/// <summary>
		/// TryGet and TrySet send over this connection; it is left out of Equals and of the packed
		/// bytes, and Clone hands the same connection to the copy.
		/// </summary>
		private OltCommunication olt;
		
		public OltIPMulticastHostCopyUtil(OltCommunication olt)
		{
			// Every rule property starts as a new instance so that Pack, Unpack and Equals, which
			// call into the rules without null checks, have objects to work on; the setters then
			// refuse null.
			ReInitializeOltConnection(olt);
			
			this.domainId = default(UInt16);
			this.genReport = new OltIgmpFwdConPerDir();
			this.genLeave = new OltIgmpFwdConPerDir();
			this.genQuery = new OltIgmpFwdConPerDir();
			this.recvReport = new OltIgmpFwdConPerDir();
			this.recvLeave = new OltIgmpFwdConPerDir();
			this.recvQuery = new OltIgmpFwdConPerDir();
			this.recvOther = new OltIgmpFwdConPerDir();
			this.reserved = default(Byte);
		}

		/// <summary>
		/// This constructor leaves the connection at its default of null, so Get or Set need one
		/// supplied through ReInitializeOltConnection first.
		/// </summary>
		public OltIPMulticastHostCopyUtil() : this(default(OltCommunication))
		{
		}

		#region Public Properties
		private UInt16 domainId;
		/// <summary>
		/// Domain Id
		/// </summary>
		public UInt16 DomainId
		{
			get { return domainId; }
			set
			{
				// Equal values return early so PropertyChanged fires only on a real change, and
				// Reserved, the other value-typed setter, works the same way.
				if (value == DomainId) { return; }
				
				domainId = value;

				OnPropertyChanged(new PropertyChangedEventArgs("DomainId"));
			}
		}

		private OltIgmpFwdConPerDir genReport;
		/// <summary>
		/// General Report Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir GenReport
		{
			get { return genReport; }
			set
			{
				// Rule setters compare by reference: assigning the current instance does nothing
				// and assigning null throws. Any other instance replaces the current one and
				// raises PropertyChanged, even if its contents are equal.
				if (ReferenceEquals(value, GenReport)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				genReport = value;

				OnPropertyChanged(new PropertyChangedEventArgs("GenReport"));
			}
		}

		private OltIgmpFwdConPerDir genLeave;
		/// <summary>
		/// General Leave Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir GenLeave
		{
			get { return genLeave; }
			set
			{
				if (ReferenceEquals(value, GenLeave)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				genLeave = value;

				OnPropertyChanged(new PropertyChangedEventArgs("GenLeave"));
			}
		}

		private OltIgmpFwdConPerDir genQuery;
		/// <summary>
		/// General Query Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir GenQuery
		{
			get { return genQuery; }
			set
			{
				if (ReferenceEquals(value, GenQuery)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				genQuery = value;

				OnPropertyChanged(new PropertyChangedEventArgs("GenQuery"));
			}
		}

		private OltIgmpFwdConPerDir recvReport;
		/// <summary>
		/// Received Report Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir RecvReport
		{
			get { return recvReport; }
			set
			{
				if (ReferenceEquals(value, RecvReport)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				recvReport = value;

				OnPropertyChanged(new PropertyChangedEventArgs("RecvReport"));
			}
		}

		private OltIgmpFwdConPerDir recvLeave;
		/// <summary>
		/// Received Leave Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir RecvLeave
		{
			get { return recvLeave; }
			set
			{
				if (ReferenceEquals(value, RecvLeave)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				recvLeave = value;

				OnPropertyChanged(new PropertyChangedEventArgs("RecvLeave"));
			}
		}

		private OltIgmpFwdConPerDir recvQuery;
		/// <summary>
		/// Received Query Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir RecvQuery
		{
			get { return recvQuery; }
			set
			{
				if (ReferenceEquals(value, RecvQuery)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				recvQuery = value;

				OnPropertyChanged(new PropertyChangedEventArgs("RecvQuery"));
			}
		}

		private OltIgmpFwdConPerDir recvOther;
		/// <summary>
		/// Received Other Protocol Packet Forwarding Rule
		/// </summary>
		public OltIgmpFwdConPerDir RecvOther
		{
			get { return recvOther; }
			set
			{
				if (ReferenceEquals(value, RecvOther)) { return; }
				if (value == null) { throw new ArgumentNullException(); }
				
				recvOther = value;

				OnPropertyChanged(new PropertyChangedEventArgs("RecvOther"));
			}
		}

		private Byte reserved;
		/// <summary>
		/// Reserved
		/// </summary>
		public Byte Reserved
		{
			get { return reserved; }
			set
			{
				if (value == Reserved) { return; }
				
				reserved = value;

				OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
			}
		}

		#endregion Public Properties

		#region Public Methods

		/// <summary>
		/// Swaps the stored connection without touching the settings, so the same copy can be read
		/// or written over another connection.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Get()
		{
			TryGet().ThrowErrorExceptions();
		}

		public GetOltIPMulticastHostCopyRequest.SendResult TryGet()
		{
			GetOltIPMulticastHostCopyRequest request = new GetOltIPMulticastHostCopyRequest();
			// DomainId selects which domain the OLT reports, so it has to be set before calling
			// Get.
			request.DomainId = DomainId;

			GetOltIPMulticastHostCopyRequest.SendResult result = request.TrySend(olt);
			if (result.IsSuccess)
			{
				// The setters store the response's rule objects themselves, so after a Get this
				// copy and the response share those instances.
				DomainId = result.Response.DomainId;
				GenReport = result.Response.GenReport;
				GenLeave = result.Response.GenLeave;
				GenQuery = result.Response.GenQuery;
				RecvReport = result.Response.RecvReport;
				RecvLeave = result.Response.RecvLeave;
				RecvQuery = result.Response.RecvQuery;
				RecvOther = result.Response.RecvOther;
				Reserved = result.Response.Reserved;
			}

			return result;
		}

		public void Set()
		{
			TrySet().ThrowErrorExceptions();
		}

		public SetOltIPMulticastHostCopyRequest.SendResult TrySet()
		{
			SetOltIPMulticastHostCopyRequest request = new SetOltIPMulticastHostCopyRequest();
			request.DomainId = DomainId;
			request.GenReport = GenReport;
			request.GenLeave = GenLeave;
			request.GenQuery = GenQuery;
			request.RecvReport = RecvReport;
			request.RecvLeave = RecvLeave;
			request.RecvQuery = RecvQuery;
			request.RecvOther = RecvOther;
			request.Reserved = Reserved;

			SetOltIPMulticastHostCopyRequest.SendResult result = request.TrySend(olt);
			// Only DomainId is taken from the reply, and the other fields keep the values that
			// were sent.
			if (result.IsSuccess)
			{
				DomainId = result.Response.DomainId;
			}

			return result;
		}

		/// <summary>
		/// Deep copy this object
		/// </summary>
		public OltIPMulticastHostCopyUtil Clone()
		{
			// Each rule goes through its own Clone instead of being assigned by reference as
			// TryGet does, while the connection is passed on as is.
			OltIPMulticastHostCopyUtil result = new OltIPMulticastHostCopyUtil(olt);
			result.DomainId = this.DomainId;
			result.GenReport = this.GenReport.Clone();
			result.GenLeave = this.GenLeave.Clone();
			result.GenQuery = this.GenQuery.Clone();
			result.RecvReport = this.RecvReport.Clone();
			result.RecvLeave = this.RecvLeave.Clone();
			result.RecvQuery = this.RecvQuery.Clone();
			result.RecvOther = this.RecvOther.Clone();
			result.Reserved = this.Reserved;
			return result;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(OltIPMulticastHostCopyUtil other)
		{
			// Compares the domain, each rule through its Equals, and Reserved, and ignores the
			// connection.
			if (ReferenceEquals(null, other)) { return false; }

			return
				DomainId.Equals(other.DomainId) &&
				GenReport.Equals(other.GenReport) &&
				GenLeave.Equals(other.GenLeave) &&
				GenQuery.Equals(other.GenQuery) &&
				RecvReport.Equals(other.RecvReport) &&
				RecvLeave.Equals(other.RecvLeave) &&
				RecvQuery.Equals(other.RecvQuery) &&
				RecvOther.Equals(other.RecvOther) &&
				Reserved.Equals(other.Reserved);
		}

		#endregion Public Methods

		#region IMessagePart Implementation

		public override void Pack(BinaryWriter writer)
		{
			// The field order here is the wire order and must stay in step with Unpack: DomainId,
			// the three general rules, the four received rules, then Reserved.
			writer.Write(DomainId);
			GenReport.Pack(writer);
			GenLeave.Pack(writer);
			GenQuery.Pack(writer);
			RecvReport.Pack(writer);
			RecvLeave.Pack(writer);
			RecvQuery.Pack(writer);
			RecvOther.Pack(writer);
			writer.Write(Reserved);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				DomainId = reader.ReadUInt16();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("DomainId");
			}

			try
			{
				// Rules unpack into their existing instances. A nested MessageUnpackException is
				// rethrown with this field's name plus the inner FailurePath, so a deep failure
				// reports its full path. Other exception types are not caught here and pass
				// through unchanged.
				GenReport.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("GenReport", ex.FailurePath);
			}

			try
			{
				GenLeave.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("GenLeave", ex.FailurePath);
			}

			try
			{
				GenQuery.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("GenQuery", ex.FailurePath);
			}

			try
			{
				RecvReport.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("RecvReport", ex.FailurePath);
			}

			try
			{
				RecvLeave.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("RecvLeave", ex.FailurePath);
			}

			try
			{
				RecvQuery.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("RecvQuery", ex.FailurePath);
			}

			try
			{
				RecvOther.Unpack(reader);
			}
			catch (MessageUnpackException ex)
			{
				throw new MessageUnpackException("RecvOther", ex.FailurePath);
			}

			try
			{
				// This reads a single byte, and a read past the end of the stream is reported as
				// Reserved.
				Reserved = reader.ReadByte();
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Reserved");
			}
		}

		#endregion IMessagePart Implementation

	}
}

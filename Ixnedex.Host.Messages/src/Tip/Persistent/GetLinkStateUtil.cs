/*
 * Holds the link state of one target MAC address as change-notifying properties (Enabled, Blocked
 * and Registered) and refreshes them from the OLT. TryGet sends a GetLinkStateRequest for the
 * current Target over the stored connection. Only when that succeeds does it copy the reply into
 * the properties, which raise PropertyChanged for each value that differs. Get does the same but
 * throws on error. Pack, Unpack, Clone and Equals all cover the same four values, so clones share
 * the connection and equality ignores it.
 */
using System;
using System.ComponentModel;

using Utilities;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public partial class GetLinkStateUtil : PackableNotifyBase, ICloneable, IEquatable<GetLinkStateUtil>
	{
		#region Private Members

		/// <summary>
		/// TryGet sends over this connection. It is null when the object is built with the
		/// parameterless constructor until ReInitializeOltConnection sets it.
		/// </summary>
		private OltCommunication         olt;

		#endregion	// Private Members

		#region Public Properties

		private MacAddress             target;
		public MacAddress             Target
		{
			get { return target; }
			set
			{
				// Assigning an equal value returns early without raising PropertyChanged. Null is
				// rejected only after this equality check.
				if (value == this.Target) return;
				if (value == null) throw new ArgumentNullException();
				target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		private bool                   enabled;
		public bool                   Enabled
		{
			get { return enabled; }
			set
			{
				if (value == this.Enabled) return;
				enabled = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Enabled"));
			}
		}

		private bool                   blocked;
		public bool                   Blocked
		{
			get { return blocked; }
			set
			{
				if (value == this.Blocked) return;
				blocked = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Blocked"));
			}
		}

		private bool                   registered;
		public bool                   Registered
		{
			get { return registered; }
			set
			{
				if (value == this.Registered) return;
				registered = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Registered"));
			}
		}

		#endregion	// Public Properties

		#region Constructor/Clone

		public GetLinkStateUtil(OltCommunication olt)
		{
			this.ReInitializeOltConnection(olt);

            // Target starts as a new MacAddress rather than null, so Pack, Unpack, Equals and
            // Clone can call into it directly.
            target = new MacAddress();
			// new bool() is false, so all three flags start cleared.
			enabled = new bool();
			blocked = new bool();
			registered = new bool();
		}

		public GetLinkStateUtil() : this((OltCommunication)null) { }

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public GetLinkStateUtil Clone()
		{
			// The clone gets the same connection, but its own copy of Target, so unpacking into
			// one object's Target leaves the other's unchanged.
			GetLinkStateUtil clone = new GetLinkStateUtil(this.olt);
			
			clone.target = this.target.Clone();
			clone.enabled = this.enabled;
			clone.blocked = this.blocked;
			clone.registered = this.registered;

			return clone;
		}

		object ICloneable.Clone() { return this.Clone(); }

		#endregion	// Constructor/Clone

		#region Public Accessors

		public bool Equals(GetLinkStateUtil other)
		{
			if ((object)other == null) return false;
            // Checks Target first, then the three flags. The first mismatch falls through to
            // return false.
            if (this.Target.Equals(other.Target))
            {
                if (this.Enabled.Equals(other.Enabled))
                {
                    if (this.Blocked.Equals(other.Blocked))
                    {
                        if (this.Registered.Equals(other.Registered))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
		}

		#endregion	// Public Accessors

		#region Public Methods

		public override void Pack(System.IO.BinaryWriter writer)
		{
            // Pack message structure/fields
            this.Target.Pack(writer);
            // BinaryWriter writes each bool as one byte, so the three flags take 3 bytes after
            // Target's bytes.
            writer.Write(this.Enabled);
            writer.Write(this.Blocked);
            writer.Write(this.Registered);
		}

		/// <summary>
		/// Target is unpacked into the existing object without going through its setter, so no
		/// PropertyChanged is raised for it. Any failure is rethrown as a MessageUnpackException
		/// that names the field and drops the original exception, and fields read before the
		/// failure keep their new values.
		/// </summary>
		public override void Unpack(System.IO.BinaryReader reader)
		{
            // Unpack message fields
            try { this.Target.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("Target"); }
			try { this.Enabled = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("Enabled"); }
			try { this.Blocked = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("Blocked"); }
			try { this.Registered = reader.ReadBoolean(); }
			catch (Exception) { throw new MessageUnpackException("Registered"); }
		}

		#endregion	// Public Methods

		#region OLT Interaction

		public void Get()
		{
			this.TryGet().ThrowErrorExceptions();
		}

		/// <summary>
		/// The request carries only the current Target. Errors come back in the result instead of
		/// being thrown.
		/// </summary>
		public GetLinkStateRequest.SendResult TryGet()
		{
			GetLinkStateRequest request = new GetLinkStateRequest();

			request.Target = this.Target;

			GetLinkStateRequest.SendResult response = request.TrySend(olt);

			// Copy response parameters into current util
			if (response.IsSuccess)
			{
				// On success Target is replaced by the response's value. On failure all four
				// properties keep their previous values.
				this.Target = response.Response.Target;
				this.Enabled = response.Response.Enabled;
				this.Blocked = response.Response.Blocked;
				this.Registered = response.Response.Registered;
			}

			return response;
		}

		#endregion	// OLT Interaction
	}
}

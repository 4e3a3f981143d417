using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class DeleteLinkSlaUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteLinkSlaUtil>
	{
		#region Invariants
		private OltCommunication olt;
		private Utilities.MacAddress target;
		#endregion

		#region Setup
		public DeleteLinkSlaUtil(OltCommunication olt)
		{
			// A null connection is accepted here. It must be set through ReInitializeOltConnection
			// before TryDelete is called.
			this.ReInitializeOltConnection(olt);
			this.target = new Utilities.MacAddress();
		}

		public DeleteLinkSlaUtil() : this(null) { }
		#endregion

		#region Properties
		/// <summary>
		/// Gets or set the Target field.
		/// </summary>
		/// <exception cref="ArgumentNullException">
		/// Thrown setting the property when the value is null.
		/// </exception>
		public Utilities.MacAddress Target
		{
			get { return this.target; }
			set
			{
				if (value == this.Target)
					return;
				if (value == null)
					throw new ArgumentNullException();
				this.target = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Target"));
			}
		}

		#endregion
		
		#region Public Methods

		/// <summary>
		/// Replaces the OLT communication connection or sets it to null.
		/// </summary>
		/// <param name="olt">Instance of the OltCommunication object used to communicate with the OLT</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		public void Delete()
		{
			TryDelete().ThrowErrorExceptions();
		}

		public DeleteLinkSlaRequest.SendResult TryDelete()
		{	
			// A new request is built from the current Target on every call.
			DeleteLinkSlaRequest request = new DeleteLinkSlaRequest();
		
			request.Target = this.Target;
			
			DeleteLinkSlaRequest.SendResult retVal = request.TrySend(olt);
	
			if (retVal.IsSuccess)
			{
			
				// Reached only on success, where SendResult has already required the reply's
				// Target to equal the request's Target.
				this.Target = retVal.Response.Target;
			
			}
			return retVal;
		}	

		#endregion
		
		#region IClonable Members
		public DeleteLinkSlaUtil Clone()
		{
			// The connection is shared with the clone, while Target is copied.
			DeleteLinkSlaUtil retVal = new DeleteLinkSlaUtil(olt);

			retVal.Target = this.Target.Clone();

			return retVal;
		}

		object ICloneable.Clone()
		{
			return Clone();
		}
		#endregion

		#region Equality and Comparison
		public bool Equals(DeleteLinkSlaUtil other)
		{
			if (other == null) return false;
			return (
				(this.Target.Equals(other.Target)) &&
				true);
		}
		#endregion

		#region Byte Packing
		// For each field, we serialize the data (in little endian format, however we must pay attention to the sizes because we don't want to potentially try and assign 2 bytes to a field that is 1 byte or something silly.
		public override void Pack(BinaryWriter writer)
		{
			Target.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try
			{
				// Only Target is read, so any bytes after the first six are left unread in the
				// stream.
				Target.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException("Target");
			}
		}
		#endregion

	}
}

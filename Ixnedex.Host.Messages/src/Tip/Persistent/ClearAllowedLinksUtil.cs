using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Wraps a single clear-allowed-links exchange for a stored port and connection.
	/// </summary>
	public class ClearAllowedLinksUtil : PackableNotifyBase, ICloneable, IEquatable<ClearAllowedLinksUtil>
	{
		#region Private Fields
		private OltCommunication olt;
		private PortLabel eponPort;
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Automatically binds to this instance.
		/// </summary>
		/// <param name="olt">The Olt.</param>
		public ClearAllowedLinksUtil(OltCommunication olt)
		{
			// The connection may be null, as with the parameterless constructor; it must be set
			// via ReInitializeOltConnection before sending.
			this.ReInitializeOltConnection(olt);
			eponPort = new PortLabel();
		}
		
		public ClearAllowedLinksUtil() : this(olt:null) { }
		#endregion
		
		#region Public Fields
		
		[Description("OLT EPON port")]
		[Category("Persistent")]
		public PortLabel EponPort
		{
			get { return eponPort; }
			set
			{
				if (value == this.EponPort) return;
				if (value == null) throw new ArgumentNullException();
				eponPort = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EponPort"));    
			}
		}
		
		#endregion
		
		#region Public Methods
		/// <summary>
		/// Replaces the olt client that commands are sent on.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Sends the command(s) to the Olt and throws MessageFrameworkOperationException if any errors or unexpected response are encountered.
		/// </summary>
		public void Send()
		{
			TrySend().ThrowErrorExceptions();
		}

		/// <summary>
		/// Sends the command(s) to the Olt and returns the results. Does not throw any exceptions.
		/// </summary>
		public ClearAllowedLinksRequest.SendResult TrySend()
		{
			ClearAllowedLinksRequest request = new ClearAllowedLinksRequest();
			// The request shares this instance's port label rather than a copy.
			request.EponPort = this.EponPort;
			var ret = request.TrySend(this.olt);
				
			if (ret.IsSuccess)
			{
				// On success the port is replaced with the one the OLT echoed, which the
				// SendResult check has already shown to be equal.
				this.EponPort = ret.Response.EponPort;
			}

			return ret;
		}
		#endregion
		
		#region ICloneable support
		/// <summary>
		/// Creates an identical copy of this instance bound to the same olt connection
		/// </summary>
		public ClearAllowedLinksUtil Clone()
		{
			// The copy is bound to the same connection, but its port is cloned.
			ClearAllowedLinksUtil ret = new ClearAllowedLinksUtil(olt);
			ret.EponPort = this.EponPort.Clone();
			return ret;
		}
		
		object ICloneable.Clone()
		{
			return this.Clone();
		}
		#endregion
		
		#region IEquatable support

		/// <summary>
		/// Compares the values of this instance against another.
		/// </summary>
		public bool Equals(ClearAllowedLinksUtil other)
		{
			if (other == null) return false;
			if (EponPort.Equals(other.EponPort)) return true;
			return false;
		}
		#endregion
		
		#region Serialization		
		public override void Pack(BinaryWriter writer)
		{
			this.EponPort.Pack(writer);
		}
		
		public override void Unpack(BinaryReader reader)
		{
			try { this.EponPort.Unpack(reader); }
			catch (Exception) { throw new MessageUnpackException("EponPort"); }
		}
		
		#endregion
	}
}

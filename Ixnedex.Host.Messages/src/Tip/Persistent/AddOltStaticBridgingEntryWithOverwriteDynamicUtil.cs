using System;
using System.ComponentModel;
using System.IO;
using System.Collections.Generic;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// A persistent wrapper for the AddOltStaticBridgingEntryWithOverwriteDynamic message.
	/// </summary>
	public class AddOltStaticBridgingEntryWithOverwriteDynamicUtil : PackableNotifyBase, ICloneable, IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicUtil>
	{
		#region Private variables
		private MacAddress link;
		private MacAddress targetMac;
		/// <summary>
		/// This may be null when the parameterless constructor is used; TryAdd passes it to TrySend
		/// unchecked.
		/// </summary>
		private OltCommunication olt;
		#endregion // Private variables
		
		
		#region Constructors
		/// <summary>
		/// Initializes a new AddOltStaticBridgingEntryWithOverwriteDynamicUtil.
		/// </summary>
		/// <param name="olt">The OltCommunication object to use.</param>
		public AddOltStaticBridgingEntryWithOverwriteDynamicUtil(OltCommunication olt)
		{
			// The connection is set before the MAC fields are created; neither step depends on the
			// other.
			this.ReInitializeOltConnection(olt);
this.link = new MacAddress();
this.targetMac = new MacAddress();
		}

		/// <summary>
		/// Initializes a new AddOltStaticBridgingEntryWithOverwriteDynamicUtil.
		/// </summary>
		public AddOltStaticBridgingEntryWithOverwriteDynamicUtil() : this(null)
		{
}
		#endregion // Constructors

		#region Properties
		/// <summary>
		/// Link to add bridging entry to
		/// </summary>
		public MacAddress Link
		{
			get { return this.link; }
			set
			{
				// Same setter rules as the message types: no event on the same instance, and null
				// is refused.
				if (value == this.Link) return;
				if (value == null) throw new ArgumentNullException();
				this.link = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Link"));
			}
		}


		/// <summary>
		/// Static bridigng to add
		/// </summary>
		public MacAddress TargetMac
		{
			get { return this.targetMac; }
			set
			{
				if (value == this.TargetMac) return;
				if (value == null) throw new ArgumentNullException();
				this.targetMac = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("TargetMac"));
			}
		}
		
		#endregion // Properties

		#region Methods
		
		/// <summary>
		/// Voids the connection to the OLT and reinitializes it with another OLT.
		/// </summary>
		/// <param name="olt">The new OltCommunication object to use.</param>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
		/// Adds the props to the table.
		/// </summary>
		/// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">Response data invalid or corrupt.</exception>
		/// <exception cref="Ixnedex.Host.OltCommunicationLib.OltTimeoutException">OLT failed to respond with a valid response.</exception>
		/// <exception cref="Ixnedex.Host.OltCommunicationLib.SendMessageFailedException">Send message failed.  Call failure message for details.</exception>
		/// <exception cref="System.NotSupportedException">OLT does not support this message ID. Chnage to valid OLT reply.</exception>		
		/// <exception cref="System.Net.Sockets.SocketException">Thrown when an error occurs while accessing the socket.</exception>
		public void Add()
		{
            // Add is TryAdd plus a throw on error, so Link has already been updated from the reply
            // before any throw.
            AddOltStaticBridgingEntryWithOverwriteDynamicRequest.SendResult result = this.TryAdd();
			result.ThrowErrorExceptions();
		}

		/// <summary>
		/// Adds the props to the table.
		/// </summary>
		/// <returns>The message response to the request.</returns>
		public AddOltStaticBridgingEntryWithOverwriteDynamicRequest.SendResult TryAdd()
		{
			AddOltStaticBridgingEntryWithOverwriteDynamicRequest request = new AddOltStaticBridgingEntryWithOverwriteDynamicRequest();
			// The request receives the same MacAddress instances, not clones.
			request.Link = this.Link;
			request.TargetMac = this.TargetMac;

			// The SendResult constructor throws IDFieldMismatchException if the reply's Link
			// differs, so this call can throw even in the Try form.
			AddOltStaticBridgingEntryWithOverwriteDynamicRequest.SendResult response = request.TrySend(this.olt);
			if (response.IsSuccess)
			{
				// Only on success is Link replaced by the echoed value, which the ID check has
				// already confirmed is equal.
				this.Link = response.Response.Link;
			}

			return response;
		}
		#endregion // Methods

        #region ICloneable Members
		/// <summary>
		/// Clones this instance.
		/// </summary>
		public AddOltStaticBridgingEntryWithOverwriteDynamicUtil Clone()
        {
            // The clone shares the same OltCommunication, while the MAC fields are deep-copied.
            AddOltStaticBridgingEntryWithOverwriteDynamicUtil clone = new AddOltStaticBridgingEntryWithOverwriteDynamicUtil(this.olt);
clone.Link = this.Link.Clone();
clone.TargetMac = this.TargetMac.Clone();
return clone;
        }

        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion // ICloneable Members


        #region IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicUtil> Members

        /// <summary>
		/// Returns a value indicating whether this instance is equal to a specific object.
        /// </summary>
		/// <param name="other">The object to compare with this instance.</param>
        /// <returns>
		/// true if the value parameter equals the value of this instance; otherwise, false.
		/// </returns>
		public bool Equals(AddOltStaticBridgingEntryWithOverwriteDynamicUtil other)
        {
            if (other == null) return false;
            // The connection does not take part in equality; only Link and TargetMac are compared.
            return this.Link.Equals(other.Link) && this.TargetMac.Equals(other.TargetMac);
        }

        #endregion // IEquatable<AddOltStaticBridgingEntryWithOverwriteDynamicUtil> Members

        #region byte packing

        /// <summary>
        /// Packs this instance into a BinaryWriter.
        /// </summary>
        /// <param name="writer">
		/// The BinaryWriter to pack this instance into.
        /// </param>
        public override void Pack(BinaryWriter writer)
        {
// This is the same byte layout as the request: Link, then TargetMac, 12 bytes in all.
this.Link.Pack(writer);
this.TargetMac.Pack(writer);
}
        
        /// <summary>
        /// Unpacks this instance from a BinaryReader.
        /// </summary>
        /// <param name="reader">        
		/// The BinaryReader to unpack this instance from.
        /// </param>
        /// <exception cref="Ixnedex.Host.MessageFramework.MessageUnpackException">        
        /// Failed to to unpack data from BinaryReader.
        /// </exception>
        public override void Unpack(BinaryReader reader)
        {
try
{
// Each field fails with its own name so that a corrupt record shows which field broke.
this.Link.Unpack(reader);
}
catch(Exception)
{
throw new MessageUnpackException("Link");
}
try
{
this.TargetMac.Unpack(reader);
}
catch(Exception)
{
throw new MessageUnpackException("TargetMac");
}
}
        #endregion // byte packing
	}
}

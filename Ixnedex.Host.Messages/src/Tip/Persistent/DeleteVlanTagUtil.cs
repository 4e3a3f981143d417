/*
 * Keeps the fields of a VLAN tag delete, Link and NetworkVlan, with an OltCommunication
 * connection, so the delete can be repeated through one object. TryDelete builds a
 * DeleteVlanTagRequest from the current values and sends it. On success it copies the reply's Link
 * back. Delete runs TryDelete and calls ThrowErrorExceptions on its result. Pack, Unpack and
 * Equals cover only the two fields; the connection is neither packed nor compared.
 */
using System;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunication = OltCommunicationLib.OltCommunication;
using MacAddress = Utilities.MacAddress;
using VlanTag = Utilities.VlanTag;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	public class DeleteVlanTagUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteVlanTagUtil>
	{
		#region Fields

		/// <summary>
		/// May be null after the parameterless constructor until ReInitializeOltConnection supplies
		/// a connection.
		/// </summary>
		private OltCommunication olt;

		private MacAddress link;
		private VlanTag networkVlan;
	
		#endregion
		#region Constructors and Copy constructors

		public DeleteVlanTagUtil(OltCommunication olt)
		{
			// Sets the connection through the same method used later to replace it.
			this.ReInitializeOltConnection(olt);

			this.link = new MacAddress();
			this.networkVlan = new VlanTag();
		}

		/// <summary>
		/// Passes null as the connection; a connection has to be set before TryDelete is called.
		/// </summary>
		public DeleteVlanTagUtil()
			: this(null)
		{
		}

		#endregion
		#region Properties

		public MacAddress Link
		{
			get
			{
				return this.link;
			}
            set
            {
                // An equal value returns early, so no PropertyChanged event fires; null is then
                // rejected.
                if (value == this.Link)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.link = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Link"));
            }
		}

		public VlanTag NetworkVlan
		{
			get
			{
				return this.networkVlan;
			}
            set
            {
                // Same early return on an equal value before rejecting null.
                if (value == this.NetworkVlan)
                {
                    return;
                }
                
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                
                this.networkVlan = value;
                OnPropertyChanged(new PropertyChangedEventArgs("NetworkVlan"));
            }
		}

		#endregion
		#region Methods

		public void ReInitializeOltConnection(OltCommunication olt)
		{
			// Replaces the connection used by later TryDelete and Delete calls.
			this.olt = olt;
		}

		public void Delete()
		{
			// Any error carried by the result is raised through ThrowErrorExceptions.
			this.TryDelete().ThrowErrorExceptions();
		}

		public DeleteVlanTagRequest.SendResult TryDelete()
		{
			DeleteVlanTagRequest request = new DeleteVlanTagRequest();
			// Assigns this object's current Link and NetworkVlan instances to the request without
			// cloning them.
			request.Link = this.Link;
			request.NetworkVlan = this.NetworkVlan;

			// The request's SendResult rejects a successful reply whose Link differs, so a
			// returned success already carries a matching Link.
			DeleteVlanTagRequest.SendResult result = request.TrySend(this.olt);
			if (result.IsSuccess)
			{
				// Goes through the setter, so PropertyChanged is raised only when the reply's
				// value is not equal to the current one.
				this.Link = result.Response.Link;
			}

			return result;
		}

		#endregion
		#region clone

		public new DeleteVlanTagUtil Clone()
		{
			// The clone shares this object's connection but receives cloned Link and NetworkVlan.
			DeleteVlanTagUtil clone = new DeleteVlanTagUtil(this.olt);

			clone.Link = this.Link.Clone();
			clone.NetworkVlan = this.NetworkVlan.Clone();

			return clone;
		}

		object ICloneable.Clone()
		{
			return this.Clone();
		}

		#endregion
		#region equals

		public bool Equals(DeleteVlanTagUtil other)
		{
			if (other == null)
				return false;

			// Compares only Link and NetworkVlan; two utils with different connections can still
			// be equal.
			return 
				this.Link.Equals(other.Link) &&
				this.NetworkVlan.Equals(other.NetworkVlan);
		}

		#endregion
		#region Overrides

		public override void Pack(BinaryWriter writer)
		{
			// Link is written before NetworkVlan, the order Unpack reads.
			this.Link.Pack(writer);
			this.NetworkVlan.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
            // Each field is unpacked in its own try block, so the MessageUnpackException names the
            // field that failed.
            try
            {
                this.Link.Unpack(reader);
            }
            catch(Exception)
            {
                throw new Host.MessageFramework.MessageUnpackException("Link");   
            }

            try
            {
                this.NetworkVlan.Unpack(reader);
            }
            catch(Exception)
            {
                throw new Host.MessageFramework.MessageUnpackException("NetworkVlan");   
            }
		}

		#endregion


	}

}

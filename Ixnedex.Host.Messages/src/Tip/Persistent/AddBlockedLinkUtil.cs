using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using System;
using Utilities;
using System.IO;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
	/// <summary>
	/// Holds a blocked link and adds it to the OLT
	/// using AddBlockedLink requests.
	/// </summary>
	public class AddBlockedLinkUtil : PackableNotifyBase, IEquatable<AddBlockedLinkUtil>, ICloneable
	{
		private OltCommunication olt;
		private PortLabel eponPort;
		private MacAddress linkReg;

		/// <summary>
		/// A null channel is accepted here, but TryAdd sends on whatever channel is held, so it has
		/// to be set before sending.
		/// </summary>
		public AddBlockedLinkUtil(OltCommunication olt)
		{
			ReInitializeOltConnection(olt);
			eponPort = new PortLabel();
			linkReg = new MacAddress();
		}

		public AddBlockedLinkUtil()
            : this(null)
		{
		}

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

		public MacAddress LinkReg
		{
			get { return linkReg; }
			set
			{
				if (value == this.LinkReg) return;
				if (value == null) throw new ArgumentNullException();

				linkReg = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LinkReg"));
			}
		}

		/// <summary>
        /// Sets the OLT communication object used in all future
        /// operations.
		/// </summary>
		public void ReInitializeOltConnection(OltCommunication olt)
		{
			this.olt = olt;
		}

		/// <summary>
        /// Adds the item by sending an AddBlockedLink
        /// request to the OLT.
        /// </summary>
		/// <remarks>
        /// As a side effect, all of the instances's 
        /// PropertyChanged() events are called.
        /// </remarks>
		public void Add()
		{
			TryAdd().ThrowErrorExceptions();
		}

		/// <summary>
        /// Attempts to add by sending an AddBlockedLink
        /// request to the OLT.
        /// </summary>
        /// <remarks>
        /// If the operation succeeds, this will update this instance
        /// with the returned ID.  
        /// 
        /// As a side effect, all of the instances's
        /// PropertyChanged() events are called.
        /// </remarks>
		public AddBlockedLinkRequest.SendResult TryAdd()
		{
			// The request takes the current field objects by reference rather than as clones.
			AddBlockedLinkRequest request = new AddBlockedLinkRequest();
			request.EponPort = this.EponPort;
			request.LinkReg = this.LinkReg;
			var result = request.TrySend(olt);

			// On success the port is replaced with the one the OLT returned; a failed send leaves
			// this instance unchanged.
			if (result.IsSuccess)
			{
				EponPort = result.Response.EponPort;
			}
			return result;
		}

		public AddBlockedLinkUtil Clone()
		{
			// The clone shares the same channel object but gets its own copies of the fields.
			AddBlockedLinkUtil result = new AddBlockedLinkUtil(this.olt);
			result.EponPort = this.EponPort.Clone();
			result.LinkReg = this.LinkReg.Clone();
			return result;
		}
		object ICloneable.Clone()
		{
			return Clone();
		}

		public bool Equals(AddBlockedLinkUtil other)
		{
			if (other == null) return false;
			return EponPort.Equals(other.EponPort)
				&& LinkReg.Equals(other.LinkReg);
		}

		/// <summary>
		/// Packs the same 14-byte layout as AddBlockedLinkRequest, port first and then link.
		/// </summary>
		public override void Pack(BinaryWriter writer)
		{
			EponPort.Pack(writer);
			LinkReg.Pack(writer);
		}

		public override void Unpack(BinaryReader reader)
		{
			try {
				EponPort.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("EponPort");
			}
			try {
				LinkReg.Unpack(reader);
			}
			catch (Exception) {
				throw new MessageUnpackException("LinkReg");
			}
		}
	}
}

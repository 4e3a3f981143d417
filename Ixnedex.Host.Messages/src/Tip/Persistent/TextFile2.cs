namespace Ixnedex.Host.Messages.Tip.Persistent
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages;
    using Ixnedex.Host.Messages.Tip;
    using Ixnedex.Host.Messages.Tip.Persistent;
    using Ixnedex.Host.Messages.Tip.Structures;
    using Ixnedex.Host.MessageFramework;
    using Utilities;

    /// <summary>
    /// Delete Onu Optical Power Save Utility Declaration
    /// </summary>
    public class DeleteOnuOpticalPowerSaveUtil : PackableNotifyBase, ICloneable, IEquatable<DeleteOnuOpticalPowerSaveUtil>
    {
        /// <summary>
        /// Creates a DeleteOnuOpticalPowerSaveUtil that sends its messages using this olt connection.
        /// </summary>
        /// <param name="olt">Olt to initialize this operation with</param>
        public DeleteOnuOpticalPowerSaveUtil(OltCommunication olt)
        {
            // The connection may be null, as with the parameterless constructor. TryDelete then
            // passes that null on to TrySend.
            this.ReInitializeOltConnection(olt);
            // Onu starts as an empty MacAddress, so the property is never null.
            this.onu = new MacAddress();
	        
        }
        /// <summary>
        /// Builds the helper without a connection. ReInitializeOltConnection must be called before
        /// Delete or TryDelete.
        /// </summary>
        public DeleteOnuOpticalPowerSaveUtil() : this(null) { }

       /// <summary>
       /// Tells this operation to send messages using the new OLT.
       /// </summary>
       /// <param name="olt">Olt to send messages to.</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            // Swaps the connection for later calls only. No message is sent here.
            this.olt = olt;
        }

        private OltCommunication olt;
        private MacAddress onu;

        /// <summary>
	    ///  Onu to delete from the power saving list
  	    /// </summary>
        public MacAddress Onu
        {
            get { return this.onu; }
            set
            {
                // The same reference is ignored without notification, and null throws. The field
                // therefore always holds a MacAddress.
                if (value == this.Onu) { return; }
                if (value == null) { throw new ArgumentNullException(); }
                this.onu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Onu"));
            }
        }

        /// <summary>
        /// Deletes the power saving configuration of the Onu
        /// </summary>
        public void Delete()
        {
	        // Failure status from the OLT becomes an exception. Use TryDelete to inspect the
	        // status instead.
	        this.TryDelete().ThrowErrorExceptions();
        }

        /// <summary>
        /// Deletes the power saving configuration of the Onu
        /// </summary>
        /// <remarks>
        /// Does not throw an exception if the operation fails.  You
        /// need to check the status code in the returned response object.
        /// </remarks>
        public DeleteOnuOpticalPowerSaveRequest.SendResult TryDelete()
        {
	        var request = new DeleteOnuOpticalPowerSaveRequest();
	        
			// The request shares this helper's MacAddress instance; it is not a copy.
			request.Onu = this.Onu;
	        
            // Uses whatever connection is current at call time, so ReInitializeOltConnection
            // between calls redirects the send.
            var result = request.TrySend(olt);

            // Onu is updated only on success, so after a failed delete it keeps its previous
            // value.
            if (result.IsSuccess)
            {
	    		// SendResult has already checked that the response Onu equals the request Onu.
	    		// This just adopts the response's instance.
	    		this.Onu = result.Response.Onu;
            }

            return result;
        }

        public DeleteOnuOpticalPowerSaveUtil Clone()
        {
            // The clone shares the same connection object but gets its own copy of Onu.
            DeleteOnuOpticalPowerSaveUtil clone = new DeleteOnuOpticalPowerSaveUtil(this.olt);
            clone.Onu = this.Onu.Clone();
            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        public bool Equals(DeleteOnuOpticalPowerSaveUtil other)
        {
            if ((object)other == null) { return false; }
            // The connection is not part of equality. Two helpers aimed at different OLTs but the
            // same Onu compare equal.
            return this.Onu.Equals(other.Onu);
        }

        public override void Pack(BinaryWriter writer)
        {
            // Only Onu is serialized. The connection is never packed.
            this.Onu.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Reads into the existing Onu instance, and any failure is reported as a
            // MessageUnpackException for "Onu".
            try { this.Onu.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Onu"); }
        }
    }
}
namespace Ixnedex.Host.Messages.Tip
{
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using OltCommunicationLib;
using Ixnedex.Host.Messages;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;
using Utilities;

	/// <summary>
	/// Shared body of a port label followed by a list of link LLIDs. DeleteAssignedLinkLlidRequest
	/// derives from it.
	/// </summary>
	public class GetAssignedLinkLlidResponseBase : PackableNotifyBase, IEquatable<GetAssignedLinkLlidResponseBase>
	{
	    public	GetAssignedLinkLlidResponseBase()
		{
            this.oltEponPort = new PortLabel();
            // The list starts empty, and its entry bounds are fixed by BoundedList's defaults
            // here.
            this.linkLlidList = new BoundedList<LinkLlid>();
		}
		/// <summary>
		/// Utility constructor.  Assigns all fields in the order they appear in the definition.
		/// </summary>
		/// <param name="oltEponPort">Set <see cref="OltEponPort"/></param>
		/// <param name="linkLlidList">Source of elements to add to <see cref="LinkLlidList"/></param>
	    public	GetAssignedLinkLlidResponseBase(PortLabel oltEponPort, IEnumerable<LinkLlid> linkLlidList) : this()
		{
            this.OltEponPort = oltEponPort;
            // Elements are added to the existing bounded list, so its limits apply, not those of
            // the source sequence.
            this.LinkLlidList.AddRange(linkLlidList);
		}
		/// <summary>
		/// Utility constructor.  Assigns all fields in the order they appear in the definition.
		/// </summary>
		/// <param name="oltEponPort">Set <see cref="OltEponPort"/></param>
		/// <param name="linkLlidList">Source of elements to add to <see cref="LinkLlidList"/></param>
	    public	GetAssignedLinkLlidResponseBase(PortLabel oltEponPort, params LinkLlid[] linkLlidList) : this()
		{
            this.OltEponPort = oltEponPort;
            this.LinkLlidList.AddRange(linkLlidList);
		}
	    private	PortLabel oltEponPort;
	    
	    public	PortLabel OltEponPort
		{
			get	{ return this.oltEponPort; }
			set	
			{
				if (value == this.OltEponPort)
				{
					return;
				}
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				this.oltEponPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
			}		
		}
	    private	BoundedList<LinkLlid> linkLlidList;
	    
	    public	BoundedList<LinkLlid> LinkLlidList
		{
			get	{ return this.linkLlidList; }
			set	
			{
				if (value == this.LinkLlidList)
				{
					return;
				}
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				// A replacement list must have the same minimum and maximum entry counts, so the
				// bounds set at construction cannot change.
				if (value.MinimumEntries != linkLlidList.MinimumEntries
					 || value.MaximumEntries != linkLlidList.MaximumEntries)
				{
					throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
				}
				this.linkLlidList = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("LinkLlidList"));
			}		
		}

#region Implementation of IEquatable<GetAssignedLinkLlidResponseBase>

		public	bool	Equals(GetAssignedLinkLlidResponseBase other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			// Compares list entries, not list references, so separately built lists with the same
			// LLIDs are equal.
			return this.OltEponPort.Equals(other.OltEponPort) && this.LinkLlidList.EntriesEqual(other.LinkLlidList);
		}

		public	override	void	Pack (BinaryWriter writer)
		{
			this.OltEponPort.Pack(writer);
			// No count prefix is written. The receiver learns the list length only from where the
			// stream ends.
			for (int i = 0; i < this.LinkLlidList.Count; ++i)
			{
				this.LinkLlidList[i].Pack(writer);
			}
		}

		public	override	void	Unpack(BinaryReader reader)
		{
			try
			{
				this.OltEponPort.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"OltEponPort");
			}
			try
			{
				// Clears any earlier contents so that repeated Unpack calls do not append.
				this.LinkLlidList.Clear();
				// Reads LinkLlid entries until the end of the stream, so the list must be the last
				// thing in the message. A trailing partial entry fails inside LinkLlid.Unpack.
				while (reader.BaseStream.Position < reader.BaseStream.Length)
				{
					LinkLlid linkLlid = new LinkLlid();
					linkLlid.Unpack(reader);
					this.LinkLlidList.Add(linkLlid);
				}
			}
			catch (MessageUnpackException ex)
			{
				// Only MessageUnpackException is wrapped here, keeping the inner failure path.
				// Other exceptions pass through unchanged.
				throw new MessageUnpackException(@"LinkLlidList", ex.FailurePath);
			}
		}
		
		public	virtual	int	GetByteLength ()
		{
			int sum = 0;
			// The port label packs to 8 bytes.
			sum += 8; //this.OltEponPort
			// Each LinkLlid is 8 bytes. For example, a port with 3 LLIDs gives 8 + 3 * 8 = 32
			// bytes.
			sum += 8 * this.LinkLlidList.Count; //this.LinkLlidList
			return sum;
		}
#endregion
	}
	public class	GetAssignedLinkLlidRequestBase : PackableNotifyBase, IEquatable<GetAssignedLinkLlidRequestBase>
	{
	    public	GetAssignedLinkLlidRequestBase()
		{
            // Starts with an empty PortLabel so Unpack has something to fill in.
            this.oltEponPort = new PortLabel();
		}
		/// <summary>
		/// Utility constructor.  Assigns all fields in the order they appear in the definition.
		/// </summary>
		/// <param name="oltEponPort">Set <see cref="OltEponPort"/></param>
	    public	GetAssignedLinkLlidRequestBase(PortLabel oltEponPort) : this()
		{
            
            this.OltEponPort = oltEponPort;
		}
	    private	PortLabel oltEponPort;
	    
	    public	PortLabel OltEponPort
		{
			get	{ return this.oltEponPort; }
			set	
			{
				// The same instance is ignored without an event, and null throws. The field is
				// never null.
				if (value == this.OltEponPort)
				{
					return;
				}
				if (value == null)
				{
					throw new System.ArgumentNullException();
				}
				this.oltEponPort = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("OltEponPort"));
			}		
		}

#region Implementation of IEquatable<GetAssignedLinkLlidRequestBase>

		public	bool	Equals(GetAssignedLinkLlidRequestBase other)
		{
			if (ReferenceEquals(null, other))
			{
				return false;
			}
			return this.OltEponPort.Equals(other.OltEponPort);
		}

		public	override	void	Pack (BinaryWriter writer)
		{
			// The body is just the port label, 8 bytes as counted in GetByteLength.
			this.OltEponPort.Pack(writer);
		}

		public	override	void	Unpack(BinaryReader reader)
		{
			try
			{
				this.OltEponPort.Unpack(reader);
			}
			catch (Exception)
			{
				throw new MessageUnpackException(@"OltEponPort");
			}
		}
		
		public	virtual	int	GetByteLength ()
		{
			int sum = 0;
			sum += 8; //this.OltEponPort
			return sum;
		}
#endregion
	}
}

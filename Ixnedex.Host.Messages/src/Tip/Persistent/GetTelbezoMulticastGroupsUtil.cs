using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Keeps the last queried port and its groups and sends the query through the held OLT
    /// connection. The connection may be null until ReInitializeOltConnection supplies one.
    /// </summary>
    public class GetTelbezoMulticastGroupsUtil
        : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoMulticastGroupsUtil>
    {
        #region Private Variables
        
        /// <summary>
        /// The OLT communication object that we use to communicate with the OLT
        /// </summary>
        private OltCommunication olt = null;

        /// <summary>
        ///  Target ONU port
        /// </summary>
        TelbezoOnuPortLabelBase targetPort;
        /// <summary>
        ///  List of multicast groups
        /// </summary>
        BoundedList<TelbezoMulticastGroupBase> groups;
        #endregion

        #region Constructors
        
        public GetTelbezoMulticastGroupsUtil(OltCommunication olt)
            : base()
        {
            ReInitializeOltConnection(olt);
            
            this.targetPort = new TelbezoOnuPortLabel21();
            // The list's bounds are fixed from here on, because the Groups setter only accepts
            // lists with the same minimum and maximum.
            this.groups = new BoundedList<TelbezoMulticastGroupBase>();
        }

        /// <summary>
        /// No connection yet; ReInitializeOltConnection must be called before Get or TryGet.
        /// </summary>
        public GetTelbezoMulticastGroupsUtil()
            : this(null)
        {
        }
        #endregion Constructors

        #region Public Properties
        
        /// <summary>
        /// Format: 
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabelBase TargetPort
        {
            get
            {
                return this.targetPort;
            }
            set
            {
                if (value == this.TargetPort)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetPort = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Format: 
        /// List of multicast groups
        /// </summary>
        public BoundedList<TelbezoMulticastGroupBase> Groups
        {
            get
            {
                return this.groups;
            }
            set
            {
                if (value == this.Groups)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                // Lists with other bounds are refused, so the response's list is accepted only
                // while its bounds match this one's.
                if (value.MinimumEntries != this.groups.MinimumEntries ||
                    value.MaximumEntries != this.groups.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.groups = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Groups"));
            }
        }
        #endregion Public Properties

        #region Public Methods
    
        /// <summary>
        /// Reinitializes the connection to the OLT to a new connection
        /// </summary>
        /// <param name="olt">The new connection to the OLT</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Throwing wrapper around TryGet.
        /// </summary>
        public void Get()
        {
            // Call Try* version and throw errors if the operation wasn't successful and if there are
            // any error exceptions.
            this.TryGet().ThrowErrorExceptions();
        }

        #region TryFunctions
    
        /// <summary>
        /// Local values are replaced only on success. A port mismatch has already thrown while the
        /// result was being built.
        /// </summary>
        public GetTelbezoMulticastGroupsRequest.SendResult TryGet()
        {
            // Build out the request message
            GetTelbezoMulticastGroupsRequest request = new GetTelbezoMulticastGroupsRequest();
            // The request shares this port object and does not get its own copy.
            request.TargetPort = this.TargetPort;

            // Send the message
            GetTelbezoMulticastGroupsRequest.SendResult result = request.TrySend(this.olt);

            // Update local variables if things were successful
            if (result.IsSuccess)
            {
                // Update local ID fields if the response was a success.  We're doing this so that
                // the user can see the ID that was actually set with this response.
                    this.TargetPort = result.Response.TargetPort;
                
                // Takes the response's list instance, not a copy, so later changes to the response
                // show up here.
                this.Groups = result.Response.Groups;
                
            }

            // Return the result object so the user can see this call's error information
            // and the value that was returned from the OLT.
            return result;
        }
        #endregion TryFunctions

        #region Clone
        
        /// <summary>
        /// The copy shares the OLT connection but gets its own cloned port and list.
        /// </summary>
        public GetTelbezoMulticastGroupsUtil Clone()
        {
            GetTelbezoMulticastGroupsUtil clone =
                new GetTelbezoMulticastGroupsUtil(this.olt);

            clone.TargetPort = (TelbezoOnuPortLabelBase)this.TargetPort.Clone();
            clone.Groups = this.Groups.Clone();

            return clone;
        }
        #endregion Clone

        #region IEquatable Methods
        
        object ICloneable.Clone()
        { 
            return this.Clone();  
        }

        /// <summary>
        /// Compares the port and the group entries; the connection does not take part.
        /// </summary>
        public bool Equals(GetTelbezoMulticastGroupsUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.TargetPort.Equals(other.TargetPort) &&
                this.Groups.EntriesEqual(other.Groups));
        }
        #endregion IEquatable Methods

        #region Packing/Unpacking
        
        /// <summary>
        /// Same layout as the response: port, then groups with no count.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);

            for (int i = 0; i < this.Groups.Count; ++i)
            {
                this.Groups[i].Pack(writer);
            }
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort =  TelbezoOnuPortLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException(
                    "TargetPort", e.FailurePath);
            }

            try
            {
                // Clears the current list, which may be the very instance a response object handed
                // over.
                this.Groups.Clear();

                // Stops at the end of the stream, so this must be the last thing written to that
                // stream.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    TelbezoMulticastGroupBase entryInList = TelbezoMulticastGroupBase.StaticUnpack(reader);
                    this.Groups.Add(entryInList);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException(
                    "Groups", e.FailurePath);
            }
            
        }
        #endregion Packing/Unpacking
        #endregion Public Methods
    }
}

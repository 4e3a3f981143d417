using System;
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
    /// Keeps the last target and fast leave state and sends the query through the held OLT
    /// connection. The connection may be null until ReInitializeOltConnection supplies one.
    /// </summary>
    public class GetTelbezoOnuFastLeaveStateUtil
        : PackableNotifyBase, ICloneable, IEquatable<GetTelbezoOnuFastLeaveStateUtil>
    {
        #region Private Variables
        
        /// <summary>
        /// The OLT communication object that we use to communicate with the OLT
        /// </summary>
        private OltCommunication olt = null;

        /// <summary>
        /// Target ONU
        /// </summary>
        MacAddress targetOnu;

        /// <summary>
        /// Whether or not fast leave is enabled
        /// </summary>
        TelbezoOnuFastLeaveState fastLeaveEnabled;
        #endregion

        #region Constructors
        
        public GetTelbezoOnuFastLeaveStateUtil(OltCommunication olt)
            : base()
        {
            // Only stores the reference; nothing is sent until Get or TryGet is called.
            ReInitializeOltConnection(olt);
            
            this.targetOnu = new MacAddress();
            // The state starts at the enum's zero value until a successful query replaces it.
            this.fastLeaveEnabled = (TelbezoOnuFastLeaveState)0;
        }

        /// <summary>
        /// Builds a helper with no connection; ReInitializeOltConnection must be called before Get
        /// or TryGet.
        /// </summary>
        public GetTelbezoOnuFastLeaveStateUtil()
            : this(null)
        {
        }
        #endregion Constructors

        #region Public Properties
        
        /// <summary>
        /// Format: 
        /// Target ONU MAC address
        /// </summary>
        public MacAddress TargetOnu
        {
            get
            {
                return this.targetOnu;
            }
            set
            {
                // Comparing before the null check means assigning null while the field already
                // holds null returns quietly instead of throwing.
                if (value == this.TargetOnu)
                {
                    return;
                }

                if (value == null)
                {
                    throw new System.ArgumentNullException();
                }

                this.targetOnu = value;
                // Listeners are notified only when the value really changes, so unchanged
                // assignments raise no event.
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Format: 
        /// Whether or not fast leave is enabled
        /// </summary>
        public TelbezoOnuFastLeaveState FastLeaveEnabled
        {
            get
            {
                return this.fastLeaveEnabled;
            }
            set
            {
                // Equal values return early, so PropertyChanged fires only on a real change.
                if (value == this.FastLeaveEnabled)
                {
                    return;
                }

                this.fastLeaveEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FastLeaveEnabled"));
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
        /// Throws through the result's error exceptions instead of handing back a result for the
        /// caller to inspect.
        /// </summary>
        public void Get()
        {
            // Call Try* version and throw errors if the operation wasn't successful and if there are
            // any error exceptions.
            this.TryGet().ThrowErrorExceptions();
        }

        #region TryFunctions
    
        /// <summary>
        /// Sends the query with the current target. Local values are overwritten only on success,
        /// so a failed call leaves the last good values and still returns the error details.
        /// </summary>
        public GetTelbezoOnuFastLeaveStateRequest.SendResult TryGet()
        {
            // Build out the request message
            GetTelbezoOnuFastLeaveStateRequest request = new GetTelbezoOnuFastLeaveStateRequest();
            // The request shares this MacAddress instance and does not get its own copy.
            request.TargetOnu = this.TargetOnu;
			

            // Send the message
            GetTelbezoOnuFastLeaveStateRequest.SendResult result = request.TrySend(this.olt);

            // Update local variables if things were successful
            if (result.IsSuccess)
            {
                // Update local ID fields if the response was a success.  We're doing this so that
                // the user can see the ID that was actually set with this response.
                    this.TargetOnu = result.Response.TargetOnu;
                
                // Through the property setter, so PropertyChanged fires only when the returned
                // state differs from the stored one.
                this.FastLeaveEnabled = result.Response.FastLeaveEnabled;
                
            }

            // Return the result object so the user can see this call's error information
            // and the value that was returned from the OLT.
            return result;
        }
        #endregion TryFunctions

        #region Clone
        
        /// <summary>
        /// The copy shares the same OLT connection but gets its own cloned MAC address, so editing
        /// one helper's target leaves the other alone.
        /// </summary>
        public GetTelbezoOnuFastLeaveStateUtil Clone()
        {
            GetTelbezoOnuFastLeaveStateUtil clone =
                new GetTelbezoOnuFastLeaveStateUtil(this.olt);

            clone.TargetOnu = this.TargetOnu.Clone();
            clone.FastLeaveEnabled = this.FastLeaveEnabled;

            return clone;
        }
        #endregion Clone

        #region IEquatable Methods
        
        object ICloneable.Clone()
        { 
            return this.Clone();  
        }

        /// <summary>
        /// Equality covers only the target and the state; the OLT connection is ignored.
        /// </summary>
        public bool Equals(GetTelbezoOnuFastLeaveStateUtil other)
        {
            if (other == null)
            {
                return false;
            }

            return (this.TargetOnu.Equals(other.TargetOnu) &&
                this.FastLeaveEnabled.Equals(other.FastLeaveEnabled));
        }
        #endregion IEquatable Methods

        #region Packing/Unpacking
        
        /// <summary>
        /// Layout: the MAC address, then the state as one byte. Unpack reads it back in the same
        /// order.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetOnu.Pack(writer);
            // The state is narrowed to a byte, so any enum value above 255 would lose its upper
            // bits.
            writer.Write((byte)this.FastLeaveEnabled);
        }

        public override void Unpack(BinaryReader reader)
        {
            // Unpacks in place into the existing MacAddress instance, so anything sharing it sees
            // the new value too.
            try
            {
                this.TargetOnu.Unpack(reader);
            }
            catch (Exception)
            {
                // The original exception is dropped, and only the name of the failing field is
                // reported.
                throw new MessageUnpackException(
                    "TargetOnu");
            }

            try
            {
                // Any byte is cast as it stands, so values the enum does not name are kept without
                // a check.
                this.FastLeaveEnabled = (TelbezoOnuFastLeaveState)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                    "FastLeaveEnabled");
            }
        }
        #endregion Packing/Unpacking
        #endregion Public Methods
    }
}

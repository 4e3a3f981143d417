namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using OltCommunicationLib;



    /// <summary>
    /// Provides a stateful group of these Persistent Scratchpad.
    /// </summary>
    public class UniversalScratchPadUtil : PackableNotifyBase, ICloneable, IEquatable<UniversalScratchPadUtil>
    {
        /// <summary>
        /// The connection may be null when the default constructor is used. Get and Set pass it to
        /// the send call without checking it.
        /// </summary>
        OltCommunication olt;
        private BoundedList<byte> val;

        /// <summary>
        /// Create this complex for the given Olt as a basis
        /// </summary>
        public UniversalScratchPadUtil(OltCommunication olt)
        {
            // The connection is set before the value, so callers can swap it later through
            // ReInitializeOltConnection without rebuilding the object.
            ReInitializeOltConnection(olt);
                        // Starts with a 512/512 bounded list. The Val setter then accepts only
                        // lists with those same bounds.
                        this.val = new BoundedList<byte>(
                512, 512);
            
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public UniversalScratchPadUtil()
            : this(null)
        {
        }
        /// <summary>
        /// Value
        /// </summary>
		
        public BoundedList<byte> Val
        {
            get
            {
                return this.val;
            }
            set
            {
                // Assigning the same instance returns early, so no change event is raised.
                if (Object.ReferenceEquals(value, this.Val))
                {
                    // nothing has changed, let's leave
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // A replacement must keep the 512/512 bounds. This keeps Pack and Unpack at a
                // fixed 512 bytes.
                if (value.MinimumEntries != this.val.MinimumEntries ||
                    value.MaximumEntries != this.val.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                this.val = value; 
            	// The event is raised only after the new list is stored, so handlers read the new
            	// value.
            	OnPropertyChanged(new PropertyChangedEventArgs("Val"));
            }
        }
        
        /// <summary>
        /// Only the target connection changes. The held value stays as it is.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send a GetUniversalScratchPadRequest and update from the result.
        /// Will throw exceptions unless it works.
        /// </summary>
        public void Get()
        {
            // Goes through TryGet, so Val is updated only when the send succeeded, before any
            // error is thrown.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send a GetUniversalScratchPadRequest and update from the result.
        /// </summary>
        public GetUniversalScratchPadRequest.SendResult TryGet()
        {
            // compose the request
            GetUniversalScratchPadRequest request = new GetUniversalScratchPadRequest();
            // send it to the ONU
            GetUniversalScratchPadRequest.SendResult result = request.TrySend(olt);
            // On failure Val keeps its previous contents.
            if (result.IsSuccess)
            {
                // This goes through the setter, so a response list with other bounds throws here.
                this.Val = result.Response.Val;
            }
            return result;
        }

        /// <summary>
        /// Send a SetUniversalScratchPadRequest.
        /// Will throw exceptions unless it works.
        /// </summary>
        public void Set()
        {
            // Errors are thrown only after the send has been attempted.
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a SetUniversalScratchPadRequest.
        /// </summary>
        public SetUniversalScratchPadRequest.SendResult TrySet()
        {
            // compose the request
            SetUniversalScratchPadRequest request = new SetUniversalScratchPadRequest();
            // populate it
            request.Val = this.Val;
            // send it to the ONU
            SetUniversalScratchPadRequest.SendResult result = request.TrySend(olt);
            
            // The request shares this object's list, not a copy.
            return result;
        }

        #region IEquatable<UniversalScratchPadUtil> Members
        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        public UniversalScratchPadUtil Clone()
        {
            // the constructor does a deep copy, then we do our enumber et al.
            UniversalScratchPadUtil other = new UniversalScratchPadUtil(this.olt);
            
            // The copy gets its own list, so later edits to either object do not affect the other.
            // The connection is shared.
            other.Val = this.Val.Clone();

            return other;
        }

        #endregion

        #region ICloneable Members


        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion


        #region IEquatable Members

        /// <summary>
        /// Determines if the contents of this object and the contents of another object of the 
        /// <see cref="UniversalScratchPadUtil"/> type are the same.
        /// 
        /// This equality includes all elements, statistics and the like.
        /// This may have unexpected behaviors if you don't expect volatile or statistical
        /// fields to not be considered, such as remote ids, management state, and poll effectiveness.
        /// </summary>
        /// <param name="other">The other <see cref="UniversalScratchPadUtil"/> object to compare to.</param>
        /// <returns>True if the objects are identical, false otherwise.</returns>
        public bool Equals(UniversalScratchPadUtil other)
        {
            // testing for null is good, ensure the other type is the same.
            if (other == null)
            {
                return false;
            }
            
            // Only the bytes are compared. The connection is not part of equality.
            return

                this.Val.EntriesEqual(other.Val);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packer/bulk copy version of a byte serializer for <see cref="UniversalScratchPadUtil"/>
        /// </summary>
        /// <param name="writer">The existing <see cref="System.IO.BinaryWriter"/></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Writes one byte per entry with no length prefix. With the fixed bounds this is
            // always 512 bytes.
            for (int i = 0; i < this.Val.Count; i++)
            {
                // write immediate items to the message
                writer.Write(this.Val[i]);
            }
        }

        /// <summary>
        /// Packer/bulk copy version of a byte deserializer for <see cref="UniversalScratchPadUtil"/>
        /// </summary>
        /// <param name="reader">The existing <see cref="System.IO.BinaryReader"/></param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Reads into the existing list, one byte per current entry, so the list size
                // decides how many bytes are read.
                for (int i = 0; i < this.Val.Count; i++)
                {
 					this.Val[i] = reader.ReadByte();
                 }
 			}
            catch(Exception)
            {
                // Any read failure, including a short stream, is reported as a failure of the Val
                // field.
                throw new MessageUnpackException("Val");
            }

        }
        #endregion
    }
}

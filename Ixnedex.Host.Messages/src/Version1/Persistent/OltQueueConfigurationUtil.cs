namespace Ixnedex.Host.Messages.Version1.Persistent
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.IO;
    using Ixnedex.Host.MessageFramework;
    using Utilities;
    using OltCommunicationLib;
    using Ixnedex.Host.Messages.Version1.Structures;



    /// <summary>
    /// Provides a stateful group of these Persistent OltQueueConfiguration.
    /// </summary>
    public class OltQueueConfigurationUtil : PackableNotifyBase, ICloneable, IEquatable<OltQueueConfigurationUtil>
    {
        /// <summary>
        /// May be null after the default constructor. Get and Set pass it to the send call without
        /// checking it.
        /// </summary>
        OltCommunication olt;
        private OltOneQueueConfig upUni;
        private OltOneQueueConfig dnUni;
        private OltOneQueueConfig dnMulti;

        /// <summary>
        /// Create this complex for the given Olt as a basis
        /// </summary>
        public OltQueueConfigurationUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);
                        // Each configuration starts as its own new instance, so the properties are
                        // never null.
                        this.upUni = new OltOneQueueConfig();
            this.dnUni = new OltOneQueueConfig();
            this.dnMulti = new OltOneQueueConfig();
            
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public OltQueueConfigurationUtil()
            : this(null)
        {
        }
        /// <summary>
        /// Upstream unicast queue configuration
        /// </summary>
		
        public OltOneQueueConfig UpUni
        {
            get
            {
                return this.upUni;
            }
            set
            {
                // Assigning the same instance returns early, so no change event is raised.
                if (Object.ReferenceEquals(value, this.UpUni))
                {
                    // nothing has changed, let's leave
                    return;
                }
                // Null is rejected, so Pack, Unpack and Equals can read the field without checking
                // it.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

            	// Stored first, then announced, so handlers see the new value.
            	this.upUni = value; 
            	OnPropertyChanged(new PropertyChangedEventArgs("UpUni"));
            }
        }
        /// <summary>
        /// Downstream unicast queue configuration
        /// </summary>
		
        public OltOneQueueConfig DnUni
        {
            get
            {
                return this.dnUni;
            }
            set
            {
                // Assigning the same instance returns early, so no change event is raised.
                if (Object.ReferenceEquals(value, this.DnUni))
                {
                    // nothing has changed, let's leave
                    return;
                }
                // Null is rejected, for the same reason as UpUni.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

            	this.dnUni = value; 
            	OnPropertyChanged(new PropertyChangedEventArgs("DnUni"));
            }
        }
        /// <summary>
        /// Downstream multicast queue configuration
        /// </summary>
		
        public OltOneQueueConfig DnMulti
        {
            get
            {
                return this.dnMulti;
            }
            set
            {
                // Assigning the same instance returns early, so no change event is raised.
                if (Object.ReferenceEquals(value, this.DnMulti))
                {
                    // nothing has changed, let's leave
                    return;
                }
                // Null is rejected, for the same reason as UpUni.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

            	this.dnMulti = value; 
            	OnPropertyChanged(new PropertyChangedEventArgs("DnMulti"));
            }
        }
        
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Send a GetOltQueueConfigurationRequest and update from the result.
        /// Will throw exceptions unless it works.
        /// </summary>
        public void Get()
        {
            // The values are updated only when the send succeeded. Errors are thrown after that.
            TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Send a GetOltQueueConfigurationRequest and update from the result.
        /// </summary>
        public GetOltQueueConfigurationRequest.SendResult TryGet()
        {
            // compose the request
            GetOltQueueConfigurationRequest request = new GetOltQueueConfigurationRequest();
            // send it to the ONU
            GetOltQueueConfigurationRequest.SendResult result = request.TrySend(olt);
            // On failure all three values keep their previous contents.
            if (result.IsSuccess)
            {
                // These use the setters, so each change raises its own event. They hold the
                // response's objects, not copies.
                this.UpUni = result.Response.UpUni;
                this.DnUni = result.Response.DnUni;
                this.DnMulti = result.Response.DnMulti;
            }
            return result;
        }

        /// <summary>
        /// Send a SetOltQueueConfigurationRequest.
        /// Will throw exceptions unless it works.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Sends a SetOltQueueConfigurationRequest.
        /// </summary>
        public SetOltQueueConfigurationRequest.SendResult TrySet()
        {
            // compose the request
            SetOltQueueConfigurationRequest request = new SetOltQueueConfigurationRequest();
            // populate it
            request.UpUni = this.UpUni;
            // The request shares these objects, not copies.
            request.DnUni = this.DnUni;
            request.DnMulti = this.DnMulti;
            // send it to the ONU
            SetOltQueueConfigurationRequest.SendResult result = request.TrySend(olt);
            
            return result;
        }

        #region IEquatable<OltQueueConfigurationUtil> Members
        /// <summary>
        /// Create an exact replica of this type.
        /// This replica IS a deep copy of all the components of this type.
        /// 
        /// Note that this relies on the tree after up to using a copy constructor.
        /// </summary>
        /// <returns>The newly created replica.</returns>
        public OltQueueConfigurationUtil Clone()
        {
            // the constructor does a deep copy, then we do our enumber et al.
            OltQueueConfigurationUtil other = new OltQueueConfigurationUtil(this.olt);
            
            // The copy owns its own configurations. The connection is shared.
            other.UpUni = this.UpUni.Clone();
            other.DnUni = this.DnUni.Clone();
            other.DnMulti = this.DnMulti.Clone();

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
        /// <see cref="OltQueueConfigurationUtil"/> type are the same.
        /// 
        /// This equality includes all elements, statistics and the like.
        /// This may have unexpected behaviors if you don't expect volatile or statistical
        /// fields to not be considered, such as remote ids, management state, and poll effectiveness.
        /// </summary>
        /// <param name="other">The other <see cref="OltQueueConfigurationUtil"/> object to compare to.</param>
        /// <returns>True if the objects are identical, false otherwise.</returns>
        public bool Equals(OltQueueConfigurationUtil other)
        {
            // testing for null is good, ensure the other type is the same.
            if (other == null)
            {
                return false;
            }
            
            // The three configurations are compared. The connection is not part of equality.
            return

                this.UpUni.Equals(other.UpUni) &&
                this.DnUni.Equals(other.DnUni) &&
                this.DnMulti.Equals(other.DnMulti);
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packer/bulk copy version of a byte serializer for <see cref="OltQueueConfigurationUtil"/>
        /// </summary>
        /// <param name="writer">The existing <see cref="System.IO.BinaryWriter"/></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
           // The order UpUni, DnUni, DnMulti is the wire layout. Unpack must read them in the same
           // order.
           this.UpUni.Pack(writer);
            this.DnUni.Pack(writer);
            this.DnMulti.Pack(writer);
        }

        /// <summary>
        /// Packer/bulk copy version of a byte deserializer for <see cref="OltQueueConfigurationUtil"/>
        /// </summary>
        /// <param name="reader">The existing <see cref="System.IO.BinaryReader"/></param>
        public override void Unpack(BinaryReader reader)
        {
            // Each part is unpacked in its own try block, so an error names the part that failed
            // and keeps the inner failure path.
            try
            {
                
                this.UpUni.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                // Only MessageUnpackException is wrapped. Other exceptions pass through unchanged.
                throw new MessageUnpackException("UpUni", e.FailurePath);
            }
            try
            {
                
                this.DnUni.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("DnUni", e.FailurePath);
            }
            try
            {
                
                this.DnMulti.Unpack(reader);
            }
            catch(MessageUnpackException e)
            {
                throw new MessageUnpackException("DnMulti", e.FailurePath);
            }

        }
        #endregion
    }
}

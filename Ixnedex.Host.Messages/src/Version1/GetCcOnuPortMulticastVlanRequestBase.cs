namespace Ixnedex.Host.Messages.Version1
{
	using System;
	using System.ComponentModel;
	using System.IO;
    using OltCommunicationLib;
	using Structures;
    using Ixnedex.Host.MessageFramework;
	
    /// <summary>A query object encapsulating the GetCcOnuPortMulticastVlanRequest message Request and Response messages.</summary>
	public class GetCcOnuPortMulticastVlanRequestBase : PackableNotifyBase, IEquatable<GetCcOnuPortMulticastVlanRequestBase>
	{
        #region Private fields
        private TelbezoOnuPortLabel targetPort;
        #endregion Private fields

        #region Constructors and Destructor

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetCcOnuPortMulticastVlanRequestBase()
        {
            #region Default Constructor
            // TargetPort starts as a non-null label, and its setter never allows null afterwards.
            targetPort = new TelbezoOnuPortLabel();
            #endregion // Default Constructor
        }

        /// <summary>
        /// Creates the query object and sets all field values.
        /// </summary>
        public GetCcOnuPortMulticastVlanRequestBase(TelbezoOnuPortLabel targetPort)
            : this()
		{
			this.TargetPort = targetPort;
		}
        #endregion // Constructors and Destructor

        #region Public Properties

        /// <summary>
        /// TELBEZO-Onu-Port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
        {
            get
            {
                #region Get
                return this.targetPort;
                #endregion // Get
            }
            set
            {
                #region Set
                if (value == this.TargetPort)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.targetPort = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
                #endregion // Set
            }
        }

        #endregion Public Properties

        #region IEquatable<GetCcOnuPortMulticastVlanRequestBase>

        /// <summary>Determines whether this query is equal to another one</summary>
        public bool Equals(GetCcOnuPortMulticastVlanRequestBase other)
        {
            #region Equals Implementation
            if (other == null)
            {
                return false;
            }

            return TargetPort.Equals(other.TargetPort);
            #endregion // Equals Implementation
        }

        #endregion // IEquatable<GetCcOnuPortMulticastVlanRequestBase>

        #region Pack/Unpack

        /// <summary>
        /// Packs this object into the provided BinaryWriter.
        /// </summary>
        /// <param name="writer">The BinaryWriter into which to pack this object.</param>
        public override void Pack(BinaryWriter writer)
        {
            #region Pack Implementation

            TargetPort.Pack(writer); //TelbezoOnuPortLabel
            #endregion // Pack Implementation
        }

        /// <summary>
        /// Unpacks this object from the provided BinaryReader.
        /// </summary>
        /// <param name="reader">The BinaryReader from which to unpack this object.</param>
        public override void Unpack(BinaryReader reader)
        {
            #region Unpack Implementation

            try
            {
                // Unpacks into the existing label object, so earlier holders of TargetPort see the
                // new value.
                TargetPort.Unpack(reader); //TelbezoOnuPortLabel
            }
            catch (MessageUnpackException mue)
            {
                throw new MessageUnpackException("TargetPort", mue.FailurePath);
            }
            #endregion // Unpack Implementation
        }

        /// <summary>Returns the byte length of the parameter</summary>
        public virtual int GetByteLength()
        {
            int length = 0;
            
            // TargetPort is counted as a fixed 8 bytes; this must match what TelbezoOnuPortLabel
            // packs.
            length += 8; //TargetPort
            
            return length;
        }
        #endregion // Pack/Unpack

	}
}

using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// GetTelbezoOnuChipInfo utilities. This class can be serialized and deserialized. 
    /// Class GetTelbezoOnuChipInfoUtil can be used for GetTelbezoOnuChipInfo function.
    /// </summary>
    public class GetTelbezoOnuChipInfoUtil : PackableNotifyBase, IEquatable<GetTelbezoOnuChipInfoUtil>, ICloneable
    {
        #region Constructor
        /// <summary>
        /// Creates an instance of GetTelbezoOnuChipInfoUtil class.
        /// </summary>
        /// <param name="olt">OLT instance to communicate with</param>
        public GetTelbezoOnuChipInfoUtil(OltCommunication olt)
        {
            // The connection may be null, through the parameterless constructor; TryGet then sends
            // on a null olt.
            this.ReInitializeOltConnection(olt);
            // Default fields let Pack, Unpack and Equals work before any Get has run.
            this.onuMac = new MacAddress();
            this.param = new TelbezoChipsetIdTlv();
        }

        /// <summary>
        /// Default constructor for GetTelbezoOnuChipInfoUtil. Needed for use with Factory framework
        /// </summary>
        public GetTelbezoOnuChipInfoUtil()
            : this(null)
        {
        }
        #endregion

        #region Private Members

        private OltCommunication olt;
        private MacAddress onuMac;
        private TelbezoChipsetIdTlv param;

        #endregion
        #region Public Properties


        /// <summary>
        /// Gets or sets the ONU MAC address.
        /// </summary>        
        public MacAddress OnuMac
        {
            get { return this.onuMac; }

            set
            {
                // Same rules as the message classes: no notice for the same reference, and null is
                // refused.
                if ( value == this.OnuMac )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.onuMac = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "OnuMac" ) );
            }
        }
        /// <summary>
        /// Gets or sets Chipset ID parameters.
        /// </summary>        
        public TelbezoChipsetIdTlv Param
        {
            get { return this.param; }

            set
            {
                // Same rules: no notice for the same reference, and null is refused.
                if ( value == this.Param )
                {
                    return;
                }

                if ( value == null )
                {
                    throw new ArgumentNullException();
                }

                this.param = value;
                this.OnPropertyChanged( new PropertyChangedEventArgs( "Param" ) );
            }
        }

        #endregion
        #region Public methods

        /// <summary>
        /// Re-initializes the OLT connection that is being used.
        /// </summary>
        /// <param name="olt">A valid OLT connection.</param>
        public void ReInitializeOltConnection( OltCommunication olt )
        {
            // Only swaps the reference; the stored OnuMac and Param stay as they were.
            this.olt = olt;
        }

        /// <summary>
        /// Perform the Get operation using this object's current parameters.
        /// </summary>
        /// <see cref="OltCommunicationLib.OltCommunication"/>
        public void Get()
        {
            // Same as TryGet, but a timeout or rejection becomes an exception.
            this.TryGet().ThrowErrorExceptions();
        }

        /// <summary>
        /// Perform the Get operation using this object's current parameters. Changes will be updated to this object if succeeded.
        /// </summary>
        /// <returns>Result of the get operation</returns>
        public GetTelbezoOnuChipInfoRequest.SendResult TryGet()
        {
            // A new request is built on each call, so nothing from an earlier send carries over.
            GetTelbezoOnuChipInfoRequest request = new GetTelbezoOnuChipInfoRequest();

            // The request shares this object's MacAddress instance, not a copy.
            request.OnuMac = this.OnuMac;

            GetTelbezoOnuChipInfoRequest.SendResult sendMessageResponse = request.TrySend( this.olt );

            // Fields are updated only on success, so after a timeout or rejection they keep their
            // old values.
            if ( sendMessageResponse.IsSuccess )
            {
                // This is the same MAC the request used, since SendResult has already confirmed
                // that request and reply match.
                this.OnuMac = sendMessageResponse.Response.OnuMac;
                // Param is taken by reference from the response object, not cloned.
                this.Param = sendMessageResponse.Response.Param;
            }

            return sendMessageResponse;
        }

        #endregion

        #region IEquatable<GetTelbezoOnuChipInfoUtil> Members

        /// <summary>
        /// Determines whether the specified GetTelbezoOnuChipInfoUtil is equal to the current GetTelbezoOnuChipInfoUtil.
        /// </summary>
        /// <param name="other">The GetTelbezoOnuChipInfoUtil to compare with the current GetTelbezoOnuChipInfoUtil.</param>
        /// <returns>
        /// <b>true</b> if the specified GetTelbezoOnuChipInfoUtil is equal to the current GetTelbezoOnuChipInfoUtil; otherwise, <b>false</b>.
        /// </returns>
        public bool Equals( GetTelbezoOnuChipInfoUtil other )
        {
            // The connection is left out, so two utilities bound to different OLTs still compare
            // equal if their data matches.
            if ( other == null )
            {
                return false;
            }

            if ( !this.OnuMac.Equals( other.OnuMac ) )
            {
                return false;
            }

            if ( !this.Param.Equals( other.Param ) )
            {
                return false;
            }

            return true;
        }


        #endregion
        #region ICloneable<GetTelbezoOnuChipInfoUtil> Members

        /// <summary>
        /// Creates a new GetTelbezoOnuChipInfoUtil that is a copy of the current instance.
        /// </summary>
        /// <returns>Deep copy of current GetTelbezoOnuChipInfoUtil.</returns>
        public GetTelbezoOnuChipInfoUtil Clone()
        {
            // The copy shares the same OLT connection; only the data fields are copied deeply.
            GetTelbezoOnuChipInfoUtil copy = new GetTelbezoOnuChipInfoUtil( this.olt );

            copy.OnuMac = this.OnuMac.Clone();
            copy.Param = this.Param.Clone();

            return copy;
        }

        #endregion
        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        #region IPackable Members

        /// <summary>
        /// Packs this DataUtil into a byte stream.
        /// </summary>
        /// <param name="writer">BinaryWriter to pack this DataUtil to.</param>
        public override void Pack( System.IO.BinaryWriter writer )
        {
            // The persisted layout is the same as the response body: 6 bytes of MAC, then 8 bytes
            // of Param. The connection is not packed.
            this.OnuMac.Pack( writer );
            this.Param.Pack( writer );
        }

        /// <summary>
        /// Unpacks this DataUtil from a byte stream.
        /// </summary>
        /// <param name="reader">BinaryReader to retrieve data from.</param>
        public override void Unpack( System.IO.BinaryReader reader )
        {
            // A failed MAC read is wrapped as OnuMac, and the inner exception is dropped.
            try
            {
                this.OnuMac.Unpack( reader );
            }
            catch ( Exception )
            {
                throw new MessageUnpackException( "OnuMac" );
            }
            // Only a MessageUnpackException from Param is wrapped, and its failure path is kept.
            try
            {
                this.Param.Unpack( reader );
            }
            catch ( MessageUnpackException ex )
            {
                throw new MessageUnpackException( "Param", ex.FailurePath );
            }

        }

        #endregion
    }
}

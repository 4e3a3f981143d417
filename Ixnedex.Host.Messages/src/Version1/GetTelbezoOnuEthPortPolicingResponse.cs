using System;
using System.IO;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Resources;

using Ixnedex.Host.Messages.Version1.Structures;
using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Response Class for retrieving the policing policy of a TELBEZO port.
    /// <br/><br/>
    ///	Message Description:  Get Telbezo ONU Eth Port Policing
    ///	Manage the policing policy of an ONU ethernet port<br/>
    ///	Message Category: TELBEZO<br/>
    /// Message URI: Ixnedex/TurboOAM-r1.4/GetTelbezoOnuEthPortPolicing<br/>
    /// </summary>
	// Disabling code analyises tool warnings.  Many of the passed in values can
	// not be blank or null strings since they are a part of the documented 
	// network regonition
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Globalization",
		"CA1303:DoNotPassLiteralsAsLocalizedParameters",
		MessageId = "Ixnedex.Host.MessageFramework.ByteListField.#ctor(System.String,System.Int32,System.Int32,System.String,System.String,System.String,Ixnedex.Host.MessageFramework.BoolFieldCriterion,Ixnedex.Host.MessageFramework.IListValidator`1<System.Byte>,System.Byte)"
		)]
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Globalization",
		"CA1303:DoNotPassLiteralsAsLocalizedParameters",
		MessageId = "Ixnedex.Host.MessageFramework.FieldDescriptor`3.#ctor(System.String,System.String,System.String)"
		)]
    public class GetTelbezoOnuEthPortPolicingResponseBase
        : PackableNotifyBase, IEquatable<GetTelbezoOnuEthPortPolicingResponseBase>
    {
        #region Constructors

        /// <summary>
        /// Blank base constructor
        /// </summary>
        public GetTelbezoOnuEthPortPolicingResponseBase()
        {
            this.targetPort = new TelbezoOnuPortLabel();
            this.policingEnabled = false;
            // Each three-byte field is created with fixed bounds of 3 and 3; the setters reject
            // lists with other bounds, so packed length stays constant.
            this.cir = new BoundedList<byte>(3, 3);
            this.policeBucket = new BoundedList<byte>(3, 3);
            this.extraBucket = new BoundedList<byte>(3, 3);
        }


        /// <summary>
        /// Onu port for the target telbezo port, and the telbezo port's policing attributes.
        /// </summary>
        public GetTelbezoOnuEthPortPolicingResponseBase(TelbezoOnuPortLabel targetPort, bool policingEnabled, IList<byte> cir, IList<byte> policeBucket, IList<byte> extraBucket)
            : this()
        {
            this.TargetPort = targetPort;
            this.PolicingEnabled = policingEnabled;
            // Entries are copied into the existing bounded lists rather than replacing them, so
            // the 3-entry bounds are kept.
            this.Cir.SetEntries(cir);
            this.PoliceBucket.SetEntries(policeBucket);
            this.ExtraBucket.SetEntries(extraBucket);


        }
        #endregion

        #region Properties

        /// <summary>
        /// Target ONU port
        /// </summary>
        private TelbezoOnuPortLabel targetPort;

        /// <summary>
        /// Target ONU port
        /// </summary>
        public TelbezoOnuPortLabel TargetPort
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
                    throw new ArgumentNullException();
                }


                this.targetPort = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("TargetPort"));
            }
        }

        /// <summary>
        /// Port policing enabled
        /// </summary>
        private bool policingEnabled;

        /// <summary>
        /// Port policing enabled
        /// </summary>
        public bool PolicingEnabled
        {
            get
            {
                return this.policingEnabled;
            }



            set
            {
                if (value == this.PolicingEnabled)
                {
                    return;
                }


                this.policingEnabled = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("PolicingEnabled"));
            }
        }

        /// <summary>
        /// Committed information rate in Kbps
        /// </summary>
        private BoundedList<byte> cir;

        /// <summary>
        /// Committed information rate in Kbps
        /// </summary>
        public BoundedList<byte> Cir
        {
            get
            {
                return this.cir;
            }



            set
            {
                if (value == this.Cir)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                // Only the bounds are compared, not the entry count, so a replacement with the
                // same 3 and 3 bounds is accepted.
                if (value.MinimumEntries != this.cir.MinimumEntries || value.MaximumEntries != this.cir.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.cir = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("Cir"));
            }
        }

        /// <summary>
        /// Depth of this token bucket
        /// </summary>
        private BoundedList<byte> policeBucket;

        /// <summary>
        /// Depth of this token bucket
        /// </summary>
        public BoundedList<byte> PoliceBucket
        {
            get
            {
                return this.policeBucket;
            }



            set
            {
                if (value == this.PoliceBucket)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.policeBucket.MinimumEntries || value.MaximumEntries != this.policeBucket.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.policeBucket = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("PoliceBucket"));
            }
        }

        /// <summary>
        /// Extra burst size
        /// </summary>
        private BoundedList<byte> extraBucket;

        /// <summary>
        /// Extra burst size
        /// </summary>
        public BoundedList<byte> ExtraBucket
        {
            get
            {
                return this.extraBucket;
            }



            set
            {
                if (value == this.ExtraBucket)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if (value.MinimumEntries != this.extraBucket.MinimumEntries || value.MaximumEntries != this.extraBucket.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.extraBucket = value;

                this.OnPropertyChanged(new PropertyChangedEventArgs("ExtraBucket"));
            }
        }

        #endregion Properties

        #region IEquatable Members


		/// <summary>
		/// Compare this instance to another instance
		/// </summary>
		/// <param name="other">Other GetTelbezoOnuEthPortPolicingResponseBase instance to compare against</param>
		/// <returns>True if this object and other have equal field values, false otherwise</returns>
		// Note: FxCop analysis warnings are disabled since an IEquatable override
		// does not need to implement them all.
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA2218:OverrideGetHashCodeOnOverridingEquals",
			Justification="Not implementing a new equals override"
			)]
		[System.Diagnostics.CodeAnalysis.SuppressMessage(
			"Microsoft.Usage",
			"CA1062:AddValidationOnParameterCheckedForNullInExternallyVisibleRoutines",
			Justification="Not implementing a new equals override"
			)]
        public bool Equals(GetTelbezoOnuEthPortPolicingResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared by entries, not reference, so clones with the same bytes compare
            // equal.
            return (this.TargetPort.Equals(other.TargetPort)
                 && this.PolicingEnabled.Equals(other.PolicingEnabled)
                 && this.Cir.EntriesEqual(other.Cir)
                 && this.PoliceBucket.EntriesEqual(other.PoliceBucket)
                 && this.ExtraBucket.EntriesEqual(other.ExtraBucket));
        }

        #endregion IEquatable Members

        #region IPackable Members

        /// <summary>
        /// Write all the fields to a binary writer, minus the opcode
        /// </summary>
        /// <param name="writer">Binary writer to send the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            this.TargetPort.Pack(writer);

            writer.Write(this.PolicingEnabled);

            // Each list writes its entries one byte at a time in index order; with three entries
            // per list this gives 9 bytes.
            for (int ixCir = 0; ixCir < this.cir.Count; ixCir++)
            {
                writer.Write(this.cir[ixCir]);
            }


            for (int ixPoliceBucket = 0; ixPoliceBucket < this.policeBucket.Count; ixPoliceBucket++)
            {
                writer.Write(this.policeBucket[ixPoliceBucket]);
            }


            for (int ixExtraBucket = 0; ixExtraBucket < this.extraBucket.Count; ixExtraBucket++)
            {
                writer.Write(this.extraBucket[ixExtraBucket]);
            }

        }


        /// <summary>
        /// Read all the fields from a binary reader, minus the opcode
        /// </summary>
        /// <param name="reader">Binary reader to get the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.TargetPort.Unpack(reader);
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("TargetPort", e.FailurePath);
            }

            try
            {
                // ReadBoolean consumes one byte, matching the single byte Pack writes for the
                // flag.
                this.PolicingEnabled = reader.ReadBoolean();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PolicingEnabled");
            }

            try
            {
                // Bytes are read into the existing list, so the count set by its bounds decides
                // how many are consumed.
                for (int ixCir = 0; ixCir < this.cir.Count; ixCir++)
                {
                    this.cir[ixCir] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                // A short stream fails here and names this field; fields read earlier keep their
                // new values.
                throw new MessageUnpackException("Cir");
            }

            try
            {
                for (int ixPoliceBucket = 0; ixPoliceBucket < this.policeBucket.Count; ixPoliceBucket++)
                {
                    this.policeBucket[ixPoliceBucket] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PoliceBucket");
            }

            try
            {
                for (int ixExtraBucket = 0; ixExtraBucket < this.extraBucket.Count; ixExtraBucket++)
                {
                    this.extraBucket[ixExtraBucket] = reader.ReadByte();
                }
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ExtraBucket");
            }

        }
        #endregion


        #region IHasByteLength Members

        /// <summary>
        /// Determine the total length in bytes when written out
        /// </summary>
        public virtual int GetByteLength()
        {
            int nByteLength = 0;

            // Total is 8 for the label, 1 for the flag and 3 each for the three lists: 8 + 1 + 9 =
            // 18 bytes.
            nByteLength += 8;

            nByteLength += 1;
            nByteLength += 3;
            nByteLength += 3;
            nByteLength += 3;
            return nByteLength;
        }
        #endregion



    }

	// Disabling code analyises tool warnings.  This class has many of the same 
	// descriptions
	[System.Diagnostics.CodeAnalysis.SuppressMessage(
		"Microsoft.Maintainability",
		"CA1506:AvoidExcessiveClassCoupling"
		)]
    public class GetTelbezoOnuEthPortPolicingResponse
        : GetTelbezoOnuEthPortPolicingResponseBase
        , IMessageResponse, IMessagePart, IBytePackable, System.IEquatable<GetTelbezoOnuEthPortPolicingResponse>, ICloneable
    {
        #region Constructors


        /// <summary>
        /// Blank constructor
        /// </summary>
        public GetTelbezoOnuEthPortPolicingResponse()
            : base()
        {

        }
        #endregion

        #region IMessagePart Members

        ushort IMessagePart.MessageID
        {
            get
            {

                return 270;
            }
        }




        #endregion

        #region IEquatable Members


		/// <summary>
		/// Compare this instance to another instance
		/// </summary>
		/// <param name="other">Other GetTelbezoOnuEthPortPolicingResponse instance to compare against</param>
		/// <returns>True if this object and other have equal field values, false otherwise</returns>
        public bool Equals(GetTelbezoOnuEthPortPolicingResponse other)
        {
            if (other == null)
            {
                return false;
            }

            return base.Equals(other);
        }

        #endregion IEquatable Members

        #region IPackable Members

        /// <summary>
        /// Write all the fields to a binary writer, including the opcode
        /// </summary>
        /// <param name="writer">Binary writer to send the bytes to</param>
        public override void Pack(BinaryWriter writer)
        {

            base.Pack(writer);

        }


        /// <summary>
        /// Read all the fields from a binary reader, including the opcode
        /// </summary>
        /// <param name="reader">Binary reader to get the bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            base.Unpack(reader);

        }

        /// <summary>
        /// Determine the total length in bytes when written out
        /// </summary>
        public override int GetByteLength()
        {
            int nByteLength = 0;


            nByteLength += base.GetByteLength();

            return nByteLength;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Create a copy of this message
        /// </summary>
        public new GetTelbezoOnuEthPortPolicingResponse Clone()
        {
            GetTelbezoOnuEthPortPolicingResponse clone = new GetTelbezoOnuEthPortPolicingResponse();

            clone.TargetPort = (TelbezoOnuPortLabel)this.TargetPort.Clone();
            // Clones go through the setters, which accept them because cloned lists keep the same
            // 3 and 3 bounds.
            clone.PolicingEnabled = (bool)this.PolicingEnabled;
            clone.Cir = (BoundedList<byte>)this.Cir.Clone();
            clone.PoliceBucket = (BoundedList<byte>)this.PoliceBucket.Clone();
            clone.ExtraBucket = (BoundedList<byte>)this.ExtraBucket.Clone();

            return clone;
        }

        /// <summary>
        /// Create a copy of this message
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion


        /// <summary>
        /// Duplicate the state of this object and return it as a request object
        /// </summary>
        public SetTelbezoOnuEthPortPolicingRequest ToSetRequest()
        {
            SetTelbezoOnuEthPortPolicingRequest duplicate = new SetTelbezoOnuEthPortPolicingRequest();

            // Each list is cloned so the set request can be edited without changing this response.
            duplicate.TargetPort = (TelbezoOnuPortLabel) this.TargetPort.Clone();
            duplicate.PolicingEnabled = (bool) this.PolicingEnabled;
            duplicate.Cir = (BoundedList<byte>) this.Cir.Clone();
            duplicate.PoliceBucket = (BoundedList<byte>) this.PoliceBucket.Clone();
            duplicate.ExtraBucket = (BoundedList<byte>) this.ExtraBucket.Clone();

            return duplicate;
        }

    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// The Extensions Supported Type, specifies which extensions are supported
    /// </summary>
    public class TekInfoTlvExtensionsSupport : TekInfoTlvBase, IEquatable<TekInfoTlvExtensionsSupport>
    {
        /// <summary>
        /// Defaults to FourSetsOnePri until it is set or unpacked.
        /// </summary>
        private TekReportFormat reportFormat;

        /// <summary>
        /// Initializes a new instance of the TekInfoTlvExtensionsSupport class.
        /// </summary>
        public TekInfoTlvExtensionsSupport()
        {
            reportFormat = TekReportFormat.FourSetsOnePri;
            Type = TekInfoTlvType.ExtensionsSupport;
        }

        /// <summary>
        /// Initializes a new instance of the TekInfoTlvExtensionsSupport class.
        /// </summary>
        /// <param name="reportFormat">Value to initialize ReportFormat.</param>
        public TekInfoTlvExtensionsSupport(TekReportFormat reportFormat) : this()
        {
            ReportFormat = reportFormat;
        }

        /// <summary>
        /// Gets or sets the ReportFormat field, which reports the supported report types
        /// </summary>
        public TekReportFormat ReportFormat
        {
            get
            {
                return reportFormat;
            }

            set
            {
                if (value == ReportFormat)
                {
                    return;
                }

                reportFormat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReportFormat"));
            }
        }

        /// <summary>
        /// Gets or sets the type of the TLV
        /// </summary>
        public override TekInfoTlvType Type
        {
            get
            {
                return base.Type;
            }

            set
            {
                if (value != TekInfoTlvType.ExtensionsSupport)
                {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from ExtensionsSupport");
                }
            }
        }

        /// <summary>
        /// Determines whether this instance and another specific TekInfoTlvExtensionsSupport object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The esired comparysin.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public bool Equals(TekInfoTlvExtensionsSupport other)
        {
            if (other == null)
            {
                return false;
            }

            if (base.Equals(other))
            {
                if (ReportFormat.Equals(other.ReportFormat))
                {
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines whether this instance and another specific TekInfoTlvBase object 
        /// have the same value.
        /// </summary>
        /// <param name="other">The desired comparsion.</param>
        /// <returns>true if the value of the value parameter is the same as this instance; 
        /// otherwise, false.</returns>
        public override bool Equals(TekInfoTlvBase other)
        {
            return (other != null) && typeof(TekInfoTlvExtensionsSupport).IsAssignableFrom(other.GetType()) 
                && Equals((TekInfoTlvExtensionsSupport)other);
        }

        /// <summary>
        /// Packs the data for this object into a stream.
        /// </summary>
        /// <param name="writer">The stream to pack the data into.</param>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            // Written as one byte, so TekReportFormat values must fit in a byte.
            writer.Write((byte)ReportFormat);
        }

        /// <summary>
        /// Clones this instance to TekInfoTlvExtensionsSupport object.
        /// </summary>
        /// <returns>A TekInfoTlvExtensionsSupport that is a clone of this instance.</returns>
        public TekInfoTlvExtensionsSupport CloneSpecific()
        {
            TekInfoTlvExtensionsSupport rtn = new TekInfoTlvExtensionsSupport();
            rtn.ReportFormat = ReportFormat;
            return rtn;
        }

        /// <summary>
        /// Computes the byte length of this object.
        /// </summary>
        /// <returns>Byte length of this object.</returns>
        protected override int GetSpecificByteLength()
        {
            int specificLength = 0;

            // The body is always the single ReportFormat byte.
            specificLength += 1;
            return specificLength;
        }

        /// <summary>
        /// Unpacks data from a stream.
        /// </summary>
        /// <param name="reader">The data stream.</param>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // Any byte value is cast without checking, so values outside the defined set are
                // kept as they are.
                ReportFormat = (TekReportFormat)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException(
                        "ReportFormat");
            }
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>A TekInfoTlvExtensionsSupport that is a clone of this instance.</returns>
        public override Object Clone()
        {
            return this.CloneSpecific();
        }
    }

    internal class TekInfoTlvExtensionsSupportDescriptor : StructureDescriptor<TekInfoTlvExtensionsSupport>
    {
        public TekInfoTlvExtensionsSupportDescriptor()
            : base("TekInfoTlvExtensionsSupport", 
            "Tek Info TLV Extensions Support", 
            "", 
            Categories.Misc)
        {
        }

        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TekInfoTlvExtensionsSupport_ReportFormatFieldDescriptor()
            };
        }
    }

    internal class TekInfoTlvExtensionsSupport_ReportFormatFieldDescriptor 
        : FieldDescriptor<TekReportFormat, TekInfoTlvExtensionsSupport>
    {
        public TekInfoTlvExtensionsSupport_ReportFormatFieldDescriptor() 
            : base("ReportFormat", 
                  "Report Format", 
                  "")
        {
        }

        public override TekReportFormat GetValue(TekInfoTlvExtensionsSupport parent)
        {
            return parent.ReportFormat;
        }

        public override void SetValue(TekInfoTlvExtensionsSupport parent, TekReportFormat value)
        {
            parent.ReportFormat = value;
        }
    }
}

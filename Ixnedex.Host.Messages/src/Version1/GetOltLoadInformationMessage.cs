/*
 * Defines the response of message 168, which carries a 16-bit version and a 32-bit CRC for each of
 * five firmware loads, and the descriptor that registers it. The response class holds ten
 * properties that raise change notifications. It packs them into a fixed 30-byte little-endian
 * layout and unpacks the same order back, naming the first field that could not be read. The
 * message descriptor ties the request and response types to ID 168 and lists one field descriptor
 * per property. Each field descriptor reads or writes its property on a response instance passed
 * to it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;
using OltCommunicationLib;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Holds the load information returned for message 168 as five version/CRC pairs: a 16-bit
    /// version followed by a 32-bit CRC for the boot, personality, first app, second app and
    /// diagnostic loads, in that order throughout the class.
    /// </summary>
    public class GetOltLoadInformationResponse : PackableNotifyBase, IMessageResponse, IEquatable<GetOltLoadInformationResponse>
    {
        /// <summary>
        /// Assigns the backing fields directly rather than through the properties, so building an
        /// instance raises no PropertyChanged events; all ten values start at zero.
        /// </summary>
        public GetOltLoadInformationResponse()
        {
            bootVer = 0;
            bootCrc = 0;
            persVer = 0;
            persCrc = 0;
            app0Ver = 0;
            app0Crc = 0;
            app1Ver = 0;
            app1Crc = 0;
            diagVer = 0;
            diagCrc = 0;
        }

        /// <summary>
        /// Explicit interface implementation, so the ID is reachable only through IMessagePart; 168
        /// must stay equal to the ID that GetOltLoadInformationDescriptor passes to its base, or
        /// the two would describe different messages.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 168; } }

        private UInt16 bootVer;
        public UInt16 BootVer
        {
            get
            {
                return bootVer;
            }
            set
            {
                // Returning on an equal value keeps PropertyChanged from firing when the same
                // number is written again, for example by Unpack or Clone; every setter in this
                // class follows this pattern.
                if (value == this.BootVer)
                    return;
                bootVer = value;
                // The event carries the property name as a string literal, so renaming the
                // property without changing this text leaves listeners watching a name that never
                // changes.
                OnPropertyChanged(new PropertyChangedEventArgs("BootVer"));
            }
        }

        /// <summary>
        /// The CRC fields are 32-bit while the version fields are 16-bit; Pack, Unpack and
        /// GetByteLength all depend on this alternation of sizes.
        /// </summary>
        private UInt32 bootCrc;
        public UInt32 BootCrc
        {
            get
            {
                return bootCrc;
            }
            set
            {
                if (value == this.BootCrc)
                    return;
                bootCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BootCrc"));
            }
        }

        private UInt16 persVer;
        public UInt16 PersVer
        {
            get
            {
                return persVer;
            }
            set
            {
                if (value == this.PersVer)
                    return;
                persVer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PersVer"));
            }
        }

        private UInt32 persCrc;
        public UInt32 PersCrc
        {
            get
            {
                return persCrc;
            }
            set
            {
                if (value == this.PersCrc)
                    return;
                persCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PersCrc"));
            }
        }

        private UInt16 app0Ver;
        public UInt16 App0Ver
        {
            get
            {
                return app0Ver;
            }
            set
            {
                if (value == this.App0Ver)
                    return;
                app0Ver = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App0Ver"));
            }
        }

        private UInt32 app0Crc;
        public UInt32 App0Crc
        {
            get
            {
                return app0Crc;
            }
            set
            {
                if (value == this.App0Crc)
                    return;
                app0Crc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App0Crc"));
            }
        }

        private UInt16 app1Ver;
        public UInt16 App1Ver
        {
            get
            {
                return app1Ver;
            }
            set
            {
                if (value == this.App1Ver)
                    return;
                app1Ver = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App1Ver"));
            }
        }

        private UInt32 app1Crc;
        public UInt32 App1Crc
        {
            get
            {
                return app1Crc;
            }
            set
            {
                if (value == this.App1Crc)
                    return;
                app1Crc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("App1Crc"));
            }
        }

        private UInt16 diagVer;
        public UInt16 DiagVer
        {
            get
            {
                return diagVer;
            }
            set
            {
                if (value == this.DiagVer)
                    return;
                diagVer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiagVer"));
            }
        }

        private UInt32 diagCrc;
        public UInt32 DiagCrc
        {
            get
            {
                return diagCrc;
            }
            set
            {
                if (value == this.DiagCrc)
                    return;
                diagCrc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiagCrc"));
            }
        }

        /// <summary>
        /// Compares the ten values one by one, starting with BootVer, and returns false at the
        /// first difference; two freshly built instances compare equal because every field is zero.
        /// </summary>
        public bool Equals(GetOltLoadInformationResponse other)
        {
            // A null argument is simply unequal rather than an error.
            if (other == null) return false;
            {
                var val0 = this.BootVer;
                if (!val0.Equals(other.BootVer)) return false;
            }
            {
                var val0 = this.BootCrc;
                if (!val0.Equals(other.BootCrc)) return false;
            }
            {
                var val0 = this.PersVer;
                if (!val0.Equals(other.PersVer)) return false;
            }
            {
                var val0 = this.PersCrc;
                if (!val0.Equals(other.PersCrc)) return false;
            }
            {
                var val0 = this.App0Ver;
                if (!val0.Equals(other.App0Ver)) return false;
            }
            {
                var val0 = this.App0Crc;
                if (!val0.Equals(other.App0Crc)) return false;
            }
            {
                var val0 = this.App1Ver;
                if (!val0.Equals(other.App1Ver)) return false;
            }
            {
                var val0 = this.App1Crc;
                if (!val0.Equals(other.App1Crc)) return false;
            }
            {
                var val0 = this.DiagVer;
                if (!val0.Equals(other.DiagVer)) return false;
            }
            {
                var val0 = this.DiagCrc;
                if (!val0.Equals(other.DiagCrc)) return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the ten values in declaration order with no padding or length prefix. Because
        /// BinaryWriter writes integers little-endian, BootVer sits at bytes 0-1, BootCrc at 2-5,
        /// PersVer at 6-7, PersCrc at 8-11 and App0Ver at 12-13. App0Crc follows at 14-17, App1Ver
        /// at 18-19, App1Crc at 20-23, DiagVer at 24-25 and DiagCrc at 26-29. Reordering these
        /// blocks changes the wire format and must be mirrored in Unpack.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            {
                var val0 = this.BootVer;
                // val0 takes the property's type through var, so the UInt16 overload of Write is
                // chosen and exactly two bytes are written.
                writer.Write(val0);
            }
            {
                var val0 = this.BootCrc;
                // The UInt32 overload writes four bytes.
                writer.Write(val0);
            }
            {
                var val0 = this.PersVer;
                writer.Write(val0);
            }
            {
                var val0 = this.PersCrc;
                writer.Write(val0);
            }
            {
                var val0 = this.App0Ver;
                writer.Write(val0);
            }
            {
                var val0 = this.App0Crc;
                writer.Write(val0);
            }
            {
                var val0 = this.App1Ver;
                writer.Write(val0);
            }
            {
                var val0 = this.App1Crc;
                writer.Write(val0);
            }
            {
                var val0 = this.DiagVer;
                writer.Write(val0);
            }
            {
                var val0 = this.DiagCrc;
                // This last write ends at byte 30, the length GetByteLength reports.
                writer.Write(val0);
            }
        }

        /// <summary>
        /// Reads the fields in the same order and sizes that Pack writes, each through its property
        /// setter, so only values that differ from the current ones raise PropertyChanged. Reading
        /// stops at the first field that fails: fields read before it keep their new values and
        /// later ones keep their old values. For example, with only 8 bytes in the stream, BootVer,
        /// BootCrc and PersVer are set, then the four-byte read of PersCrc fails and is reported
        /// under that name.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.BootVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                // Any exception from the read is replaced by one naming only the field, and the
                // original exception is not passed along, so the field name is all the caller
                // learns about the failure.
                throw new MessageUnpackException("BootVer");
            }
            try
            {
                this.BootCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BootCrc");
            }
            try
            {
                this.PersVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersVer");
            }
            try
            {
                this.PersCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PersCrc");
            }
            try
            {
                this.App0Ver = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Ver");
            }
            try
            {
                this.App0Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App0Crc");
            }
            try
            {
                this.App1Ver = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Ver");
            }
            try
            {
                this.App1Crc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("App1Crc");
            }
            try
            {
                this.DiagVer = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagVer");
            }
            try
            {
                this.DiagCrc = reader.ReadUInt32();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("DiagCrc");
            }
        }

        /// <summary>
        /// Adds up the field sizes in Pack order: five UInt16 of 2 bytes and five UInt32 of 4
        /// bytes, 5 × 2 + 5 × 4 = 30. A field added to Pack and Unpack needs a matching line here.
        /// </summary>
        public virtual int GetByteLength()
        {
            int byteLength = 0;
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt32);
            byteLength += sizeof(UInt16);
            byteLength += sizeof(UInt32);
            return byteLength;
        }

        /// <summary>
        /// Builds a new instance and copies each value through its setter. Since the copy starts at
        /// zero, only nonzero values raise PropertyChanged on the copy, and the source raises
        /// nothing. The result is typed as this class so callers need no cast.
        /// </summary>
        public new GetOltLoadInformationResponse Clone()
        {
            var ret = new GetOltLoadInformationResponse();
            ret.BootVer = this.BootVer;
            ret.BootCrc = this.BootCrc;
            ret.PersVer = this.PersVer;
            ret.PersCrc = this.PersCrc;
            ret.App0Ver = this.App0Ver;
            ret.App0Crc = this.App0Crc;
            ret.App1Ver = this.App1Ver;
            ret.App1Crc = this.App1Crc;
            ret.DiagVer = this.DiagVer;
            ret.DiagCrc = this.DiagCrc;
            return ret;
        }
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the typed Clone, so both routes
        /// produce the same copy.
        /// </summary>
        object System.ICloneable.Clone()
        {
            return this.Clone();
        }
    }

    /// <summary>
    /// Registers message 168 with the framework. It supplies the request and response types, the
    /// names, description and category, and the field descriptors through which the response values
    /// can be read and written by name.
    /// </summary>
    class GetOltLoadInformationDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The numeric argument is the message ID and must match MessageID in
        /// GetOltLoadInformationResponse.
        /// </summary>
        public GetOltLoadInformationDescriptor() : base(
            typeof(GetOltLoadInformationRequest),
            typeof(GetOltLoadInformationResponse),
            168,
            "GetOltLoadInformation",
            "Get OLT Load Information",
            "Gathers information about the firmware loads on the OLT",
            Categories.OltManagement)
        { }

        /// <summary>
        /// Empty arrays declare no converters for either direction, so callers enumerating them get
        /// no items rather than null.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Holds only the ten response field descriptors, the same list as GetResponseFields, in
        /// the same order Pack writes the values; a new array of new instances is built on every
        /// call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
                new GetOltLoadInformation_Response_BootVerFieldDescriptor(),
                new GetOltLoadInformation_Response_BootCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_PersVerFieldDescriptor(),
                new GetOltLoadInformation_Response_PersCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App0VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App0CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App1VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App1CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagVerFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagCrcFieldDescriptor(),
            };
        }

        /// <summary>
        /// Returns the same ten descriptors as GetAllFields, so the two lists must be edited
        /// together when a field is added or removed.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new GetOltLoadInformation_Response_BootVerFieldDescriptor(),
                new GetOltLoadInformation_Response_BootCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_PersVerFieldDescriptor(),
                new GetOltLoadInformation_Response_PersCrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App0VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App0CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_App1VerFieldDescriptor(),
                new GetOltLoadInformation_Response_App1CrcFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagVerFieldDescriptor(),
                new GetOltLoadInformation_Response_DiagCrcFieldDescriptor(),
            };
        }
    }

    /// <summary>
    /// Exposes BootVer by name. GetValue and SetValue read and write the property on the response
    /// passed in, and writes go through the setter, so the equality guard and PropertyChanged still
    /// apply.
    /// </summary>
    class GetOltLoadInformation_Response_BootVerFieldDescriptor : FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        /// <summary>
        /// The arguments are the field name, its display label and its description; the name
        /// matches the property this descriptor maps.
        /// </summary>
        public GetOltLoadInformation_Response_BootVerFieldDescriptor()
            : base("BootVer", "Boot Ver", "Version number of the boot load")
        { }

        /// <summary>
        /// The property is read directly, so a null parent throws NullReferenceException.
        /// </summary>
        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.BootVer;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.BootVer = value;
        }

        /// <summary>
        /// Shows the value in a text box, as every field descriptor in this file does.
        /// </summary>
        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Same shape as the BootVer descriptor, typed UInt32 to match BootCrc.
    /// </summary>
    class GetOltLoadInformation_Response_BootCrcFieldDescriptor : FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_BootCrcFieldDescriptor()
            : base("BootCrc", "Boot Crc", "CRC of the boot load")
        { }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.BootCrc;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.BootCrc = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps PersVer, the 16-bit version of the personality load.
    /// </summary>
    class GetOltLoadInformation_Response_PersVerFieldDescriptor : FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_PersVerFieldDescriptor()
            : base("PersVer", "Pers Ver", "Version number of the personality load")
        { }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.PersVer;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.PersVer = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps PersCrc as a UInt32.
    /// </summary>
    class GetOltLoadInformation_Response_PersCrcFieldDescriptor : FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_PersCrcFieldDescriptor()
            : base("PersCrc", "Pers Crc", "CRC of the personality load")
        { }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.PersCrc;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.PersCrc = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps App0Ver; the descriptions label App0 as the first app load and App1 as the second.
    /// </summary>
    class GetOltLoadInformation_Response_App0VerFieldDescriptor : FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App0VerFieldDescriptor()
            : base("App0Ver", "App0 Ver", "Version number of the first app load")
        { }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App0Ver;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.App0Ver = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps App0Crc as a UInt32.
    /// </summary>
    class GetOltLoadInformation_Response_App0CrcFieldDescriptor : FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App0CrcFieldDescriptor()
            : base("App0Crc", "App0 Crc", "CRC of the first app load")
        { }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App0Crc;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.App0Crc = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps App1Ver as a UInt16.
    /// </summary>
    class GetOltLoadInformation_Response_App1VerFieldDescriptor : FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App1VerFieldDescriptor()
            : base("App1Ver", "App1 Ver", "Version number of the second app load")
        { }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App1Ver;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.App1Ver = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps App1Crc as a UInt32.
    /// </summary>
    class GetOltLoadInformation_Response_App1CrcFieldDescriptor : FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_App1CrcFieldDescriptor()
            : base("App1Crc", "App1 Crc", "CRC of the second app load")
        { }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.App1Crc;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.App1Crc = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps DiagVer, the version of the diagnostic load.
    /// </summary>
    class GetOltLoadInformation_Response_DiagVerFieldDescriptor : FieldDescriptor<UInt16, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_DiagVerFieldDescriptor()
            : base("DiagVer", "Diag Ver", "Version number of the diagnostic load")
        { }

        public override UInt16 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.DiagVer;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt16 value)
        {
            parent.DiagVer = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

    /// <summary>
    /// Maps DiagCrc, the last field in wire order.
    /// </summary>
    class GetOltLoadInformation_Response_DiagCrcFieldDescriptor : FieldDescriptor<UInt32, GetOltLoadInformationResponse>
    {
        public GetOltLoadInformation_Response_DiagCrcFieldDescriptor()
            : base("DiagCrc", "Diag Crc", "CRC of the diagnostic load")
        { }

        public override UInt32 GetValue(GetOltLoadInformationResponse parent)
        {
            return parent.DiagCrc;
        }

        public override void SetValue(GetOltLoadInformationResponse parent, UInt32 value)
        {
            parent.DiagCrc = value;
        }

        public override FieldDisplayMode DisplayMode
        {
            get
            {
                return FieldDisplayMode.TextBox;
            }
        }
    }

}

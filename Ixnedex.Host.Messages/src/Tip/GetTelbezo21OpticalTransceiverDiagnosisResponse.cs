/*
 * Carries the OLT's reply to message 585: a target ONU MAC address followed by five 16-bit
 * transceiver readings, each exposed as a property that raises a change notification when its
 * value changes. Pack writes and Unpack reads the fields in one fixed order, and GetByteLength
 * adds up the same sizes, 6 + 5 × 2 = 16 bytes, so the three must be changed together. The
 * descriptor ties this response and its request type to message 585 under the Telbezo category.
 * The field descriptors let the framework read or write single properties by name on either
 * message, with TargetOnu as the only ID field and the only request field.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip
{
    public class GetTelbezo21OpticalTransceiverDiagnosisResponse : PackableNotifyBase, IMessageResponse, IMessagePart, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        /// <summary>
        /// Set to a new MacAddress in the constructor and kept non-null by the setter's check;
        /// Pack, Unpack, Equals and Clone all call into it without checking for null first.
        /// </summary>
        private MacAddress targetOnu;

                /// <summary>
        /// Get/set Target ONU
        /// </summary>
        /// <exception cref="System.ArgumentNullException">Thrown if set value is null.</exception>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // The equality test comes before the null check, and an early return here means
                // that assigning the current value again raises no PropertyChanged event.
                if (value == TargetOnu) return;
                if (value == null) { throw new System.ArgumentNullException();  }
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }
        /// <summary>
        /// Holds the raw 16-bit value exactly as it is packed or unpacked; nothing in this class
        /// scales it or attaches a unit, and the same holds for the other four readings.
        /// </summary>
        private ushort transceiverTemperature;

                /// <summary>
        /// Get/set Transceiver Temperature
        /// </summary>
        public ushort TransceiverTemperature
        {
            get
            {
                return transceiverTemperature;
            }
            set
            {
                if (value == TransceiverTemperature) return;
                transceiverTemperature = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TransceiverTemperature"));
            }
        }
        private ushort supplyVcc;

                /// <summary>
        /// Get/set Supply Voltage (Vcc)
        /// </summary>
        public ushort SupplyVcc
        {
            get
            {
                return supplyVcc;
            }
            set
            {
                if (value == SupplyVcc) return;
                supplyVcc = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SupplyVcc"));
            }
        }
        private ushort txBiasCur;

                /// <summary>
        /// Get/set Tx Bias Current
        /// </summary>
        public ushort TxBiasCur
        {
            get
            {
                return txBiasCur;
            }
            set
            {
                if (value == TxBiasCur) return;
                txBiasCur = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxBiasCur"));
            }
        }
        private ushort txPowerIn;

                /// <summary>
        /// Get/set Tx Power Input
        /// </summary>
        public ushort TxPowerIn
        {
            get
            {
                return txPowerIn;
            }
            set
            {
                if (value == TxPowerIn) return;
                txPowerIn = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxPowerIn"));
            }
        }
        private ushort txPowerOut;

                /// <summary>
        /// Get/set Tx Power Output
        /// </summary>
        public ushort TxPowerOut
        {
            get
            {
                return txPowerOut;
            }
            set
            {
                if (value == TxPowerOut) return;
                txPowerOut = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TxPowerOut"));
            }
        }
        

        /// <summary>
        /// The zero assignments only repeat the default C# gives ushort fields; the new MacAddress
        /// is the part that matters, because Unpack fills it in place rather than replacing it.
        /// </summary>
        public GetTelbezo21OpticalTransceiverDiagnosisResponse()
        {
            targetOnu = new MacAddress();
            transceiverTemperature = 0;
            supplyVcc = 0;
            txBiasCur = 0;
            txPowerIn = 0;
            txPowerOut = 0;
            
        }
        /// <summary>Explicit implementation of IMessagePart interface.</summary>
        ushort IMessagePart.MessageID
        {
            // This must match the ID given to GetTelbezo21OpticalTransceiverDiagnosisDescriptor, which
            // registers the same 585.
            get { return 585; }
        }

        /// <summary>
        /// Checks if another GetTelbezo21OpticalTransceiverDiagnosisResponse object has all of the same field values, and that the type of the object is equal.
        /// </summary>
        /// <param name="other">GetTelbezo21OpticalTransceiverDiagnosisResponse object to check against for equality.</param>
        /// <returns>True if parameter has equal values and class type with this object.</returns>
        public bool Equals(GetTelbezo21OpticalTransceiverDiagnosisResponse other)
        {
            // Compares the six values in packing order and stops at the first mismatch; TargetOnu
            // uses MacAddress.Equals, while the ushorts compare by value, and a null argument
            // gives false.
            if (other == null) return false;
            if (TargetOnu.Equals(other.TargetOnu))
            {
                if (TransceiverTemperature.Equals(other.TransceiverTemperature))
                {
                    if (SupplyVcc.Equals(other.SupplyVcc))
                    {
                        if (TxBiasCur.Equals(other.TxBiasCur))
                        {
                            if (TxPowerIn.Equals(other.TxPowerIn))
                            {
                                if (TxPowerOut.Equals(other.TxPowerOut))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Pack this message object into a binary writer.
        /// </summary>
        /// <param name="writer">Binary writer to pack this object into.</param>
        public override void Pack(BinaryWriter writer)
        {
            // This order is the wire layout: the MAC first, then temperature, Vcc, bias current,
            // power in and power out; BinaryWriter writes each ushort as two little-endian bytes.
            TargetOnu.Pack(writer);
            writer.Write(TransceiverTemperature);
            writer.Write(SupplyVcc);
            writer.Write(TxBiasCur);
            writer.Write(TxPowerIn);
            writer.Write(TxPowerOut);
        }

        /// <summary>
        /// Unpack this message object from a binary reader.
        /// </summary>
        /// <param name="reader">Binary reader to unpack this object from.</param>
        /// <exception cref="MessageUnpackException">Thrown if reader does not provide enough data to fully unpack.</exception>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The MAC is filled in place through MacAddress.Unpack and not through the
                // TargetOnu setter, so this step raises no TargetOnu change event.
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            // Each field has its own try block, so the MessageUnpackException names the field
            // where reading failed, and fields read before the failure keep their new values.
            // Example: with only 10 bytes available, the MAC (6), temperature (2) and SupplyVcc
            // (2) are read, then ReadUInt16 for TxBiasCur reaches end of stream and the exception
            // names TxBiasCur.
            try
            {
                // Assigning through the property raises PropertyChanged only when the value read
                // differs from the one already held.
                TransceiverTemperature = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TransceiverTemperature");
            }
            try
            {
                SupplyVcc = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("SupplyVcc");
            }
            try
            {
                TxBiasCur = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TxBiasCur");
            }
            try
            {
                TxPowerIn = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TxPowerIn");
            }
            try
            {
                // Reads bytes 14 and 15, the last two of the 16 counted by GetByteLength.
                TxPowerOut = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TxPowerOut");
            }
        }

        /// <summary>
        /// Gets the packed length of this object, useful for fragmentation.
        /// </summary>
        /// <returns>Length in bytes of this object when packed.</returns>
        public virtual int GetByteLength()
        {
            // Must equal what Pack writes: 6 bytes for the MAC plus 2 for each of the five
            // ushorts, 16 in all. It is built from constants, so the result never depends on the
            // current field values.
            int byteLength = 0;
            byteLength += 6;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            byteLength += 2;
            
            return byteLength;
        }

        /// <summary>
        /// Duplicates this object, returning a new instance.
        /// </summary>
        /// <returns>A new instance with same state as this instance.</returns>
        public GetTelbezo21OpticalTransceiverDiagnosisResponse Clone()
        {
            // Starts from the default constructor and then copies each value; TargetOnu is copied
            // through MacAddress.Clone rather than by assigning the same reference.
            GetTelbezo21OpticalTransceiverDiagnosisResponse c = new GetTelbezo21OpticalTransceiverDiagnosisResponse();
            c.TargetOnu = TargetOnu.Clone();
            c.TransceiverTemperature = TransceiverTemperature;
            c.SupplyVcc = SupplyVcc;
            c.TxBiasCur = TxBiasCur;
            c.TxPowerIn = TxPowerIn;
            c.TxPowerOut = TxPowerOut;
            return c;
        }

        /// <summary>Explicit implementation of ICloneable interface.</summary>
        object System.ICloneable.Clone()
        {
            // Routes the untyped ICloneable call to the typed Clone above, so both paths produce
            // the same copy.
            return Clone();
        }
        
    }

    /// <summary>
    /// Links request and response types to message 585 under the TELBEZO category.
    /// </summary>
    internal class GetTelbezo21OpticalTransceiverDiagnosisDescriptor : MessageDescriptor
    {
        /// <summary>
        /// Passes the request type, this response type, message ID 585, a name, two display strings
        /// and the Telbezo category; the ID here and the response's IMessagePart.MessageID have to
        /// stay equal.
        /// </summary>
        public GetTelbezo21OpticalTransceiverDiagnosisDescriptor():base(typeof(GetTelbezo21OpticalTransceiverDiagnosisRequest), typeof(GetTelbezo21OpticalTransceiverDiagnosisResponse),585, "GetTelbezo21OpticalTransceiverDiagnosis", "Get TELBEZO 2.1 Optical Transceiver Diagnosis", "Get TELBEZO 2.1 Optical Transceiver Diagnosis", Categories.Telbezo)
        {
            
        }
        
        /// <summary>
        /// Both converter lists are empty arrays, so no converters are offered for either direction
        /// of this message.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[] { };
            }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[] { };
            }
        }

        /// <summary>
        /// Lists all six fields in the order Pack writes them, and builds new descriptor objects on
        /// every call.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21OpticalTransceiverDiagnosis_IDField_TargetOnuFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TransceiverTemperatureFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_SupplyVccFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TxBiasCurFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerInFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerOutFieldDescriptor() };
        }
        /// <summary>
        /// TargetOnu is the only field marked as an ID; all five readings are left out.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21OpticalTransceiverDiagnosis_IDField_TargetOnuFieldDescriptor() };
        }
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21OpticalTransceiverDiagnosis_IDField_TargetOnuFieldDescriptor() };
        }

        /// <summary>
        /// Returns the same six descriptors as GetAllFields, because every field of this message
        /// appears in the response.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] { new GetTelbezo21OpticalTransceiverDiagnosis_IDField_TargetOnuFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TransceiverTemperatureFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_SupplyVccFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TxBiasCurFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerInFieldDescriptor(), new GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerOutFieldDescriptor() };
        }
    }

    /// <summary>
    /// Binds TargetOnu on both the request and the response type, which is why it has two
    /// GetValue/SetValue pairs; each of the other field descriptors binds only the response.
    /// </summary>
    internal class GetTelbezo21OpticalTransceiverDiagnosis_IDField_TargetOnuFieldDescriptor : FieldDescriptor<MacAddress, GetTelbezo21OpticalTransceiverDiagnosisRequest, GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        public GetTelbezo21OpticalTransceiverDiagnosis_IDField_TargetOnuFieldDescriptor():base("TargetOnu","Target ONU","Target ONU MAC address")
        {
        }
        public override MacAddress GetValue(GetTelbezo21OpticalTransceiverDiagnosisRequest parent)
        {
            return parent.TargetOnu;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisRequest parent, MacAddress value)
        {
            parent.TargetOnu = value;
        }
        public override MacAddress GetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent)
        {
            return parent.TargetOnu;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent, MacAddress value)
        {
            // Goes through the response's TargetOnu setter, so a null value throws
            // ArgumentNullException and an unchanged value raises no event.
            parent.TargetOnu = value;
        }
    }

    /// <summary>
    /// Each ushort descriptor pairs a property name with a short label and a description, and reads
    /// or writes just that one response property.
    /// </summary>
    internal class GetTelbezo21OpticalTransceiverDiagnosis_Response_TransceiverTemperatureFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        public GetTelbezo21OpticalTransceiverDiagnosis_Response_TransceiverTemperatureFieldDescriptor():base("TransceiverTemperature","Transceiver Temperature","Transceiver Temperature")
        {
        }
        public override ushort GetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent)
        {
            return parent.TransceiverTemperature;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent, ushort value)
        {
            parent.TransceiverTemperature = value;
        }
    }

    internal class GetTelbezo21OpticalTransceiverDiagnosis_Response_SupplyVccFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        public GetTelbezo21OpticalTransceiverDiagnosis_Response_SupplyVccFieldDescriptor():base("SupplyVcc","Supply Vcc","Supply Voltage (Vcc)")
        {
        }
        public override ushort GetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent)
        {
            return parent.SupplyVcc;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent, ushort value)
        {
            parent.SupplyVcc = value;
        }
    }

    internal class GetTelbezo21OpticalTransceiverDiagnosis_Response_TxBiasCurFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        public GetTelbezo21OpticalTransceiverDiagnosis_Response_TxBiasCurFieldDescriptor():base("TxBiasCur","Tx Bias Current","Tx Bias Current")
        {
        }
        public override ushort GetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent)
        {
            return parent.TxBiasCur;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent, ushort value)
        {
            parent.TxBiasCur = value;
        }
    }

    internal class GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerInFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        public GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerInFieldDescriptor():base("TxPowerIn","Tx Power In","Tx Power Input")
        {
        }
        public override ushort GetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent)
        {
            return parent.TxPowerIn;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent, ushort value)
        {
            parent.TxPowerIn = value;
        }
    }

    /// <summary>
    /// This is the last of the five ushort descriptors; its property is the final two bytes Pack
    /// writes, at offset 14 after the 6-byte MAC and four earlier ushorts.
    /// </summary>
    internal class GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerOutFieldDescriptor : FieldDescriptor<ushort, GetTelbezo21OpticalTransceiverDiagnosisResponse>
    {
        public GetTelbezo21OpticalTransceiverDiagnosis_Response_TxPowerOutFieldDescriptor():base("TxPowerOut","Tx Power Out","Tx Power Output")
        {
        }
        public override ushort GetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent)
        {
            return parent.TxPowerOut;
        }
        public override void SetValue(GetTelbezo21OpticalTransceiverDiagnosisResponse parent, ushort value)
        {
            parent.TxPowerOut = value;
        }
    }
}

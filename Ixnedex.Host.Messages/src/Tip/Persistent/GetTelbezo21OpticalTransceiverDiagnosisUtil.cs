#region Using Directives

using System;
using System.ComponentModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;

#endregion

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Persistent messaging utility for GetTelbezo21OpticalTransceiverDiagnosisUtil.
    /// </summary>
    public class GetTelbezo21OpticalTransceiverDiagnosisUtil : PackableNotifyBase, ICloneable, IEquatable<GetTelbezo21OpticalTransceiverDiagnosisUtil>
    {
        /// <summary>
        /// May be null when built with the parameterless constructor, until
        /// ReInitializeOltConnection is called.
        /// </summary>
        private OltCommunication olt;

        /// <summary>
        /// Default constructor.
        /// </summary>
        public GetTelbezo21OpticalTransceiverDiagnosisUtil(OltCommunication olt)
        {
            // Stores the connection first. The fields then start at an empty MAC and zero
            // readings.
            ReInitializeOltConnection(olt);

            targetOnu = new MacAddress();
            transceiverTemperature = 0;
            supplyVcc = 0;
            txBiasCur = 0;
            txPowerIn = 0;
            txPowerOut = 0;
        }

        /// <summary>
        /// Null constructor.
        /// </summary>
        public GetTelbezo21OpticalTransceiverDiagnosisUtil() : this(null)
        {
        }

        /// <summary>
        /// Parameter field: "TargetOnu".
        /// </summary>
        private MacAddress targetOnu;
        /// <summary>
        /// Parameter field: "TargetOnu".
        /// </summary>
        /// <remarks>Target ONU</remarks>
        /// <exception cref="System.ArgumentNullException">Thrown if set value is null.</exception>
        public MacAddress TargetOnu
        {
            get
            {
                return targetOnu;
            }
            set
            {
                // An equal value returns early without raising an event. Null is rejected, so
                // TargetOnu always holds an instance.
                if (value == TargetOnu) return;
                if (value == null) { throw new System.ArgumentNullException();  }
                targetOnu = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TargetOnu"));
            }
        }

        /// <summary>
        /// Parameter field: "TransceiverTemperature".
        /// </summary>
        private ushort transceiverTemperature;
        /// <summary>
        /// Parameter field: "TransceiverTemperature".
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

        /// <summary>
        /// Parameter field: "SupplyVcc".
        /// </summary>
        private ushort supplyVcc;
        /// <summary>
        /// Parameter field: "SupplyVcc".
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

        /// <summary>
        /// Parameter field: "TxBiasCur".
        /// </summary>
        private ushort txBiasCur;
        /// <summary>
        /// Parameter field: "TxBiasCur".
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

        /// <summary>
        /// Parameter field: "TxPowerIn".
        /// </summary>
        private ushort txPowerIn;
        /// <summary>
        /// Parameter field: "TxPowerIn".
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

        /// <summary>
        /// Parameter field: "TxPowerOut".
        /// </summary>
        private ushort txPowerOut;
        /// <summary>
        /// Parameter field: "TxPowerOut".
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
        /// Set the OltCommunication connection used to send messages.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// Check and throw exception methods for get GetTelbezo21OpticalTransceiverDiagnosis
        /// </summary>
        /// <exception cref="OltCommunicationLib.OltNotConnectedException">Thrown if OLT Communication is not connected.</exception>
        /// <exception cref="OltCommunicationLib.ResponseTimeoutException">Thrown if OLT did not acknowledge the message in the specified timeout.</exception>
        /// <exception cref="Ixnedex.Host.MessageFramework.ResponseException">Thrown if response is not received for any other reason.</exception>
        public void Get()
        {
            // Same as TryGet, but any failure in the result is raised as an exception instead of
            // being returned.
            TryGet().ThrowErrorExceptions();
        }
        /// <summary>
        /// Try and Get GetTelbezo21OpticalTransceiverDiagnosis from OLT Communication
        /// </summary>
        public GetTelbezo21OpticalTransceiverDiagnosisRequest.SendResult TryGet()
        {
            GetTelbezo21OpticalTransceiverDiagnosisRequest request = new GetTelbezo21OpticalTransceiverDiagnosisRequest();
            // The request gets the current TargetOnu reference. The request and this object share
            // that MacAddress instance rather than a copy.
            request.TargetOnu = TargetOnu;
            

            GetTelbezo21OpticalTransceiverDiagnosisRequest.SendResult result = request.TrySend(olt);
            // Fields are overwritten only on success. After a failure they keep their previous
            // readings, so check the returned result before trusting them.
            if(result.IsSuccess)
            {
                // TargetOnu is taken from the response as well, so this object ends up holding the
                // reply's MAC instance.
                TargetOnu = result.Response.TargetOnu;
                TransceiverTemperature = result.Response.TransceiverTemperature;
                SupplyVcc = result.Response.SupplyVcc;
                TxBiasCur = result.Response.TxBiasCur;
                TxPowerIn = result.Response.TxPowerIn;
                TxPowerOut = result.Response.TxPowerOut;
                
            }

            return result;
        }
        /// <summary>
        /// Duplicates this object, returning a new instance.
        /// </summary>
        /// <returns>A new instance with same state as this instance.</returns>
        public GetTelbezo21OpticalTransceiverDiagnosisUtil Clone()
        {
            // The clone reuses the same OltCommunication connection. Only the MAC is deep-copied.
            GetTelbezo21OpticalTransceiverDiagnosisUtil c = new GetTelbezo21OpticalTransceiverDiagnosisUtil(olt);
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
            return Clone();
        }

        /// <summary>
        /// Checks if another GetTelbezo21OpticalTransceiverDiagnosisUtil object has all of the same field values, and that the type of the object is equal.
        /// </summary>
        /// <param name="other">GetTelbezo21OpticalTransceiverDiagnosisUtil object to check against for equality.</param>
        /// <returns>True if parameter has equal values and class type with this object.</returns>
        public bool Equals(GetTelbezo21OpticalTransceiverDiagnosisUtil other)
        {
            // Compares the MAC and all five readings. The connection is not part of equality.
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
            // The layout is the same 16-byte order as GetTelbezo21OpticalTransceiverDiagnosisResponse:
            // 6-byte MAC, then five ushorts.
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
            // A per-field try names the field that ran out of data. Fields read before the failure
            // stay updated.
            try
            {
                TargetOnu.Unpack(reader);
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TargetOnu");
            }
            try
            {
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
                TxPowerOut = reader.ReadUInt16();
            }
            catch(Exception)
            {
                throw new MessageUnpackException("TxPowerOut");
            }
        }
    }
}

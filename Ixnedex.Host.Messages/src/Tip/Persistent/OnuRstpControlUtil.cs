using System;
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Utilities;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using System.ComponentModel;
using OltCommunicationLib;
using System.IO;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>
    /// Description of the OnuRstpControlUtil class:
    /// Inherits PackableNotifyBase:
    ///     1) Easily packable into binary data
    ///     2) Notification built into interface where developers can be notified of changes on the fly
    ///
    /// Application Properties:
    /// These properties are publically exposed and raise a change notification when their value changes.
    ///
    /// Communication Layer, Get, and Set Methods:
    /// These methods allow a Host Application to read and write the RSTP control of an ONU.
    ///
    /// Unpacking and Packing:
    /// This implementation will specify a binary method to pack and unpack the data.
    /// </summary>
    public class OnuRstpControlUtil : PackableNotifyBase, ICloneable, IEquatable<OnuRstpControlUtil>
    {
        private OltCommunication olt;
        private MacAddress target;
        private UInt16 bridgePri;
        private OnuRstpBridgeMode bridgeMode;
        private Byte reserved;
        private UInt16 maxAgeWhenRoot;
        private UInt16 helloTimeWhenRoot;
        private UInt16 forwardDelayWhenRoot;
        private BoundedList<OnuRstpControlPort> ports;

        /// <summary>
        /// A null olt is accepted here. Any send then fails inside OltCommunication, not in this
        /// constructor.
        /// </summary>
        public OnuRstpControlUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            // Defaults describe a disabled bridge with no ports. Ports starts as an unbounded
            // default list, and any later replacement must match its bounds.
            target = new MacAddress();
            bridgePri = 0;
            bridgeMode = OnuRstpBridgeMode.Disabled;
            reserved = 0;
            maxAgeWhenRoot = 0;
            helloTimeWhenRoot = 0;
            forwardDelayWhenRoot = 0;
            ports = new BoundedList<OnuRstpControlPort>();
        }

        /// <summary>
        /// Creates an instance with no connection; ReInitializeOltConnection must be called before
        /// Get or Set.
        /// </summary>
        public OnuRstpControlUtil()
            : this(null)
        { }

        #region Application Properties
        /// <summary>
        /// Target ONU MAC Address to get RSTP control from
        /// </summary>
        public MacAddress Target
        {
            get
            {
                return target;
            }
            set
            {
                // The equality check comes before the null check, so assigning null while Target
                // is already null returns silently and does not throw.
                if (value == Target)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Bridge priority
        /// </summary>
        public UInt16 BridgePri
        {
            get
            {
                return bridgePri;
            }
            set
            {
                if (value == BridgePri)
                {
                    return;
                }
                bridgePri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgePri"));
            }
        }

        /// <summary>
        /// RSTP bridge mode
        /// </summary>
        public OnuRstpBridgeMode BridgeMode
        {
            get
            {
                return bridgeMode;
            }
            set
            {
                if (value == BridgeMode)
                {
                    return;
                }
                bridgeMode = value;
                OnPropertyChanged(new PropertyChangedEventArgs("BridgeMode"));
            }
        }

        /// <summary>
        /// Reserved -- do not use
        /// </summary>
        public Byte Reserved
        {
            get
            {
                return reserved;
            }
            set
            {
                if (value == Reserved)
                {
                    return;
                }
                reserved = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Reserved"));
            }
        }

        /// <summary>
        /// Maximum age when root
        /// </summary>
        public UInt16 MaxAgeWhenRoot
        {
            get
            {
                return maxAgeWhenRoot;
            }
            set
            {
                if (value == MaxAgeWhenRoot)
                {
                    return;
                }
                maxAgeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxAgeWhenRoot"));
            }
        }

        /// <summary>
        /// Hello time when root (x 10ms)
        /// </summary>
        public UInt16 HelloTimeWhenRoot
        {
            get
            {
                return helloTimeWhenRoot;
            }
            set
            {
                if (value == HelloTimeWhenRoot)
                {
                    return;
                }
                helloTimeWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("HelloTimeWhenRoot"));
            }
        }

        /// <summary>
        /// Forward delay when root (x 10ms)
        /// </summary>
        public UInt16 ForwardDelayWhenRoot
        {
            get
            {
                return forwardDelayWhenRoot;
            }
            set
            {
                if (value == ForwardDelayWhenRoot)
                {
                    return;
                }
                forwardDelayWhenRoot = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ForwardDelayWhenRoot"));
            }
        }

        /// <summary>
        /// Number of elements in Ports
        /// </summary>
        public Byte PortsCount
        {
            // The cast truncates to a byte; a list of 256 ports would report 0. Pack writes this
            // value as the count.
            get
            {
                return (Byte)(Ports.Count);
            }
        }

        /// <summary>
        /// RSTP port information (x 10ms)
        /// </summary>
        public BoundedList<OnuRstpControlPort> Ports
        {
            get
            {
                return ports;
            }
            set
            {
                // Assigning the same instance is a no-op, and the null check comes after this
                // identity test. A replacement list must have the same MinimumEntries and
                // MaximumEntries as the current one.
                if (value == Ports)
                {
                    return;
                }
                else if (value == null)
                {
                    throw new ArgumentNullException();
                }
                else if (value.MinimumEntries != ports.MinimumEntries ||
                    value.MaximumEntries != ports.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }
                ports = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ports"));
            }
        }

        #endregion

        #region Olt Connection Modification and Message Sends

        /// <summary>
        /// Re-initialize the OltCommunicationLib.OltCommunication object with the
        /// passed in OltCommunication object, olt.
        /// </summary>
        /// <param name="olt">new OltCommunication object</param>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        /// <summary>
        /// This method is an alias for TryGet. 
        /// This method checks if the response is not successful, and throws an exception
        /// if so. Developers should use this method when they want their code to throw
        /// Exceptions.
        /// </summary>
        public void Get()
        {
            ((SendRawMessageResponse)TryGet()).ThrowErrorExceptions();
        }

        /// <summary>
        /// This method sends a GetOnuRstpControlRequest,
        /// If successful, this method re-initializes this instance
        /// with the member variables returned in the response.
        /// This is considered a direct getter method independent of outstanding setter messages.
        /// </summary>
        /// <returns>GetOnuRstpControlRequest.SendResult object containing the GetOnuRstpControlRequest and GetOnuRstpControlResponse</returns>
        public GetOnuRstpControlRequest.SendResult TryGet()
        {
            // The request carries only Target. Whatever this instance holds in the other fields
            // does not affect the read.
            GetOnuRstpControlRequest request = new GetOnuRstpControlRequest();
            request.Target = Target;
            GetOnuRstpControlRequest.SendResult result = request.TrySend(this.olt);
            // State is overwritten only on success. Each assignment raises a change notification
            // only if its value actually differs.
            if (result.IsSuccess)
            {
                Target = result.Response.Target;
                BridgePri = result.Response.BridgePri;
                BridgeMode = result.Response.BridgeMode;
                Reserved = result.Response.Reserved;
                MaxAgeWhenRoot = result.Response.MaxAgeWhenRoot;
                HelloTimeWhenRoot = result.Response.HelloTimeWhenRoot;
                ForwardDelayWhenRoot = result.Response.ForwardDelayWhenRoot;
                // This stores the response's own list object rather than a copy. It throws if that
                // list's entry bounds differ from the current list's.
                Ports = result.Response.Ports;
            }
            return result;
        }


        /// <summary>
        /// This method is an alias for TrySet. 
        /// This method checks if the response is not successful, and throws an exception
        /// if so. Developers should use this method when they want their code to throw
        /// Exceptions.
        /// </summary>
        public void Set()
        {
            ((SendRawMessageResponse)TrySet()).ThrowErrorExceptions();
        }

        /// <summary>
        /// This method sends a SetOnuRstpControlRequest built from the values of this instance.
        /// If successful, this method takes the Target returned in the response.
        /// </summary>
        /// <returns>SetOnuRstpControlRequest.SendResult object containing the SetOnuRstpControlRequest and SetOnuRstpControlResponse</returns>
        public SetOnuRstpControlRequest.SendResult TrySet()
        {
            SetOnuRstpControlRequest request = new SetOnuRstpControlRequest();
            request.Target = Target;
            request.BridgePri = BridgePri;
            request.BridgeMode = BridgeMode;
            request.Reserved = Reserved;
            request.MaxAgeWhenRoot = MaxAgeWhenRoot;
            request.HelloTimeWhenRoot = HelloTimeWhenRoot;
            request.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            request.Ports = Ports;
            SetOnuRstpControlRequest.SendResult result = request.TrySend(this.olt);
            // On success only Target is taken back from the response; the other fields already
            // hold what was sent.
            if (result.IsSuccess)
            {
                Target = result.Response.Target;
            }
            return result;
        }


        /// <summary>
        /// Type-safe clone.
        /// </summary>
        /// <returns>A new instance with the same data</returns>
        public OnuRstpControlUtil Clone()
        {
            // Target and Ports are cloned so the copy shares no mutable state, but the olt
            // connection is shared.
            OnuRstpControlUtil newMessageUtil = new OnuRstpControlUtil(olt);
            newMessageUtil.Target = Target.Clone();
            newMessageUtil.BridgePri = BridgePri;
            newMessageUtil.BridgeMode = BridgeMode;
            newMessageUtil.Reserved = Reserved;
            newMessageUtil.MaxAgeWhenRoot = MaxAgeWhenRoot;
            newMessageUtil.HelloTimeWhenRoot = HelloTimeWhenRoot;
            newMessageUtil.ForwardDelayWhenRoot = ForwardDelayWhenRoot;
            // This goes through the Ports setter, so the clone's bounds must match a default list
            // or the setter throws.
            newMessageUtil.Ports = Ports.Clone();
            return newMessageUtil;
        }

        /// <summary>
        /// Type-safe implement of the ICloneable API to clone the current instance of
        /// this class.
        /// </summary>
        /// <returns>A clone of the current instance of this class.</returns>
        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion

        #region Custom Interface Implementations

        /// <summary>
        /// Type-safe equals test.
        /// </summary>
        public Boolean Equals(OnuRstpControlUtil other)
        {
            // The olt connection is not compared. Ports are compared entry by entry, not by
            // reference.
            if (other == null)
            {
                return false;
            }
            else if (Target.Equals(other.Target) &&
                BridgePri.Equals(other.BridgePri) &&
                BridgeMode.Equals(other.BridgeMode) &&
                Reserved.Equals(other.Reserved) &&
                MaxAgeWhenRoot.Equals(other.MaxAgeWhenRoot) &&
                HelloTimeWhenRoot.Equals(other.HelloTimeWhenRoot) &&
                ForwardDelayWhenRoot.Equals(other.ForwardDelayWhenRoot) &&
                true)
            {
                return Ports.EntriesEqual((IList<OnuRstpControlPort>)other.Ports);
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region Unpacking and Packing

        /// <summary>
        /// Pack the current class
        /// </summary>
        /// <param name="writer">Where to pack</param>
        public override void Pack(BinaryWriter writer)
        {
            // Field order and widths define the wire layout: 6-byte-class Target, u16, byte, byte,
            // three u16, byte count, then the ports. It must mirror Unpack.
            Target.Pack(writer);
            writer.Write(BridgePri);
            // BridgeMode is written as one byte, so its enum values must fit in 0–255.
            writer.Write((Byte)BridgeMode);
            writer.Write(Reserved);
            writer.Write(MaxAgeWhenRoot);
            writer.Write(HelloTimeWhenRoot);
            writer.Write(ForwardDelayWhenRoot);
            writer.Write(PortsCount);
            for (int i = 0; i < Ports.Count; ++i)
            {
                ((OnuRstpControlPort)Ports[i]).Pack(writer);
            }
        }

        // Unpacks the object from the supplied reader.
        public override void Unpack(BinaryReader reader)
        {
            //Target
            try
            {
                // Each field gets its own try block so that a short or bad stream reports which
                // field failed through MessageUnpackException.
                Target.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Target");
            }

            //BridgePri
            try
            {
                BridgePri = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BridgePri");
            }

            //BridgeMode
            try
            {
                // The byte is cast without any range check, so values outside the defined enum
                // members pass through unchanged.
                BridgeMode = (OnuRstpBridgeMode)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("BridgeMode");
            }

            //Reserved
            try
            {
                Reserved = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Reserved");
            }

            //MaxAgeWhenRoot
            try
            {
                MaxAgeWhenRoot = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("MaxAgeWhenRoot");
            }

            //HelloTimeWhenRoot
            try
            {
                HelloTimeWhenRoot = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("HelloTimeWhenRoot");
            }

            //ForwardDelayWhenRoot
            try
            {
                ForwardDelayWhenRoot = reader.ReadUInt16();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("ForwardDelayWhenRoot");
            }

            //PortsCount
            Byte PortsCount = 0;
            // This local shadows the PortsCount property. The loop below must use this value read
            // from the stream, not the current list length.
            try
            {
                PortsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("PortsCount");
            }

            //Ports
            try
            {
                // The existing list is cleared and refilled in place, so its entry bounds are
                // kept. When the count is 0 the result is an empty list.
                Ports.Clear();
                while (Ports.Count < PortsCount)
                {
                    OnuRstpControlPort obj = new OnuRstpControlPort();
                    obj.Unpack(reader);
                    Ports.Add(obj);
                }
            }
            catch (MessageUnpackException e)
            {
                throw new MessageUnpackException("Ports", e.FailurePath);
            }
        }

        #endregion
    }
}

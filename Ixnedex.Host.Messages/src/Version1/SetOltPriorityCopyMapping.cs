/*
 * Builds the wire messages that set an OLT priority copy mapping. The request carries ten
 * SetToZero bytes, two 16-bit modes, a precedence byte, a default class byte and two byte maps,
 * each with a length prefix; the reply carries only the ten SetToZero bytes. Each class reuses a
 * base whose layout it shares with the matching get message: GetOltPriorityCopyMappingResponseBase
 * serializes the request's fields and GetOltPriorityCopyMappingRequestBase serializes the reply's,
 * so Pack, Unpack and GetByteLength in each base must agree on field order and sizes. The request
 * sends itself through an OltCommunication object along with a fresh reply object. A descriptor
 * registers both types under message ID 0x005A, with converters to the get forms under 0x0059.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
    /// <summary>
    /// Base class for GetOltPriorityCopyMappingResponse
    /// </summary>
    public class GetOltPriorityCopyMappingResponseBase : PackableNotifyBase, System.IEquatable<GetOltPriorityCopyMappingResponseBase>
    {
        /// <summary>
        /// Ten bytes, fixed by the constructor's bounds of 10 and 10. Pack and Unpack copy them by
        /// position, and GetByteLength counts them as exactly 10.
        /// </summary>
        private Ixnedex.Host.MessageFramework.BoundedList<byte> setToZero;
        /// <summary>
        /// ModeA and ModeB are each packed as a 16-bit value, and the constructor starts both at
        /// the enum's numeric zero.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeA;
        private Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeB;
        /// <summary>
        /// Prec and DefaultCos are each packed as a single byte.
        /// </summary>
        private Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec prec;
        private Ixnedex.Host.Messages.Version1.Structures.TosCos defaultCos;
        /// <summary>
        /// Created with an upper bound of 8. Each entry is sent as one byte, after a one-byte count
        /// taken from MapACount.
        /// </summary>
        private Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapA;
        private Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapB;


        /// <summary>
        /// Field Description: SetToZero
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<byte> SetToZero
        {
            get
            {
                return this.setToZero;
            }
            set
            {
                // Assigning the list already held does nothing and raises no change event.
                if (value == this.SetToZero) return;
                if (value == null) throw new System.ArgumentNullException();
                // A replacement must carry the same bounds as the list the constructor built, so
                // the 10-entry shape that Pack, Unpack and GetByteLength rely on is kept. For
                // example, a list bounded 0 and 10 is rejected even if it holds ten bytes.
                if (value.MinimumEntries != this.setToZero.MinimumEntries || value.MaximumEntries != this.setToZero.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.setToZero = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SetToZero"));
            }
        }
        /// <summary>
        /// Field Description: Mode A
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.PriCopySelect ModeA
        {
            get
            {
                return this.modeA;
            }
            set
            {
                // Enum values compare by value, so setting the current mode again raises no
                // PropertyChanged event; the other enum setters behave the same way.
                if (value == this.ModeA) return;
                this.modeA = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ModeA"));
            }
        }
        /// <summary>
        /// Field Description: Mode B
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.PriCopySelect ModeB
        {
            get
            {
                return this.modeB;
            }
            set
            {
                if (value == this.ModeB) return;
                this.modeB = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ModeB"));
            }
        }
        /// <summary>
        /// Field Description: Prec
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec Prec
        {
            get
            {
                return this.prec;
            }
            set
            {
                if (value == this.Prec) return;
                this.prec = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Prec"));
            }
        }
        /// <summary>
        /// Field Description: Default CoS
        /// </summary>
        public Ixnedex.Host.Messages.Version1.Structures.TosCos DefaultCos
        {
            get
            {
                return this.defaultCos;
            }
            set
            {
                if (value == this.DefaultCos) return;
                this.defaultCos = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DefaultCos"));
            }
        }
        /// <summary>
        /// Field Description: MapA Count
        /// </summary>
        public System.Byte MapACount
        {
            get
            {
                // The count is narrowed to a byte to match the single count byte that Pack writes
                // before the MapA entries.
                return (System.Byte)this.MapA.Count;
            }
        }
        /// <summary>
        /// Field Description: MapA
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Version1.Structures.TosCos> MapA
        {
            get
            {
                return this.mapA;
            }
            set
            {
                if (value == this.MapA) return;
                if (value == null) throw new System.ArgumentNullException();
                // A replacement map must keep the bounds -1 and 8 given by the constructor.
                if (value.MinimumEntries != this.mapA.MinimumEntries || value.MaximumEntries != this.mapA.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.mapA = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MapA"));
            }
        }
        /// <summary>
        /// Field Description: MapB Count
        /// </summary>
        public System.Byte MapBCount
        {
            get
            {
                // Narrowed to a byte like MapACount, and written right after the last MapA entry.
                return (System.Byte)this.MapB.Count;
            }
        }
        /// <summary>
        /// Field Description: MapB
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Version1.Structures.TosCos> MapB
        {
            get
            {
                return this.mapB;
            }
            set
            {
                if (value == this.MapB) return;
                if (value == null) throw new System.ArgumentNullException();
                // Same bound rule as MapA: a replacement must match -1 and 8.
                if (value.MinimumEntries != this.mapB.MinimumEntries || value.MaximumEntries != this.mapB.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.mapB = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MapB"));
            }
        }

#region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOltPriorityCopyMappingResponseBase()
        {
            // SetToZero starts with ten entries, which Unpack needs because it overwrites entries
            // by index instead of adding them.
            this.setToZero = new Ixnedex.Host.MessageFramework.BoundedList<byte>(10, 10);
            this.modeA = (Ixnedex.Host.Messages.Version1.Structures.PriCopySelect)0;
            this.modeB = (Ixnedex.Host.Messages.Version1.Structures.PriCopySelect)0;
            this.prec = Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec.A;
            this.defaultCos = Ixnedex.Host.Messages.Version1.Structures.TosCos.Pri0;
            // Both maps start empty with the bounds -1 and 8, and any later replacement through
            // the setters must match those bounds.
            this.mapA = new Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Version1.Structures.TosCos>(-1, 8);
            this.mapB = new Ixnedex.Host.MessageFramework.BoundedList<Ixnedex.Host.Messages.Version1.Structures.TosCos>(-1, 8);
        }

        /// <summary>
        /// Constructor Initializing Every Field
        /// </summary>
        public GetOltPriorityCopyMappingResponseBase(IList<System.Byte> setToZero, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeA, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeB, Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec prec, Ixnedex.Host.Messages.Version1.Structures.TosCos defaultCos, IEnumerable<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapA, IEnumerable<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapB)
            : this()
        {
            // Runs after this() has built the bounded lists. SetEntries fills the ten SetToZero
            // slots from the caller's list and the maps are appended to empty lists. The enum
            // assignments go through the setters, which raise PropertyChanged only when a value
            // differs from the defaults.
            this.SetToZero.SetEntries(setToZero);
            this.ModeA = modeA;
            this.ModeB = modeB;
            this.Prec = prec;
            this.DefaultCos = defaultCos;
            this.MapA.AddRange(mapA);
            this.MapB.AddRange(mapB);
        }

        /// <summary>
        /// Constructor Initializing Every Field
        /// </summary>
        public GetOltPriorityCopyMappingResponseBase(IList<System.Byte> setToZero, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeA, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeB, Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec prec, Ixnedex.Host.Messages.Version1.Structures.TosCos defaultCos, IEnumerable<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapA, params Ixnedex.Host.Messages.Version1.Structures.TosCos[] mapB)
            : this()
        {
            // Same steps as the constructor above, except that MapB is taken as a params array so
            // its entries can be listed inline.
            this.SetToZero.SetEntries(setToZero);
            this.ModeA = modeA;
            this.ModeB = modeB;
            this.Prec = prec;
            this.DefaultCos = defaultCos;
            this.MapA.AddRange(mapA);
            this.MapB.AddRange(mapB);
        }

#endregion // Constructors

        #region Comparison

        /// <summary>
        /// Field-wise object equality evaluation
        /// </summary>
        public bool Equals(GetOltPriorityCopyMappingResponseBase other) // GetOltPriorityCopyMappingResponseBase
        {
            // A null argument compares unequal. Lists are compared entry by entry with
            // EntriesEqual and enums by value, so two objects holding different list instances
            // with the same contents are equal.
            if (other == null) return false;

            return this.SetToZero.EntriesEqual(other.SetToZero) // Collection
                       && this.ModeA.Equals(other.ModeA) // Enumeration
                       && this.ModeB.Equals(other.ModeB) // Enumeration
                       && this.Prec.Equals(other.Prec) // Enumeration
                       && this.DefaultCos.Equals(other.DefaultCos) // Enumeration
                       && this.MapA.EntriesEqual(other.MapA) // Collection
                       && this.MapB.EntriesEqual(other.MapB); // Collection
        }

        #endregion // Comparison

        #region Packing and Unpacking

        /// <summary>
        /// Packs a GetOltPriorityCopyMappingResponseBase object
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize the object to.</param>
        public override void Pack(System.IO.BinaryWriter writer) // GetOltPriorityCopyMappingResponseBase
        {
            // The order here fixes the wire layout: ten SetToZero bytes, ModeA and ModeB as UInt16
            // (BinaryWriter writes them little-endian), Prec and DefaultCos as one byte each, then
            // each map as a count byte followed by one byte per entry. Unpack and GetByteLength
            // must follow the same order and sizes.
            for (int i = 0; i < SetToZero.Count; ++i)
                writer.Write((System.Byte)SetToZero[i]);
            writer.Write((System.UInt16)this.ModeA);
            writer.Write((System.UInt16)this.ModeB);
            writer.Write((System.Byte)this.Prec);
            writer.Write((System.Byte)this.DefaultCos);
            // Each map has its own count prefix, so a reader can tell where MapA ends and
            // MapBCount begins. For example, a MapA of two entries goes out as the byte 2 followed
            // by two entry bytes.
            writer.Write(this.MapACount);
            for (int i = 0; i < MapA.Count; ++i)
                writer.Write((System.Byte)MapA[i]);
            writer.Write(this.MapBCount);
            for (int i = 0; i < MapB.Count; ++i)
                writer.Write((System.Byte)MapB[i]);
        }

        /// <summary>
        /// Unpacks a GetOltPriorityCopyMappingResponseBase object
        /// </summary>
        /// <param name="reader">BinaryReader to read the data from</param>
        public override void Unpack(System.IO.BinaryReader reader) // GetOltPriorityCopyMappingResponseBase
        {
            // Each field is read in its own try block, so any failure, such as the stream ending
            // early, is rethrown as a MessageUnpackException that names the field; the original
            // exception is not attached. Fields read before the failure keep their new values.
            try
            {
                // Reads as many bytes as SetToZero already holds and overwrites them by index, so
                // it relies on the ten entries the constructor created.
                for (int i = 0; i < SetToZero.Count; ++i)
                    SetToZero[i] = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("SetToZero");
            }
            try
            {
                // The cast accepts any 16-bit number, so values the enum does not name are stored
                // unchanged; the setter raises PropertyChanged if the value changed.
                this.ModeA = (Ixnedex.Host.Messages.Version1.Structures.PriCopySelect)reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ModeA");
            }
            try
            {
                this.ModeB = (Ixnedex.Host.Messages.Version1.Structures.PriCopySelect)reader.ReadUInt16();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("ModeB");
            }
            try
            {
                this.Prec = (Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("Prec");
            }
            try
            {
                this.DefaultCos = (Ixnedex.Host.Messages.Version1.Structures.TosCos)reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("DefaultCos");
            }
            // The count is kept in a local because MapACount has no setter and is computed from
            // MapA.Count.
            System.Byte mapACount;
            try
            {
                mapACount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MapACount");
            }
            try
            {
                // Clearing first makes the loop end with exactly mapACount entries, whatever MapA
                // held before. A count of 0 leaves MapA empty and reads no entry bytes. Any
                // exception from reading or from Add is reported as MapA.
                this.MapA.Clear();
                while (this.MapA.Count < mapACount)
                {
                    Ixnedex.Host.Messages.Version1.Structures.TosCos entryA;
                    entryA = (Ixnedex.Host.Messages.Version1.Structures.TosCos)reader.ReadByte();
                    this.MapA.Add(entryA);
                }
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MapA");
            }
            System.Byte mapBCount;
            try
            {
                mapBCount = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MapBCount");
            }
            try
            {
                // Same pattern as MapA. MapBCount is read only after all MapA entries, matching
                // the order Pack uses.
                this.MapB.Clear();
                while (this.MapB.Count < mapBCount)
                {
                    Ixnedex.Host.Messages.Version1.Structures.TosCos entryB;
                    entryB = (Ixnedex.Host.Messages.Version1.Structures.TosCos)reader.ReadByte();
                    this.MapB.Add(entryB);
                }
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("MapB");
            }
        }

        /// <summary>
        /// Length of object when packed in bytes.
        /// </summary>
        public virtual int GetByteLength() // GetOltPriorityCopyMappingResponseBase
        {
            // Adds up the sizes Pack writes: 18 fixed bytes plus one per map entry. For example,
            // MapA with 3 entries and MapB with 2 gives 18 + 3 + 2 = 23.
            int length = 0;
            length += 10; // SetToZero
            // ModeA, a UInt16.
            length += 2;
            // ModeB, a UInt16.
            length += 2;
            // Prec.
            length += 1;
            // DefaultCos.
            length += 1;
            // MapACount byte.
            length += 1;
            // One byte per MapA entry.
            length += this.MapA.Count;
            // MapBCount byte.
            length += 1;
            // One byte per MapB entry.
            length += this.MapB.Count;
            return length;
        }

        #endregion // Packing and Unpacking
    }

    /// <summary>
    /// Allows specification of odu priority copy mapping.
    /// </summary>
    public class SetOltPriorityCopyMappingRequest : GetOltPriorityCopyMappingResponseBase, System.IEquatable<SetOltPriorityCopyMappingRequest>, Ixnedex.Host.MessageFramework.IMessageRequest, System.ICloneable
    {
        /// <summary>
        /// Implemented explicitly, so the ID 0x005A is read through the interface rather than on
        /// the class; the reply class reports the same ID.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x005A; } }

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetOltPriorityCopyMappingRequest() // SetOltPriorityCopyMappingRequest
            : base()
        {
        }

        /// <summary>
        /// Constructor Initializing Every Field
        /// </summary>
        public SetOltPriorityCopyMappingRequest(IList<System.Byte> setToZero, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeA, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeB, Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec prec, Ixnedex.Host.Messages.Version1.Structures.TosCos defaultCos, IEnumerable<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapA, IEnumerable<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapB)
            : this()
        {
            // Runs after this() has built the bounded lists through the base default constructor.
            // SetEntries then fills the ten SetToZero slots, and the maps are appended to empty
            // lists.
            this.SetToZero.SetEntries(setToZero);
            this.ModeA = modeA;
            this.ModeB = modeB;
            this.Prec = prec;
            this.DefaultCos = defaultCos;
            this.MapA.AddRange(mapA);
            this.MapB.AddRange(mapB);
        }

        /// <summary>
        /// Constructor Initializing Every Field
        /// </summary>
        public SetOltPriorityCopyMappingRequest(IList<System.Byte> setToZero, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeA, Ixnedex.Host.Messages.Version1.Structures.PriCopySelect modeB, Ixnedex.Host.Messages.Version1.Structures.PriCopyPrec prec, Ixnedex.Host.Messages.Version1.Structures.TosCos defaultCos, IEnumerable<Ixnedex.Host.Messages.Version1.Structures.TosCos> mapA, params Ixnedex.Host.Messages.Version1.Structures.TosCos[] mapB)
            : this()
        {
            // Same steps as the constructor above, with MapB taken as a params array.
            this.SetToZero.SetEntries(setToZero);
            this.ModeA = modeA;
            this.ModeB = modeB;
            this.Prec = prec;
            this.DefaultCos = defaultCos;
            this.MapA.AddRange(mapA);
            this.MapB.AddRange(mapB);
        }

#endregion // Constructors

        /// <summary>
        /// Wraps the result of OltCommunication.Send so that Request and Response come back typed
        /// as this message's request and reply. The casts expect the base result to hold the
        /// objects TrySend passed in.
        /// </summary>
        public class SendResult : OltCommunicationLib.SendMessageResponse
        {
            /// <summary>
            /// Internal, so code outside this assembly cannot build one; the TrySend overloads here
            /// do.
            /// </summary>
            internal SendResult(OltCommunicationLib.SendMessageResponse result) : base(result) { }
            public new SetOltPriorityCopyMappingRequest Request { get { return (SetOltPriorityCopyMappingRequest)base.Request; } }
            public new SetOltPriorityCopyMappingResponse Response { get { return (SetOltPriorityCopyMappingResponse)base.Response; } }
        }

        /// <summary>
        /// Sends this message request to the given OLT, while capturing any resultant errors into the returned object.
        /// This function uses the default message timeout of the OLT connection, which can be overridden.
        /// </summary>
        /// <param name="olt">OLT communication object to use to send the message.</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt)
        {
            // A fresh SetOltPriorityCopyMappingResponse goes with each call as the object for the
            // reply. Errors are kept in the returned result instead of being thrown.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltPriorityCopyMappingResponse()));
        }

        /// <summary>
        /// Same as TrySend, but ThrowErrorExceptions is called on the result before returning, so
        /// captured errors surface as exceptions.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt)
        {
            var result = this.TrySend(olt);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message request to the given OLT, while capturing any resultant errors into the returned object.
        /// </summary>
        /// <param name="olt">OLT communication object to use to send the message.</param>
        /// <param name="timeout">Amount of time to wait for response from OLT.</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            // Passes the TimeSpan to olt.Send in place of the connection's default timeout.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltPriorityCopyMappingResponse(), timeout));
        }

        /// <summary>
        /// Throwing form of the TimeSpan overload.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, TimeSpan timeout)
        {
            var result = this.TrySend(olt, timeout);
            result.ThrowErrorExceptions();
            return result;
        }

        /// <summary>
        /// Sends this message request to the given OLT, while capturing any resultant errors into the returned object.
        /// </summary>
        /// <param name="olt">OLT communication object to use to send the message.</param>
        /// <param name="timeoutMs">Amount of time (in milliseconds) to wait for response from OLT.</param>
        public SendResult TrySend(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            // Passes the timeout to olt.Send as a count of milliseconds.
            return new SendResult(olt.Send(this, new Ixnedex.Host.Messages.Version1.SetOltPriorityCopyMappingResponse(), timeoutMs));
        }

        /// <summary>
        /// Throwing form of the millisecond overload.
        /// </summary>
        public SendResult Send(OltCommunicationLib.OltCommunication olt, int timeoutMs)
        {
            var result = this.TrySend(olt, timeoutMs);
            result.ThrowErrorExceptions();
            return result;
        }

        #region Comparison

        /// <summary>
        /// Field-wise object equality evaluation
        /// </summary>
        public bool Equals(SetOltPriorityCopyMappingRequest other) // SetOltPriorityCopyMappingRequest
        {
            if (other == null) return false;

            // Uses the base field-wise comparison, since this class adds no fields of its own.
            return base.Equals(other); // GetOltPriorityCopyMappingResponseBase
        }

        #endregion // Comparison

        #region Packing and Unpacking

        /// <summary>
        /// Packs a SetOltPriorityCopyMappingRequest object
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize the object to.</param>
        public override void Pack(System.IO.BinaryWriter writer) // SetOltPriorityCopyMappingRequest
        {
            // The request body is exactly the base layout; no message ID or header is written
            // here.
            base.Pack(writer); // GetOltPriorityCopyMappingResponseBase
        }

        /// <summary>
        /// Unpacks a SetOltPriorityCopyMappingRequest object
        /// </summary>
        /// <param name="reader">BinaryReader to read the data from</param>
        public override void Unpack(System.IO.BinaryReader reader) // SetOltPriorityCopyMappingRequest
        {
            base.Unpack(reader); // GetOltPriorityCopyMappingResponseBase
        }

        /// <summary>
        /// Length of object when packed in bytes.
        /// </summary>
        public override int GetByteLength() // SetOltPriorityCopyMappingRequest
        {
            // No extra bytes over the base. For example, the length is 18 when both maps are
            // empty.
            int length = base.GetByteLength(); // GetOltPriorityCopyMappingResponseBase
            return length;
        }

        #endregion // Packing and Unpacking

        #region ICloneable Members

        /// <summary>
        /// Clone this particular object to a different instance of this class.
        /// </summary>
        public SetOltPriorityCopyMappingRequest Clone() // SetOltPriorityCopyMappingRequest
        {
            // Builds a new request and assigns each list's Clone through the setters, which accept
            // a clone only if it keeps the original list's bounds; enums are copied by value.
            SetOltPriorityCopyMappingRequest cloned = new SetOltPriorityCopyMappingRequest();
            cloned.SetToZero = this.SetToZero.Clone();
            cloned.ModeA = this.ModeA;
            cloned.ModeB = this.ModeB;
            cloned.Prec = this.Prec;
            cloned.DefaultCos = this.DefaultCos;
            cloned.MapA = this.MapA.Clone();
            cloned.MapB = this.MapB.Clone();
            return cloned;
        }
        /// <summary>
        /// Explicit ICloneable member that returns the typed Clone as an object.
        /// </summary>
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion // ICloneable Members

        /// <summary>
        /// Copies every field into a new GetOltPriorityCopyMappingResponse, passing each list
        /// through Clone. The descriptor's request converter calls this to turn a set request into
        /// a get reply under ID 0x0059.
        /// </summary>
        public GetOltPriorityCopyMappingResponse ToGetResponse()
        {
            GetOltPriorityCopyMappingResponse result = new GetOltPriorityCopyMappingResponse();
            result.SetToZero = this.SetToZero.Clone();
            result.ModeA = this.ModeA;
            result.ModeB = this.ModeB;
            result.Prec = this.Prec;
            result.DefaultCos = this.DefaultCos;
            result.MapA = this.MapA.Clone();
            result.MapB = this.MapB.Clone();
            return result;
        }
    }

    /// <summary>
    /// Base class for GetOltPriorityCopyMappingRequest
    /// </summary>
    public class GetOltPriorityCopyMappingRequestBase : PackableNotifyBase, System.IEquatable<GetOltPriorityCopyMappingRequestBase>
    {
        /// <summary>
        /// Ten bytes, fixed by the constructor's bounds of 10 and 10; this is the whole body of the
        /// set reply.
        /// </summary>
        private Ixnedex.Host.MessageFramework.BoundedList<byte> setToZero;


        /// <summary>
        /// Field Description: SetToZero
        /// </summary>
        public Ixnedex.Host.MessageFramework.BoundedList<byte> SetToZero
        {
            get
            {
                return this.setToZero;
            }
            set
            {
                // Same rules as in GetOltPriorityCopyMappingResponseBase: the same list does
                // nothing, null is rejected, and a replacement must keep the bounds 10 and 10.
                if (value == this.SetToZero) return;
                if (value == null) throw new System.ArgumentNullException();
                if (value.MinimumEntries != this.setToZero.MinimumEntries || value.MaximumEntries != this.setToZero.MaximumEntries)
                    throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
                this.setToZero = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SetToZero"));
            }
        }

#region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public GetOltPriorityCopyMappingRequestBase()
        {
            // The ten entries exist from the start, because Unpack overwrites them by index.
            this.setToZero = new Ixnedex.Host.MessageFramework.BoundedList<byte>(10, 10);
        }

        /// <summary>
        /// Constructor Initializing Every Field
        /// </summary>
        public GetOltPriorityCopyMappingRequestBase(IList<System.Byte> setToZero)
            : this()
        {
            // Runs after this() so that SetEntries has the ten-slot list to fill.
            this.SetToZero.SetEntries(setToZero);
        }

#endregion // Constructors

        #region Comparison

        /// <summary>
        /// Field-wise object equality evaluation
        /// </summary>
        public bool Equals(GetOltPriorityCopyMappingRequestBase other) // GetOltPriorityCopyMappingRequestBase
        {
            if (other == null) return false;

            // Equal when the bytes match entry by entry; null compares unequal.
            return this.SetToZero.EntriesEqual(other.SetToZero); // Collection
        }

        #endregion // Comparison

        #region Packing and Unpacking

        /// <summary>
        /// Packs a GetOltPriorityCopyMappingRequestBase object
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize the object to.</param>
        public override void Pack(System.IO.BinaryWriter writer) // GetOltPriorityCopyMappingRequestBase
        {
            // The body is only the SetToZero bytes, one byte per entry.
            for (int i = 0; i < SetToZero.Count; ++i)
                writer.Write((System.Byte)SetToZero[i]);
        }

        /// <summary>
        /// Unpacks a GetOltPriorityCopyMappingRequestBase object
        /// </summary>
        /// <param name="reader">BinaryReader to read the data from</param>
        public override void Unpack(System.IO.BinaryReader reader) // GetOltPriorityCopyMappingRequestBase
        {
            // Any failure while reading, such as running out of bytes, becomes
            // MessageUnpackException("SetToZero"), and entries read before it keep their new
            // values.
            try
            {
                for (int i = 0; i < SetToZero.Count; ++i)
                    SetToZero[i] = reader.ReadByte();
            }
            catch (System.Exception)
            {
                throw new Ixnedex.Host.MessageFramework.MessageUnpackException("SetToZero");
            }
        }

        /// <summary>
        /// Length of object when packed in bytes.
        /// </summary>
        public virtual int GetByteLength() // GetOltPriorityCopyMappingRequestBase
        {
            // Fixed at 10 bytes, matching the SetToZero bounds.
            int length = 0;
            length += 10; // SetToZero
            return length;
        }

        #endregion // Packing and Unpacking
    }

    /// <summary>
    /// Response to instruct an OLT to set the ODU priority copy mapping (as a result of SetOltPriorityCopyMappingRequest)
    /// </summary>
    public class SetOltPriorityCopyMappingResponse : GetOltPriorityCopyMappingRequestBase, System.IEquatable<SetOltPriorityCopyMappingResponse>, Ixnedex.Host.MessageFramework.IMessageResponse, System.ICloneable
    {
        /// <summary>
        /// Same ID 0x005A as the request.
        /// </summary>
        ushort IMessagePart.MessageID { get { return 0x005A; } }

        #region Constructors

        /// <summary>
        /// Default Constructor
        /// </summary>
        public SetOltPriorityCopyMappingResponse() // SetOltPriorityCopyMappingResponse
            : base()
        {
        }

#endregion // Constructors

        #region Comparison

        /// <summary>
        /// Field-wise object equality evaluation
        /// </summary>
        public bool Equals(SetOltPriorityCopyMappingResponse other) // SetOltPriorityCopyMappingResponse
        {
            if (other == null) return false;

            // Uses the base SetToZero comparison, since this class adds no fields.
            return base.Equals(other); // GetOltPriorityCopyMappingRequestBase
        }

        #endregion // Comparison

        #region Packing and Unpacking

        /// <summary>
        /// Packs a SetOltPriorityCopyMappingResponse object
        /// </summary>
        /// <param name="writer">BinaryWriter to serialize the object to.</param>
        public override void Pack(System.IO.BinaryWriter writer) // SetOltPriorityCopyMappingResponse
        {
            // The reply body is the 10-byte base layout.
            base.Pack(writer); // GetOltPriorityCopyMappingRequestBase
        }

        /// <summary>
        /// Unpacks a SetOltPriorityCopyMappingResponse object
        /// </summary>
        /// <param name="reader">BinaryReader to read the data from</param>
        public override void Unpack(System.IO.BinaryReader reader) // SetOltPriorityCopyMappingResponse
        {
            base.Unpack(reader); // GetOltPriorityCopyMappingRequestBase
        }

        /// <summary>
        /// Length of object when packed in bytes.
        /// </summary>
        public override int GetByteLength() // SetOltPriorityCopyMappingResponse
        {
            // 10 bytes, all from the base.
            int length = base.GetByteLength(); // GetOltPriorityCopyMappingRequestBase
            return length;
        }

        #endregion // Packing and Unpacking

        #region ICloneable Members

        /// <summary>
        /// Clone this particular object to a different instance of this class.
        /// </summary>
        public SetOltPriorityCopyMappingResponse Clone() // SetOltPriorityCopyMappingResponse
        {
            // Creates a new reply and assigns a Clone of SetToZero through the setter, which
            // checks its bounds.
            SetOltPriorityCopyMappingResponse cloned = new SetOltPriorityCopyMappingResponse();
            cloned.SetToZero = this.SetToZero.Clone();
            return cloned;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion // ICloneable Members

        /// <summary>
        /// Copies SetToZero into a new GetOltPriorityCopyMappingRequest; the descriptor's response
        /// converter calls this.
        /// </summary>
        public GetOltPriorityCopyMappingRequest ToGetRequest()
        {
            GetOltPriorityCopyMappingRequest result = new GetOltPriorityCopyMappingRequest();
            result.SetToZero = this.SetToZero.Clone();
            return result;
        }
    }

}

namespace Ixnedex.Host.Messages.Version1
{
    using System.Collections.Generic;
    using Ixnedex.Host.MessageFramework;

    /// <summary>
    /// Descriptor for message SetOltPriorityCopyMapping
    /// </summary>
    internal class SetOltPriorityCopyMappingDescriptor : Ixnedex.Host.MessageFramework.MessageDescriptor
    {
        
        /// <summary>
        /// Registers the request and reply types under ID 0x005A, along with a short name, a
        /// display name, a description and the Classification category.
        /// </summary>
        public SetOltPriorityCopyMappingDescriptor()
            : base(typeof(SetOltPriorityCopyMappingRequest), typeof(SetOltPriorityCopyMappingResponse), 0x005A, @"SetOltPriorityCopyMapping", @"Set OLT Priority Copy Mapping", @"OLT priority copy mapping", Categories.Classification)
        {
        }
        
        /// <summary>
        /// Offers one conversion, from the set request to a get reply with ID 0x0059. Each read
        /// builds a new array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get
            {
                return new IMessageConverter[]
                {
new
MessageConverter<SetOltPriorityCopyMappingRequest, Ixnedex.Host.Messages.Version1.GetOltPriorityCopyMappingResponse>(@"Get OLT Priority Copy Mapping Response", 0x0059, ToGetResponse)
,
                };
            }
        }
        
        /// <summary>
        /// Offers one conversion, from the set reply to a get request with ID 0x0059, through
        /// ToGetRequest.
        /// </summary>
        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get
            {
                return new IMessageConverter[]
                {
new
MessageConverter<SetOltPriorityCopyMappingResponse, Ixnedex.Host.Messages.Version1.GetOltPriorityCopyMappingRequest>(@"Get OLT Priority Copy Mapping Request", 0x0059, ToGetRequest)
,
                };
            }
        }

        /// <summary>
        /// Converts a SetOltPriorityCopyMappingRequest message into a GetOltPriorityCopyMappingResponse message.
        /// </summary>
        private static GetOltPriorityCopyMappingResponse ToGetResponse(SetOltPriorityCopyMappingRequest source)
        {
            // Delegates to the request's own ToGetResponse, which does the field copying.
            return source.ToGetResponse();
        }

        /// <summary>
        /// Converts a SetOltPriorityCopyMappingResponse message into a GetOltPriorityCopyMappingRequest message.
        /// </summary>
        private static GetOltPriorityCopyMappingRequest ToGetRequest(SetOltPriorityCopyMappingResponse source)
        {
            // Delegates to the reply's own ToGetRequest.
            return source.ToGetRequest();
        }

        /// <summary>
        /// Lists the get request's SetToZero descriptor followed by the nine get reply descriptors
        /// in packed order, so the set messages reuse the get messages' field descriptions.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[]
                   {
new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor()
                   };
        }

        /// <summary>
        /// The set request is described by the get reply's descriptors because it shares
        /// GetOltPriorityCopyMappingResponseBase's layout. MapACount and MapBCount appear as fields
        /// of their own even though they are computed from the maps.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[]
                   {
new GetOltPriorityCopyMapping_Response_SetToZeroFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_ModeAFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_ModeBFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_PrecFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_DefaultCosFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapACountFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapAFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapBCountFieldDescriptor()
,
new GetOltPriorityCopyMapping_Response_MapBFieldDescriptor()
                   };
        }

        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The set reply's only field is described by the get request's SetToZero descriptor,
            // matching GetOltPriorityCopyMappingRequestBase.
            return new IFieldDescriptor[]
                   {
new GetOltPriorityCopyMapping_Request_SetToZeroFieldDescriptor()
                   };
        }
    }
}

using System;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using System.Collections.ObjectModel;

namespace Ixnedex.Host.Messages.Oam.Structures
{
	/// <summary>
	/// Service SLA attribute value. On the wire it is a width byte followed by these fields in
	/// order: operation byte, scheme byte, priority byte, 32-bit cycle length, service count byte,
	/// then ten bytes per service. Any trailing bytes inside the width are kept as unparsed bytes.
	/// All presence flags depend on one cached width. A width below 128 means every field is
	/// present; a width of 128 or more means none is.
	/// </summary>
	public class TelbezoExtAttributeValueServiceSla : TelbezoExtAttributeValueBase, IEquatable<TelbezoExtAttributeValueServiceSla>
	{
        #region members

        /// <summary>
        /// Holds the width byte last read or assigned. While it stays below 128, Width is
        /// recomputed from the fields. At 128 or more, the stored byte is returned as it is and all
        /// fields count as absent.
        /// </summary>
        private Byte widthCache;
        /// <summary>
        /// Starts empty so a newly built instance adds nothing to the width or byte length.
        /// Unpacking replaces it with whatever lies after the known fields.
        /// </summary>
        private ReadOnlyCollection<Byte> unparsedBytes = new ReadOnlyCollection<Byte>(new Byte[0]);

        #endregion

        #region constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla"/> class.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla()
        {
            // Fields are assigned directly rather than through the properties, so construction
            // raises no change notifications.
            operServiceDba = 0;
            scheme = TelbezoOnuDbaSchedulingScheme.SchedulingPriority;
            priority = 0;
            cycleLength = 0;

            // This list's entry bounds become fixed. The Services setter only accepts lists whose
            // minimum and maximum match it.
            services = new BoundedList<TelbezoOnuServiceSlaTable>();
			// Assigned on base directly because this class's Leaf setter throws for anything other
			// than ServiceSla and never stores a value.
			base.Leaf = TelbezoLeafExtAttribute.ServiceSla;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla"/> class.
        /// </summary>
        /// <param name="operServiceDba">The oper service dba.</param>
        /// <param name="scheme">The scheme.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="cycleLength">Length of the cycle.</param>
        /// <param name="services">The services.</param>
        public TelbezoExtAttributeValueServiceSla(Byte operServiceDba, TelbezoOnuDbaSchedulingScheme scheme, Byte priority, UInt32 cycleLength, IEnumerable<TelbezoOnuServiceSlaTable> services) : this()
        {
            // Chains to the default constructor first, so the list exists before AddRange runs.
            // AddRange is then subject to the list's own bounds.
            OperServiceDba = operServiceDba;
            Scheme = scheme;
            Priority = priority;
            CycleLength = cycleLength;
            Services.AddRange(services);
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TelbezoExtAttributeValueServiceSla"/> class.
        /// </summary>
        /// <param name="operServiceDba">The oper service dba.</param>
        /// <param name="scheme">The scheme.</param>
        /// <param name="priority">The priority.</param>
        /// <param name="cycleLength">Length of the cycle.</param>
        /// <param name="services">The services.</param>
        public TelbezoExtAttributeValueServiceSla(Byte operServiceDba, TelbezoOnuDbaSchedulingScheme scheme, Byte priority, UInt32 cycleLength, params TelbezoOnuServiceSlaTable[] services)
            : this()
        {
            // Same as the enumerable overload, but lets services be passed as separate arguments.
            OperServiceDba = operServiceDba;
            Scheme = scheme;
            Priority = priority;
            CycleLength = cycleLength;
            Services.AddRange(services);
        }

        #endregion

        #region accessors

        /// <summary>
        /// Gets or sets the oper service dba.
        /// </summary>
        /// <value>The oper service dba.</value>
        public Byte OperServiceDba {
        get {
            return operServiceDba;
        }
        set {
            // Returns early when the value is unchanged, so no event fires. The other setters in
            // this class follow the same pattern.
            if(value == OperServiceDba) return;
            operServiceDba = value;
            // Raised only after the new value is stored, so handlers see the updated state.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("OperServiceDba"));
        }
        }
        private Byte operServiceDba;

        /// <summary>
        /// Gets a value indicating whether this instance has oper service dba.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has oper service dba; otherwise, <c>false</c>.
        /// </value>
        public bool HasOperServiceDba { get { return widthCache < 128; } }


        /// <summary>
        /// Gets or sets the scheme.
        /// </summary>
        /// <value>The scheme.</value>
        public TelbezoOnuDbaSchedulingScheme Scheme {
        get {
            return scheme;
        }
        set {
            if(value == Scheme) return;
            scheme = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Scheme"));
        }
        }
        private TelbezoOnuDbaSchedulingScheme scheme;

        /// <summary>
        /// Gets a value indicating whether this instance has scheme.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has scheme; otherwise, <c>false</c>.
        /// </value>
        public bool HasScheme { get { return widthCache < 128; } }


        /// <summary>
        /// Gets or sets the priority.
        /// </summary>
        /// <value>The priority.</value>
        public Byte Priority {
        get {
            return priority;
        }
        set {
            if(value == Priority) return;
            priority = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Priority"));
        }
        }
        private Byte priority;

        /// <summary>
        /// Gets a value indicating whether this instance has priority.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has priority; otherwise, <c>false</c>.
        /// </value>
        public bool HasPriority { get { return widthCache < 128; } }


        /// <summary>
        /// Gets or sets the length of the cycle.
        /// </summary>
        /// <value>The length of the cycle.</value>
        public UInt32 CycleLength {
        get {
            return cycleLength;
        }
        set {
            if(value == CycleLength) return;
            cycleLength = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CycleLength"));
        }
        }
        private UInt32 cycleLength;

        /// <summary>
        /// Gets a value indicating whether this instance has cycle length.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has cycle length; otherwise, <c>false</c>.
        /// </value>
        public bool HasCycleLength { get { return widthCache < 128; } }

        /// <summary>
        /// Gets the services count.
        /// </summary>
        /// <value>The services count.</value>
        public Byte ServicesCount
        {
            get
            {
                // The count is cast to a byte because it is written as a single byte. A list of
                // more than 255 entries would wrap on the wire.
                return (Byte)Services.Count;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance has services count.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has services count; otherwise, <c>false</c>.
        /// </value>
        public bool HasServicesCount { get { return widthCache < 128; } }

        /// <summary>
        /// Gets or sets the services.
        /// </summary>
        /// <value>The services.</value>
        public BoundedList<TelbezoOnuServiceSlaTable> Services {
        get {
            return services;
        }
        set {
            // Assigning the same list instance is a no-op and raises no event.
            if(value == Services) return;
            // Null is refused so that Services can always be counted, packed and compared.
            if(value == null) throw new System.ArgumentNullException();
            // The replacement must have the same entry bounds, so the limits set in the
            // constructor never change.
            if(value.MinimumEntries!=services.MinimumEntries || value.MaximumEntries!=services.MaximumEntries) throw new System.ArgumentException("MinimumEntries and MaximumEntries must match current value");
            services = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Services"));
        }
        }
        private BoundedList<TelbezoOnuServiceSlaTable> services;

        /// <summary>
        /// Gets a value indicating whether this instance has services.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has services; otherwise, <c>false</c>.
        /// </value>
        public bool HasServices { get { return widthCache < 128; } }
        
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        /// <value>The width.</value>
        public Byte Width
        {
            get {
                // A cached width of 128 or more means no fields are present, and the raw byte is
                // reported as it stands.
                if(widthCache>=128) return widthCache;
                // Width counts the payload only, never its own byte. With no services and nothing
                // unparsed it is 1+1+1+4+1 = 8; with two services it is 8 + 20 = 28.
                int returnObject = unparsedBytes.Count;
                if(HasOperServiceDba) returnObject += 1;
                if(HasScheme) returnObject += 1;
                if(HasPriority) returnObject += 1;
                if(HasCycleLength) returnObject += 4;
                if(HasServicesCount) returnObject += 1;
                if(HasServices) returnObject += 10*Services.Count;
                // A payload of more than 128 bytes cannot be described by one width byte, so
                // packing is refused rather than written with a wrong width.
                if(returnObject>128) throw new InvalidOperationException("Structure is invalid!  OAM containers cannot contain more than 128 bytes!");
                // Exactly 128 bytes is encoded as 0. Unpacking reads 0 back as 128.
                if(returnObject==128) returnObject = 0;
                return (Byte)returnObject;
                }
            set {
                // Only the cache changes here. A value of 128 or more makes every Has property
                // false, which removes all fields from packing, the width and equality.
                widthCache = value;}
        }
        
        /// <summary>
        /// Gets or sets the leaf.
        /// </summary>
        /// <value>The leaf.</value>
        public override TelbezoLeafExtAttribute Leaf
        {
            get
            {
                return base.Leaf;
            }
            set
            {
                // The leaf is fixed for this type. Assigning ServiceSla is accepted but changes
                // nothing, and any other value throws.
                if (value != TelbezoLeafExtAttribute.ServiceSla)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from ServiceSla");
            }
        }

	    #endregion

        #region IEquatable<TelbezoExtAttributeValueServiceSla> methods

        /// <summary>
        /// Gets the unparsed bytes.
        /// </summary>
        public IList<Byte> GetUnparsedBytes()
        {
            // Exposes the bytes that followed the known fields inside the width, for framework
            // code that reports length and extra data.
            return unparsedBytes;
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoExtAttributeValueServiceSla"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="TelbezoExtAttributeValueServiceSla"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(TelbezoExtAttributeValueServiceSla other)
        {
            // Each field is compared by value and then by presence. Unparsed bytes and the raw
            // width are not compared.
            if (other == null) return false;
            if (!base.Equals(other)) return false;
        	Byte myOperServiceDba = OperServiceDba;
        	Byte otherOperServiceDba = other.OperServiceDba;
        	if (!myOperServiceDba.Equals(otherOperServiceDba)) return false;
            if (HasOperServiceDba != other.HasOperServiceDba) return false;
        	TelbezoOnuDbaSchedulingScheme myScheme = Scheme;
        	TelbezoOnuDbaSchedulingScheme otherScheme = other.Scheme;
        	if (!myScheme.Equals(otherScheme)) return false;
            if (HasScheme != other.HasScheme) return false;
        	Byte myPriority = Priority;
        	Byte otherPriority = other.Priority;
        	if (!myPriority.Equals(otherPriority)) return false;
            if (HasPriority != other.HasPriority) return false;
        	UInt32 myCycleLength = CycleLength;
        	UInt32 otherCycleLength = other.CycleLength;
        	if (!myCycleLength.Equals(otherCycleLength)) return false;
            if (HasCycleLength != other.HasCycleLength) return false;
            if (HasServicesCount != other.HasServicesCount) return false;
            // Services are compared entry by entry. The list's own identity does not matter.
            if (!Services.EntriesEqual(other.Services)) return false;
            return HasServices==other.HasServices;
            
                
        }

        /// <summary>
        /// Determines whether the specified <see cref="TelbezoExtAttributeValueBase"/> is equal to this instance.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns>
        /// 	<c>true</c> if the specified <see cref="TelbezoExtAttributeValueBase"/> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(TelbezoExtAttributeValueBase other)
        {
            // Subclasses are accepted through the assignability check before the typed comparison
            // runs.
            return other != null&& typeof (TelbezoExtAttributeValueServiceSla).IsAssignableFrom(other.GetType()) && Equals((TelbezoExtAttributeValueServiceSla)other);
        }

        #endregion
        
        #region Write and Update methods

        /// <summary>
        /// Packs the specified writer.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
            // Width is computed before any field is written and can throw if the payload would
            // exceed 128 bytes. In that case no width byte reaches the writer.
            writer.Write(Width);
            // Field order here must match the unpack order exactly, because the wire format
            // carries no field tags.
            if(HasOperServiceDba) writer.Write((Byte)OperServiceDba);
            if(HasScheme) writer.Write((Byte)Scheme);
            if(HasPriority) writer.Write((Byte)Priority);
            if(HasCycleLength) writer.Write((UInt32)CycleLength);
            if(HasServicesCount) writer.Write(ServicesCount);
            // Each service packs itself, and the Width calculation assumes ten bytes per service.
            if(HasServices) for(int i=0;i<Services.Count;i++) Services[i].Pack(writer);
            foreach(Byte b in unparsedBytes) writer.Write(b);
        }

        #endregion

        #region Factory Methods

        /// <summary>
        /// Clones the specific.
        /// </summary>
        public TelbezoExtAttributeValueServiceSla CloneSpecific()
        {
            // The cached width and the unparsed bytes are carried over, so the clone reports the
            // same fields as present.
            var newObj = new TelbezoExtAttributeValueServiceSla();
            newObj.OperServiceDba = OperServiceDba;
            newObj.Scheme = Scheme;
            newObj.Priority = Priority;
            newObj.CycleLength = CycleLength;
            // The services list is cloned so that edits to the copy's list do not reach the
            // original list instance.
            newObj.Services = (BoundedList<TelbezoOnuServiceSlaTable>)Services.Clone();
            newObj.widthCache = widthCache;
            newObj.unparsedBytes = unparsedBytes;
            return newObj;
        }

        /// <summary>
        /// Gets the byte length.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            var returnObject = 0;
            returnObject += unparsedBytes.Count;
            // This extra byte is the width byte itself, which Width does not count. For an empty
            // service list the total is 1 + 8 = 9.
            returnObject += 1;
            if(HasOperServiceDba) returnObject += 1;
            if(HasScheme) returnObject += 1;
            if(HasPriority) returnObject += 1;
            if(HasCycleLength) returnObject += 4;
            if(HasServicesCount) returnObject += 1;
            if(HasServices) returnObject += 10*Services.Count;
            return returnObject;
        }

        /// <summary>
        /// Unpacks the classified fields.
        /// </summary>
        /// <param name="reader">The reader.</param>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            
            Byte myWidth;
            try
            {
                // The width byte always comes first. Failing to read it, or failing to wrap the
                // stream, is reported as a width failure.
                myWidth = reader.ReadByte();
                // Later reads are limited to the declared width. 0 allows 128 bytes, and 128 or
                // more allows none. The reader is rebuilt with the same runtime type so any reader
                // subclass keeps its behaviour.
                reader = Activator.CreateInstance(reader.GetType(),new object[]{new Utilities.ConstrainedStream(reader.BaseStream, myWidth==0?128:(myWidth<128?myWidth:0))}) as System.IO.BinaryReader;
            }
            catch( Exception )
            {
                throw new MessageUnpackException("Width");
            }
            // The cache is set before the fields are read, because every Has check below depends
            // on it.
            widthCache = myWidth;
            // Each field read is wrapped separately, so a failure names the exact field that could
            // not be read.
            try {if(HasOperServiceDba)  OperServiceDba = reader.ReadByte();} catch(Exception){throw new MessageUnpackException("OperServiceDba");}
            try {if(HasScheme)  Scheme = (TelbezoOnuDbaSchedulingScheme)reader.ReadByte();} catch(Exception){throw new MessageUnpackException("Scheme");}
            try {if(HasPriority)  Priority = reader.ReadByte();} catch(Exception){throw new MessageUnpackException("Priority");}
            try {if(HasCycleLength)  CycleLength = reader.ReadUInt32();} catch(Exception){throw new MessageUnpackException("CycleLength");}
            // The count is kept local because ServicesCount is derived from the list and has no
            // setter.
            Byte myServicesCount = 0;
            try {if(HasServicesCount)  myServicesCount = reader.ReadByte();} catch(Exception){throw new MessageUnpackException("ServicesCount");}
            // The list is cleared before filling, so a reused instance does not keep old entries.
            // Exactly the declared number of entries is read.
            try {if(HasServices) {Services.Clear(); while(Services.Count< myServicesCount){TelbezoOnuServiceSlaTable temp = new TelbezoOnuServiceSlaTable(); temp.Unpack(reader); Services.Add(temp);}}}
            catch(MessageUnpackException e){throw new MessageUnpackException("Services", e.FailurePath);}
            // Whatever remains inside the constrained width is kept as unparsed bytes. Width and
            // byte length then count it, and the bytes stay available to the framework.
            unparsedBytes = new ReadOnlyCollection<Byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));
        }
        
        #endregion

        #region ICloneable Members

        /// <summary>
        /// Clones this instance.
        /// </summary>
        public override object Clone()
        {
            // Returns the typed clone, so both clone paths produce the same copy.
            return CloneSpecific();
        }

        #endregion
    }
}

/*
 * Defines a priority mapping made of an input priority type and a list of up to 48 entries that
 * map priority values to queues, along with the descriptors that expose its fields to the message
 * framework. On the wire it is one byte for the input type, one byte for the entry count, and then
 * each entry packed in turn. Unpack reads the same layout and uses the count to know how many
 * entries follow. MapCount is computed from the list rather than stored, so its descriptor is
 * read-only, and the list descriptor names it as the list's count field.
 */
using System;
using System.IO;
using System.ComponentModel;
using Utilities;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Version1.Structures
{
    /// <summary>
    /// Priority mapping info
    /// </summary>
    public class OnuPortPriMapping : PackableNotifyBase, ICustomType, IEquatable<OnuPortPriMapping>
    {
        private OnuPriType inputPri;
        private BoundedList<OnuPriAndQueue> map;

        #region public OnuPortPriMapping()
        /// <summary>
        /// Initializes a new instance of the OnuPortPriMapping class.
        /// </summary>
        public OnuPortPriMapping()
        {
            inputPri = OnuPriType.Cos;
            // The list is created with bounds -1 and 48, and the Map setter requires any
            // replacement list to carry exactly these bounds.
            map = new BoundedList<OnuPriAndQueue>(-1, 48);
        }
        #endregion
        #region public OnuPortPriMapping(OnuPriType inputPri, IEnumerable<OnuPriAndQueue> map)
        /// <summary>
        /// Initializes a new instance of the OnuPortPriMapping class.
        /// </summary>
        public OnuPortPriMapping(OnuPriType inputPri, System.Collections.Generic.IEnumerable<OnuPriAndQueue> map): this() 
        {

            // Both convenience constructors begin with the empty list built by this() and append
            // the given entries to it, so the bounds are always the default ones.
            InputPri = inputPri;
            Map.AddRange(map);
        }
        #endregion
        #region public OnuPortPriMapping(OnuPriType inputPri, params OnuPriAndQueue[] map)
        /// <summary>
        /// Initializes a new instance of the OnuPortPriMapping class.
        /// </summary>
        public OnuPortPriMapping(OnuPriType inputPri, params OnuPriAndQueue[] map): this() 
        {

            InputPri = inputPri;
            Map.AddRange(map);
        }
        #endregion

        #region public OnuPriType InputPri
        /// <summary>
        /// Input priority type
        /// </summary>
        public OnuPriType InputPri
        {
            get { return inputPri; }
            set
            {
                if (value == inputPri) return;
                inputPri = value;
                OnPropertyChanged(new PropertyChangedEventArgs("InputPri"));
            }
        }
        #endregion

        #region public byte MapCount
        public byte MapCount
        {
            // The cast keeps only the low eight bits of Count; the declared maximum of 48 fits
            // well within one byte.
            get { return (byte)Map.Count; }
        }
        #endregion
        #region public BoundedList<OnuPriAndQueue> Map
        /// <summary>
        /// Map of priority values to queue numbers
        /// </summary>
        public BoundedList<OnuPriAndQueue> Map
        {
            get { return map; }
            set
            {
                // Assigning the same list object does nothing. Otherwise null is rejected, and the
                // new list must have the same minimum and maximum entry counts, so the 48-entry
                // limit cannot be replaced.
                if (ReferenceEquals(value, Map)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != map.MinimumEntries || value.MaximumEntries != map.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                map = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Map"));
            }
        }
        #endregion

        #region public bool Equals(OnuPortPriMapping other)
        /// <summary>
        /// Tests if two instances of OnuPortPriMapping are equal.
        /// </summary>
        /// <param name="other">the instance to compare against this instance</param>
        /// <returns>true if the two instances are equal</returns>
        public bool Equals(OnuPortPriMapping other)
        {
            if ((object)other == null) 
                return false;

            // Returns true only when the input type matches and EntriesEqual reports matching
            // contents; the two lists need not be the same object.
            if (InputPri.Equals(other.InputPri)) 
            if (Map.EntriesEqual(other.Map)) 
                return true;

            return false;
        }
        #endregion

        #region public override void Pack(BinaryWriter writer)
        /// <summary>
        /// Write a OnuPortPriMapping to a binary writer.
        /// </summary>
        /// <param name="writer">binary writer</param>
        public override void Pack(BinaryWriter writer)
        {
            // The count is written before the entries so that Unpack knows how many entries to
            // read back.
            writer.Write((byte)InputPri);
            writer.Write(MapCount);
            for (int i = 0; i < Map.Count; i++) Map[i].Pack(writer);
        }
        #endregion
        #region public OnuPortPriMapping Clone()
        /// <summary>
        /// Make a complete copy of the current instance.
        /// </summary>
        /// <returns>a OnuPortPriMapping that is a copy of this instance</returns>
        public OnuPortPriMapping Clone()
        {
            OnuPortPriMapping retval = new OnuPortPriMapping();

            retval.InputPri = InputPri;
            // Map.Clone must produce a list with the same bounds, because the setter throws
            // ArgumentException otherwise.
            retval.Map = Map.Clone();

            return retval;
        }
        #endregion
        #region public int GetByteLength()
        /// <summary>
        /// Get the byte length of a OnuPortPriMapping.
        /// </summary>
        /// <returns>the byte length</returns>
        public int GetByteLength()
        {
            int bytelength = 0;
            // The size counts 1 byte for InputPri, 1 for the count and 2 for each entry; with 3
            // entries that is 1 + 1 + 6 = 8.
            bytelength += 1;

            bytelength += 1;
            bytelength += 2 * Map.Count;
            return bytelength;
        }
        #endregion
        #region public override void Unpack(BinaryReader reader)
        /// <summary>
        /// Read a OnuPortPriMapping from a binary reader.
        /// </summary>
        /// <param name="reader">the binary reader</param>
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // The byte is cast straight to OnuPriType, and a C# enum cast does not check that
                // the value is one of the named members.
                InputPri = (OnuPriType)reader.ReadByte();
            }
            catch
            {
                throw new MessageUnpackException("InputPri");
            }
            byte mapcount = 0;
            try
            {
                // The count read here drives the loop below; a count of 0 leaves Map empty.
                mapcount = reader.ReadByte();
            }
            catch
            {
                throw new MessageUnpackException("MapCount");
            }
            try
            {
                // Clearing first means that unpacking into an instance already in use replaces its
                // entries rather than appending to them.
                Map.Clear();
                while (Map.Count < mapcount)
                {
                    OnuPriAndQueue tmp = new OnuPriAndQueue();
                    tmp.Unpack(reader);
                    Map.Add(tmp);
                }
            }
            catch (MessageUnpackException e)
            {
                // Only a MessageUnpackException from an entry is caught, and it is rethrown with
                // "Map" added to the failure path; any other exception passes through unchanged.
                throw new MessageUnpackException("Map", e.FailurePath);
            }
        }
        #endregion

        #region object ICloneable.Clone()
        object ICloneable.Clone()
        {
            return Clone();
        }
        #endregion
    }

    /// <summary>
    /// Lists the three fields in wire order: InputPri, MapCount, Map.
    /// </summary>
    internal class OnuPortPriMappingDescriptor : StructureDescriptor<OnuPortPriMapping>
    {
        public OnuPortPriMappingDescriptor()
            : base("OnuPortPriMapping", "ONU Port Pri Mapping", "Priority mapping info", Categories.PortManagement, null)
        {
        }
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OnuPortPriMapping_InputPriFieldDescriptor(),
                new OnuPortPriMapping_MapCountFieldDescriptor(),
                new OnuPortPriMapping_MapFieldDescriptor()
            };
        }
    } // OnuPortPriMappingDescriptor class


    internal class OnuPortPriMapping_InputPriFieldDescriptor : FieldDescriptor<OnuPriType, OnuPortPriMapping>
    {
        public OnuPortPriMapping_InputPriFieldDescriptor()
            : base("InputPri", "Input Pri", "Input priority type")
        {
        }

        public override OnuPriType GetValue(OnuPortPriMapping parent)
        {
            return parent.InputPri;
        }

        public override void SetValue(OnuPortPriMapping parent, OnuPriType value)
        {
 
            parent.InputPri = value;
        }

    } // InputPri class

    internal class OnuPortPriMapping_MapCountFieldDescriptor : FieldDescriptor<byte, OnuPortPriMapping>
    {
        public OnuPortPriMapping_MapCountFieldDescriptor()
            : base("MapCount", "Map Count", "Number of elements in Map")
        {
        }
        /// <summary>
        /// MapCount always follows Map.Count, so the framework is told this field cannot be set.
        /// </summary>
        public override bool CanSetValue
        {
            get { return false; }
        }

        public override byte GetValue(OnuPortPriMapping parent)
        {
            return parent.MapCount;
        }

    } // MapCount class

    internal class OnuPortPriMapping_MapFieldDescriptor : FieldDescriptor<BoundedList<OnuPriAndQueue>, OnuPortPriMapping>
    {
        public OnuPortPriMapping_MapFieldDescriptor()
            : base("Map", "Map", "Map of priority values to queue numbers")
        {
        }
        public override IListFieldInfo GetListInfo()
        {
            // Tells the framework the list holds at most 48 entries and that MapCount is its count
            // field; the 48 matches the bound given to the list in the constructor.
            return new ListFieldInfo<OnuPriAndQueue>(null, 48, new OnuPortPriMapping_MapCountFieldDescriptor(), null);
        }

        public override BoundedList<OnuPriAndQueue> GetValue(OnuPortPriMapping parent)
        {
            return parent.Map;
        }

        /// <summary>
        /// Goes through the Map setter, so a null list or one with different bounds is rejected.
        /// </summary>
        public override void SetValue(OnuPortPriMapping parent, BoundedList<OnuPriAndQueue> value)
        {
 
            parent.Map = value;
        }

    } // Map class

}

/*
 * Models a family of tagged labels: a shared base holds a one-byte tag, and each subclass adds the
 * fields that follow that byte when packed. Pack writes the tag byte first and then the subclass
 * fields. Unpacking works one of two ways: an existing instance's Unpack reads the tag and then
 * its own fields, or StaticUnpack reads the tag first and uses it to pick which subclass to build.
 * Byte lengths are split the same way, as one common byte plus a subclass-specific count. The
 * descriptor classes expose the ONU link label and the tag enum as named, categorized metadata,
 * and their field getters and setters go through the public properties, so those properties'
 * checks and change notifications apply.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    #region TaggedLabelBase Class
    /// <summary>
    /// Generic class representing the TaggedLabelBase structure. Can be used directly or cloned from as appropriate.
    /// </summary>
    public abstract class TaggedLabelBase : PackableNotifyBase, ICustomType, ICloneable, IEquatable<TaggedLabelBase>
    {
        #region Fields

        /// <summary>
        /// Backing store for Tag. Subclass constructors fix its value by assigning base.Tag, which
        /// skips their own overridden setter.
        /// </summary>
        private TaggedLabel tag;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the TaggedLabelBase class.
        /// </summary>
        public TaggedLabelBase()
        {
            // Default tag for a new instance. Base constructors run first, so a subclass
            // constructor overwrites this value right after.
            tag = TaggedLabel.Empty;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Tagged_Label_Tag 
        /// </summary>
        public virtual TaggedLabel Tag
        {
            get { return tag; }
            // An unchanged value returns early, skipping both the store and the PropertyChanged
            // event, so listeners only hear about real changes.
            set
            {
                if (value == this.Tag)
                    return;
                tag = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Tag"));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// The base comparison looks only at the tag. TaggedOnuLinkLabel overrides it to require a
        /// matching runtime type and then adds its Label comparison.
        /// </summary>
        public virtual bool Equals(TaggedLabelBase other)
        {
            if (other == null)
                return false;

            return Tag.Equals(other.Tag);
        }

        #endregion

        #region Virtual/Abstract Methods and Properties

        /// <summary>
        /// Packs the current instance in to the given writer.
        /// </summary>
        /// <param name="writer">The writer to which to write the packed type.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The tag is written as a single byte. This matches the one byte counted by
            // GetCommonByteLength and the single ReadByte in both UnpackCommonFields and
            // StaticUnpack.
            writer.Write((byte)Tag);

        }

        /// <summary>
        /// Unpacking into an existing instance keeps its concrete type. The tag byte is read first,
        /// and then the subclass reads its own fields from the same reader position.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            UnpackCommonFields(ref reader);
            UnpackClassifiedFields(reader);
        }

        /// <summary>
        /// Any failure while reading or assigning the tag is reported as a MessageUnpackException
        /// naming Tag. This includes reaching the end of the stream and a subclass setter rejecting
        /// a foreign tag.
        /// </summary>
        protected void UnpackCommonFields(ref BinaryReader reader)
        {
            try
            {
                // Example: if a TaggedOnuLinkLabel unpacks a stream whose first byte is not the
                // OnuLink value, its Tag setter throws MessageFrameworkOperationException, and the
                // catch below turns that into MessageUnpackException("Tag").
                Tag = (TaggedLabel)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Tag");
            }

        }

        /// <summary>
        /// Each subclass reads only the bytes after the tag, because the caller has already
        /// consumed the tag byte.
        /// </summary>
        protected abstract void UnpackClassifiedFields(BinaryReader reader);

        /// <summary>
        /// Attempts to unpack an instance of the type from the given reader.
        /// </summary>
        /// <param name="reader">The reader from which to unpack the instance.</param>
        public static TaggedLabelBase StaticUnpack(BinaryReader reader)
        {
            // This is the factory path: the first byte decides the concrete type, so the caller
            // does not need to know which label kind comes next in the stream.
            TaggedLabel newTag = TaggedLabel.Empty;
            try
            {
                newTag = (TaggedLabel)reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Tag");
            }
            // Each branch builds the matching subclass and assigns it the tag already read, which
            // is the only value a fixed-tag setter accepts, so that assignment does not throw. The
            // subclass then reads its remaining fields.
            if (newTag == TaggedLabel.Olt)
            {
                TaggedOltLabel task = new TaggedOltLabel();
                task.Tag = newTag;
                task.UnpackClassifiedFields(reader);
                return task;
            }
            else if (newTag == TaggedLabel.Empty)
            {
                TaggedEmptyLabel istask = new TaggedEmptyLabel();
                istask.Tag = newTag;
                istask.UnpackClassifiedFields(reader);
                return istask;
            }
            else if (newTag == TaggedLabel.Onu)
            {
                TaggedOnuLabel isTask = new TaggedOnuLabel();
                isTask.Tag = newTag;
                isTask.UnpackClassifiedFields(reader);
                return isTask;
            }
            else if (newTag == TaggedLabel.OltPort)
            {
                TaggedOltPortLabel taskNew = new TaggedOltPortLabel();
                taskNew.Tag = newTag;
                taskNew.UnpackClassifiedFields(reader);
                return taskNew;
            }
            else if (newTag == TaggedLabel.OnuPort)
            {
                TaggedOnuPortLabel temp_Field = new TaggedOnuPortLabel();
                temp_Field.Tag = newTag;
                temp_Field.UnpackClassifiedFields(reader);
                return temp_Field;
            }
            else if (newTag == TaggedLabel.OltLink)
            {
                TaggedOltLinkLabel task = new TaggedOltLinkLabel();
                task.Tag = newTag;
                task.UnpackClassifiedFields(reader);
                return task;
            }
            else if (newTag == TaggedLabel.OnuLink)
            {
                TaggedOnuLinkLabel field = new TaggedOnuLinkLabel();
                field.Tag = newTag;
                field.UnpackClassifiedFields(reader);
                return field;
            }
            else if (newTag == TaggedLabel.OltQueue)
            {
                TaggedOltQueueLabel basetask = new TaggedOltQueueLabel();
                basetask.Tag = newTag;
                basetask.UnpackClassifiedFields(reader);
                return basetask;
            }
            else if (newTag == TaggedLabel.OnuPortQueue)
            {
                TaggedOnuPortQueueLabel iTask = new TaggedOnuPortQueueLabel();
                iTask.Tag = newTag;
                iTask.UnpackClassifiedFields(reader);
                return iTask;
            }
            else if (newTag == TaggedLabel.OnuLinkQueue)
            {
                TaggedOnuLinkQueueLabel linkco = new TaggedOnuLinkQueueLabel();
                linkco.Tag = newTag;
                linkco.UnpackClassifiedFields(reader);
                return linkco;
            }
            else if (newTag == TaggedLabel.OltApp)
            {
                TaggedOltAppLabel linkempty = new TaggedOltAppLabel();
                linkempty.Tag = newTag;
                linkempty.UnpackClassifiedFields(reader);
                return linkempty;
            }
            else if (newTag == TaggedLabel.OltPath)
            {
                TaggedOltPathLabel linkfull = new TaggedOltPathLabel();
                linkfull.Tag = newTag;
                linkfull.UnpackClassifiedFields(reader);
                return linkfull;
            }
            else if (newTag == TaggedLabel.OltDomain)
            {
                TaggedOltDomainLabel analyticsempty = new TaggedOltDomainLabel();
                analyticsempty.Tag = newTag;
                analyticsempty.UnpackClassifiedFields(reader);
                return analyticsempty;
            }
            else if (newTag == TaggedLabel.OltDest)
            {
                TaggedOltDestLabel analyticsfull = new TaggedOltDestLabel();
                analyticsfull.Tag = newTag;
                analyticsfull.UnpackClassifiedFields(reader);
                return analyticsfull;
            }
            else if (newTag == TaggedLabel.LueStatID)
            {
                TaggedLueStatIDLabel empty = new TaggedLueStatIDLabel();
                empty.Tag = newTag;
                empty.UnpackClassifiedFields(reader);
                return empty;
            }
            else
            {
                // A tag value not matched above still produces an object, a TaggedLabelUnknown
                // carrying the raw tag, instead of throwing here.
                TaggedLabelUnknown full = new TaggedLabelUnknown();
                full.Tag = newTag;
                full.UnpackClassifiedFields(reader);
                return full;
            }
        }

        /// <summary>
        /// Returns a deep copy of this object.
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public abstract object Clone();

        /// <summary>
        /// Counts the one tag byte that Pack writes for every label.
        /// </summary>
        protected int GetCommonByteLength()
        {
            int ret = 0;
            ret++;
            return ret;
        }

        protected abstract int GetSpecificByteLength();
        /// <summary>
        /// Total packed size. For TaggedOnuLinkLabel this is 1 + 6 = 7 bytes.
        /// </summary>
        public int GetByteLength()
        {
            return GetCommonByteLength() + GetSpecificByteLength();
        }
        #endregion
    }
    #endregion

    #region TaggedOnuLinkLabel Class
    /// <summary>
    /// Generic class representing the TaggedOnuLinkLabel structure. Can be used directly or cloned from as appropriate.
    /// </summary>
    public class TaggedOnuLinkLabel : TaggedLabelBase, IEquatable<TaggedOnuLinkLabel>
    {
        #region Fields

        /// <summary>
        /// The ONU link's MAC address. It is never null, because the constructor fills it and the
        /// setter rejects null.
        /// </summary>
        private MacAddress label;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a new instance of the TaggedOnuLinkLabel class.
        /// </summary>
        public TaggedOnuLinkLabel()
        {
            // Label starts as a new MacAddress so it is never null. Tag is set through base.Tag
            // because this class's overridden setter does not store anything.
            label = new MacAddress();
            base.Tag = TaggedLabel.OnuLink;
        }

        /// <summary>
        /// Creates a new instance of the TaggedOnuLinkLabel class with the specified parameters.
        /// </summary>
        /// <param name="label">Initial value of Label property.</param>
        public TaggedOnuLinkLabel(MacAddress label)
            : this()
        {
            // This goes through the property after the default constructor has run, so passing
            // null throws ArgumentNullException.
            Label = label;
        }

        #endregion

        #region Public properties

        /// <summary>
        /// Label 
        /// </summary>
        public MacAddress Label
        {
            get { return label; }
            set
            {
                // An unchanged value returns early without notifying. A null value throws, which
                // keeps Label non-null for Pack, Equals and UnpackClassifiedFields, all of which
                // dereference it.
                if (value == this.Label)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                label = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Label"));
            }
        }

        /// <summary>
        /// The value of this property is always set when the class is instantiated, 
        /// and cannot be changed.
        /// </summary>
        public override TaggedLabel Tag
        {
            get { return base.Tag; }
            // The setter only validates. OnuLink is accepted and ignored because base.Tag already
            // holds it, and any other value throws, so the tag of this type stays fixed.
            set
            {
                if (value != TaggedLabel.OnuLink)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from OnuLink");
            }
        }
        #endregion

        #region Public Methods

        public bool Equals(TaggedOnuLinkLabel other)
        {
            if (other == null)
                return false;

            // Both parts must match: the base tag comparison and the MAC address comparison.
            return base.Equals(other)
                && Label.Equals(other.Label);
        }

        /// <summary>
        /// This override is reached through a TaggedLabelBase reference. It returns false for any
        /// label whose runtime type is not TaggedOnuLinkLabel or derived from it, and otherwise
        /// hands off to the typed overload.
        /// </summary>
        public override bool Equals(TaggedLabelBase other)
        {
            if (other == null)
                return false;
            if (!typeof(TaggedOnuLinkLabel).IsAssignableFrom(other.GetType()))
                return false;
            return Equals((TaggedOnuLinkLabel)other);
        }

        #endregion

        #region Virtual/Abstract Methods and Properties

        /// <summary>
        /// Packs the current instance in to the given writer.
        /// </summary>
        /// <param name="writer">The writer to which to write the packed type.</param>
        public override void Pack(BinaryWriter writer)
        {
            // The packed layout is the tag byte followed by the MAC address, in that order,
            // matching what Unpack reads back.
            base.Pack(writer);
            Label.Pack(writer);
        }

        /// <summary>
        /// The new instance gets its OnuLink tag from its own constructor, so only the label needs
        /// assigning, here from Label.Clone().
        /// </summary>
        public TaggedOnuLinkLabel CloneSpecific()
        {
            TaggedOnuLinkLabel clone = new TaggedOnuLinkLabel();
            clone.Label = Label.Clone();
            return clone;
        }

        /// <summary>
        /// Six bytes for the MAC address, the standard length of an Ethernet MAC address.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int ret = 0;
            ret += 6;

            return ret;
        }

        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                // This reads into the existing MacAddress object and does not call the Label
                // setter, so this class raises no PropertyChanged event for Label here.
                Label.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Label");
            }
        }

        /// <summary>
        /// Returns a deep copy of this object.
        /// </summary>
        /// <returns>A deep copy of this object.</returns>
        public override object Clone()
        {
            return CloneSpecific();
        }
        #endregion
    }
    #endregion

    #region TaggedOnuLinkLabelDescriptor Class
    /// <summary>
    /// Describes the TaggedOnuLinkLabel structure.
    /// </summary>
    class TaggedOnuLinkLabelDescriptor : StructureDescriptor<TaggedOnuLinkLabel>
    {
        #region Constructors

        /// <summary>
        /// Supplies the structure's name, display name, description and Misc category to the base
        /// descriptor, with no length field info.
        /// </summary>
        public TaggedOnuLinkLabelDescriptor()
            : base("TaggedOnuLinkLabel",
                    "Tagged ONU Link Label",
                    "An ONU tagged link label",
                    Categories.Misc,
                    (ILengthFieldInfo)null)
        {
        }

        #endregion

        #region Virtual Method / Properties Implementations

        /// <summary>
        /// Lists one field descriptor, for Label, which is the only field this structure packs
        /// after the tag.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TaggedOnuLinkLabel_LabelFieldDescriptor()
            };
        }

        #endregion
    }
    #endregion

    #region TaggedOnuLinkLabel_LabelFieldDescriptor Class
    /// <summary>
    /// FieldDescriptor class for the Label field of the TaggedOnuLinkLabel structure.
    /// </summary>
    class TaggedOnuLinkLabel_LabelFieldDescriptor : FieldDescriptor<MacAddress, TaggedOnuLinkLabel>
    {
        public TaggedOnuLinkLabel_LabelFieldDescriptor()
            : base("Label", "Label", "The ONU link in question")
        {
        }

        #region Member Methods

        /// <summary>
        /// Reads through the Label property, which always returns a non-null address.
        /// </summary>
        public override MacAddress GetValue(TaggedOnuLinkLabel parent)
        {
            return parent.Label;
        }

        /// <summary>
        /// Writes through the Label property, so a null value throws ArgumentNullException and a
        /// changed value raises PropertyChanged.
        /// </summary>
        public override void SetValue(TaggedOnuLinkLabel parent, MacAddress value)
        {
            parent.Label = value;
        }

        #endregion
    }
    #endregion

    #region TaggedLabelDescriptor Class
    /// <summary>
    /// Describes TaggedLabel as a byte-backed enum. Each entry pairs a member name, display name
    /// and description with the byte value used as the packed tag.
    /// </summary>
    class TaggedLabelDescriptor : EnumDescriptor<TaggedLabel, byte>
    {
        public TaggedLabelDescriptor()
            : base("TaggedLabel",
                    "Tagged Label",
                    "Keys to indicate which type of label a tagged label is",
                    Categories.Misc,
                    false)
        {
        }

        public override IEnumerable<EnumEntryDescriptor<byte>> GetEntries()
        {
            // Fifteen entries, one for each tag that StaticUnpack handles by name. A byte outside
            // these values has no entry here, even though StaticUnpack accepts it as
            // TaggedLabelUnknown.
            return new EnumEntryDescriptor<byte>[] {
            new EnumEntryDescriptor<byte>(
                "Empty",
                "Empty",
                "Useful in application labels to indate no inner label",
                (byte)TaggedLabel.Empty),
            new EnumEntryDescriptor<byte>(
                "Onu",
                "ONU",
                "Specifies an ONU",
                (byte)TaggedLabel.Onu),
            new EnumEntryDescriptor<byte>(
                "OnuPort",
                "ONU Port",
                "Specifies an ONU port",
                (byte)TaggedLabel.OnuPort),
            new EnumEntryDescriptor<byte>(
                "OnuLink",
                "ONU Link",
                "Specifies an ONU logical link",
                (byte)TaggedLabel.OnuLink),
            new EnumEntryDescriptor<byte>(
                "OnuPortQueue",
                "ONU Port Queue",
                "Specifies an ONU port queue",
                (byte)TaggedLabel.OnuPortQueue),
            new EnumEntryDescriptor<byte>(
                "OltPort",
                "OLT Port",
                "Specifies an OLT port",
                (byte)TaggedLabel.OltPort),
            new EnumEntryDescriptor<byte>(
                "OltQueue",
                "OLT Queue",
                "Specifies an OLT queue",
                (byte)TaggedLabel.OltQueue),
            new EnumEntryDescriptor<byte>(
                "OltLink",
                "OLT Link",
                "Specifies an OLT logical link",
                (byte)TaggedLabel.OltLink),
            new EnumEntryDescriptor<byte>(
                "Olt",
                "OLT",
                "Specifies an OLT",
                (byte)TaggedLabel.Olt),
            new EnumEntryDescriptor<byte>(
                "OltApp",
                "OLT App",
                "Specifies OLT application-specific data",
                (byte)TaggedLabel.OltApp),
            new EnumEntryDescriptor<byte>(
                "OltPath",
                "OLT Path",
                "Specifies an OLT path",
                (byte)TaggedLabel.OltPath),
            new EnumEntryDescriptor<byte>(
                "OltDomain",
                "OLT Domain",
                "Specifies an OLT domain",
                (byte)TaggedLabel.OltDomain),
            new EnumEntryDescriptor<byte>(
                "OnuLinkQueue",
                "ONU Link Queue",
                "Specifies an ONU logical link queue",
                (byte)TaggedLabel.OnuLinkQueue),
            new EnumEntryDescriptor<byte>(
                "OltDest",
                "OLT Dest",
                "Specifies an OLT destination",
                (byte)TaggedLabel.OltDest),
            new EnumEntryDescriptor<byte>(
                "LueStatID",
                "Lue Stat I D",
                "Specifies a user-defined LUE statistic index",
                (byte)TaggedLabel.LueStatID),
            };
        }
    }
    #endregion

}

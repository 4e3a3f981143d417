using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;

using Ixnedex.Host.MessageFramework;

using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Base for the "GetOnuLueFieldSelectors" host management message.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Dependent Classes")]
    public class GetOnuLueFieldSelectorsResponseBase : PackableNotifyBase, IEquatable<GetOnuLueFieldSelectorsResponseBase>
    {
        #region >> Construction <<

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsResponseBase"/> class.
        /// </summary>
        public GetOnuLueFieldSelectorsResponseBase()
        {
            // Both members start non-null, and Fields starts as the list whose bounds the Fields
            // setter later enforces.
            this.port = new PortLabel();
            this.fields = new BoundedList<Structures.OnuFieldSelector>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsResponseBase"/> class setting the properties to the given values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Ignore")]
        public GetOnuLueFieldSelectorsResponseBase(PortLabel port, IEnumerable<Structures.OnuFieldSelector> fields)
            : this()
        {
            this.Port = port;
            // AddRange runs after the constructor chain, so the list's own bounds apply to the
            // given entries.
            this.Fields.AddRange(fields);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsResponseBase"/> class setting the properties to the given values.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "Ignore")]
        public GetOnuLueFieldSelectorsResponseBase(PortLabel port, params Structures.OnuFieldSelector[] fields)
            : this()
        {
            this.Port = port;
            this.Fields.AddRange(fields);
        }

        #endregion

        #region >> Attributes <<

        private PortLabel port;
        private BoundedList<Structures.OnuFieldSelector> fields;

        #endregion

        #region >> Public Properties <<

        /// <summary>
        /// Gets or sets the `Port` attribute.
        /// </summary>
        public PortLabel Port
        {
            get
            {
                return this.port;
            }

            set
            {
                // Setting the same reference again returns early without raising PropertyChanged.
                if (value == this.Port)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.port = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Port"));
            }
        }

        /// <summary>
        /// Gets the NumFields field, which indicates the number of ONU LUE Field Selector to apply to the LUE.
        /// </summary>
        public Byte FieldsCount
        {
            // The count is cut down to a byte on the wire. A list of 256 entries would be written
            // as 0, so Pack and Unpack would not agree.
            get { return (Byte)this.Fields.Count; }
        }

        /// <summary>
        /// Gets or sets the `Fields` attribute.
        /// </summary>
        public BoundedList<Structures.OnuFieldSelector> Fields
        {
            get
            {
                return this.fields;
            }

            set
            {
                if (value == this.Fields)
                {
                    return;
                }

                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                // A replacement list has to keep the same minimum and maximum entries as the
                // current one, so the bounds can never change through this setter.
                if (value.MinimumEntries != this.fields.MinimumEntries ||
                    value.MaximumEntries != this.fields.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                }

                this.fields = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Fields"));
            }
        }

        #endregion

        #region >> IEquatable<GetOnuLueFieldSelectorsResponseBase> <<
        /// <summary>
        /// Determines whether all properties of this instance are equal to
        /// those of <paramref name="other" />.
        /// </summary>
        /// <param name="other">Object to compare with this instance.</param>
        /// <returns>Whether all properties of this instance are equal to
        /// those of <paramref name="other" />.</returns>
        public bool Equals(GetOnuLueFieldSelectorsResponseBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Lists are compared entry by entry, not by reference.
            return this.Port.Equals(other.Port) && 
                   this.Fields.EntriesEqual(other.Fields);
        }
        #endregion
        #region >> Packable<GetOnuLueFieldSelectorsResponseBase> <<
        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override void Pack(BinaryWriter writer)
        {
            // -- start auto generated PackResponse code ----
            this.Port.Pack(writer);
            // The one-byte count comes before the entries, and Unpack reads the entries back using
            // that count.
            writer.Write(this.FieldsCount);
            for (var i = 0; i < this.Fields.Count; i++)
            {
                this.Fields[i].Pack(writer);
            }
            // -- end auto generated PackResponse code ----
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ignore")]
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                this.Port.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("Port");
            }

            var fieldsCount = default(Byte);
            try
            {
                // The count is read before any entry, which limits a message to at most 255
                // selectors.
                fieldsCount = reader.ReadByte();
            }
            catch (Exception)
            {
                throw new MessageUnpackException("FieldsCount");
            }

            try
            {
                // The list is cleared first, so unpacking again into the same instance replaces
                // the old entries instead of adding to them.
                this.Fields.Clear();
                // The loop stops when the list size reaches the count. A count of zero leaves the
                // list empty.
                while (this.Fields.Count < fieldsCount)
                {
                    var newEntry = new Structures.OnuFieldSelector();
                    newEntry.Unpack(reader);
                    this.Fields.Add(newEntry);
                }
            }
            catch (MessageUnpackException ex)
            {
                // Only MessageUnpackException is wrapped here. Other failures, such as adding more
                // entries than the list allows, pass through unchanged.
                throw new MessageUnpackException("Fields", ex.FailurePath);
            }
        }
        #endregion

        #region >> IHasByteLength << 
        /// <summary>
        /// Gets the byte length of this instance, as it would be when packed.
        /// </summary>
        /// <returns>The size of the packed instance.</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public virtual int GetByteLength()
        {
            var count = 0;
            // -- start auto generated GetByteLength code ----
            count += 8; // counting ByteFields.
            count++; // Adding Variable count value.
            // Each selector is counted as a fixed 5 bytes. For example, 3 selectors give 8 + 1 +
            // 15 = 24.
            count += 5 * this.Fields.Count; // Adding dynamic "Fields" items IHasByteLength fields.

            // -- end auto generated GetByteLength code ----
            return count;
        }
        #endregion
    }

    /// <summary>
    ///     The "GetOnuLueFieldSelectors" host management response.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Dependent Classes")]
    public class GetOnuLueFieldSelectorsResponse : GetOnuLueFieldSelectorsResponseBase, IMessageResponse, IEquatable<GetOnuLueFieldSelectorsResponse>
    {
        #region >> Construction <<

        /// <summary>
        /// Initializes a new instance of the <see cref="GetOnuLueFieldSelectorsResponse"/> class.
        /// </summary>
        public GetOnuLueFieldSelectorsResponse()
        {
        }

        #endregion

        #region >> Attributes <<

        #endregion

        #region >> Public Properties <<

        ushort IMessagePart.MessageID
        {
            // This is the same ID as the request, so the framework pairs the two.
            get { return 0x009B; }
        }

        #endregion

        #region >> IEquatable<GetOnuLueFieldSelectorsResponse> <<
        /// <summary>
        /// Determines whether all properties of this instance are equal to
        /// those of <paramref name="other" />.
        /// </summary>
        /// <param name="other">Object to compare with this instance.</param>
        /// <returns>Whether all properties of this instance are equal to
        /// those of <paramref name="other" />.</returns>
        public bool Equals(GetOnuLueFieldSelectorsResponse other)
        {
            if (other == null)
            {
                return false;
            }

            // The response adds no fields, so the base comparison decides equality.
            return base.Equals(other);
        }
        #endregion

        #region >> Packable<GetOnuLueFieldSelectorsResponse> <<
        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override void Pack(BinaryWriter writer)
        {
            // -- start ParentPack code ----
            base.Pack(writer);
            // -- end ParentPack code ----
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ignore")]
        public override void Unpack(BinaryReader reader)
        {
            // -- start ParentUnpack code ----
            base.Unpack(reader);
            // -- end ParentUnpack code ----
        }
        #endregion

        #region >> IHasByteLength << 
        /// <summary>
        /// Gets the byte length of this instance, as it would be when packed.
        /// </summary>
        /// <returns>The size of the packed instance.</returns>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override int GetByteLength()
        {
            var count = base.GetByteLength();
            return count;
        }
        #endregion

        #region >> ICloneable<GetOnuLueFieldSelectorsResponse> <<

        /// <summary>
        /// Creates a new object that is a field-for-field copy this instance. 
        /// </summary>
        /// <returns>An copy of this instance.</returns>
        public new GetOnuLueFieldSelectorsResponse Clone()
        {
            var clone = new GetOnuLueFieldSelectorsResponse();

            clone.Port = this.Port.Clone();
            // The Fields setter accepts the copy because its bounds match the new instance's list.
            clone.Fields = this.Fields.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
        #region >> Conversions <<
        /// <summary>
        /// Converts this message to it's equivalent request.
        /// </summary>
        /// <returns>A new instance of <see cref="SetOnuLueFieldSelectorsRequest" /> with values from this message.</returns>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Ignore")]
        public SetOnuLueFieldSelectorsRequest ToSetRequest()
        {
            var request = new SetOnuLueFieldSelectorsRequest();
            request.Port = this.Port.Clone();
            // The list is cloned so the set request and this response never share entries.
            request.Fields = this.Fields.Clone();
            return request;
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.IO;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
/// <summary>
/// DUID (DHCP for IPv6 Unique Identifier) structure
/// </summary>
/// <seealso cref="Ixnedex.Host.MessageFramework.ICustomType" />
/// <seealso cref="System.ICloneable" />
public class Duid : PackableNotifyBase, ICustomType, ICloneable, IEquatable<Duid>
{
    #region Constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="Duid"/> class.
    /// </summary>
    public Duid()
    {
        // The bounds 10 and 10 fix the DUID at exactly ten bytes.
        bytes = new BoundedList<Byte>(10, 10);
    }

    /// <summary>
    /// Initialize to the given values
    /// </summary>
    /// <param name="bytes">The bytes that make up the DUID</param>
    /// <exception cref="FieldSizeException">Expected list to have 10 entries</exception>
    /// <exception cref="ArgumentNullException">Expected list to not be null</exception>
    public Duid(IList<Byte> bytes): this()
    {
        // SetEntries enforces the fixed length and rejects null, as listed in the exceptions
        // above.
        this.Bytes.SetEntries(bytes);
    }

    #endregion





    #region Fields

    #endregion

    #region Properties



    #region Bytes

    private BoundedList<Byte> bytes;
    /// <summary>
    /// The bytes that make up the DUID
    /// </summary>
    /// <exception cref="FieldSizeException">Minimum and Maximum bounds do not contain <see cref="Collection{T}.Count"/></exception>
    /// <exception cref="ArgumentException">MinimumEntries and MaximumEntries must match current value</exception>
    /// <exception cref="ArgumentNullException">value is null</exception>
    public BoundedList<Byte> Bytes
    {
        get
        { return bytes; }
        set
        {
            if (value == this.Bytes)
            { return; }
            if (value == null)
            { throw new ArgumentNullException(); }

            // Only a list with the same 10/10 bounds is accepted, which keeps the ten-byte size
            // invariant.
            if (value.MinimumEntries != bytes.MinimumEntries || value.MaximumEntries != bytes.MaximumEntries)
            { throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); }

            bytes = value;
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Bytes"));
        }
    }

    #endregion



    #endregion

    #region Methods





    #region IPackable

    #region Clone

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    public Duid Clone()
    {
        Duid Result = new Duid();
        // The bytes are cloned so the copy does not share a mutable list with the original.
        Result.Bytes = Bytes.Clone();
        return Result;
    }

    /// <summary>
    /// Create a copy of this object.
    /// </summary>
    /// <returns></returns>
    [ImplementedImplicitly]
    object System.ICloneable.Clone()
    {
        return Clone();
    }

    #endregion

    #region Equals

    /// <summary>
    /// Check to see if this object is equal to an instance of the same object
    /// </summary>
    /// <param name="other">Other object</param>
    /// <returns>True if the objects are equal</returns>
    public bool Equals(Duid other)
    {
        if (other == null)
        { return false; }
        else if (!this.Bytes.EntriesEqual(other.Bytes))
        { return false; }
        return true;
    }

    #endregion

    #region Pack

    /// <summary>
    /// Pack this object into the provided binary stream
    /// </summary>
    /// <param name="writer">Binary stream to pack this object into</param>
    public override void Pack(BinaryWriter writer)
    {
        // The bytes are written raw with no length prefix; the fixed size implies the length.
        for (Int32 ii = 0; ii < Bytes.Count; ii++)
        {
            writer.Write(Bytes[ii]);
        }
    }

    #endregion

    #region GetByteLength

    /// <summary>
    /// Get the length in bytes of this field's value
    /// </summary>
    /// <returns></returns>
    public int GetByteLength()
    {
        Int32 ByteLength = 0;
        // Ten bytes, matching the fixed list bounds.
        ByteLength += 10;

        return ByteLength;
    }

    #endregion

    #region Unpack

    /// <summary>
    /// Unpack this object from the provided binary stream
    /// </summary>
    /// <param name="reader">Binary stream</param>
    /// <exception cref="MessageUnpackException">An exception occurred unpacking this object</exception>
    public override void Unpack(BinaryReader reader)
    {
        try
        {
            // Reading overwrites the existing ten slots in place, so the list never has to grow.
            for (Int32 ii = 0; ii < Bytes.Count; ii++)
            {
                this.Bytes[ii] = reader.ReadByte();
            }
        }
        catch (Exception)
        { throw new MessageUnpackException("Bytes"); }
    }

    #endregion

    #endregion





    #endregion
}

#region FieldDescriptors

/// <summary>
/// Descriptor for the Duid.Bytes field
/// </summary>
internal class Duid_BytesFieldDescriptor : FieldDescriptor<BoundedList<Byte>, Duid>
{
    public Duid_BytesFieldDescriptor() : base("Bytes", "Bytes", "The bytes that make up the DUID")
    { }

    #region Methods

    #region GetListInfo

    public override IListFieldInfo GetListInfo()
    {
        // The display and editing bounds (10, 10) must match those in the Duid constructor.
        return new ListFieldInfo<Byte>(10, 10, null, null);
    }

    #endregion

    #region GetValue

    public override BoundedList<Byte> GetValue(Duid parent)
    {
        return parent.Bytes;
    }

    #endregion

    #region SetValue

    public override void SetValue(Duid parent, BoundedList<Byte> value)
    {
        parent.Bytes = value;
    }

    #endregion

    #endregion
}

/// <summary>
/// Descriptor for Duid
/// </summary>
internal class DuidDescriptor : StructureDescriptor<Duid>
{
    public DuidDescriptor() : base("Duid", "Duid", "A DUID (DHCP for IPv6 Unique Identifier) structure", Categories.Layer3)
    { }

    #region Fields

    public override IEnumerable<IFieldDescriptor> GetFields()
    {
        return new IFieldDescriptor[] {
            new Duid_BytesFieldDescriptor(),
        };
    }

    #endregion
}

#endregion
}

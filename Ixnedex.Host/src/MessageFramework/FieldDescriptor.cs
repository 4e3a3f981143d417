using System;
using System.Linq;

namespace Ixnedex.Host.MessageFramework
{
  /// <summary>
  /// Describes a field and how to manipulate it.
  /// </summary>
  /// <typeparam name="TField">The type of data the field contains</typeparam>
  public abstract class FieldDescriptor<TField> : IFieldDescriptor
  {
    #region Properties

    public virtual string ShortName { get; private set; }

    public virtual string LongName { get; private set; }

    public virtual string Description { get; private set; }

    /// <summary>
    /// Callers must check HasDefaultValue first; the default implementation throws.
    /// </summary>
    public virtual TField DefaultValue { get { throw new InvalidOperationException("Field does not support default value!"); } }

    /// <summary>
    /// Guard with HasMinimumValue; throws otherwise.
    /// </summary>
    public virtual TField MinimumValue { get { throw new InvalidOperationException("Field does not support minimum value!"); } }

    /// <summary>
    /// Guard with HasMaximumValue; throws otherwise.
    /// </summary>
    public virtual TField MaximumValue { get { throw new InvalidOperationException("Field does not support maximum value!"); } }

    public virtual bool HasDefaultValue { get { return false; } }

    public virtual bool HasMinimumValue { get { return false; } }

    public virtual bool HasMaximumValue { get { return false; } }

    public virtual FieldDisplayMode DisplayMode { get { return FieldDisplayMode.Default; } }

    public virtual FieldOptions Options { get { return FieldOptions.None; } }

    #endregion

    public FieldDescriptor(string shortName, string longName, string description)
    {
      ShortName = shortName;
      LongName = longName;
      Description = description;
    }

    /// <summary>
    /// A field without a description.
    /// </summary>
    public FieldDescriptor(string shortName, string longName)
      : this(shortName, longName, "")
    {
    }

    /// <summary>
    /// For field descriptors that override the name properties instead of passing their values.
    /// </summary>
    protected FieldDescriptor()
    {
    }

    public virtual bool CanGetValue { get { return true; } }

    public virtual bool CanSetValue { get { return true; } }

    /// <summary>
    /// Returns whether this field is a generic list field, and if so information about it.
    /// </summary>
    /// <returns>IListFieldInfo object thingie</returns>
    public virtual IListFieldInfo GetListInfo()
    {
      return null;
    }

    /// <summary>
    /// Overridden by the two-parameter subclass, which casts the parent to its own type.
    /// </summary>
    public virtual TField GetValue(object parent)
    {
      throw new NotSupportedException();
    }

    public virtual void SetValue(object parent, TField value)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Without a known parent type every field counts as always present.
    /// </summary>
    public virtual bool GetHasValue(object parent)
    {
      if (parent == null) throw new ArgumentNullException("parent");
      return true;
    }

    public virtual void SetHasValue(object parent, bool hasValue)
    {
      throw new NotSupportedException();
    }

    #region IFieldDescriptor Members

    Type IFieldDescriptor.FieldType { get { return typeof(TField); } }

    object IFieldDescriptor.DefaultValue { get { return this.DefaultValue; } }

    object IFieldDescriptor.MinimumValue { get { return this.MinimumValue; } }

    object IFieldDescriptor.MaximumValue { get { return this.MaximumValue; } }

    object IFieldDescriptor.GetValue(object parent) { return this.GetValue(parent); }

    /// <summary>
    /// The cast throws InvalidCastException if the value is not a TField; null only passes for
    /// reference or nullable TField.
    /// </summary>
    void IFieldDescriptor.SetValue(object parent, object value) { this.SetValue(parent, (TField)value); }

    #endregion
  }

  /// <summary>
  /// Describes a field and how to manipulate it.
  /// </summary>
  /// <typeparam name="TField">The type of data the field contains</typeparam>
  public abstract class FieldDescriptor<TField, TParent> : FieldDescriptor<TField>
  {
    public FieldDescriptor(string shortName, string longName, string description)
      : base(shortName, longName, description)
    {
    }

    public FieldDescriptor(string shortName, string longName)
      : base(shortName, longName)
    {
    }

    public override TField GetValue(object parent)
    {
      if (parent == null) throw new ArgumentNullException("parent");
      // An InvalidCastException results if the parent is not a TParent.
      return this.GetValue((TParent)parent);
    }

    public override void SetValue(object parent, TField value)
    {
      if (parent == null) throw new ArgumentNullException("parent");
      this.SetValue((TParent)parent, value);
    }

    public override bool GetHasValue(object parent)
    {
      if (parent == null) throw new ArgumentNullException("parent");
      return this.GetHasValue((TParent)parent);
    }

    public override void SetHasValue(object parent, bool hasValue)
    {
      if (parent == null) throw new ArgumentNullException("parent");
      this.SetHasValue((TParent)parent, hasValue);
    }

    /// <summary>
    /// Gets the value of this field from the parent structure
    /// </summary>
    /// <param name="parent">The parent structure to extract the value from</param>
    /// <returns>The requested value</returns>
    public virtual TField GetValue(TParent parent)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Sets the value of this field in the parent structure
    /// </summary>
    /// <param name="parent">The parent structure to place the value into</param>
    /// <param name="value">The requested value</param>
    public virtual void SetValue(TParent parent, TField value)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Gets whether or not the parent contains a value for this field
    /// </summary>
    /// <param name="parent">The parent structure</param>
    /// <returns>Whether or not there is a value</returns>
    public virtual bool GetHasValue(TParent parent)
    {
      // Fields are present by default; optional fields override this along with SetHasValue.
      return true;
    }

    /// <summary>
    /// Sets whether or not the parent contains a value for this field.
    /// The SetValue method must be called to actually write the value.
    /// </summary>
    /// <param name="parent">The parent structure</param>
    /// <param name="hasValue">Whether or not there should be a value</param>
    public virtual void SetHasValue(TParent parent, bool hasValue)
    {
      throw new NotSupportedException();
    }
  }
}

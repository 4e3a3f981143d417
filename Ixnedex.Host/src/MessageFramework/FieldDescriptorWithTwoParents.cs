using System;

namespace Ixnedex.Host.MessageFramework
{
    /// <summary>
    /// Describes one of the fields in one of the data structures that can be
    /// used by this API.
    /// </summary>
    /// <typeparam name="TField">The type of the field.</typeparam>
    /// <typeparam name="TParent1">First parent type.</typeparam>
    /// <typeparam name="TParent2">Second type of the parent.</typeparam>
    public abstract class FieldDescriptor<TField, TParent1, TParent2> : FieldDescriptor<TField>
    {
        #region Constructors

        /// <summary>
        /// Subclasses override only the typed overloads for the parent types they support; the
        /// object overloads dispatch to them.
        /// </summary>
        public FieldDescriptor(string shortName, string longName, string description)
            : base(shortName, longName, description)
        {
        }

        #endregion Constructors

        #region Field Methods

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <returns>The value of this field in the given structure.</returns>
        public override TField GetValue(object parent)
        {
            // A null parent is rejected before the type test, because "is" would be false for null
            // and would otherwise surface as a misleading wrong-type error.
            if (parent == null)
                throw new ArgumentNullException("parent");

            // TParent1 is tested first, so a parent that is both types always goes to the TParent1
            // overload.
            if (parent is TParent1)
                return GetValue((TParent1)parent);
            else if (parent is TParent2)
                return GetValue((TParent2)parent);
            else
                throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!",
                    typeof(TParent1).Name, typeof(TParent2).Name), "parent");
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <param name="value">The value to set.</param>
        public override void SetValue(object parent, TField value)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            // Same dispatch order as GetValue: a parent matching both types is treated as
            // TParent1.
            if (parent is TParent1)
                SetValue((TParent1)parent, value);
            else if (parent is TParent2)
                SetValue((TParent2)parent, value);
            else
                throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!",
                    typeof(TParent1).Name, typeof(TParent2).Name), "parent");
        }

        /// <summary>
        /// Returns whether or not the given parent object has an explicit
        /// value stored in this field.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>True if the field has a value, false otherwise.</returns>
        public override bool GetHasValue(object parent)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            // Any parent of a supported type reports a value unless a subclass overrides the typed
            // overload, which by default returns true.
            if (parent is TParent1)
                return GetHasValue((TParent1)parent);
            else if (parent is TParent2)
                return GetHasValue((TParent2)parent);
            else
                throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!",
                    typeof(TParent1).Name, typeof(TParent2).Name), "parent");
        }

        /// <summary>
        /// Sets whether or not the given parent object has an explicit
        /// value stored in this field.  Useful for:
        /// A) Removing the restriction that a list or string end with a null value.
        /// B) Defining optional fields that may not fully get populated at once.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="hasValue">Whether or not the value is present.</param>
        public override void SetHasValue(object parent, bool hasValue)
        {
            if (parent == null)
                throw new ArgumentNullException("parent");

            if (parent is TParent1)
                SetHasValue((TParent1)parent, hasValue);
            else if (parent is TParent2)
                SetHasValue((TParent2)parent, hasValue);
            else
                throw new ArgumentException(string.Format("Parent was not of the correct type!  Should be {0} or {1}!",
                    typeof(TParent1).Name, typeof(TParent2).Name), "parent");
        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <returns>The value of this field in the given structure.</returns>
        public virtual TField GetValue(TParent1 parent)
        {
            // Unless overridden, reading through TParent1 fails with NotSupportedException even
            // though the object overload accepted the parent type.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <returns>The value of this field in the given structure.</returns>
        public virtual TField GetValue(TParent2 parent)
        {
            // Unless overridden, reading through TParent2 fails with NotSupportedException.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <param name="value">The value to set.</param>
        public virtual void SetValue(TParent1 parent, TField value)
        {
            // Writing is unsupported by default; a read-only field need only override the getters.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets the value of this field.
        /// </summary>
        /// <param name="parent">The parent structure.</param>
        /// <param name="value">The value to set.</param>
        public virtual void SetValue(TParent2 parent, TField value)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns whether or not the given parent object has an explicit
        /// value stored in this field.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>True if the field has a value, false otherwise.</returns>
        public virtual bool GetHasValue(TParent1 parent)
        {
            // Fields are treated as always present unless a subclass tracks presence, so walkers
            // visit them.
            return true;
        }

        /// <summary>
        /// Returns whether or not the given parent object has an explicit
        /// value stored in this field.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <returns>True if the field has a value, false otherwise.</returns>
        public virtual bool GetHasValue(TParent2 parent)
        {
            return true;
        }

        /// <summary>
        /// Sets whether or not the given parent object has an explicit
        /// value stored in this field.  Useful for:
        /// A) Removing the restriction that a list or string end with a null value.
        /// B) Defining optional fields that may not fully get populated at once.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="hasValue">Whether or not the value is present.</param>
        public virtual void SetHasValue(TParent1 parent, bool hasValue)
        {
            // Presence cannot be changed by default; only subclasses that store a has-value flag
            // override this.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Sets whether or not the given parent object has an explicit
        /// value stored in this field.  Useful for:
        /// A) Removing the restriction that a list or string end with a null value.
        /// B) Defining optional fields that may not fully get populated at once.
        /// </summary>
        /// <param name="parent">The parent object.</param>
        /// <param name="hasValue">Whether or not the value is present.</param>
        public virtual void SetHasValue(TParent2 parent, bool hasValue)
        {
            throw new NotSupportedException();
        }

        #endregion Field Methods
    }
}

/*
 * Typed wrapper over the non-generic EnumBitmapControl for one enum type TEnum. The constructor
 * fixes the base control's EnumType, and the override makes any later change throw. Values, sort
 * comparisons and the name and enable callbacks cross between the two layers by casting. The base
 * control calls the overridden On…Requested methods with object-typed arguments. These wrap the
 * arguments in typed event args, raise the typed events, and copy the handler's answer back onto
 * the base arguments.
 */
using System;
using System.ComponentModel;

namespace SharedControls
{
    public class EnumBitmapControl<TEnum> : EnumBitmapControl, Utilities.IGenericEditor<TEnum>
    {
        #region Simplified Interface
        public EnumBitmapControl()
        {
            base.EnumType = typeof(TEnum);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override Type EnumType
        {
            get { return base.EnumType; }
            set { throw new InvalidOperationException("You cannot change the type on a generic EnumBitmapControl"); }
        }

        /// <summary>
        /// The typed comparison is kept for the getter; the base control receives the object-based
        /// CustomComparison adapter instead.
        /// </summary>
        private Comparison<TEnum> comparer;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Comparison<TEnum> CustomSortComparison
        {
            get
            {
                return comparer;
            }
            set
            {
                comparer = value;
                // Null clears the base comparison too, so CustomComparison is never left calling a
                // null delegate.
                if (value == null) { base.CustomSortComparison = null; return; }
                base.CustomSortComparison = CustomComparison;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TEnum Value
        {
            get { return (TEnum)base.Value; }
            set { base.Value = value; }
        }

        private event EnumBitmapNameEventHandler<TEnum> nameRequested;
        [Category("Action"), Description("Called whenever the value changes.")]
        public event EnumBitmapNameEventHandler<TEnum> NameRequested
        {
            add { nameRequested += value; }
            remove { nameRequested -= value; }
        }

        private event EnumBitmapEnableEventHandler<TEnum> enabledStateRequested;
        [Category("Action"), Description("Called whenever the value changes.")]
        public event EnumBitmapEnableEventHandler<TEnum> EnabledStateRequested
        {
            add { enabledStateRequested += value; }
            remove { enabledStateRequested -= value; }
        }
        #endregion

        /// <summary>
        /// The base method is not called, so this replaces its handling. With no handler attached,
        /// DisplayName is copied back as the new args hold it by default.
        /// </summary>
        protected override void OnNameRequested(EnumBitmapNameEventArgs e)
        {
            EnumBitmapNameEventArgs<TEnum> tbne = new EnumBitmapNameEventArgs<TEnum>((TEnum)e.TargetValue);
            OnGenericNameRequested(tbne);
            e.DisplayName = tbne.DisplayName;
        }

        protected override void OnEnabledStateRequested(EnumBitmapEnableEventArgs e)
        {
            // CurrentFullValue carries the whole current value, so a handler can judge the target
            // value against it, for example through IsSet.
            EnumBitmapEnableEventArgs<TEnum> tbee = new EnumBitmapEnableEventArgs<TEnum>((TEnum)e.TargetValue, (TEnum)e.CurrentFullValue);
            OnGenericEnabledStateRequested(tbee);
            e.ShouldEnable = tbee.ShouldEnable;
        }

        protected virtual void OnGenericNameRequested(EnumBitmapNameEventArgs<TEnum> e)
        {
            if (nameRequested != null) nameRequested(this, e);
        }

        protected virtual void OnGenericEnabledStateRequested(EnumBitmapEnableEventArgs<TEnum> e)
        {
            if (enabledStateRequested != null) enabledStateRequested(this, e);
        }
        
        /// <summary>
        /// Adapter handed to the base control; the casts throw if the base passes anything other
        /// than TEnum values.
        /// </summary>
        private int CustomComparison(object obj1, object obj2)
        {
            return comparer((TEnum)obj1, (TEnum)obj2);
        }
    }

    public class EnumBitmapNameEventArgs<TEnum> : EnumBitmapNameEventArgs
    {
        public EnumBitmapNameEventArgs(TEnum targetValue) : base(targetValue) { }
        /// <summary>
        /// new hides the base property with a typed one; code holding the base type still sees the
        /// object-typed value.
        /// </summary>
        public new TEnum TargetValue
        {
            get
            {
                return (TEnum)base.TargetValue;
            }
        }
    }

    public class EnumBitmapEnableEventArgs<TEnum> : EnumBitmapEnableEventArgs
    {
        public EnumBitmapEnableEventArgs(TEnum targetValue, TEnum currentFullValue) : base(targetValue, currentFullValue) { }
        public new TEnum TargetValue
        {
            get
            {
                return (TEnum)base.TargetValue;
            }
        }
        public new TEnum CurrentFullValue
        {
            get
            {
                return (TEnum)base.CurrentFullValue;
            }
        }

        /// <summary>
        /// Forwards the typed value to the base check.
        /// </summary>
        public bool IsSet(TEnum partialVal)
        {
            return base.IsSet(partialVal);
        }
    }
}

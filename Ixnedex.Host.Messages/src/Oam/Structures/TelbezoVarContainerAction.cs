/*
 * Wraps one action value as the Action branch of a variable container. The constructor and the
 * overridden setter fix Branch to Action. Pack writes the base part and then the action, and
 * UnpackClassifiedFields replaces the action with whatever TelbezoActionValueBase.StaticUnpack
 * reads. The length hook counts only the action's bytes.
 */
using System;
using System.IO;
using System.ComponentModel;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    public class TelbezoVarContainerAction : TelbezoVarContainerBase, IEquatable<TelbezoVarContainerAction>
    {
        /// <summary>
        /// Starts as a TelbezoActionValueUnknown instance and the setter never lets it become null.
        /// </summary>
        private TelbezoActionValueBase action;
        
        public TelbezoVarContainerAction()
        : base() {
            action = new TelbezoActionValueUnknown ();
            // Only Action passes the overridden setter; any other branch throws.
            Branch = TelbezoBranch.Action;
        }
        
        public TelbezoVarContainerAction(TelbezoActionValueBase action)
        : this() {
            this.Action = action;
        }
        
        public TelbezoActionValueBase Action {
            get { return action; }
            set {
                // An unchanged value returns before the null check, with no event.
                if (value == Action) {
                    return;
                }
                
                if (value == null) {
                    throw new ArgumentNullException ();
                }
                
                action = value;
                OnPropertyChanged (new PropertyChangedEventArgs ("Action"));
            }
        }
        /// <summary>
        /// The setter validates and stores the Branch value in the base.
        /// </summary>
        public override TelbezoBranch Branch {
            get { return base.Branch; }
            set {
                if (value != TelbezoBranch.Action) {
                    throw new MessageFrameworkOperationException(
                        "Classifier value cannot be changed from Action");
                }
                base.Branch = value;
            }
        }

        #region IEquatable<TelbezoVarContainerAction> Members

        public bool Equals(TelbezoVarContainerAction other)
        {
            if (other == null) {
                return false;
            }
            
            // && short-circuits, so the actions are compared only when the base parts match.
            return base.Equals (other) && Action.Equals (other.Action);
        }
        
        #endregion
        
        #region TelbezoVarContainerBase Overrides

        /// <summary>
        /// Null or an unrelated container type yields false; instances of this class or its
        /// subclasses go to the typed Equals.
        /// </summary>
        public override bool Equals(TelbezoVarContainerBase other) {
            return other != null
                && typeof (TelbezoVarContainerAction).IsAssignableFrom (other.GetType ())
                && Equals ((TelbezoVarContainerAction) other);
        }
                
        public override void Pack(BinaryWriter writer) {
            base.Pack (writer);
            Action.Pack (writer);
        }
        
        #endregion
        
        #region TelbezoVarContainerAction Methods

        public TelbezoVarContainerAction CloneSpecific()
        {
            TelbezoVarContainerAction other = new TelbezoVarContainerAction();
            // Clones the action and casts the result back to the base action type. Branch comes
            // from the new instance's constructor.
            other.Action = (TelbezoActionValueBase)Action.Clone ();
        
            return other;
        }
        
        #endregion
        
        #region TelbezoVarContainerBase Hooks

        protected override int GetSpecificByteLength()
        {
            int result = 0;
            
            result += Action.GetByteLength ();
        
            return result;
        }
        
        /// <summary>
        /// Only MessageUnpackException is caught. It is rethrown under the name Action with the
        /// inner FailurePath passed along, and other exceptions pass through unchanged.
        /// </summary>
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try {
                // Replaces the action object rather than filling the existing one, so its concrete
                // type can differ from the one held before.
                Action = TelbezoActionValueBase.StaticUnpack (reader);
            } catch (MessageUnpackException e) {
                throw new MessageUnpackException("Action", e.FailurePath);
            }
        }
        #endregion
        
        #region ICloneable Members

        public override object Clone()
        {
            return CloneSpecific ();
        }
        #endregion
    }
}

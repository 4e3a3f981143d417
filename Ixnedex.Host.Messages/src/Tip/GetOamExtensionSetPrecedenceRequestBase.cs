/*
 * Carries one ONU target label and serializes it by delegating to the label itself. The Target
 * setter rejects null and the constructor installs a TaggedLabelUnknown, so Target is never null.
 * Pack, Equals and GetByteLength therefore call it without checks.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.IO;

using OltCommunicationLib;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;
using SendResult = OltCommunicationLib.SendMessageResponse;

#endregion // Using Directives


namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Base/Shared class for both request and response
    /// </summary>
    public class GetOamExtensionSetPrecedenceRequestBase : PackableNotifyBase, IEquatable<GetOamExtensionSetPrecedenceRequestBase>
    {
        TaggedLabelBase target;
        public GetOamExtensionSetPrecedenceRequestBase()
        {
            target = new TaggedLabelUnknown();
        }

        /// <summary>
        /// Identifies ONU being addressed where the action should be applied
        /// </summary>
        public TaggedLabelBase Target
        {
            get
            {
                return target;
            }
            set
            {
                // A reference-equal assignment returns before the null check and raises no event.
                // Any other value replaces the label and raises PropertyChanged.
                if (Object.ReferenceEquals(value, Target))
                    return;

                if (value == null)
                    throw new ArgumentNullException();

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }

        /// <summary>
        /// Runs this() first and then the setter, so passing null throws ArgumentNullException
        /// after the default label has already been created.
        /// </summary>
        public GetOamExtensionSetPrecedenceRequestBase(TaggedLabelBase target) : this()
        {
            Target = target;
        }


        #region IEquatable
        public bool Equals(GetOamExtensionSetPrecedenceRequestBase other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is whatever TaggedLabelBase.Equals decides for the two labels.
            return Target.Equals(other.Target);
        }
        #endregion  // IEquatable

        #region IBytePackable
        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
        }

        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // StaticUnpack returns the label read from the stream. Only MessageUnpackException
                // is caught; it is rethrown naming Target together with the inner FailurePath.
                // Other exceptions pass through unchanged.
                Target = TaggedLabelBase.StaticUnpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException(nameof(Target), ex.FailurePath);
            }
        }

        public virtual int GetByteLength()
        {
            var length = 0;
            // Reports the label's own length, matching Pack, which writes only the label.
            length += Target.GetByteLength();
            return length;
        }
        #endregion  // IBytePackable

        #region Cloneable
        #endregion  // Cloneable
    }
}

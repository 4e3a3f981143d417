using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    ///     Base for the "LinkDiscoveryLegacy" host management message.
    /// </summary>
    [SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules", "SA1402:FileMayOnlyContainASingleClass", Justification = "Dependent Classes")]
    public class LinkDiscoveryLegacyMessage : PackableNotifyBase, IMessageResponse, IEquatable<LinkDiscoveryLegacyMessage>
    {
        #region >> Construction <<

        /// <summary>
        /// Initializes a new instance of the <see cref="LinkDiscoveryLegacyMessage"/> class.
        /// </summary>
        public LinkDiscoveryLegacyMessage()
        {
            // Both fields start non-null so that Pack, Unpack, Equals and Clone can use them
            // without null checks; the property setters keep that rule.
            this.linkMac = new MacAddress();
            this.info = new LegacyLinkInformationBase();
        }

        #endregion
        #region >> Attributes <<

        private MacAddress linkMac;
        private LegacyLinkInformationBase info;

        #endregion
        #region >> Public Properties <<

        /// <summary>
        /// Gets or sets the `LinkMac` attribute.
        /// </summary>
        public MacAddress LinkMac
        {
            get
            {
                return this.linkMac;
            }

            set
            {
                // Setting the same reference again returns early, so no PropertyChanged event is
                // raised.
                if (value == this.LinkMac)
                {
                    return;
                }

                // Null is rejected because Pack, Unpack and Equals use LinkMac without checking
                // it.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                this.linkMac = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("LinkMac"));
            }
        }

        /// <summary>
        /// Gets or sets the `Info` attribute.
        /// </summary>
        public LegacyLinkInformationBase Info
        {
            get
            {
                return this.info;
            }

            set
            {
                if (value == this.Info)
                {
                    return;
                }

                if (value == null)
                {
                    // Null is rejected because Pack, Unpack, GetByteLength and Equals use Info
                    // without checking it.
                    throw new ArgumentNullException();
                }

                this.info = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        ushort IMessagePart.MessageID
        {
            // This is a notification, so only the response side has an ID. The descriptor uses the
            // same 0x8002 and has no request type.
            get { return 0x8002; }
        }

        #endregion
        #region >> IEquatable<LinkDiscoveryLegacyMessage> <<
        /// <summary>
        /// Determines whether all properties of this instance are equal to
        /// those of <paramref name="other" />.
        /// </summary>
        /// <param name="other">Object to compare with this instance.</param>
        /// <returns>Whether all properties of this instance are equal to
        /// those of <paramref name="other" />.</returns>
        public bool Equals(LinkDiscoveryLegacyMessage other)
        {
            if (other == null)
            {
                return false;
            }

            // Equality is by field value, not by reference. Clone depends on this to give a copy
            // that compares equal.
            return this.LinkMac.Equals(other.LinkMac) && 
                   this.Info.Equals(other.Info);
        }
        #endregion
        #region >> Packable<LinkDiscoveryLegacyMessage> <<
        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        public override void Pack(BinaryWriter writer)
        {
            // -- start auto generated PackRequest code ----
            this.LinkMac.Pack(writer);
            // The write order has to match Unpack: the 6-byte MAC first, then the information
            // record.
            this.Info.Pack(writer);
            // -- end auto generated PackRequest code ----
        }

        /// <inheritdoc/>
        [SuppressMessage("Microsoft.StyleCop.CSharp.SpacingRules", "SA1005:SingleLineCommentsMustBeginWithSingleSpace", Justification = "Ignore")]
        [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1315:CSharpNamingRules", Justification = "Ignore")]
        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Ignore")]
        public override void Unpack(BinaryReader reader)
        {
            try
            {
                // Any failure while reading the MAC is reported as "LinkMac", and the original
                // exception is dropped.
                this.LinkMac.Unpack(reader);
            }
            catch (Exception)
            {
                throw new MessageUnpackException("LinkMac");
            }

            try
            {
                // Only MessageUnpackException is wrapped here, so the nested failure path gets
                // "Info" in front of it. Other exception types pass through unchanged.
                this.Info.Unpack(reader);
            }
            catch (MessageUnpackException ex)
            {
                throw new MessageUnpackException("Info", ex.FailurePath);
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
            count += 6; // counting ByteFields.
            // The length is the fixed 6 bytes of the MAC plus whatever the information record
            // reports. For example, a 10-byte record gives 16.
            count += this.Info.GetByteLength(); // counting IHasByteLength fields.

            // -- end auto generated GetByteLength code ----
            return count;
        }
        #endregion

        #region >> ICloneable<LinkDiscoveryLegacyMessage> <<

        /// <summary>
        /// Creates a new object that is a field-for-field copy this instance. 
        /// </summary>
        /// <returns>An copy of this instance.</returns>
        public LinkDiscoveryLegacyMessage Clone()
        {
            var clone = new LinkDiscoveryLegacyMessage();

            // Each member is cloned, so changes to the copy never reach this instance.
            clone.LinkMac = this.LinkMac.Clone();
            clone.Info = this.Info.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }
}

/*
 * Models a DeleteRule action value as a list of BeltaraOnuRule entries that follows the base
 * action part on the wire. Pack writes the base part and then each rule, GetSpecificByteLength
 * adds up the rules' own lengths, and UnpackClassifiedFields reads rules until the stream ends and
 * keeps any leftover bytes as unparsed. All three, like HasRules, depend on the inherited
 * widthCache: at 128 or more the rule list is not written, counted or read. The Leaf classifier is
 * set to DeleteRule by the constructor, and the Leaf override refuses any other value.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Oam.Structures
{
    /// <summary>
    /// Equality, cloning and serialization treat Rules as the only state of their own; the rest
    /// comes from BeltaraActionValueBase.
    /// </summary>
    public class BeltaraActionValueDeleteRule : BeltaraActionValueBase, IEquatable<BeltaraActionValueDeleteRule>
    {
        #region Backing Fields

        /// <summary>
        /// Not null after construction: the constructor creates it and the Rules setter rejects
        /// null.
        /// </summary>
        private BoundedList<BeltaraOnuRule>             rules;

        #endregion Backing Fields

        #region Properties

        public BoundedList<BeltaraOnuRule> Rules
        {
            get { return rules; }

            // A new list is accepted only if its MinimumEntries and MaximumEntries match the
            // current list, so the bounds fixed at construction stay the same for the life of the
            // object.
            set
            {
                // Assigning a list that compares equal with == to the current one returns before
                // any check and raises no PropertyChanged.
                if (value == Rules)
                {
                    return;
                }
                if (value == null)
                {
                    throw new ArgumentNullException();
                }
                if ((value.MinimumEntries != rules.MinimumEntries) ||
                     (value.MaximumEntries != rules.MaximumEntries))
                {
                    throw new ArgumentException(
                    "MinimumEntries and MaximumEntries must match current value");
                }

                rules = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Rules"));
            }
        }

        /// <summary>
        /// True while the inherited widthCache is below 128 and false from 128 up; for example 127
        /// gives true and 128 gives false, and with false the rules are skipped by Pack,
        /// GetSpecificByteLength and UnpackClassifiedFields.
        /// </summary>
        public bool HasRules
        {
            get   { if (widthCache >= 128)      return false;
                    else                        return  true;
                }
        }

        public override BeltaraLeafAction Leaf
        {
            get { return base.Leaf; }

            // The setter stores nothing: DeleteRule passes without effect and any other value
            // throws, so the classifier is only ever set through base.Leaf in the constructor.
            set
            {
                if (value != BeltaraLeafAction.DeleteRule)
                {
                    throw new MessageFrameworkOperationException(
                    "Classifier value cannot be changed from DeleteRule");
                }
            }
        }

        #endregion Properties


        #region Constructors

        public BeltaraActionValueDeleteRule()
        {
            rules                              = new BoundedList<BeltaraOnuRule>();

            // Writes base.Leaf directly, because the overriding setter above does not store its
            // argument.
            base.Leaf                           = BeltaraLeafAction.DeleteRule;
        }

        /// <summary>
        /// Chains to this() first, so the list exists and Leaf is set before the given rules are
        /// appended.
        /// </summary>
        public BeltaraActionValueDeleteRule(
            IEnumerable<BeltaraOnuRule>             rules) : this()
        {
            Rules.AddRange(rules);
        }

        public BeltaraActionValueDeleteRule(params BeltaraOnuRule[]  rules) : this()
        {
            Rules.AddRange(rules);
        }

        #endregion Constructors

        #region IEquatable<BeltaraActionValueDeleteRule> Members

        /// <summary>
        /// Equal only when the base parts match, the rule lists hold equal entries according to
        /// EntriesEqual, and both agree on HasRules.
        /// </summary>
        public bool Equals(BeltaraActionValueDeleteRule other)
        {

            if (other == null)
            {
                return false;
            }

            return base.Equals(other) &&
                    Rules.EntriesEqual(other.Rules) &&
                    HasRules == other.HasRules;
        }

        #endregion IEquatable<BeltaraActionValueDeleteRule> Members

        /// <summary>
        /// Returns false for null and for any object whose runtime type is neither this class nor
        /// derived from it; otherwise the typed overload decides.
        /// </summary>
        public override bool Equals(BeltaraActionValueBase other)
        {
            return((other != null) &&
                   (typeof(BeltaraActionValueDeleteRule).IsAssignableFrom(
                        other.GetType())) &&
                        (Equals((BeltaraActionValueDeleteRule)other)));
        }

        #region Pack Function

        /// <summary>
        /// Rules are written one after another with no count or separator, so a reader can only
        /// find their end at the end of the stream.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            base.Pack(writer);

            if (HasRules)
            {
                for (int i = 0; i < Rules.Count; i++)
                {
                    Rules[i].Pack(writer);
                }
            }
        }

        #endregion Pack Function

        #region Specific Clone Function

        /// <summary>
        /// Copies only the rule list; the copy gets its Leaf from its own constructor.
        /// </summary>
        public BeltaraActionValueDeleteRule CloneSpecific()
        {
            BeltaraActionValueDeleteRule clone      =
                new BeltaraActionValueDeleteRule();
            // Goes through the Rules setter, which throws unless the cloned list has the same
            // entry bounds as the default list the new instance created.
            clone.Rules                         = Rules.Clone();

            return clone;
        }

        #endregion Specific Clone Function

        #region Protected Virtual Implementation Methods

        /// <summary>
        /// Adds up each rule's GetByteLength, or returns 0 when HasRules is false; for example, two
        /// rules reporting 4 and 6 bytes give 10.
        /// </summary>
        protected override int GetSpecificByteLength()
        {
            int length                          = 0;

            if (HasRules)
            {
                for (int i = 0; i < Rules.Count; i++)
                {
                    length                              += Rules[i].GetByteLength();
                }
            }

            return(length);
        }
        protected override void UnpackClassifiedFields(BinaryReader reader)
        {
            try
            {
                if(HasRules)
                {
                // Clearing first means an unpack replaces the current rules instead of adding to
                // them.
                Rules.Clear();
                // Rules are read until the stream ends. Trailing bytes that do not form a whole
                // rule make BeltaraOnuRule.Unpack fail.
                while (reader.BaseStream.Position < reader.BaseStream.Length)
                {
                    BeltaraOnuRule tmpRules             = new BeltaraOnuRule();
                    tmpRules.Unpack(reader);
                    Rules.Add(tmpRules);

                }
                }
            }
            catch (MessageUnpackException e)
            {
                // Reports the failure under the Rules field name and keeps the inner failure path;
                // exceptions of other types are not caught here.
                throw new MessageUnpackException("Rules", e.FailurePath);
            }

            // Whatever the reader has not consumed is kept as unparsedBytes: after the rule loop
            // this is empty, and when HasRules is false it is every remaining byte.
            unparsedBytes                       = new ReadOnlyCollection<byte>(reader.ReadBytes((int)(reader.BaseStream.Length - reader.BaseStream.Position)));

        }

        #endregion Protected Virtual Implementation Methods

        #region ICloneable Members

        public override object Clone()
        {
            // Returns the typed copy from CloneSpecific as object.
            return CloneSpecific();
        }

        #endregion ICloneable Members
    }
}

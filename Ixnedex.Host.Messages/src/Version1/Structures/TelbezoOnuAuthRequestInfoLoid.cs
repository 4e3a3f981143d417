/*
 * Models the LOID-and-password variant of an ONU authentication request: a 24-byte LOID and a
 * 12-byte password that follow whatever the base request writes. The constructor pins the base
 * classifier to LoidPassword, and the Type override refuses any other value, so an instance never
 * switches variant. Pack and UnpackClassifiedFields walk the two lists in the same order, and
 * GetSpecificByteLength reports their combined 36 bytes. The descriptor classes give the message
 * framework both lists with the same bounds the constructor uses, and they write through the
 * property setters.
 */
using System;
using System.IO;
using System.Reflection;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Version1.Structures
{
    public class TelbezoOnuAuthRequestInfoLoid : TelbezoOnuAuthRequestInfo, IEquatable<TelbezoOnuAuthRequestInfoLoid>
    {
        /// <summary>
        /// Bounds come from the descriptor constants, 24 minimum and 24 maximum. The setter accepts
        /// only replacements with identical bounds, so those bounds never change.
        /// </summary>
        private BoundedList<byte> loid;
        private BoundedList<byte> password;

        public TelbezoOnuAuthRequestInfoLoid()
        {
            loid = new BoundedList<byte>(
                TelbezoOnuAuthRequestInfoLoidDescriptor.LoidMinEntries, TelbezoOnuAuthRequestInfoLoidDescriptor.LoidMaxEntries);
            password = new BoundedList<byte>(
                TelbezoOnuAuthRequestInfoLoidDescriptor.PasswordMinEntries, TelbezoOnuAuthRequestInfoLoidDescriptor.PasswordMaxEntries);
            // Writes the base property directly because this class's Type setter never stores a
            // value. Going through Type here would leave the classifier at its default.
            base.Type = TelbezoOnuAuthenticationType.LoidPassword;
        }

        public TelbezoOnuAuthRequestInfoLoid(
            System.Collections.Generic.IList<byte> loid,
            System.Collections.Generic.IList<byte> password) : this()
        {
            // Copies the supplied bytes into the lists the parameterless constructor just created,
            // so their bounds are kept. SetEntries decides how an input of the wrong length is
            // handled.
            Loid.SetEntries(loid);
            Password.SetEntries(password);
        }

        public BoundedList<byte> Loid
        {
            get { return loid; }
            set
            {
                // Assigning the list already held returns early, so a no-op raises no
                // PropertyChanged.
                if (ReferenceEquals(value, Loid)) return;
                if (value == null) throw new ArgumentNullException();
                // Matching bounds keep the LOID at the 24-entry size that Pack,
                // UnpackClassifiedFields and GetSpecificByteLength all assume.
                if (value.MinimumEntries != loid.MinimumEntries ||
                    value.MaximumEntries != loid.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                loid = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Loid"));
            }
        }

        public BoundedList<byte> Password
        {
            get { return password; }
            set
            {
                if (ReferenceEquals(value, Password)) return;
                if (value == null) throw new ArgumentNullException();
                if (value.MinimumEntries != password.MinimumEntries ||
                    value.MaximumEntries != password.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");
                password = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Password"));
            }
        }

        /// <summary>
        /// Read-only in practice. Setting LoidPassword is accepted and does nothing, and any other
        /// value throws, so generic code that assigns the classifier cannot turn this object into
        /// another variant.
        /// </summary>
        public override TelbezoOnuAuthenticationType Type
        {
            get { return base.Type; }
            set
            {
                if (value != TelbezoOnuAuthenticationType.LoidPassword)
                    throw new MessageFrameworkOperationException("Classifier value cannot be changed from LoidPassword");
            }
        }

        public bool Equals(TelbezoOnuAuthRequestInfoLoid other)
        {
            if (other == null) return false;

            // Base fields are compared first, then both lists entry by entry. Two instances
            // holding different list objects with equal bytes are therefore equal.
            return (base.Equals(other) &&
                Loid.EntriesEqual(other.Loid) &&
                Password.EntriesEqual(other.Password));
        }

        public override bool Equals(TelbezoOnuAuthRequestInfo other)
        {            
            // The type test accepts this class or any subclass. Null or any other request variant
            // is unequal, and the check happens before the cast is attempted.
            return (other != null &&
                    typeof(TelbezoOnuAuthRequestInfoLoid).IsAssignableFrom(other.GetType()) &&
                    Equals((TelbezoOnuAuthRequestInfoLoid)other));
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            // Base bytes come first, then the 24 LOID bytes, then the 12 password bytes.
            // UnpackClassifiedFields must read in this same order.
            base.Pack(writer);
            for (var i = 0; i < Loid.Count; i++) writer.Write(Loid[i]);
            for (var i = 0; i < Password.Count; i++) writer.Write(Password[i]);
        }

        /// <summary>
        /// Creates a new instance of TelbezoOnuAuthRequestInfoLoid with values equal to those held
        /// by this instance.
        /// </summary>
        /// <returns>A new instance of TelbezoOnuAuthRequestInfoLoid with values equal to those held
        /// by this instance.</returns>
        public new TelbezoOnuAuthRequestInfoLoid CloneSpecific()
        {
            // The new instance already carries LoidPassword from its constructor, so only the two
            // lists are taken over, each as its Clone() result. Assigning them through the setters
            // requires the clones to keep the 24 and 12 entry bounds.
            var ret = new TelbezoOnuAuthRequestInfoLoid();
            ret.Loid = Loid.Clone();
            ret.Password = Password.Clone();
            return ret;
        }

        /// <summary>
        /// Returns the length in bytes of the byte array that would be returned by Pack().
        /// </summary>
        /// <returns>Length in bytes of the byte array that would be returned by Pack().</returns>
        protected override int GetSpecificByteLength()
        {
            var length = 0;
            // 24 is LoidMaxEntries and the 12 on the next line is PasswordMaxEntries, both written
            // as literals. If either constant changes, its literal must change too, or the
            // reported length will differ from what Pack writes.
            length += 24;
            length += 12;
            return length;
        }

        /// <summary>
        /// Reads one byte per existing list entry, overwriting in place rather than resizing, in
        /// the same LOID-then-password order that Pack uses.
        /// </summary>
        protected override void UnpackClassifiedFields(System.IO.BinaryReader reader)
        {
            try
            {
                for (var i = 0; i < Loid.Count; i++) Loid[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                // A short stream or any other read failure is rethrown as MessageUnpackException
                // naming the field being read.
                throw new MessageUnpackException("Loid");
            }
            try
            {
                for (var i = 0; i < Password.Count; i++) Password[i] = reader.ReadByte();
            }
            catch (Exception)
            {
                // If the password read fails, the LOID has already been overwritten with the new
                // bytes, so the object is left partly updated.
                throw new MessageUnpackException("Password");
            }
        }

        /// <summary>
        /// The ICloneable path returns the typed copy made by CloneSpecific.
        /// </summary>
        public override object Clone()
        {
            return CloneSpecific();
        }
    }

    /// <summary>
    /// Holds the bounds shared by the constructor and the field descriptors, which
    /// GetSpecificByteLength repeats as literals. Minimum equals maximum for both lists, and that
    /// is what makes the structure fixed-length.
    /// </summary>
    internal class TelbezoOnuAuthRequestInfoLoidDescriptor : StructureDescriptor<TelbezoOnuAuthRequestInfoLoid>
    {
        /// <summary>
        /// Minimum entries required for the <see cref="TelbezoOnuAuthRequestInfoLoid.Loid"/> property.
        /// </summary>
        public const int LoidMinEntries = 24;

        /// <summary>
        /// Maximum entries allowed for the <see cref="TelbezoOnuAuthRequestInfoLoid.Loid"/> property.
        /// </summary>
        public const int LoidMaxEntries = 24;

        /// <summary>
        /// Minimum entries required for the <see cref="TelbezoOnuAuthRequestInfoLoid.Password"/> property.
        /// </summary>
        public const int PasswordMinEntries = 12;

        /// <summary>
        /// Maximum entries allowed for the <see cref="TelbezoOnuAuthRequestInfoLoid.Password"/> property.
        /// </summary>
        public const int PasswordMaxEntries = 12;

        public TelbezoOnuAuthRequestInfoLoidDescriptor()
            : base("TelbezoOnuAuthRequestInfoLoid", "TELBEZO ONU Authentication Request Info LOID", "", Categories.Telbezo, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TelbezoOnuAuthRequestInfoLoid_LoidFieldDescriptor(),
                new TelbezoOnuAuthRequestInfoLoid_PasswordFieldDescriptor(),
            };
        }
    }

    internal class TelbezoOnuAuthRequestInfoLoid_LoidFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuAuthRequestInfoLoid>
    {
        public TelbezoOnuAuthRequestInfoLoid_LoidFieldDescriptor()
            : base("Loid", "LOID", "LOID")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the same 24-entry bounds the instance list uses. The two null arguments are
            // passed as they stand.
            return new ListFieldInfo<byte>(TelbezoOnuAuthRequestInfoLoidDescriptor.LoidMinEntries, TelbezoOnuAuthRequestInfoLoidDescriptor.LoidMaxEntries, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuAuthRequestInfoLoid parent)
        {
            return parent.Loid;
        }

        public override void SetValue(TelbezoOnuAuthRequestInfoLoid parent, BoundedList<byte> value)
        {
            // Goes through the Loid setter, so a null list or one with other bounds is rejected,
            // and a real change raises PropertyChanged.
            parent.Loid = value;
        }
    }

    internal class TelbezoOnuAuthRequestInfoLoid_PasswordFieldDescriptor : FieldDescriptor<BoundedList<byte>, TelbezoOnuAuthRequestInfoLoid>
    {
        public TelbezoOnuAuthRequestInfoLoid_PasswordFieldDescriptor()
            : base("Password", "Password", "Password")
        {
        }

        public override IListFieldInfo GetListInfo()
        {
            // Reports the same 12-entry bounds the password list uses.
            return new ListFieldInfo<byte>(TelbezoOnuAuthRequestInfoLoidDescriptor.PasswordMinEntries, TelbezoOnuAuthRequestInfoLoidDescriptor.PasswordMaxEntries, null, null);
        }

        public override BoundedList<byte> GetValue(TelbezoOnuAuthRequestInfoLoid parent)
        {
            return parent.Password;
        }

        public override void SetValue(TelbezoOnuAuthRequestInfoLoid parent, BoundedList<byte> value)
        {
            // Goes through the Password setter, with the same null and bounds checks as Loid.
            parent.Password = value;
        }
    }
}

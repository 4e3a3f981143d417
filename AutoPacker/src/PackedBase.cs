using System;
using System.Reflection;
using System.IO;

namespace AutoPacker
{
    public class PackedBase
    {
        public override string ToString()
        {
            return Utilities.ClassPrinter.WriteObject(this, false);
        }

        /// <summary>
        /// A function for overriding how things are printed.
        /// </summary>
        public string ToString(string indent, int startCount)
        {
            return Utilities.ClassPrinter.WriteObject(this, false);
        }

        /// <summary>
        /// Checks if two object are the same by serializing them...  some byte ordering issues.
        /// So not sure if this is 100% working, but in practice appears to work.
        /// </summary>
        public static bool operator ==(PackedBase a, PackedBase b)
        {
            object x = a;
            object y = b;

            //Both a and b are null
            if (x == null && y == null)
                return true;

            //a is null
            if (x == null)
                return false;

            if (y == null)
                return false;

            return a.Equals(b);
        }

        public static bool operator !=(PackedBase a, PackedBase b)
        {
            object x = a;
            object y = b;

            //Both null...
            if (x == null && y == null)
                return false;

            //a null.
            if (x == null)
                return true;

            if (y == null)
                return true;

            return !a.Equals(b);
        }


        /// <summary>
        /// Checks if two object are the same by serializing them...  some byte ordering issues.
        /// So not sure if this is 100% working, but in practice appears to work.
        /// </summary>
        public override bool Equals(object obj)
        {
            MemoryStream m = new MemoryStream();
            Utilities.BigEndianBinaryWriter b = new Utilities.BigEndianBinaryWriter(m);

            if (this is PackedClass)
            {
                ((PackedClass)this).Pack(b);
            }
            else if (this is AutoPackable)
            {
                ((AutoPackable)this).Pack(b, MessageTypes.SetMessage, MessageTypes.OnlyPack);
            }
            else
            {
                throw new Exception("Unknown class type");
            }

            byte[] myAns = m.ToArray();
            m = new MemoryStream();
            b = new Utilities.BigEndianBinaryWriter(m);
            if (obj is PackedClass)
            {
                ((PackedClass)obj).Pack(b);
            }
            else if (obj is AutoPackable)
            {
                ((AutoPackable)obj).Pack(b, MessageTypes.SetMessage, MessageTypes.OnlyPack);
            }
            else
            {
                return false;
            }

            byte[] otherAns = m.ToArray();

            if (myAns.Length != otherAns.Length) return false;

            // The loop compares every packed byte.
            for (int i = 0; i < myAns.Length; i++)
            {
                if (myAns[i] != otherAns[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Built from the printed text, so equal objects get equal hashes only if ClassPrinter
        /// prints them identically.
        /// </summary>
        public override int GetHashCode()
        {
            //This isn't an optimal hashcode... but...
            return this.ToString().GetHashCode();
        }

    }


    /// <summary>
    /// A class that uses automatic packing from the AutoPacker module.
    ///   The class uses Reflection to inspect its fields and pack and unpack them from binary readers and writers.
    /// Arrays require declaration of a length parameter using the ArrayAttribute.  Classes that don't have fixed packing
    /// sizes also can ignore certain fields using SetIgnoreFields.
    /// </summary>
    public class AutoPackable : PackedBase, IAutoPackable
    {
        System.Collections.ArrayList ignoredFields = new System.Collections.ArrayList();

        /// <summary>
        /// Each call replaces the earlier list. A name that does not match a public field adds
        /// null, which matches no field.
        /// </summary>
        public virtual void SetIgnoreFields(params string[] fields)
        {
            ignoredFields.Clear();
            Type myType = base.GetType();
            foreach (string field in fields)
            {
                ignoredFields.Add(myType.GetField(field));
            }
        }
        public virtual bool IsIgnoredField(FieldInfo fi)
        {
            return ignoredFields.Contains(fi);
        }

        public virtual void Pack(BinaryWriter b, MessageTypes type, MessageTypes mask)
        {
            SendingUtil.Default.AutoPack(this, b, type, mask);
        }
        public virtual void Unpack(BinaryReader b, MessageTypes type, MessageTypes mask)
        {
            SendingUtil.Default.AutoUnpack(this, b, type, mask);
        }
        public void Pack(BinaryWriter b, MessageTypes type)
        {
            SendingUtil.Default.AutoPack(this, b, type, MessageTypes.OnlyPack);
        }
        public void Unpack(BinaryReader b, MessageTypes type)
        {
            SendingUtil.Default.AutoUnpack(this, b, type, MessageTypes.OnlyUnpack);
        }

    }

    public class PackedClass : PackedBase, Utilities.IPackable
    {
        public virtual void Pack(BinaryWriter b)
        {
            SendingUtil.Default.WritePublicFields(this, b);
        }
        public virtual void Unpack(BinaryReader b)
        {
            SendingUtil.Default.ReadPublicFields(this, b);
        }

    }
}

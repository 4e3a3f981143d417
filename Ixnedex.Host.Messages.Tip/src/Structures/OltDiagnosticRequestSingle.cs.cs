/*
 * Holds one OLT diagnostic test request, which is just a test type, and turns it to and from a
 * one-byte wire form. Pack and Unpack write and read the same single byte, and GetByteLength
 * reports that size. The descriptor class exposes the test type as a named field so the framework
 * can read and set it on any instance by reflection-free accessors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public sealed class OltDiagnosticRequestSingle : PackableBase, ICustomType, IEquatable<OltDiagnosticRequestSingle>
    {
        /// <summary>
        /// The only state; the default constructor sets it to default(OltDiagnosticTestType), the
        /// enum's zero value, which has no named entry in the test type descriptor.
        /// </summary>
        private OltDiagnosticTestType testType;
        public OltDiagnosticRequestSingle()
        {
            testType = default(OltDiagnosticTestType);
        }
        public OltDiagnosticRequestSingle(OltDiagnosticTestType testType)
            : this()
        {
            TestType = testType;
        }

        public OltDiagnosticTestType TestType { get { return testType; } set { testType = value; } }
        /// <summary>
        /// A null argument gives false rather than an exception; two requests are equal exactly
        /// when their test types match.
        /// </summary>
        public Boolean Equals(OltDiagnosticRequestSingle other)
        {
            if ((Object)other == null) return false;
            return TestType.Equals(other.TestType);
        }
        /// <summary>
        /// The enum is cast to Byte, so only its low eight bits reach the stream; this byte is the
        /// whole packed form.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((Byte)TestType);
        }
        public OltDiagnosticRequestSingle Clone()
        {
            OltDiagnosticRequestSingle retVal = new OltDiagnosticRequestSingle();

            retVal.TestType = TestType;

            return retVal;
        }
        /// <summary>
        /// Must stay equal to the bytes Pack writes: one for the test type.
        /// </summary>
        public Int32 GetByteLength()
        {
            Int32 retVal = 0;
            retVal += 1;
            return retVal;
        }
        /// <summary>
        /// Any byte is accepted and cast straight to the enum, so a value with no named test type
        /// still unpacks without error.
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {
            TestType = (OltDiagnosticTestType)reader.ReadByte();
        }
        Object ICloneable.Clone()
        {
            return Clone();
        }
    };

    /// <summary>
    /// Exposes TestType as the one field of this structure, in the same position it takes on the
    /// wire.
    /// </summary>
    internal sealed class OltDiagnosticRequestSingleDescriptor : StructureDescriptor<OltDiagnosticRequestSingle>
    {
        public override String ShortName { get { return "OltDiagnosticRequestSingle"; } }
        public override String LongName { get { return "OLT Diagnostic Request Single"; } }
        public override String Description { get { return "A single OLT diagnostic test"; } }
        public override ICategory Category { get { return Tip.Categories.OltLowLevel; } }
        /// <summary>
        /// Returns null, so the structure declares no length field.
        /// </summary>
        public override ILengthFieldInfo LengthFieldInfo { get { return null; } }
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new TestTypeFieldDescriptor(),
            };
        }
        private class TestTypeFieldDescriptor : FieldDescriptor<OltDiagnosticTestType>
        {
            public override String ShortName { get { return "TestType"; } }
            public override String LongName { get { return "Test Type"; } }
            public override String Description { get { return "Test type"; } }
            /// <summary>
            /// Throws ArgumentNullException for null and ArgumentException for any object that
            /// isn't an OltDiagnosticRequestSingle, so a descriptor can't read a field from the
            /// wrong structure type.
            /// </summary>
            public override OltDiagnosticTestType GetValue(Object parent)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticRequestSingle).IsAssignableFrom(parent.GetType()))
                    return ((OltDiagnosticRequestSingle)parent).TestType;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
            public override void SetValue(Object parent, OltDiagnosticTestType value)
            {
                if (parent == null) throw new ArgumentNullException("parent");
                if (parent != null && typeof(OltDiagnosticRequestSingle).IsAssignableFrom(parent.GetType()))
                    ((OltDiagnosticRequestSingle)parent).TestType = value;
                else
                    throw new ArgumentException("parent was not of correct type for this field");
            }
        }
    };
}

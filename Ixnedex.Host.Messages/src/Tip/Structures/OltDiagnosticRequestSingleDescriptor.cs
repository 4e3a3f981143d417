/*
 * Defines a one-byte structure that holds a single OLT diagnostic test type, and the descriptors
 * that expose it to the framework. Pack writes the test type as one byte and Unpack reads it back
 * through the setter. The structure descriptor lists one field descriptor, which gets and sets
 * TestType through the property.
 */
using System;
using System.IO;

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;
using Utilities;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    public class OltDiagnosticRequestSingle : PackableNotifyBase, ICustomType, IBytePackable, IPackable, IHasByteLength, ICloneable, IEquatable<OltDiagnosticRequestSingle>
    {
        private OltDiagnosticTestType testType;
        public OltDiagnosticRequestSingle()
        {
            // Starts at the enum value whose number is zero.
            testType = (OltDiagnosticTestType)0;
        }

        /// <summary>
        /// Chains to the parameterless constructor, then assigns through the setter. Passing the
        /// zero value raises no change event.
        /// </summary>
        public OltDiagnosticRequestSingle(OltDiagnosticTestType testType) :
            this()
        {

            TestType = testType;
        }

        public OltDiagnosticTestType TestType
        {
            get
            {
                return this.testType;
            }
            set
            {
                if (value == TestType)
                    return;
                testType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TestType"));
            }
        }

        #region Equality

        public bool Equals(OltDiagnosticRequestSingle other)
        {
            if (other == null)
                return false;

            if (!TestType.Equals(other.TestType))
                return false;

            return true;
        }

        #endregion

        #region Packing

        /// <summary>
        /// The test type is written as a single byte, so the packed form is always 1 byte.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)TestType);
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// TestType is an enum, so copying its value gives an independent copy.
        /// </summary>
        public OltDiagnosticRequestSingle Clone()
        {
            var d = new OltDiagnosticRequestSingle();
            d.TestType = TestType;
            return d;
        }
        #endregion

        #region IHasByteLength Members

        /// <summary>
        /// Always 1, matching the single byte Pack writes.
        /// </summary>
        public int GetByteLength()
        {
            int total = 0;

            total += 1;

            return total;
        }
        #endregion

        #region IUnpackable Members

        /// <summary>
        /// Any byte value is cast to the enum without checking that it is defined. An empty stream
        /// makes ReadByte throw, which becomes MessageUnpackException("TestType").
        /// </summary>
        public override void Unpack(BinaryReader reader)
        {

            try
            {
                TestType = (OltDiagnosticTestType)reader.ReadByte();

            }
            catch (Exception ex)
            {
                throw new MessageUnpackException("TestType");
            }
        }
        /// <summary>
        /// Explicit ICloneable implementation that forwards to the strongly typed Clone.
        /// </summary>
        object 
#line hidden
ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion
    }

    /// <summary>
    /// Registers the structure in the OltLowLevel category with a single TestType field.
    /// </summary>
    internal class OltDiagnosticRequestSingleDescriptor : StructureDescriptor<OltDiagnosticRequestSingle>
    {
        public OltDiagnosticRequestSingleDescriptor() : 
            base("OltDiagnosticRequestSingle", "OLT Diagnostic Request Single", "A single OLT diagnostic test", Categories.OltLowLevel, null)
        {
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[] {
                new OltDiagnosticRequestSingle_TestTypeFieldDescriptor()
                } as IFieldDescriptor[];
        }
    }

    /// <summary>
    /// Reads and writes TestType through the property, so an unchanged value raises no event.
    /// </summary>
    internal class OltDiagnosticRequestSingle_TestTypeFieldDescriptor : FieldDescriptor<OltDiagnosticTestType, OltDiagnosticRequestSingle>
    {
        public OltDiagnosticRequestSingle_TestTypeFieldDescriptor() : 
            base("TestType", "Test Type", "Test type")
        {
        }

        public override OltDiagnosticTestType GetValue(OltDiagnosticRequestSingle parent)
        {
            return parent.TestType;
        }

        public override void SetValue(OltDiagnosticRequestSingle parent, OltDiagnosticTestType value)
        {
            parent.TestType = value;
        }
    }

}

/*
 * Describes the OltDiagnosticResultSingle structure to the framework, field by field, in the order
 * its Pack and Unpack use on the wire. That order is a TestType byte, an Error boolean, a 16-bit
 * ResultInfoCount, then that many ResultInfo bytes. Each field descriptor reads the matching
 * property, and all but the count also write it. The count is read-only because the structure
 * computes it from the list, and the list descriptor points at the count descriptor to tie the two
 * together.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;


namespace Ixnedex.Host.Messages.Tip.Structures
{
    internal class OltDiagnosticResultSingleDescriptor : StructureDescriptor<OltDiagnosticResultSingle>
    {
        public OltDiagnosticResultSingleDescriptor()
            : base("OltDiagnosticResultSingle", "OLT Diagnostic Result Single", "A single OLT diagnostic test", Categories.OltLowLevel)
        {
        } // ctor


        /// <summary>
        /// Order follows Pack: 1 + 1 + 2 + n bytes, so three result bytes give 7, as GetByteLength
        /// computes.
        /// </summary>
        public override IEnumerable<IFieldDescriptor> GetFields()
        {
            return new IFieldDescriptor[]
            {
                new OltDiagnosticResultSingle_TestTypeFieldDescriptor(),
                new OltDiagnosticResultSingle_ErrorFieldDescriptor(),
                new OltDiagnosticResultSingle_ResultInfoCountFieldDescriptor(),
                new OltDiagnosticResultSingle_ResultInfoFieldDescriptor(),
            };
        } // GetFields()

    } // class OltDiagnosticResultSingleDescriptor



    internal class OltDiagnosticResultSingle_TestTypeFieldDescriptor : FieldDescriptor<OltDiagnosticTestType, OltDiagnosticResultSingle>
    {
        public OltDiagnosticResultSingle_TestTypeFieldDescriptor()
            : base("TestType", "Test Type", "Test type")
        {
        } // ctor


        public override OltDiagnosticTestType GetValue(OltDiagnosticResultSingle parent)
        {
            return parent.TestType;
        } // GetValue()


        /// <summary>
        /// Goes through the TestType setter, which raises PropertyChanged only when the value
        /// actually changes.
        /// </summary>
        public override void SetValue(OltDiagnosticResultSingle parent, OltDiagnosticTestType value)
        {
            parent.TestType = value;
        } // SetValue()

    } // class OltDiagnosticResultSingle_TestTypeFieldDescriptor



    internal class OltDiagnosticResultSingle_ErrorFieldDescriptor : FieldDescriptor<bool, OltDiagnosticResultSingle>
    {
        public OltDiagnosticResultSingle_ErrorFieldDescriptor()
            : base("Error", "Error", "Whether or not an error occurred during the test")
        {
        } // ctor


        public override bool GetValue(OltDiagnosticResultSingle parent)
        {
            return parent.Error;
        } // GetValue()


        /// <summary>
        /// Goes through the Error setter, which skips the change notice when the value is already
        /// equal.
        /// </summary>
        public override void SetValue(OltDiagnosticResultSingle parent, bool value)
        {
            parent.Error = value;
        } // SetValue()

    } // class OltDiagnosticResultSingle_ErrorFieldDescriptor



    /// <summary>
    /// ResultInfoCount is computed as (UInt16)ResultInfo.Count and has no setter, so CanSetValue
    /// reports false and no SetValue is given.
    /// </summary>
    internal class OltDiagnosticResultSingle_ResultInfoCountFieldDescriptor : FieldDescriptor<ushort, OltDiagnosticResultSingle>
    {
        public OltDiagnosticResultSingle_ResultInfoCountFieldDescriptor()
            : base("ResultInfoCount", "Result Info Count", "Number of elements in Result Info")
        {
        } // ctor


        public override bool CanSetValue { get { return false; } }


        public override ushort GetValue(OltDiagnosticResultSingle parent)
        {
            return parent.ResultInfoCount;
        } // GetValue()

    } // class OltDiagnosticResultSingle_ResultInfoCountFieldDescriptor



    internal class OltDiagnosticResultSingle_ResultInfoFieldDescriptor : FieldDescriptor<BoundedList<byte>, OltDiagnosticResultSingle>
    {
        public OltDiagnosticResultSingle_ResultInfoFieldDescriptor()
            : base("ResultInfo", "Result Info", "Rest-ID specific result information")
        {
        } // ctor


        /// <summary>
        /// Links the list to the count descriptor, the same count Pack writes before the bytes and
        /// Unpack reads to know how many bytes to take.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<byte>(null, null, new OltDiagnosticResultSingle_ResultInfoCountFieldDescriptor());
        } // GetListInfo()


        public override BoundedList<byte> GetValue(OltDiagnosticResultSingle parent)
        {
            return parent.ResultInfo;
        } // GetValue()


        /// <summary>
        /// The ResultInfo setter throws ArgumentNullException on null. It throws ArgumentException
        /// when the new list's MinimumEntries or MaximumEntries differ from the current list's.
        /// </summary>
        public override void SetValue(OltDiagnosticResultSingle parent, BoundedList<byte> value)
        {
            parent.ResultInfo = value;
        } // SetValue()
    } // class OltDiagnosticResultSingle_ResultInfoFieldDescriptor
} // namespace

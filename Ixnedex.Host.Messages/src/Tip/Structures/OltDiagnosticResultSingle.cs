using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Structures
{
    /// <summary>
    /// Result of a single OLT diagnostic test
    /// </summary>
    public class OltDiagnosticResultSingle : PackableNotifyBase, ICustomType, ICloneable, IEquatable<OltDiagnosticResultSingle>
    {
        #region Private variables

        private OltDiagnosticTestType testType;
        private Boolean error;
        private BoundedList<Byte> resultInfo;

        #endregion


        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public OltDiagnosticResultSingle()
        {
            testType = 0;
            error = false;
            // ResultInfo starts as an empty list, and its setter rejects null, so ResultInfo is
            // never null.
            resultInfo = new BoundedList<Byte>();
        } // ctor


        /// <summary>
        /// Constructor from list
        /// </summary>
        /// <param name="testType">Test type</param>
        /// <param name="error">Whether or not an error occurred during the test</param>
        /// <param name="resultInfo">Rest-ID specific result information</param>
        public OltDiagnosticResultSingle(OltDiagnosticTestType testType, Boolean error, IEnumerable<Byte> resultInfo) :
            this()
        {
            TestType = testType;
            Error = error;
            ResultInfo.AddRange(resultInfo);
        } // ctor


        /// <summary>
        /// Constructor from params
        /// </summary>
        /// <param name="testType">Test type</param>
        /// <param name="error">Whether or not an error occurred during the test</param>
        /// <param name="resultInfo">Rest-ID specific result information</param>
        public OltDiagnosticResultSingle(OltDiagnosticTestType testType, Boolean error, params Byte[] resultInfo) :
            this()
        {
            TestType = testType;
            Error = error;
            ResultInfo.AddRange(resultInfo);
        } // ctor

        #endregion


        #region Public properties

        /// <summary>
        /// Test type
        /// </summary>
        public OltDiagnosticTestType TestType { get { return testType; } set { if (value == TestType) return; testType = value; OnPropertyChanged(new PropertyChangedEventArgs("TestType")); } } // TestType


        /// <summary>
        /// Whether or not an error occurred during the test
        /// </summary>
        public Boolean Error { get { return error; } set { if (value == Error) return; error = value; OnPropertyChanged(new PropertyChangedEventArgs("Error")); } } // Error


        /// <summary>
        /// Number of elements in Result Info
        /// </summary>
        public UInt16 ResultInfoCount { get { return (UInt16) ResultInfo.Count; } }


        /// <summary>
        /// Rest-ID specific result information
        /// </summary>
        public BoundedList<Byte> ResultInfo { get { return resultInfo; } set { if (value == ResultInfo) return; if (value == null) throw new ArgumentNullException();
        // A replacement list must have the same MinimumEntries and MaximumEntries as the current
        // one, or ArgumentException is thrown. Assigning the same list again returns early and
        // raises no change notification.
        if (value.MinimumEntries != resultInfo.MinimumEntries || value.MaximumEntries != resultInfo.MaximumEntries) throw new ArgumentException("MinimumEntries and MaximumEntries must match current value"); resultInfo = value; OnPropertyChanged(new PropertyChangedEventArgs("ResultInfo")); } } // ResultInfo

        #endregion


        #region Public methods

        /// <summary>
        /// Determines equality
        /// </summary>
        /// <param name="other">Instance to compare</param>
        /// <returns>True if equal</returns>
        public Boolean Equals(OltDiagnosticResultSingle other)
        {
            if (other == null) return false;

            // The header fields are compared first. ResultInfo is then compared entry by entry
            // through EntriesEqual.
            if (TestType.Equals(other.TestType) &&
                Error.Equals(other.Error) )
                return ResultInfo.EntriesEqual(other.ResultInfo);

            return false;
        } // Equals()


        /// <summary>
        /// Writes a byte form
        /// </summary>
        /// <param name="writer">Writer to write bytes to</param>
        public override void Pack(BinaryWriter writer)
        {
            // Layout: 1 byte for test type, 1 byte for the error flag (BinaryWriter writes 0 or
            // 1), a 2-byte little-endian count, then the result bytes. Example: type 3, no error,
            // bytes AA BB gives 03 00 02 00 AA BB. The cast to Byte keeps only the low byte of the
            // test type.
            writer.Write((Byte) TestType);

            writer.Write(Error);

            // The count is written before the bytes so Unpack knows how many to read.
            writer.Write(ResultInfoCount);
            for (int i = 0; i < ResultInfo.Count; i++)
            {
                writer.Write(ResultInfo[i]);
            } // ResultInfo
        } // Pack()


        /// <summary>
        /// Create deep copy of structure
        /// </summary>
        /// <returns>Deep copy</returns>
        public OltDiagnosticResultSingle Clone()
        {
            var result = new OltDiagnosticResultSingle();

            // ResultInfo is assigned through its setter. The cloned list must therefore have the
            // same bounds as the new instance's empty list, or ArgumentException is thrown.
            result.TestType = TestType;
            result.Error = Error;
            result.ResultInfo = ResultInfo.Clone();

            return result;
        } // Clone()
        #endregion


        #region PackableBase overrides

        /// <summary>
        /// Gets the length required to pack this object
        /// </summary>
        /// <returns>Pack length</returns>
        public int GetByteLength()
        {
            // Mirrors Pack: 1 + 1 + 2 + Count. Example: two result bytes gives 6. Keep this in
            // step with Pack and Unpack.
            Int32 result = 0;
            result += 1;
            result += 1;
            result += 2;
            result += ResultInfo.Count;

            return result;
        } // GetByteLength()
        
        
        /// <summary>
        /// Parses the byte form
        /// </summary>
        /// <param name="reader">Reader to read bytes from</param>
        public override void Unpack(BinaryReader reader)
        {
            // Each read is wrapped so that a short or failing stream reports which field failed
            // through MessageUnpackException. The inner exception is not kept.
            try
            {
                // A byte cast to the enum is accepted even when it matches no named test type.
                TestType = (OltDiagnosticTestType) reader.ReadByte();
            } // try...
            catch (Exception)
            {
                throw new MessageUnpackException("TestType");
            } // catch

            try
            {
                // ReadBoolean treats any nonzero byte as true.
                Error = reader.ReadBoolean();
            } // try...
            catch (Exception)
            {
                throw new MessageUnpackException("Error");
            } // catch

            UInt16 resultInfoCount = 0;
            try
            {
                resultInfoCount = reader.ReadUInt16();
            } // try...
            catch (Exception)
            {
                throw new MessageUnpackException("ResultInfoCount");
            } // catch

            try
            {
                // The list is cleared first so unpacking into a reused instance does not append to
                // old entries. A count of 0 leaves the list empty. If the stream ends early, the
                // bytes read so far remain in the list and the exception names ResultInfo.
                ResultInfo.Clear();
                while (ResultInfo.Count < resultInfoCount)
                {
                    Byte lni = reader.ReadByte();
                    ResultInfo.Add(lni);
                } // while
            } // try...
            catch (Exception)
            {
                throw new MessageUnpackException("ResultInfo");
            } // catch
        } // Unpack()
        #endregion


        #region ICloneable implementation

        /// <summary>
        /// Virtual clone constructor implementation
        /// </summary>
        /// <returns>New copy of the current object</returns>
        object ICloneable.Clone()
        {
            return Clone();
        } // ICloneable.Clone()

        #endregion
    } // class OltDiagnosticResultSingle
} // namespace

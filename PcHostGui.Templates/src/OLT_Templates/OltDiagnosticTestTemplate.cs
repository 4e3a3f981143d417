/*
 * Runs a chosen set of board self-diagnostics on the connected OLT device and turns each failed
 * result into readable text lines. PerformTest packs every requested test into one
 * ExecuteDiagnosticRequest and sends it. For each result flagged as an error, it picks a failure
 * class by test type. The binary failure classes copy the raw result bytes when they are built and
 * decode them only when GetLines is called, reading big-endian fields in a fixed order.
 * SdramFailure decodes its bytes as ASCII text when it is built.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Utils.Internal;
using OltCommunicationLib;
using Utilities;

namespace PcHostGui.Templates.OLT_Templates
{
    [OltSettings("OLT Diagnostic Test", OltProductIDs.All)]
    public class OltDiagnosticTestTemplate : OltSettingsTemplate
    {
        /// <summary>
        /// Common view of one failed test: which test failed, and its detail already split into
        /// display lines.
        /// </summary>
        public interface ITestFailure
        {
            OltDiagnosticTestTemplate.TestType Type { get; }
            string[] GetLines();
        }

        /// <summary>
        /// PerformTest casts these values to byte and then to OltDiagnosticTestType, so each
        /// request is matched by number alone. The numbers must stay equal to the device's test
        /// codes and must fit in a byte.
        /// </summary>
        public enum TestType : int
        {
            ProcessorSdramDataBus = 16,
            ProcessorSdramAddressBus = 17,
            ProcessorSdramFullWrite = 18,
            ProcessorFlashDataBus = 32,
            ProcessorFlashFullWrite = 34,
            ProcessorFlashCrcValidation = 35,
            PacketBufferDdr2InternalLoopback = 48
        }

        /// <summary>
        /// Also handles the flash data-bus test, since that test reports its error the same way: as
        /// free ASCII text.
        /// </summary>
        private class SdramFailure : ITestFailure
        {
            public TestType Type { get; private set; }
            public string ErrorMessage { get; private set; }

            public SdramFailure(OltDiagnosticResultSingle test)
            {
                Type = (TestType)test.TestType;
                ErrorMessage = Encoding.ASCII.GetString(test.ResultInfo.ToArray());
            }

            public string[] GetLines()
            {
                // Splitting on both CR and LF with empty entries removed means "a\r\nb" gives two
                // lines, not three. An empty payload gives an empty array.
                return ErrorMessage.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>
        /// Layout: u16 entries recorded, u16 failure count, then 12 bytes per failure (u32 address,
        /// u32 expected, u32 actual). For example, a count of 2 needs 4 + 24 = 28 bytes.
        /// </summary>
        private class FullWriteFailure : ITestFailure
        {
            public TestType Type { get; private set; }
            private readonly byte[] data;

            public FullWriteFailure(OltDiagnosticResultSingle test)
            {
                Type = (TestType)test.TestType;
                data = test.ResultInfo.ToArray();
            }

            public string[] GetLines()
            {
                List<string> result = new List<string>();
                try
                {
                    using (MemoryStream stream = new MemoryStream(data))
                    {
                        var reader = new BigEndianBinaryReader(stream);
                        result.Add(String.Format("Number of entries recorded: {0}", reader.ReadUInt16()));
                        int numErrors = reader.ReadUInt16();
                        for (int i = 0; i < numErrors; i++)
                        {
                            // C# evaluates the format arguments left to right, so the three reads
                            // consume address, expected and actual in stream order.
                            var line = String.Format("Failure {0}: Address [0x{1:X}], Expected 0x{2:X}, Got 0x{3:X}",
                                                 i, reader.ReadUInt32(), reader.ReadUInt32(), reader.ReadUInt32());
                            result.Add(line);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any exception during reading ends the decode. Lines decoded up to that point
                    // are kept, and this message is added as the last line instead of the
                    // exception reaching the caller.
                    result.Add(String.Format("Error parsing message! {0}: {1}", ex.GetType().Name, ex.Message));
                }

                return result.ToArray();
            }
        }

        /// <summary>
        /// Within the Diagnostic test result message, this test has special information
        /// about the address and expected/actual values read from flash.
        /// </summary>
        private class FlashCrcValidationError : ITestFailure
        {
            private readonly byte[] data;

            public TestType Type { get { return TestType.ProcessorFlashCrcValidation; } }

            public FlashCrcValidationError(OltDiagnosticResultSingle test)
            {
                data = test.ResultInfo.ToArray();
            }

            public string[] GetLines()
            {
                List<string> result = new List<string>();
                try
                {
                    using (MemoryStream stream = new MemoryStream(data))
                    {
                        var reader = new BigEndianBinaryReader(stream);
                        // Layout: u16 error count, then 28 bytes per error (a 16-byte header, then
                        // u32 flash start, u32 expected CRC and u32 actual CRC). For example, a
                        // count of 1 needs 2 + 28 = 30 bytes and yields four lines.
                        int numErrors = reader.ReadUInt16();
                        for (int i = 0; i < numErrors; i++)
                        {
                            // Each header byte is printed as two hex digits, so a full header
                            // shows as 32 characters.
                            byte[] header = reader.ReadBytes(16);
                            StringBuilder sb = new StringBuilder();
                            foreach(byte b in header)
                                sb.AppendFormat("{0:X2}", b);
                            result.Add(String.Format("Errored TKF header: {0}", sb.ToString()));
                            result.Add(String.Format("    Start in flash: 0x{0:X}", reader.ReadUInt32()));
                            result.Add(String.Format("    Expected CRC: 0x{0:X}", reader.ReadUInt32()));
                            result.Add(String.Format("    Actual CRC: 0x{0:X}", reader.ReadUInt32()));
                        }
                    }
                }
                catch (Exception ex)
                {
                    result.Add(String.Format("Error parsing message! {0}: {1}", ex.GetType().Name, ex.Message));
                }

                return result.ToArray();
            }
        }

        /// <summary>
        /// The payload has no count field. It holds exactly two blocks of 24 bytes each (u16, u16,
        /// u32, u32, u16, u16, u32, u32), one per EPON index. That is 48 bytes, giving 16 lines.
        /// </summary>
        private class Ddr2LoopbackTestError : ITestFailure
        {
            private readonly byte[] data;

            public TestType Type { get { return TestType.PacketBufferDdr2InternalLoopback; } }

            public Ddr2LoopbackTestError(OltDiagnosticResultSingle test)
            {
                data = test.ResultInfo.ToArray();
            }

            public string[] GetLines()
            {
                List<string> result = new List<string>();
                try
                {
                    using (MemoryStream stream = new MemoryStream(data))
                    {
                        var reader = new BigEndianBinaryReader(stream);
                        // The block count is fixed at 2 in the code rather than read from the
                        // data.
                        for (ushort eponIndex = 0; eponIndex < 2; eponIndex++)
                        {
                            var prefix = string.Format("EPON-{0}: ", eponIndex);
                            // The lines are appended in the same order as the reads, so reordering
                            // these statements would mislabel the counters.
                            result.Add(prefix + "Num packets processor tries to transmit: " + reader.ReadUInt16());
                            result.Add(prefix + "Num packets processor fails to transmit: " + reader.ReadUInt16());
                            result.Add(prefix + "Num bytes processor tries to transmit: " + reader.ReadUInt32());
                            result.Add(prefix + "Num bytes processor fails to transmit: " + reader.ReadUInt32());
                            result.Add(prefix + "Total packets processor received: " + reader.ReadUInt16());
                            result.Add(prefix + "Error packets processor received: " + reader.ReadUInt16());
                            result.Add(prefix + "Total bytes processor received: " + reader.ReadUInt32());
                            result.Add(prefix + "Error bytes processor received: " + reader.ReadUInt32());
                        }
                    }
                }
                catch (Exception ex)
                {
                    result.Add(String.Format("Error parsing message! {0}: {1}", ex.GetType().Name, ex.Message));
                }

                return result.ToArray();
            }
        }

        public OltDiagnosticTestTemplate()
            : base()
        {
        }

        /// <summary>
        /// Returns null when the exchange itself fails. It returns an empty list when every result
        /// passed. A duplicated type in the input becomes a duplicated request entry.
        /// </summary>
        public List<ITestFailure> PerformTest(IEnumerable<TestType> types)
        {
            var request = new ExecuteDiagnosticRequest();
            foreach (var test in types)
                request.RequestTests.Add(new OltDiagnosticRequestSingle((OltDiagnosticTestType)(byte)test));
            // The exchange waits using a timeout value of 300 * 1000.
            var response = request.TrySend(Comm.Comm, 300 * 1000);
            if (!response.IsSuccess)
                return null;

            var failures = new List<ITestFailure>();
            foreach (var testResult in response.Response.TestResults)
            {
                // Results without the error flag are dropped, so the list holds failures only.
                if (testResult.Error)
                {
                    ITestFailure failure;
                    // The switch uses the device's reported test type, not the requested list, so
                    // any result the device returns is decoded.
                    switch (testResult.TestType)
                    {
                        case OltDiagnosticTestType.ProcessorSdramDataBus:
                        case OltDiagnosticTestType.ProcessorSdramAddressBus:
                        case OltDiagnosticTestType.ProcessorFlashDataBus:
                            failure = new SdramFailure(testResult);
                            break;
                        case OltDiagnosticTestType.ProcessorSdramFullWrite:
                        case OltDiagnosticTestType.ProcessorFlashFullWrite:
                            failure = new FullWriteFailure(testResult);
                            break;
                        case OltDiagnosticTestType.ProcessorFlashCrcValidation:
                            failure = new FlashCrcValidationError(testResult);
                            break;
                        case OltDiagnosticTestType.PacketBufferDdr2InternalLoopback:
                            failure = new Ddr2LoopbackTestError(testResult);
                            break;
                        default:
                            // A failed result of any other type throws, and the caller gets the
                            // exception instead of the failures collected so far.
                            throw new NotSupportedException();
                    }
                    failures.Add(failure);
                }
            }

            // The list keeps the order in which the device reported the results.
            return failures;
        }
    }
}

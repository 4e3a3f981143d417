/*
 * Groups the factory NVS appendix's queue configuration and rule set so they can be sized,
 * written, read back and cleared as one unit. Writing emits an id and a length, then the queue
 * configuration, then the rules. Reading walks a run of records and hands each one to the queue
 * configuration or the rule set according to its id.
 */
using System;
using System.Text;
using Utilities;

namespace PersonalityEditor
{
    //Holding object for the FactoryNvs Appendix
    public class FactoryNvs : IAppendixItem
    {
        public const ushort FactoryNvsId = 0x0001;
        public const ushort NvsRecordOverhead = 6;
        public const byte ZeroSize = 128;

        public OnuRuleSet OnuRules { get; set; }
        public OnuQueueConfig OnuQueueConfig { get; set; }
        public Appendix Appendix { get; set; }

        public FactoryNvs(Appendix appendix)
        {
            Appendix = appendix;
            this.OnuRules = new OnuRuleSet();
            this.OnuQueueConfig = new OnuQueueConfig();
        }

        #region IAppendixItem Members

        public uint GetNumBytes() 
        {
            uint ret = 0;
            // The size counts only the two child blocks; the 4 bytes of id and length written by
            // GetBytes are not included.
            ret += this.OnuQueueConfig.GetNumBytes();
            ret += this.OnuRules.GetNumBytes();
            return ret;
        }

        public void GetBytes(BitWriter writer)
        {
            writer.Write(FactoryNvs.FactoryNvsId);      //FactoryNvs Version
            // The length field is 16 bits, so the combined child size must stay below 65536 for
            // this cast to keep it intact.
            writer.Write((ushort)this.GetNumBytes());      //Length

            // The queue configuration is written before the rules, matching the order these blocks
            // are laid out in the stream.
            this.OnuQueueConfig.GetBytes(writer);
            this.OnuRules.GetBytes(writer);
        }

        public ushort SetBytes(BitReader reader, AppendixHeader header)
        {
            ushort bytesRead = 0;
            try
            {
                // Records are consumed until the counted bytes reach the appendix header's length;
                // only the values returned by the child readers add to the count.
                while (bytesRead < header.Length)
                {
                    ushort version = reader.ReadUshort();
                    ushort nvsId = reader.ReadUshort();
                    ushort length = reader.ReadUshort();

                    // The constructor takes the id first and then the version, although the stream
                    // holds the version first.
                    AppendixHeader nvsHeader = new AppendixHeader(nvsId, version, length);
                    switch (nvsId)
                    {
                        // Id 1 is the queue configuration, and ids 17, 18 and 19 all go to the
                        // rule set; any other id stops parsing with a FormatException.
                        case 1:
                            bytesRead += this.OnuQueueConfig.SetBytes(reader, nvsHeader);
                            break;
                        case 17:
                        case 18:
                        case 19:
                            bytesRead += this.OnuRules.SetBytes(reader, nvsHeader);
                            break;
                        default:
                            throw new FormatException("Unknown Record ID: " + nvsId);

                    }

                }
                return bytesRead;
            }
            catch (System.IO.EndOfStreamException)
            {
                // Running out of input partway through a record is reported as a format error
                // instead of a stream error.
                throw new FormatException("Unexpected EOS: Factory NVS");
            }
            
        }

        public void Clear()
        {
            this.OnuQueueConfig.Clear();
            this.OnuRules.Clear();
        }

        #endregion
    }
}

/*
 * Holds the settings for one data-port write (table selector, RAM block, start address and a
 * bounded list of 32-bit words) and sends them over a stored OLT connection. TrySet copies the
 * fields into a new SetLueDpWriteRequest and sends it; on success it copies Table, Ram and Addr
 * back from the response. Set does the same through TrySet but throws on error. Pack and Unpack
 * use a fixed layout of byte, byte, ushort, then one uint per list entry.
 */
using System;
using System.Linq;
using System.IO;
using Utilities;
using System.ComponentModel;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class SetLueDpWriteUtil
        : PackableNotifyBase
        , ICloneable
        , IEquatable<SetLueDpWriteUtil>
    {
        /// <summary>
        /// Connection used by TrySet; the parameterless constructor leaves it null until
        /// ReInitializeOltConnection supplies one.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private LueDataPortTableSel table;
        private LueRamNum ram;
        private ushort addr;
        private BoundedList<uint> toWrite;

        public SetLueDpWriteUtil(OltCommunicationLib.OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            table = LueDataPortTableSel.TableSelBinary;
            ram = LueRamNum.ThirdStageCommonLinearTable;
            addr = 0;
            // Both bounds are four, and the ToWrite setter accepts only lists with these same
            // bounds, so this list fixes the allowed bounds for the object's lifetime.
            toWrite = new BoundedList<uint>(4, 4);
        }

        public SetLueDpWriteUtil()
            :this(null)
        {}
        
        /// <summary>
        ///   Defines Indirect Read/Write Data Table Port Selection.
        /// </summary>
        public LueDataPortTableSel Table
        {
            get { return table; }
            set
            {
                if (value == Table)
                    return;
                table = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Table"));
            }
        }

        /// <summary>
        ///   Defines Linear RAM block designation.
        /// </summary>
        public LueRamNum Ram
        {
            get { return ram; }
            set
            {
                if (value == Ram)
                    return;
                ram = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Ram"));
            }
        }

        /// <summary>
        ///   Defines Beginning Address of data to write to the device
        /// </summary>
        public ushort Addr
        {
            get { return addr; }
            set
            {
                if (value == Addr)
                    return;
                addr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Addr"));
            }
        }

        /// <summary>
        ///   Defines Configurable data size 16, 32, 48 or 64bits (High DWORD + Low DWORD)
        /// </summary>
        public BoundedList<uint> ToWrite
        {
            get { return toWrite; }
            set
            {
                if (value == ToWrite)
                    return;
                if (value == null)
                    throw new ArgumentNullException();
                // A replacement must report the same minimum and maximum entry counts as the
                // current list; for example, bounds 4 and 4 pass, while 1 and 4 throw
                // ArgumentException.
                if (value.MinimumEntries != toWrite.MinimumEntries ||
                    value.MaximumEntries != toWrite.MaximumEntries)
                    throw new ArgumentException("MinimumEntries and MaximumEntries must match current value");

                toWrite = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ToWrite"));
            }
        }
                
        /// <summary>
        ///   Takes a new OltCommunication object to work with.
        /// </summary>
        /// <param name="olt"></param>
        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt)
        {
            this.olt = olt;
        }

        
        /// <summary>
        ///   Sends the message with the given values.  This method throws exceptions when errors occur.
        /// </summary>
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }

        /// <summary>
        ///   Sends the message with the given values.  This method notifies errors using a send result enum.
        /// </summary>
        public SetLueDpWriteRequest.SendResult TrySet()
        {
            SetLueDpWriteRequest request = new SetLueDpWriteRequest();
            request.Table = Table;
            request.Ram = Ram;
            request.Addr = Addr;
            request.ToWrite = ToWrite;
            var olresult = request.TrySend(olt);
            // Only on success are Table, Ram and Addr refreshed from the response, each through
            // its setter so listeners see any change; ToWrite keeps the values that were sent.
            if (olresult.IsSuccess)
            {
                Table = olresult.Response.Table;
                Ram = olresult.Response.Ram;
                Addr = olresult.Response.Addr;
            }

            return olresult;
        }

        /// <summary>
        ///   Returns a deep copy of this object.
        /// </summary>
        /// <returns></returns>
        public SetLueDpWriteUtil Clone()
        {
            SetLueDpWriteUtil ret = new SetLueDpWriteUtil(olt);
            ret.Table = Table;
            ret.Ram = Ram;
            ret.Addr = Addr;
            // ToWrite gets its own cloned list, while the olt connection is handed over as the
            // same reference; the setter's bounds check passes because the clone comes from the
            // same list.
            ret.ToWrite = ToWrite.Clone();

            return ret;
        }
        
        object ICloneable.Clone()
        {
            return Clone();
        }
        

        public bool Equals(SetLueDpWriteUtil other)
        {
            if (other == null)
                return false;
            // The connection takes no part in equality, and the words are compared with
            // EntriesEqual rather than by list reference.
            return (Table.Equals(other.Table) && Ram.Equals(other.Ram) && Addr.Equals(other.Addr) && ToWrite.EntriesEqual(other.ToWrite));
        }

        /// <summary>
        /// Layout is one byte Table, one byte Ram, two bytes Addr, then four bytes per ToWrite
        /// entry; with four entries that is 1 + 1 + 2 + 16 = 20 bytes.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {
            writer.Write((byte)Table);
            writer.Write((byte)Ram);
            writer.Write((ushort)Addr);
            for (int i = 0; (i < ToWrite.Count); i++)
            {
                writer.Write((uint)ToWrite[i]);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            // The enum casts accept any byte value, since a C# cast to an enum does not check for
            // a defined member.
            try { Table = (LueDataPortTableSel)(byte)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Table"); }
            try { Ram = (LueRamNum)(byte)reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("Ram"); }
            try { Addr = (ushort)reader.ReadUInt16(); }
            catch (Exception) { throw new MessageUnpackException("Addr"); }
            try
            {
                // The existing list is filled slot by slot, so the number of words read equals the
                // current ToWrite.Count, not a count taken from the stream; a short stream is
                // reported as the ToWrite field.
                for (int i = 0; (i < ToWrite.Count); i++)
                {
                        ToWrite[i] = reader.ReadUInt32();
                }
            }
            catch (Exception) { throw new MessageUnpackException("ToWrite"); }
        }
    }
}

/*
 * Keeps a local copy of one target's option 82 data and synchronises it with an OltCommunication
 * through the Get and Set messages. TryGet sends a Get request for Target and, on success, takes
 * both Target and Data from the reply. TrySet sends Target and Data and, on success, takes back
 * only Target. Get and Set are the same calls followed by ThrowErrorExceptions. Pack and Unpack
 * use the same byte layout as the Get response: Target, a count byte, then the data bytes.
 */
using System;
using System.Linq;

using System.IO;
using System.ComponentModel;

using OltCommunicationLib;
using Utilities;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DhcpOption82DataUtil : PackableNotifyBase, ICloneable, IEquatable<DhcpOption82DataUtil>
    {
        /// <summary>
        /// Null when the parameterless constructor is used; ReInitializeOltConnection replaces it,
        /// and every later send uses the new value.
        /// </summary>
        private OltCommunication olt;

        private MacAddress target;
        private BoundedList<byte> data;

        public DhcpOption82DataUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            target = new MacAddress();
            data = new BoundedList<byte>();
        }

        public DhcpOption82DataUtil()
            : this(null)
        {
        }

        #region Parameters

        public MacAddress Target
        {
            get { return target; }
            set
            {
                if (value == Target) return;
                if (value == null) throw new ArgumentNullException();

                target = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Target"));
            }
        }
        public byte DataCount
        {
            get { return (byte)Data.Count; }
        }
        public BoundedList<byte> Data
        {
            get { return data; }
            set
            {
                if (value == Data) return;
                if (value == null) throw new ArgumentNullException();
                // Both this list and the Get response's list come from the default BoundedList
                // constructor, and both setters keep their bounds, so assigning a reply's Data
                // passes this check.
                if (value.MinimumEntries != data.MinimumEntries ||
                        value.MaximumEntries != data.MaximumEntries)
                {
                    throw new ArgumentException("MinimumEntries and MaximumEntries " +
                         "must match current value");
                }

                data = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Data"));
            }
        }


        #endregion //Parameters

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }
        public GetDhcpOption82DataRequest.SendResult TryGet()
        {
            GetDhcpOption82DataRequest request = new GetDhcpOption82DataRequest();
            // Target is the only key sent; the current Data is not part of the request.
            request.Target = Target;

            GetDhcpOption82DataRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                Target = result.Response.Target;
                Data = result.Response.Data;
            }

            return result;
        }

        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        public SetDhcpOption82DataRequest.SendResult TrySet()
        {
            SetDhcpOption82DataRequest request = new SetDhcpOption82DataRequest();
            request.Target = Target;
            request.Data = Data;

            SetDhcpOption82DataRequest.SendResult result = request.TrySend(olt);

            if (result.IsSuccess)
            {
                // Data is not read back after a set, so it keeps the values that were sent.
                Target = result.Response.Target;
            }

            return result;
        }

        #region ICloneable Members

        public new DhcpOption82DataUtil Clone()
        {
            // The clone keeps this instance's connection value, while Target and Data are cloned
            // rather than shared.
            DhcpOption82DataUtil clone = new DhcpOption82DataUtil(olt);

            clone.Target = Target.Clone();
            clone.Data = Data.Clone();

            return clone;
        }

        object ICloneable.Clone()
        {
            return Clone();
        }

        #endregion //ICloneable Members

        #region IEquatable Members

        public bool Equals(DhcpOption82DataUtil other)
        {
            if (other == null) return false;
            return (Target.Equals(other.Target) && Data.EntriesEqual(other.Data));
        }

        #endregion //IEquatable Members

        public override void Pack(BinaryWriter writer)
        {
            Target.Pack(writer);
            writer.Write(DataCount);
            for (int i = 0; i < Data.Count; i++)
            {
                writer.Write(Data[i]);
            }
        }
        public override void Unpack(BinaryReader reader)
        {
            try { Target.Unpack(reader); }
            catch (Exception) { throw new MessageUnpackException("Target"); }

            byte dataCount = 0;
            try { dataCount = reader.ReadByte(); }
            catch (Exception) { throw new MessageUnpackException("DataCount"); }
            try
            {
                // Clearing first makes Unpack replace Data; a failed read leaves a partial list
                // and throws MessageUnpackException for Data.
                Data.Clear();
                while (Data.Count < dataCount)
                {
                    byte dataEntry = reader.ReadByte();
                    Data.Add(dataEntry);
                }
            }
            catch (Exception) { throw new MessageUnpackException("Data"); }
        }
    }
}

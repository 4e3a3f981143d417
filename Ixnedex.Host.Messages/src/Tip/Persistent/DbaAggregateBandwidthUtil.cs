/*
 * Holds a port and its aggregate bandwidth parameters as a bindable object and moves them to and
 * from the device. TryGet sends a GetDbaAggregateBandwidthRequest for the current Port. On success
 * it copies the reply's Port and Param into the properties, which raises change notifications.
 * TrySet sends Port and Param in a SetDbaAggregateBandwidthRequest and, on success, takes back
 * only the Port. Every send uses the OltCommunication given at construction or through
 * ReInitializeOltConnection. Pack and Unpack handle Port then Param, and the two methods must keep
 * the same order.
 */
using OltCommunicationLib;
using Ixnedex.Host.MessageFramework;
using Utilities;
using Ixnedex.Host.Messages.Tip.Structures;
using System;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    public class DbaAggregateBandwidthUtil : PackableNotifyBase, ICloneable, IEquatable<DbaAggregateBandwidthUtil>
    {
        /// <summary>
        /// Null after the parameterless constructor; if ReInitializeOltConnection is not called
        /// before Get, the send reaches olt.Send on null and throws NullReferenceException.
        /// </summary>
        private OltCommunication olt;
        private PortLabel port;
        private AggregateBandwidthParams param;

        public DbaAggregateBandwidthUtil(OltCommunication olt)
        {
            ReInitializeOltConnection(olt);

            port = new PortLabel();
            param = new AggregateBandwidthParams();
        }

        public DbaAggregateBandwidthUtil() : this(null) { }
  
        public PortLabel Port
        {
            get { return port; }
            set
            {
                // When value == Port holds, nothing changes and no event fires; a null value is
                // refused with ArgumentNullException.
                if (value == Port) return;
                if(value==null) throw new ArgumentNullException();
                port = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Port"));
            }
        }
  
        public AggregateBandwidthParams Param
        {
            get { return param; }
            set
            {
                if (value == Param) return;
                if(value==null) throw new ArgumentNullException();
                param = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Param"));
            }
        }

        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        public void Get()
        {
            TryGet().ThrowErrorExceptions();
        }

        public GetDbaAggregateBandwidthRequest.SendResult TryGet()
        {
            // The request is given the same Port object, not a copy.
            GetDbaAggregateBandwidthRequest msg = new GetDbaAggregateBandwidthRequest();
            msg.Port = Port;
            
                        
            var result = msg.TrySend(olt);
            // On failure the properties keep their old values and the error stays in the returned
            // result.
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
                Param = result.Response.Param;
            }
            return result;
        }
        
        public void Set()
        {
            TrySet().ThrowErrorExceptions();
        }
        
        public SetDbaAggregateBandwidthRequest.SendResult TrySet()
        {
            SetDbaAggregateBandwidthRequest msg = new SetDbaAggregateBandwidthRequest();
            msg.Port = Port;
            msg.Param = Param;
            
                        
            var result = msg.TrySend(olt);
            // Only Port is read back from the Set reply; Param keeps the value that was sent.
            if (result.IsSuccess)
            {
                Port = result.Response.Port;
            }
            return result;
        }
        
        public DbaAggregateBandwidthUtil Clone()
        {
            // The clone shares the same OltCommunication but gets its own copies of Port and
            // Param.
            DbaAggregateBandwidthUtil clone = new DbaAggregateBandwidthUtil(olt);
            clone.Port = Port.Clone();
            clone.Param = Param.Clone();
            
            return clone;
        }

        object System.ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Equality covers Port and Param only; the connection is not compared.
        /// </summary>
        public bool Equals(DbaAggregateBandwidthUtil other)
        {
            if (other == null) return false;
            if (Port.Equals(other.Port))
            if (Param.Equals(other.Param))
            return true;
            return false;
        }

        public override void Pack(System.IO.BinaryWriter writer)
        {
            Port.Pack(writer);
            Param.Pack(writer);
        }

        /// <summary>
        /// A failure reading Port becomes a MessageUnpackException naming Port; a
        /// MessageUnpackException from Param is rethrown with Param prefixed to its failure path.
        /// </summary>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            try { Port.Unpack(reader); }
            catch (Exception)
            { throw new MessageUnpackException("Port"); }

            try { Param.Unpack(reader);}
            catch (MessageUnpackException ex)
            { throw new MessageUnpackException("Param", ex.FailurePath); }

        }
    }
}

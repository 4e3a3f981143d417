using System;
using System.IO;
using Ixnedex.Host.MessageFramework;
using OltCommunicationLib;
using Utilities;
using System.ComponentModel;

namespace Ixnedex.Host.Messages.Tip.Persistent
{
    /// <summary>Common WDM Mode settings and utilities combining the Get and Set Wdm Mode Messages.</summary>
    public class WdmModeUtil : PackableNotifyBase, IEquatable<WdmModeUtil>, ICloneable
    {
        /// <summary>
        /// May be null until ReInitializeOltConnection is called with a connection.
        /// </summary>
        private OltCommunication olt;
        /// <summary>
        /// Local copy of the mode. Get fills it from the OLT, and Set sends it to the OLT.
        /// </summary>
        private Boolean wdmModeEnabled;
        


        public WdmModeUtil(OltCommunication olt)
        {
            
            
                // Starts with the mode off, the same default as the message classes.
                this.WdmModeEnabled = false;

        // Passing null is allowed here; the connection is only used by Get and Set.
        ReInitializeOltConnection(olt);
        }

        /// <remarks>You must call <seealso cref="ReInitializeOltConnection"/> prior to using this object.</remarks>
        public WdmModeUtil()
            : this(null)
        {

        }



        /// <remarks>no required members</remarks>
        public Boolean WdmModeEnabled
        {
            get
            {
                return wdmModeEnabled;
            }
            set
            {
                // Equal values return early, so no PropertyChanged event is raised.
                if (value == this.WdmModeEnabled)
                    return;
                wdmModeEnabled = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WdmModeEnabled"));
            }
        }


        #region Generic_Request_Methods

        

        /// <summary>
        /// Swaps the connection used by later Get and Set calls. The stored mode value is not
        /// touched.
        /// </summary>
        public void ReInitializeOltConnection(OltCommunication olt)
        {
            this.olt = olt;
        }

        #endregion

        #region GetWdmModeRequest_Methods

        /// <exception cref="TipOltErrorException">The response had a non-successful error code and this call properly detected and threw this error.</exception>
        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="SocketException"></exception>
        public void Get()
        {
            // Throws on a non-successful error code. TryGet returns it instead.
            TryGet().ThrowErrorExceptions();
        }


        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="SocketException"></exception>
        public GetWdmModeRequest.SendResult TryGet()
        {
            
            GetWdmModeRequest request = new GetWdmModeRequest();


            // Uses the connection's default timeout; no timeout overload is used here.
            GetWdmModeRequest.SendResult sr = request.TrySend(olt);

            // The local value is updated only on success, so a failed read leaves the previous
            // value in place.
            if(sr.IsSuccess)
                WdmModeEnabled = sr.Response.WdmModeEnabled;
            return sr;
        }

        #endregion

        #region SetWdmModeRequest_Methods

        /// <exception cref="TipOltErrorException">The response had a non-successful error code and this call properly detected and threw this error.</exception>
        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="SocketException"></exception>
        public void Set()
        {
            // Throws on a non-successful error code. TrySet returns it instead.
            TrySet().ThrowErrorExceptions();
        }


        /// <exception cref="OltCommunicationException"></exception>
        /// <exception cref="InvalidOperationException"></exception>
        /// <exception cref="ArgumentException"></exception>
        /// <exception cref="ArgumentNullException"></exception>
        /// <exception cref="MessageUnpackException">The response was invalid and could not be unpacked.</exception>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        /// <exception cref="SocketException"></exception>
        public SetWdmModeRequest.SendResult TrySet()
        {
            
            SetWdmModeRequest request = new SetWdmModeRequest();
            
                // Sends the current local value. A failed send does not change it.
                request.WdmModeEnabled = WdmModeEnabled; 

            SetWdmModeRequest.SendResult sr = request.TrySend(olt);

            return sr;
        }

        #endregion

        public WdmModeUtil Clone()
        {
            // The clone shares the same connection object. Only the mode value is copied.
            WdmModeUtil ret = new WdmModeUtil(olt);
            ret.WdmModeEnabled = this.WdmModeEnabled;

            return ret;
        }
        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #region IEquatable_Members

        /// <summary>
        /// Compares only the mode value; the connection is ignored.
        /// </summary>
        public bool Equals(WdmModeUtil other)
        {
            if (other == null)
                return false;



            return

                (this.WdmModeEnabled.Equals(other.WdmModeEnabled));
        }

        #endregion


        #region PackableNotifyBase_Overriden_Members

        /// <summary>
        /// Packs as a single byte, the same layout as GetWdmModeResponseBase.
        /// </summary>
        public override void Pack(BinaryWriter writer)
        {

            writer.Write(WdmModeEnabled);


        }

        public override void Unpack(BinaryReader reader)
        {
            // Read failures are reported as MessageUnpackException naming the field.
            try { WdmModeEnabled = reader.ReadBoolean(); }
            catch (Exception) { throw new MessageUnpackException("WdmModeEnabled"); }

        }

        #endregion
    }
}

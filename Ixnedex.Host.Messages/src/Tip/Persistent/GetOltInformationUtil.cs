using System;
using System.ComponentModel;
using System.IO;

using Utilities;

using Ixnedex.Host.Messages.Tip.Structures;
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip.Persistent {
    /// <summary>
    /// Util to use the GetOltInformationRequest/Response
    /// </summary>
    public class GetOltInformationUtil : PackableNotifyBase, ICloneable, IEquatable<GetOltInformationUtil> {
        /// <summary>
        /// Stays null when built through the parameterless constructor, so TryGet needs
        /// ReInitializeOltConnection first.
        /// </summary>
        private OltCommunicationLib.OltCommunication olt;

        private OltInfo info;

        
        public GetOltInformationUtil(OltCommunicationLib.OltCommunication olt) {
            ReInitializeOltConnection(olt);
            this.info = new OltInfo();
        }

        public GetOltInformationUtil() : this(null) { }
        

        
        public OltInfo Info {
            get { return info; }
            set {
                // Reference comparison: assigning the same instance raises no change event, but an
                // equal copy replaces the field and notifies.
                if (value == this.Info) return;
                if (value == null) throw new ArgumentNullException();
                info = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Info"));
            }
        }

        public void ReInitializeOltConnection(OltCommunicationLib.OltCommunication olt) {
            this.olt = olt;
        }

        /// <summary>
        /// Gets all the items in this class from the OLT
        /// </summary>
        /// <exception cref="OltCommunicationLib.TimeoutException">Olt did not respond within the normal amount of time</exception>
        /// <exception cref="OltCommunicationLib.ConnectionClosedException">The connection to the OLT closed before we could get a response</exception>
        /// <exception cref="OltCommunicationLib.InvalidResponseException">OLT returned a response that could not be parsed correctly</exception>
        public void Get() {
            // Turns a failed SendResult into the exceptions listed above; TryGet hands the same
            // result back without throwing.
            TryGet().ThrowErrorExceptions();
        }

        public GetOltInformationRequest.SendResult TryGet() {
            GetOltInformationRequest request = new GetOltInformationRequest();
            GetOltInformationRequest.SendResult result = request.TrySend(olt);
            if (result.IsSuccess) {

                // Info is only replaced on success, so after a failure it still holds the last
                // good values.
                this.Info = result.Response.Info;
            }
            return result;
        }

        public GetOltInformationUtil Clone() {
            GetOltInformationUtil newObj = new GetOltInformationUtil(this.olt);

            // Deep copy of Info; the connection object is shared with the clone, not copied.
            newObj.Info = this.Info.Clone();
            return newObj;
        }
 
        object ICloneable.Clone() { return this.Clone(); }
 
        public bool Equals(GetOltInformationUtil other) {
            if (other == null) return false;

            // Compares data only; two utils bound to different connections but holding the same
            // Info are equal.
            return Info.Equals(other.Info);
        }      

        public override void Pack(BinaryWriter writer) {

            Info.Pack(writer);
        }

        public override void Unpack(BinaryReader reader) {
            // Rewraps with "Info" as the failing field so the failure path names where unpacking
            // stopped.
            try { Info.Unpack(reader); } catch(MessageUnpackException e) { throw new MessageUnpackException("Info", e.FailurePath); }
       }
    }
}

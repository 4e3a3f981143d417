/*
 * Pushes and reloads an ONU's downstream broadcast queue list, one byte per entry, with the ONU
 * chosen by MAC address.
 */
using System.Collections.Generic;
using System.Linq;
using Ixnedex.Host.Messages.Tip;
using Ixnedex.Utils.Internal;

namespace PcHostGui.Templates.ONU_Templates
{
    [OnuSettings("Broacast Queue", OltProductIDs.All, OnuProductIDs.All)]
    public class OnuBroadcastQueueTemplate : OnuSettingsTemplate
    {

        #region Exposed Properties

        public List<byte> QueuePerPort { get; set; }

        #endregion

        #region Constructors

        public OnuBroadcastQueueTemplate()
            : base()
        {
            this.QueuePerPort = new List<byte>();
        }

        #endregion

        #region Private Methods

        protected override bool ApplySingleInner()
        {
            // The list is sent as it stands; its length and values are not checked here.
            var request = new SetOnuDownstreamBroadcastQueueRequest(this.Onu.Mac, this.QueuePerPort);
            return request.TrySend(this.Comm.Comm).IsSuccess;
        }

        protected override bool RevertSingleInner()
        {
            var request = new GetOnuDownstreamBroadcastQueueRequest(this.Onu.Mac);

            var sendResult = request.TrySend(this.Comm.Comm);
            // On a failed exchange QueuePerPort keeps its previous contents.
            if (sendResult.IsSuccess == false)
                return false;

            // ToList copies the reply's queues into a new list, so the old list object is replaced
            // rather than filled.
            this.QueuePerPort = sendResult.Response.Queues.ToList();
            return true;
        }

        #endregion
    }
}

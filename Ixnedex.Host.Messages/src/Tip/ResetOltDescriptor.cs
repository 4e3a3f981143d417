/*
 * Registers ResetOltMessage as message ID 6 under the network-parameters category. It gives no
 * response type and lets the message be sent unsolicited.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
#pragma warning disable 1591


namespace Ixnedex.Host.Messages.Tip {
    internal class ResetOltDescriptor : MessageDescriptor {

        /// <summary>
        /// The null response type matches ResetOltMessage.TrySend, which passes null as the
        /// response to olt.Send. Its SendResult also exposes only Request, with no Response.
        /// </summary>
        public ResetOltDescriptor()
            : base(typeof(ResetOltMessage), null, 6, 
                    "ResetOlt", "Reset OLT", "Request OLT reset", 
                    Categories.NetworkParams) {
        
        }

        /// <summary>
        /// Only AllowUnsolicitedSend is returned; no other option flag is combined with it.
        /// </summary>
        public override MessageOptions Options {
            get {
                return MessageOptions.AllowUnsolicitedSend;
            }
        }

        #region Converters

        #region RequestConverters

        /// <summary>
        /// Both converter lists are empty, because ResetOltMessage packs no fields; each access
        /// returns a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters {
            get {
                return new IMessageConverter[] { 
                };
            }
        }
        #endregion RequestConverters

        #region ResponseConverters

        public override IEnumerable<IMessageConverter> ResponseConverters {
            get {
                return new IMessageConverter[] { 
                };
            }
        }
        #endregion ResponseConverters

        #endregion Converters
    }
}
#pragma warning restore 1591

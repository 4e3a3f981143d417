/*
 * Registers message ID 577 with the message framework. It pairs OperationsTestRequest as the
 * request type with OperationsTestResponse as the response type, gives a name, display name and
 * description, and files it under the developer category.
 */
using System.Collections.Generic;

using Ixnedex.Host.MessageFramework;

using OltCommunicationLib;
#pragma warning disable 1591


namespace Ixnedex.Host.Messages.Tip {
    internal class OperationsTestDescriptor : MessageDescriptor {

        /// <summary>
        /// The ID 577 here must match the MessageID that both OperationsTestRequest and
        /// OperationsTestResponse return, so change all three together.
        /// </summary>
        public OperationsTestDescriptor()
            : base(typeof(OperationsTestRequest), typeof(OperationsTestResponse), 577, 
                    "OperationsTest", "Operations Test", "Runs the operations group memory test", 
                    Categories.Developer) {
        
        }


        #region Converters

        #region RequestConverters

        /// <summary>
        /// Both converter lists are empty, and each access returns a new empty array. Neither
        /// message has fields to convert, since their Pack and Unpack methods read and write
        /// nothing.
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

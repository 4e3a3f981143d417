using System;
using Ixnedex.Host.MessageFramework;
using Utilities;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Gets the TDM configuration
    /// </summary>
    public class GetTdmConfigResponse : GetTdmConfigResponseBase, 
                                                IMessageResponse, IEquatable<GetTdmConfigResponse>

    {
        /// <summary>
        /// Creates a new instance of the <see cref="GetTdmConfigResponse"/> class.
        /// </summary>
        public GetTdmConfigResponse()
        { 
        }

		/// <summary>
		/// Gets the message's ID value.
		/// </summary>
        UInt16 IMessagePart.MessageID { get { return 0x276; } }

      
        #region IEquatable<GetTdmConfigResponse> Members

        /// <summary>
        /// Determines if the current object is equal to the other object
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(GetTdmConfigResponse other)
        {
            if( other == null ) {
                return false;
            }

            return base.Equals(other);
        }

        #endregion

		/// <summary>
        /// Writes the contents of the instance to the BinaryWriter
        /// </summary>
        /// <param name="writer"></param>
        public override void Pack(System.IO.BinaryWriter writer)
        {
            base.Pack(writer);
        }

        /// <summary>
        /// Reads the contents of the instance from the BinaryReader
        /// </summary>
        /// <param name="reader"></param>
        public override void Unpack(System.IO.BinaryReader reader)
        {
            base.Unpack(reader);
        }

        public override int GetByteLength()
        {
            int length = base.GetByteLength();
            return length;
        }

        /// <summary>
        /// Creates a deep clone of the GetTdmConfigResponse
        /// </summary>
        /// <returns>deep clone of the GetTdmConfigResponse</returns>
        public GetTdmConfigResponse Clone()
        {
            // Port is deep-copied. The other fields are value types and are copied directly.
            GetTdmConfigResponse clone = new GetTdmConfigResponse();

            clone.Port = this.Port.Clone();


            clone.TimeBaseDivisior = this.TimeBaseDivisior;

            clone.TdmLinkInterval = this.TdmLinkInterval;

            clone.ExtraInterval = this.ExtraInterval;

            clone.ExtraPeriodEnabled = this.ExtraPeriodEnabled;

            clone.TdmLinkedModeEnabled = this.TdmLinkedModeEnabled;

            clone.SlaMessageUnit = this.SlaMessageUnit;
			
            return clone;
        }

     

        object ICloneable.Clone()
        {
            return Clone();
           
        }
		
		/// <summary>
		/// Copies every response field into a SetTdmConfig request, so that a read configuration
		/// can be written back unchanged.
		/// </summary>
		public SetTdmConfigRequest ToSetRequest()
        {
            SetTdmConfigRequest response = new SetTdmConfigRequest();
		
		            response.Port = this.Port.Clone();
		
			
			response.TimeBaseDivisior = this.TimeBaseDivisior;
			
			response.TdmLinkInterval = this.TdmLinkInterval;
			
			response.ExtraInterval = this.ExtraInterval;
			
			response.ExtraPeriodEnabled = this.ExtraPeriodEnabled;
			
			response.TdmLinkedModeEnabled = this.TdmLinkedModeEnabled;
			
			response.SlaMessageUnit = this.SlaMessageUnit;
			return response;
        }
    }
}

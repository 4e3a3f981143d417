/*
 * Describes the LueTrackingInfo message to the message framework. It ties the request and response
 * classes to message ID 0x292 and lists one field descriptor for each side. Each field descriptor
 * reads and writes one property on its parent message object, so generic code can get or set
 * TableId and UserInfo without knowing the concrete types. The ID and field names here must match
 * those the request and response classes use.
 */
using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip;

namespace Ixnedex.Host.Messages.Tip
{
    #region LueTrackingInfo

    internal class LueTrackingInfoDescriptor : MessageDescriptor
    {
        /// <summary>
        /// The ID 0x292 passed here is the same one both message classes return from
        /// IMessagePart.MessageID.
        /// </summary>
        public LueTrackingInfoDescriptor() :
            base(typeof(LueTrackingInfoRequest), typeof(LueTrackingInfoResponse), (ushort)0x292,
                 "LueTrackingInfo", "Lue Tracking Info", "Get info about why rules are where", Categories.Developer)
        {}

        /// <summary>
        /// No converters are registered on either side, and each read builds a new empty array.
        /// </summary>
        public override IEnumerable<IMessageConverter> RequestConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        public override IEnumerable<IMessageConverter> ResponseConverters
        {
            get { return new IMessageConverter[] {}; }
        }

        /// <summary>
        /// Returns the request field followed by the response field, the union of the two lists
        /// below, as new descriptor instances on every call.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
            return new IFieldDescriptor[] {
            new LueTrackingInfo_Request_TableIdFieldDescriptor(),
            new LueTrackingInfo_Response_UserInfoFieldDescriptor()
            };
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            return new IFieldDescriptor[] {
                new LueTrackingInfo_Request_TableIdFieldDescriptor() 
            };
        }
        
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            return new IFieldDescriptor[] {
                new LueTrackingInfo_Response_UserInfoFieldDescriptor() 
            };
        }
    }
    
    internal class LueTrackingInfo_Request_TableIdFieldDescriptor : FieldDescriptor<Structures.LueTrackingTable, LueTrackingInfoRequest>
    {
        #region Constructors
        public LueTrackingInfo_Request_TableIdFieldDescriptor()
            :
            base("TableId", "Table Id", "")
        {}
         #endregion

        #region Accessors
        /// <summary>
        /// Returns the object the request holds in its field, not a copy.
        /// </summary>
        public override Structures.LueTrackingTable GetValue(LueTrackingInfoRequest parent)
        {
                return parent.TableId;
        }
        #endregion
        #region Mutators
        /// <summary>
        /// Goes through the TableId setter, so null throws ArgumentNullException and an unchanged
        /// value raises no change event.
        /// </summary>
        public override void SetValue(LueTrackingInfoRequest parent, Structures.LueTrackingTable value)
        {
                parent.TableId = value;
        }
        #endregion
    }
    
    internal class LueTrackingInfo_Response_UserInfoFieldDescriptor : FieldDescriptor<BoundedList<Structures.LueUserInfo>, LueTrackingInfoResponse>
    {
        #region Constructors
        public LueTrackingInfo_Response_UserInfoFieldDescriptor()
            :
            base("UserInfo", "User Info", "")
        {}
         #endregion

        #region Accessors
        /// <summary>
        /// Every list setting is passed as null, whereas the MulticastGroupLabel descriptor
        /// supplies a limit of 32 and an End marker here.
        /// </summary>
        public override IListFieldInfo GetListInfo()
        {
            return new ListFieldInfo<Structures.LueUserInfo>(null, null, null, null);
        }

        public override BoundedList<Structures.LueUserInfo> GetValue(LueTrackingInfoResponse parent)
        {
                return parent.UserInfo;
        }
        #endregion
        #region Mutators
        public override void SetValue(LueTrackingInfoResponse parent, BoundedList<Structures.LueUserInfo> value)
        {
                // Goes through the UserInfo setter, so a list whose MinimumEntries or
                // MaximumEntries differ from the current list throws ArgumentException.
                parent.UserInfo = value;
        }
        #endregion
    }

    #endregion // LueTrackingInfo
}

/*
 * Describes message 411 to the message framework: its request and response types, display names,
 * category, converters into the matching Set messages, and field descriptors that read and write
 * message values. The field lists split the data so that Port identifies the target, the request
 * carries only Port, and the response adds Param. Each nested field descriptor checks the runtime
 * type of the object it is given against the get and set message classes that hold its field, and
 * throws ArgumentException for any other object.
 */
#pragma warning disable

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message descriptor for GetDbaAggregateBandwidth
    /// </summary>
    internal sealed class GetDbaAggregateBandwidthDescriptor : MessageDescriptor
    {
        #region MessageDescriptor

        public override System.Type RequestType
        {
          get { return typeof(GetDbaAggregateBandwidthRequest);  }
        }

        public override System.Type ResponseType
        {
          get { return typeof(GetDbaAggregateBandwidthResponse);  }
        }
        
        public override ushort MessageID
        {
          // The request and response classes also return 411 from IMessagePart.MessageID, so a
          // change here has to be made in all three places.
          get { return 411;  }
        }

        public override string ShortName
        {
          get { return "GetDbaAggregateBandwidth";  }
        }

        public override string LongName
        {
          get { return "Get DBA Aggregate Bandwidth";  }
        }

        public override string Description
        {
            get
            {
                return
                    "Manage the ingress/DBA aggregate bandwidth limit per EPON port";
            }
        }

        public override ICategory Category
        {
          get { return Categories.SlaControl;  }
        }

        #endregion
        #region messages

        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
          get
          {
            // Builds a SetDbaAggregateBandwidthResponse from a get request through ToSetResponse,
            // which copies a clone of the port; 412 is passed alongside the Set message types this
            // converter produces.
            yield return new MessageConverter<GetDbaAggregateBandwidthRequest, SetDbaAggregateBandwidthResponse>("To Set DBA Aggregate Bandwidth Response", 412, new MessagePartConverter<GetDbaAggregateBandwidthRequest, SetDbaAggregateBandwidthResponse>(ToSetResponse));
          }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
          get
          {
            // Turns a get response into a SetDbaAggregateBandwidthRequest that carries clones of
            // both Port and Param, so the values read form a complete set request.
            yield return new MessageConverter<GetDbaAggregateBandwidthResponse, SetDbaAggregateBandwidthRequest>("To Set DBA Aggregate Bandwidth Request", 412, new MessagePartConverter<GetDbaAggregateBandwidthResponse, SetDbaAggregateBandwidthRequest>(ToSetRequest));
          }
        }

        /// <summary>
        /// These static wrappers let the instance conversion methods be passed as
        /// MessagePartConverter delegates.
        /// </summary>
        private static SetDbaAggregateBandwidthResponse ToSetResponse(GetDbaAggregateBandwidthRequest source)
        { return source.ToSetResponse(); }

        private static SetDbaAggregateBandwidthRequest ToSetRequest(GetDbaAggregateBandwidthResponse source)
        { return source.ToSetRequest(); }

        #endregion
        #region fields

        /// <summary>
        /// Lists each field once, in the order Port, Param; the three lists below pick from these
        /// same two descriptors.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
          yield return new PortIDFieldDescriptor();
          yield return new ParamResponseFieldDescriptor();
        }

        /// <summary>
        /// Port is the only ID field; SendResult in the request class compares it between request
        /// and reply and throws when they differ.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
          yield return new PortIDFieldDescriptor();
        }

        /// <summary>
        /// The get request carries no parameters, only the port to read.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
          yield return new PortIDFieldDescriptor();
        }

        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
          yield return new PortIDFieldDescriptor();
          yield return new ParamResponseFieldDescriptor();
        }

        #endregion
        #region Fields

        /// <summary>
        /// Handles Port on all four get and set, request and response classes, since each of them
        /// carries the port ID.
        /// </summary>
        private class PortIDFieldDescriptor : FieldDescriptor<PortLabel>
        {
          public override string ShortName
          {
            get { return "Port";  }
          }

          public override string LongName
          {
            get { return "Port";  }
          }

          public override string Description
          {
            get
            {
              return
                "OLT EPON port to control";
            }
          }


          public override PortLabel GetValue(object parent)
          {
            // A null parent throws ArgumentNullException before any type test runs, so the later
            // null tests never fail.
            if (parent == null) throw new System.ArgumentNullException("parent");

            // Tests run in order, and the first class that parent's runtime type can be assigned
            // to decides which Port property is read.
            if (parent != null && typeof(GetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) return ((GetDbaAggregateBandwidthRequest)parent).Port;
            if (parent != null && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) return ((GetDbaAggregateBandwidthResponse)parent).Port;
            if (parent != null && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) return ((SetDbaAggregateBandwidthRequest)parent).Port;
            if (parent != null && typeof(SetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) return ((SetDbaAggregateBandwidthResponse)parent).Port;
            // Any other object, such as a message of another ID, ends here with ArgumentException.
            throw new System.ArgumentException("parent was not of correct type for this field");
          }
          public override void SetValue(object parent, PortLabel value)
          {
            // Setting follows the same type order as GetValue, and each branch returns right after
            // its assignment, so at most one property is written.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { ((GetDbaAggregateBandwidthRequest)parent).Port = value;  return; }
            if (parent != null && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { ((GetDbaAggregateBandwidthResponse)parent).Port = value;  return; }
            if (parent != null && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { ((SetDbaAggregateBandwidthRequest)parent).Port = value;  return; }
            if (parent != null && typeof(SetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { ((SetDbaAggregateBandwidthResponse)parent).Port = value;  return; }
            throw new System.ArgumentException("parent was not of correct type for this field");
          }

        }        

        /// <summary>
        /// Handles Param only on the get response and set request, the two classes that carry
        /// AggregateBandwidthParams; passing a get request or set response throws
        /// ArgumentException.
        /// </summary>
        private class ParamResponseFieldDescriptor : FieldDescriptor<AggregateBandwidthParams>
        {
          public override string ShortName
          {
            get { return "Param";  }
          }

          public override string LongName
          {
            get { return "Param";  }
          }

          public override string Description
          {
            get
            {
              return
                "Aggregate shaping parameters";
            }
          }


          public override AggregateBandwidthParams GetValue(object parent)
          {
            // For example, a GetDbaAggregateBandwidthRequest passes this null test, matches
            // neither check below, and throws ArgumentException.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) return ((GetDbaAggregateBandwidthResponse)parent).Param;
            if (parent != null && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) return ((SetDbaAggregateBandwidthRequest)parent).Param;
            throw new System.ArgumentException("parent was not of correct type for this field");
          }
          public override void SetValue(object parent, AggregateBandwidthParams value)
          {
            if (parent == null) throw new System.ArgumentNullException("parent");

            // The GetDbaAggregateBandwidthResponse setter rejects a null value with
            // ArgumentNullException.
            if (parent != null && typeof(GetDbaAggregateBandwidthResponse).IsAssignableFrom(parent.GetType())) { ((GetDbaAggregateBandwidthResponse)parent).Param = value;  return; }
            if (parent != null && typeof(SetDbaAggregateBandwidthRequest).IsAssignableFrom(parent.GetType())) { ((SetDbaAggregateBandwidthRequest)parent).Param = value;  return; }
            throw new System.ArgumentException("parent was not of correct type for this field");
          }

        }        

        #endregion

    }

}

/*
 * Describes message 410, which writes L2 learning limits for one destination, to the message
 * framework. It gives the request and response types, names and category, converters into the
 * matching Get messages (409), and field descriptors for DestId, MinLearningEntries,
 * MaxLearningEntries and Options. The set request carries all four fields, while the set response
 * carries only DestId, the one ID field. Each field descriptor tests the runtime type of the
 * object it is given against the get and set classes that hold its field, throwing
 * ArgumentNullException for null and ArgumentException for any other type.
 */
#pragma warning disable

using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
    /// <summary>
    /// Message descriptor for SetDestinationLearningControl
    /// </summary>
    internal sealed class SetDestinationLearningControlDescriptor : MessageDescriptor
    {
        #region MessageDescriptor

        public override System.Type RequestType
        {
          get { return typeof(SetDestinationLearningControlRequest);  }
        }

        public override System.Type ResponseType
        {
          get { return typeof(SetDestinationLearningControlResponse);  }
        }
        
        public override ushort MessageID
        {
          // 410 is the ID of this set message; the converters below pass 409 with the Get message
          // types they build.
          get { return 410;  }
        }

        public override string ShortName
        {
          get { return "SetDestinationLearningControl";  }
        }

        public override string LongName
        {
          get { return "Set Destination Learning Control";  }
        }

        public override string Description
        {
            get
            {
                return
                    "Specifies L2 learning limits for a Destination";
            }
        }

        public override ICategory Category
        {
          // Grouped under Categories.Domain, whereas the aggregate bandwidth message uses
          // Categories.SlaControl.
          get { return Categories.Domain;  }
        }

        #endregion
        #region messages

        public override System.Collections.Generic.IEnumerable<IMessageConverter> RequestConverters
        {
          get
          {
            // Turns a set request into a GetDestinationLearningControlResponse through the
            // request's ToGetResponse method.
            yield return new MessageConverter<SetDestinationLearningControlRequest, GetDestinationLearningControlResponse>("To Get Destination Learning Control Response", 409, new MessagePartConverter<SetDestinationLearningControlRequest, GetDestinationLearningControlResponse>(ToGetResponse));
          }
        }

        public override System.Collections.Generic.IEnumerable<IMessageConverter> ResponseConverters
        {
          get
          {
            // Turns a set response into a GetDestinationLearningControlRequest through the
            // response's ToGetRequest method; the response field list holds DestId only.
            yield return new MessageConverter<SetDestinationLearningControlResponse, GetDestinationLearningControlRequest>("To Get Destination Learning Control Request", 409, new MessagePartConverter<SetDestinationLearningControlResponse, GetDestinationLearningControlRequest>(ToGetRequest));
          }
        }

        /// <summary>
        /// These static wrappers let the instance methods be passed as MessagePartConverter
        /// delegates.
        /// </summary>
        private static GetDestinationLearningControlResponse ToGetResponse(SetDestinationLearningControlRequest source)
        { return source.ToGetResponse(); }

        private static GetDestinationLearningControlRequest ToGetRequest(SetDestinationLearningControlResponse source)
        { return source.ToGetRequest(); }

        #endregion
        #region fields

        /// <summary>
        /// Lists the four fields in the order DestId, MinLearningEntries, MaxLearningEntries,
        /// Options; the other lists reuse these descriptors.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetAllFields()
        {
          yield return new DestIdIDFieldDescriptor();
          yield return new MinLearningEntriesResponseFieldDescriptor();
          yield return new MaxLearningEntriesResponseFieldDescriptor();
          yield return new OptionsResponseFieldDescriptor();
        }

        /// <summary>
        /// DestId alone identifies the destination whose limits are read or written.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetIDFields()
        {
          yield return new DestIdIDFieldDescriptor();
        }

        /// <summary>
        /// The set request carries every field, the same four as GetAllFields.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetRequestFields()
        {
          yield return new DestIdIDFieldDescriptor();
          yield return new MinLearningEntriesResponseFieldDescriptor();
          yield return new MaxLearningEntriesResponseFieldDescriptor();
          yield return new OptionsResponseFieldDescriptor();
        }

        /// <summary>
        /// The set response carries only DestId, so a reply names the destination but echoes no
        /// limits.
        /// </summary>
        public override System.Collections.Generic.IEnumerable<IFieldDescriptor> GetResponseFields()
        {
          yield return new DestIdIDFieldDescriptor();
        }

        #endregion
        #region Fields

        /// <summary>
        /// Handles DestId on all four get and set, request and response classes, since each carries
        /// the destination ID; as a ushort it ranges from 0 to 65535.
        /// </summary>
        private class DestIdIDFieldDescriptor : FieldDescriptor<ushort>
        {
          public override string ShortName
          {
            get { return "DestId";  }
          }

          public override string LongName
          {
            get { return "Dest ID";  }
          }

          public override string Description
          {
            get
            {
              return
                "Destination ID (must correspond to an existing destination)";
            }
          }


          public override ushort GetValue(object parent)
          {
            // A null parent throws ArgumentNullException before any type test runs, so the later
            // null tests never fail.
            if (parent == null) throw new System.ArgumentNullException("parent");

            // Tests run in order, and the first class that parent's runtime type can be assigned
            // to decides which DestId is read; an unmatched object falls through to
            // ArgumentException.
            if (parent != null && typeof(GetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) return ((GetDestinationLearningControlRequest)parent).DestId;
            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) return ((GetDestinationLearningControlResponse)parent).DestId;
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) return ((SetDestinationLearningControlRequest)parent).DestId;
            if (parent != null && typeof(SetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) return ((SetDestinationLearningControlResponse)parent).DestId;
            throw new System.ArgumentException("parent was not of correct type for this field");
          }
          public override void SetValue(object parent, ushort value)
          {
            if (parent == null) throw new System.ArgumentNullException("parent");

            // Each branch returns right after its assignment, so at most one DestId property is
            // written.
            if (parent != null && typeof(GetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) { ((GetDestinationLearningControlRequest)parent).DestId = value;  return; }
            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) { ((GetDestinationLearningControlResponse)parent).DestId = value;  return; }
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) { ((SetDestinationLearningControlRequest)parent).DestId = value;  return; }
            if (parent != null && typeof(SetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) { ((SetDestinationLearningControlResponse)parent).DestId = value;  return; }
            // Reached by any parent outside the four learning-control classes, such as a bandwidth
            // message.
            throw new System.ArgumentException("parent was not of correct type for this field");
          }

        }        

        /// <summary>
        /// Handles MinLearningEntries only on the get response and set request, the classes that
        /// carry the limits; a get request or set response throws ArgumentException.
        /// </summary>
        private class MinLearningEntriesResponseFieldDescriptor : FieldDescriptor<ushort>
        {
          public override string ShortName
          {
            get { return "MinLearningEntries";  }
          }

          public override string LongName
          {
            get { return "Min Learning Entries";  }
          }

          public override string Description
          {
            get
            {
              return
                "Minimum (guaranteed) learning entries, 0 to turn learning off";
            }
          }


          public override ushort GetValue(object parent)
          {
            // For example, a SetDestinationLearningControlResponse passes this null test, matches
            // neither check below, and throws ArgumentException.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) return ((GetDestinationLearningControlResponse)parent).MinLearningEntries;
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) return ((SetDestinationLearningControlRequest)parent).MinLearningEntries;
            // Reached by any parent that is neither a get response nor a set request.
            throw new System.ArgumentException("parent was not of correct type for this field");
          }
          public override void SetValue(object parent, ushort value)
          {
            // Any ushort from 0 to 65535 is passed to the message unchecked; the description above
            // gives 0 the meaning of learning off.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) { ((GetDestinationLearningControlResponse)parent).MinLearningEntries = value;  return; }
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) { ((SetDestinationLearningControlRequest)parent).MinLearningEntries = value;  return; }
            throw new System.ArgumentException("parent was not of correct type for this field");
          }

        }        

        /// <summary>
        /// Handles MaxLearningEntries on the same two classes as MinLearningEntries and throws
        /// ArgumentException for the others.
        /// </summary>
        private class MaxLearningEntriesResponseFieldDescriptor : FieldDescriptor<ushort>
        {
          public override string ShortName
          {
            get { return "MaxLearningEntries";  }
          }

          public override string LongName
          {
            get { return "Max Learning Entries";  }
          }

          public override string Description
          {
            get
            {
              return
                "Maximum (if available) learning entries, should be 0 if min is 0, > min otherwise";
            }
          }


          public override ushort GetValue(object parent)
          {
            if (parent == null) throw new System.ArgumentNullException("parent");

            // Uses the same first-match order as MinLearningEntries: get response first, then set
            // request.
            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) return ((GetDestinationLearningControlResponse)parent).MaxLearningEntries;
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) return ((SetDestinationLearningControlRequest)parent).MaxLearningEntries;
            throw new System.ArgumentException("parent was not of correct type for this field");
          }
          public override void SetValue(object parent, ushort value)
          {
            // The rule in the description, 0 when min is 0 and above min otherwise, is not tested
            // here; for example, min 10 with max 5 is stored as given.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) { ((GetDestinationLearningControlResponse)parent).MaxLearningEntries = value;  return; }
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) { ((SetDestinationLearningControlRequest)parent).MaxLearningEntries = value;  return; }
            throw new System.ArgumentException("parent was not of correct type for this field");
          }

        }        

        /// <summary>
        /// Handles the DestinationLearningOptions value on the get response and set request only,
        /// like the two entry-count descriptors.
        /// </summary>
        private class OptionsResponseFieldDescriptor : FieldDescriptor<DestinationLearningOptions>
        {
          public override string ShortName
          {
            get { return "Options";  }
          }

          public override string LongName
          {
            get { return "Options";  }
          }

          public override string Description
          {
            get
            {
              return
                "Learning options";
            }
          }


          public override DestinationLearningOptions GetValue(object parent)
          {
            // A null parent throws ArgumentNullException; after that, the two type tests decide
            // which Options property is read.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) return ((GetDestinationLearningControlResponse)parent).Options;
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) return ((SetDestinationLearningControlRequest)parent).Options;
            throw new System.ArgumentException("parent was not of correct type for this field");
          }
          public override void SetValue(object parent, DestinationLearningOptions value)
          {
            // Each branch returns right after its assignment, and a parent of any other type
            // reaches ArgumentException without any property being written.
            if (parent == null) throw new System.ArgumentNullException("parent");

            if (parent != null && typeof(GetDestinationLearningControlResponse).IsAssignableFrom(parent.GetType())) { ((GetDestinationLearningControlResponse)parent).Options = value;  return; }
            if (parent != null && typeof(SetDestinationLearningControlRequest).IsAssignableFrom(parent.GetType())) { ((SetDestinationLearningControlRequest)parent).Options = value;  return; }
            throw new System.ArgumentException("parent was not of correct type for this field");
          }

        }        

        #endregion

    }

}

using System.Collections.Generic;
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Version1.Structures;
using Utilities;

namespace Ixnedex.Host.Messages.Version1
{
	#region Message Descriptor

	/// <summary>
	/// Command: 'Loopback Test command'
    /// Description: 'ONU port integrated atomic loopback test'
	/// </summary>
	internal class LoopbackTestCommandDescriptor : MessageDescriptor
	{
		/// <summary>
		/// Construct a new instance of <see cref="LoopbackTestCommandDescriptor"/>
		/// </summary>
		public LoopbackTestCommandDescriptor() :
			base(typeof(LoopbackTestCommandRequest), typeof(LoopbackTestCommandResponse), 0x0052, "LoopbackTestCommand", "Loopback Test Command", "ONU port integrated atomic loopback test", Categories.Loopback)
		{
		}

		/// <summary>
		/// Property overridden to retrieve a custom enumeration of request-specific field converters
		/// </summary>
		public override IEnumerable<IMessageConverter> RequestConverters
		{
			get
			{
				// No converters are needed, so this returns an empty array rather than null.
				return new IMessageConverter[0];
			}
		}

		/// <summary>
		/// Property overridden to retrieve a custom enumeration of response-specific field converters
		/// </summary>
		public override IEnumerable<IMessageConverter> ResponseConverters
		{
			get
			{
				return new IMessageConverter[0];
			}
		}

		/// <summary>
		/// Override for retrieval of all field descriptors
		/// </summary>
		/// <returns>Enumeration of the descriptors for the fields of this message</returns>
		public override IEnumerable<IFieldDescriptor> GetAllFields()
		{
			// Target and Loc are listed once each, because each descriptor reads the field from
			// both the request and the response.
			return new IFieldDescriptor[] {
			    new LoopbackTestCommand_IDField_TargetFieldDescriptor(),
				new LoopbackTestCommand_IDField_LocFieldDescriptor(),
				new LoopbackTestCommand_Request_TestInfoFieldDescriptor(),
				new LoopbackTestCommand_Response_ResultFieldDescriptor()
			};
        }

        /// <summary>
        /// Override for retrieval of all ID field descriptors
        /// </summary>
        /// <returns>Enumeration of the descriptors for the ID fields of this message</returns>
        public override IEnumerable<IFieldDescriptor> GetIDFields()
        {
            // These ID fields must appear in both messages, and their values are compared by the
            // SendResult check on the request.
            return new IFieldDescriptor[] {
			    new LoopbackTestCommand_IDField_TargetFieldDescriptor(),
				new LoopbackTestCommand_IDField_LocFieldDescriptor()
			};
        }

        /// <summary>
        /// Override for retrieval of all request field descriptors
        /// </summary>
        /// <returns>Enumeration of the descriptors for the request fields of this message</returns>
        public override IEnumerable<IFieldDescriptor> GetRequestFields()
        {
            // The order follows the request's packed layout: Target, Loc, TestInfo.
            return new IFieldDescriptor[] {
			    new LoopbackTestCommand_IDField_TargetFieldDescriptor(),
				new LoopbackTestCommand_IDField_LocFieldDescriptor(),
				new LoopbackTestCommand_Request_TestInfoFieldDescriptor()
			};
        }

        /// <summary>
        /// Override for retrieval of all response field descriptors
        /// </summary>
        /// <returns>Enumeration of the descriptors for the response fields of this message</returns>
        public override IEnumerable<IFieldDescriptor> GetResponseFields()
        {
            // The order follows the response's packed layout: Target, Loc, Result.
            return new IFieldDescriptor[] {
			    new LoopbackTestCommand_IDField_TargetFieldDescriptor(),
				new LoopbackTestCommand_IDField_LocFieldDescriptor(),
				new LoopbackTestCommand_Response_ResultFieldDescriptor()
			};
        }
	}
	#endregion

	#region Fields Descriptors

	/// <summary>
	/// Field descriptor for the 'Target' field in the 'LoopbackTestCommand' message
	/// </summary>
	internal class LoopbackTestCommand_IDField_TargetFieldDescriptor : FieldDescriptor<TaggedLabel, LoopbackTestCommandRequest, LoopbackTestCommandResponse>
	{
		/// <summary>
		/// Construct a new <see cref="LoopbackTestCommand_IDField_TargetFieldDescriptor"/>
		/// </summary>
		public LoopbackTestCommand_IDField_TargetFieldDescriptor() :
			base("Target", "Target", "Target ONU port and location")
		{
		}

		/// <summary>
		/// Get the value of the 'Target' field from an instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandRequest"/> to query</param>
		/// <returns>The 'Target' field value</returns>
		public override TaggedLabel GetValue(LoopbackTestCommandRequest parent)
		{
			// The same field is exposed on both message types, so tools can compare the request's
			// value with the response's.
			return parent.Target;
		}

		/// <summary>
		/// Set the value of the 'Target' field in an instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandRequest"/> to modify</param>
		/// <param name="value">The new value for the 'Target' field</param>
		public override void SetValue(LoopbackTestCommandRequest parent, TaggedLabel value)
		{
            // Goes through the Target property, so an equal value raises no change event.
            parent.Target = value;
		}

		/// <summary>
		/// Get the value of the 'Target' field from an instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandResponse"/> to query</param>
		/// <returns>The 'Target' field value</returns>
		public override TaggedLabel GetValue(LoopbackTestCommandResponse parent)
		{
			return parent.Target;
		}

		/// <summary>
		/// Set the value of the 'Target' field in an instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandResponse"/> to modify</param>
		/// <param name="value">The new value for the 'Target' field</param>
		public override void SetValue(LoopbackTestCommandResponse parent, TaggedLabel value)
		{
            parent.Target = value;
		}
	}

	/// <summary>
	/// Field descriptor for the 'Loc' field in the 'LoopbackTestCommand' message
	/// </summary>
	internal class LoopbackTestCommand_IDField_LocFieldDescriptor : FieldDescriptor<LoopbackLocation, LoopbackTestCommandRequest, LoopbackTestCommandResponse>
	{
		/// <summary>
		/// Construct a new <see cref="LoopbackTestCommand_IDField_LocFieldDescriptor"/>
		/// </summary>
		public LoopbackTestCommand_IDField_LocFieldDescriptor() :
			base("Loc", "Loc", "Loopback location")
		{
		}

		/// <summary>
		/// Get the value of the 'Loc' field from an instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandRequest"/> to query</param>
		/// <returns>The 'Loc' field value</returns>
		public override LoopbackLocation GetValue(LoopbackTestCommandRequest parent)
		{
			return parent.Loc;
		}

		/// <summary>
		/// Set the value of the 'Loc' field in an instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandRequest"/> to modify</param>
		/// <param name="value">The new value for the 'Loc' field</param>
		public override void SetValue(LoopbackTestCommandRequest parent, LoopbackLocation value)
		{
            parent.Loc = value;
		}

		/// <summary>
		/// Get the value of the 'Loc' field from an instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandResponse"/> to query</param>
		/// <returns>The 'Loc' field value</returns>
		public override LoopbackLocation GetValue(LoopbackTestCommandResponse parent)
		{
			// Reads the response copy of Loc, which SendResult requires to equal the request's
			// value.
			return parent.Loc;
		}

		/// <summary>
		/// Set the value of the 'Loc' field in an instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandResponse"/> to modify</param>
		/// <param name="value">The new value for the 'Loc' field</param>
		public override void SetValue(LoopbackTestCommandResponse parent, LoopbackLocation value)
		{
            parent.Loc = value;
		}
	}

	/// <summary>
	/// Field descriptor for the 'TestInfo' field in the 'LoopbackTestCommand' message
	/// </summary>
	internal class LoopbackTestCommand_Request_TestInfoFieldDescriptor : FieldDescriptor<LoopbackTestRequestParams, LoopbackTestCommandRequest>
	{
		/// <summary>
		/// Construct a new <see cref="LoopbackTestCommand_Request_TestInfoFieldDescriptor"/>
		/// </summary>
		public LoopbackTestCommand_Request_TestInfoFieldDescriptor() :
			base("TestInfo", "Test Info", "Test parameters")
		{
		}

		/// <summary>
		/// Get the value of the 'TestInfo' field from an instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandRequest"/> to query</param>
		/// <returns>The 'TestInfo' field value</returns>
		public override LoopbackTestRequestParams GetValue(LoopbackTestCommandRequest parent)
		{
			return parent.TestInfo;
		}

		/// <summary>
		/// Set the value of the 'TestInfo' field in an instance of <see cref="LoopbackTestCommandRequest"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandRequest"/> to modify</param>
		/// <param name="value">The new value for the 'TestInfo' field</param>
		public override void SetValue(LoopbackTestCommandRequest parent, LoopbackTestRequestParams value)
		{
            // The TestInfo setter throws ArgumentNullException for null.
            parent.TestInfo = value;
		}
	}

	/// <summary>
	/// Field descriptor for the 'Result' field in the 'LoopbackTestCommand' message
	/// </summary>
	internal class LoopbackTestCommand_Response_ResultFieldDescriptor : FieldDescriptor<LoopbackTestResult, LoopbackTestCommandResponse>
	{
		/// <summary>
		/// Construct a new <see cref="LoopbackTestCommand_Response_ResultFieldDescriptor"/>
		/// </summary>
		public LoopbackTestCommand_Response_ResultFieldDescriptor() :
			base("Result", "Result", "Test result")
		{
		}

		/// <summary>
		/// Get the value of the 'Result' field from an instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandResponse"/> to query</param>
		/// <returns>The 'Result' field value</returns>
		public override LoopbackTestResult GetValue(LoopbackTestCommandResponse parent)
		{
			return parent.Result;
		}

		/// <summary>
		/// Set the value of the 'Result' field in an instance of <see cref="LoopbackTestCommandResponse"/>
		/// </summary>
		/// <param name="parent">The instance of <see cref="LoopbackTestCommandResponse"/> to modify</param>
		/// <param name="value">The new value for the 'Result' field</param>
		public override void SetValue(LoopbackTestCommandResponse parent, LoopbackTestResult value)
		{
            // The Result setter rejects null, like TestInfo.
            parent.Result = value;
		}
	}

	#endregion
}

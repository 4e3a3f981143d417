/*
 * One descriptor serves SessionID on both sides of the message: its overloads read and write the
 * property on the request base and on the response base. After a successful send, SendResult
 * compares the two values and throws IDFieldMismatchException when they differ.
 */
using Ixnedex.Host.MessageFramework;

namespace Ixnedex.Host.Messages.Tip
{
	#region SessionID

	class GetTftpSessionParameters_IDField_SessionIDFieldDescriptor : FieldDescriptor<ushort, GetTftpSessionParametersRequestBase, GetTftpSessionParametersResponseBase>
	{

		public GetTftpSessionParameters_IDField_SessionIDFieldDescriptor()
			: base("SessionID", "Session I D", "Target TFTP session ID")
		{ }


		public override ushort GetValue(GetTftpSessionParametersRequestBase parent)
		{
			return parent.SessionID;
		}

		public override void SetValue(GetTftpSessionParametersRequestBase parent, ushort value)
		{
			parent.SessionID = value;
		}
		public override ushort GetValue(GetTftpSessionParametersResponseBase parent)
		{
			return parent.SessionID;
		}

		public override void SetValue(GetTftpSessionParametersResponseBase parent, ushort value)
		{
			parent.SessionID = value;
		}

	}
	#endregion
}

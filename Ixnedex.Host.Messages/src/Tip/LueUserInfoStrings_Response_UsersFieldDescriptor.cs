/*
 * Describes the Users field of LueUserInfoStringsResponse for the message framework, reading and
 * writing it directly through the parent's Users property.
 */
using Ixnedex.Host.MessageFramework;
using Ixnedex.Host.Messages.Tip.Structures;

namespace Ixnedex.Host.Messages.Tip
{
	internal class LueUserInfoStrings_Response_UsersFieldDescriptor : FieldDescriptor<BoundedList<LueUserString>, LueUserInfoStringsResponse>
	{
		public LueUserInfoStrings_Response_UsersFieldDescriptor()
			: base("Users", "Users", "")
		{
		}

		public override IListFieldInfo GetListInfo()
		{
			// List metadata is supplied with all four arguments null.
			return new ListFieldInfo<LueUserString>(null, null, null, null);
		}

		public override BoundedList<LueUserString> GetValue(LueUserInfoStringsResponse parent)
		{
			return parent.Users;
		}

		public override void SetValue(LueUserInfoStringsResponse parent, BoundedList<LueUserString> value)
		{
			parent.Users = value;
		}
	}
}

/*
 * Contract for objects that pack and unpack themselves over binary streams per message type and
 * mask, skipping named fields.
 */
using System.IO;
using System.Reflection;

namespace AutoPacker
{
	public interface IAutoPackable
	{
		void SetIgnoreFields(params string[] fields);
		bool IsIgnoredField(System.Reflection.FieldInfo fi);
		void Pack(BinaryWriter b, MessageTypes t, MessageTypes mask);
		void Unpack(BinaryReader b, MessageTypes t, MessageTypes mask);
	}
}

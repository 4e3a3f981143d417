/*
 * Lets a type unpack itself, given the sender, message type and mask.
 */
using System.IO;

namespace AutoPacker
{
	public interface TkUnpackOverride
	{
		void Unpack(SendingUtil sender, BinaryReader b, MessageTypes t, MessageTypes mask);
	}
}

/*
 * Declares the handler signature CliBox uses to report each submitted command.
 */
using System;

namespace Utilities
{
	public delegate void ExecuteCommandHandler(Object pSender, string pCommand);
}

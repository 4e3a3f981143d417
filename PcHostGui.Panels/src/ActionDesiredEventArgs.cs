using System;

namespace PcHostGui.Panels
{
	/// <summary>
	/// Represents the arguments that pass with the ActionDesired event.
	/// </summary>
	public class ActionDesiredEventArgs : EventArgs
	{
		/// <summary>
		/// Action to execute.
		/// </summary>
		public Delegate Action
		{
			get;
			set;
		}

		/// <summary>
		/// Argument array to pass into the executed method
		/// </summary>
		public object[] Arguments
		{
			get;
			set;
		}

		/// <summary>
		/// If true, the action should be executed on the GUI thread.  If false,
		/// the action can be executed anywhere.
		/// </summary>
		public bool PerformOnGuiThread
		{
			get;
			set;
		}

		/// <summary>
		/// Only stores the three values and does not check them, so a null action or null argument
		/// array reaches the handler unchanged.
		/// </summary>
		public ActionDesiredEventArgs(Delegate action, object[] arguments, bool performOnGuiThread)
		{
			this.Action = action;
			this.Arguments = arguments;
			this.PerformOnGuiThread = performOnGuiThread;
		}
	}
}

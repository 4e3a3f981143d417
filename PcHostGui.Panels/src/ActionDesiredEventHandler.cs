namespace PcHostGui.Panels
{
	/// <summary>
	/// Handles a panel's request to run an action, see <see cref="TemplatedControl.ActionDesired"/>.
	/// </summary>
	public delegate void ActionDesiredEventHandler(object sender, ActionDesiredEventArgs e);
}

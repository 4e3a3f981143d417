/*
 * Base user control for panels that edit a DeviceTemplate: subclasses override Template and the
 * CanApply/CanRevert flags, and the base forwards apply and revert to that template only while it
 * is connected. Revert helpers use the template's Dirty and HasRevertedAtLeastOnce flags to choose
 * between a full template revert and a widget-only refresh. Deferred work goes to ActionDesired
 * subscribers, and navigation requests go out through NavigateToTemplateDesired.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using PcHostGui.Templates;
using Utilities;

namespace PcHostGui.Panels
{

	public class TemplatedControl : UserControl
	{
        public event ActionDesiredEventHandler ActionDesired;
	    public event SimpleEventHandler<DeviceTemplate> NavigateToTemplateDesired;

		public virtual bool CanApply { get { return false; } }
		public virtual bool CanRevert { get { return false; } }

		public TemplatedControl()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.SuspendLayout();
			this.ResumeLayout(false);
        }
        #endregion


        #region Public Properties
        public virtual DeviceTemplate Template { get { return null; } set { } }

		/// <summary>
		/// True only for a non-null template that has been reverted at least once and is dirty; a
		/// dirty template that was never reverted reports false.
		/// </summary>
		public virtual bool HasUnsavedChanges {
			get { return Template != null && Template.HasRevertedAtLeastOnce && Template.Dirty; }
		}

		public virtual StateManager StateManager {
			get {
				return _stateMan;
			}
			set {
				_stateMan = value;
			}
		}
		#endregion

		public virtual bool ShouldListenToChanges(DeviceTemplate setting)
		{
			// FirstClassDeviceTemplate instances are always ignored; any other template matches
			// only when it equals the current Template.
			return !(setting is FirstClassDeviceTemplate) && setting == Template;
		}


		public OltConnection Comm {
			get {
				if (Template != null) {
					return Template.Comm;
				}
				return null;
			}
		}

		public virtual void DoApply()
		{
			if (Template != null && Template.IsConnected)
				Template.Apply();
		}

		public virtual void DoRevert()
		{
			if (Template != null && Template.IsConnected)
				Template.Revert();
		}

		public virtual void RevertWidgets() { }
		public virtual void FinishConstruction() { }
		public virtual void UserViewStarted() { }
		public virtual void UserViewStopped() { }

		protected void RevertTemplateAndWidgets()
		{
			if (Template != null && Template.IsConnected) {
				// When the template revert returns false, the widgets are refreshed here instead.
				if (!Template.Revert()) {
					RevertWidgets();
				}
			}
		}
		/// <summary>
		/// Template must be non-null, because it is dereferenced without a check.
		/// </summary>
		protected void RevertIfDirty()
		{
			if (Template.Dirty)
				RevertTemplateAndWidgets();
			else
				RevertWidgets();
		}
		protected void RevertIfNeverReverted()
		{
			if (!Template.HasRevertedAtLeastOnce)
				RevertTemplateAndWidgets();
			else
				RevertWidgets();
		}


		/// <summary>
		/// Does nothing when there are no subscribers; guiThread is passed through to the event
		/// args.
		/// </summary>
		protected virtual void PostActionDesired(bool guiThread, Delegate action, object[] arguments)
		{
			if (ActionDesired != null) {
				ActionDesired(this, new ActionDesiredEventArgs(action, arguments, guiThread));
			}
		}

		protected virtual void PostActionDesired(bool guiThread, MethodInvoker action)
		{
			if (ActionDesired != null) {
				ActionDesired(this, new ActionDesiredEventArgs(action, new object[0], guiThread));
			}
		}

		protected virtual void PostActionDesired<T1>(bool guiThread, Action<T1> action, T1 arg1)
		{
			if (ActionDesired != null) {
				ActionDesired(this, new ActionDesiredEventArgs(action, new object[] { arg1 }, guiThread));
			}
		}

		protected delegate T InvokeWithReturnDelegate<T>();

		/// <summary>
		/// Runs the method directly on the UI thread, otherwise marshals it through Control.Invoke;
		/// the cast to Delegate selects the base overload so this method does not call itself.
		/// </summary>
		protected void Invoke(MethodInvoker method)
		{
			if (InvokeRequired) {
				Invoke(method as Delegate);
			} else {
				method();
			}
		}

		protected T Invoke<T>(InvokeWithReturnDelegate<T> method)
		{
			if (InvokeRequired) {
				return (T)Invoke(method as Delegate);
			} else {
				return method();
			}
		}

		protected void NavigateToTemplate(DeviceTemplate otherTemplate)
		{
			if (NavigateToTemplateDesired != null) NavigateToTemplateDesired.Invoke(this, new SimpleEventArgs<DeviceTemplate>(otherTemplate));
		}

	    private IContainer components;
        private StateManager _stateMan;
    }

}

using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace ButtonCtrl.Buttons
{
	/// <summary>
	/// Button that raises ButtonStateDown on every press and ButtonStateUp on every release.
	/// NotifyAction only names which of them a host wants; whoever relays them filters.
	/// </summary>
	public class CButton : System.Windows.Forms.Button
	{
		public enum ButtonAction
		{
			StateDown,
			StateUp,
			Both
		}

		private ButtonAction _NotifyAction = ButtonAction.Both;
		[Description("Button states the host is notified of")]
		[Category("Behavior")]
		[DefaultValue(ButtonAction.Both)]
		public ButtonAction NotifyAction
		{
			get { return _NotifyAction; }
			set { _NotifyAction = value; }
		}

		public event System.EventHandler ButtonStateDown;
		public event System.EventHandler ButtonStateUp;

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (ButtonStateDown != null)
			{
				ButtonStateDown(this, new EventArgs());
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (ButtonStateUp != null)
			{
				ButtonStateUp(this, new EventArgs());
			}
		}
	}
}

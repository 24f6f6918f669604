/*
 * Wraps a button-and-LED composite so it can be bound to two named parameters, one for the LED and
 * one for the button, each with a data type string that defaults to "bool". The constructor hooks
 * the inner button's down and up events and re-raises them from this control, with this control as
 * sender. A transition is re-raised only when the inner button's NotifyAction allows it.
 * DataDirection is fixed to ClientToServer.
 */
using System;
using ButtonIndicator;
using LedCtrl.Leds;
using ButtonCtrl.Buttons;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DataConnectionControls
{
	public class ButtonIndicatorDC : CButtonIndicator 
	{
		private string _LedParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string LedParamName
		{
			get { return _LedParamName; }
			set { _LedParamName = value; }
		}

		private string _LedDataType = "bool";
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string LedDataType
		{
			get { return _LedDataType; }
			set { _LedDataType = value; }
		}

		private string _ButtonParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string ButtonParamName
		{
			get { return _ButtonParamName; }
			set { _ButtonParamName = value; }
		}

		private string _ButtonDataType = "bool";
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string ButtonDataType
		{
			get { return _ButtonDataType; }
			set { _ButtonDataType = value; }
		}

		public DataDirectionType DataDirection
		{
			get { return DataDirectionType.ClientToServer; }
		}

		// Events here are combined
		public event System.EventHandler ButtonStateDown;
		public event System.EventHandler ButtonStateUp;
		/// <summary>
		/// cButton1 is dereferenced here, so it must already be non-null once the base constructor
		/// has finished.
		/// </summary>
		public ButtonIndicatorDC()
		{
			cButton1.ButtonStateDown += new EventHandler(ButtonIsDown);
			cButton1.ButtonStateUp += new EventHandler(ButtonIsUp);
		}

		private void ButtonIsDown(object sender, EventArgs e)
		{
			// Down is forwarded only when NotifyAction is StateDown or Both, so a button set to
			// StateUp raises nothing here; the null check skips raising when no handler is
			// attached.
			if (this.cButton1.NotifyAction == CButton.ButtonAction.StateDown ||
				this.cButton1.NotifyAction == CButton.ButtonAction.Both)
			{
				if (ButtonStateDown != null)
				{
					ButtonStateDown(this, new EventArgs());
				}
			}
		}

		private void ButtonIsUp(object sender, EventArgs e)
		{
			// Mirrors ButtonIsDown: up is forwarded only for StateUp or Both, so StateDown alone
			// suppresses it.
			if (this.cButton1.NotifyAction == CButton.ButtonAction.StateUp ||
				this.cButton1.NotifyAction == CButton.ButtonAction.Both)
			{
				if (ButtonStateUp != null)
				{
					ButtonStateUp(this, new EventArgs());
				}
			}
		}

		/// <summary>
		/// Flips the LED: Off becomes On, and any state other than Off becomes Off.
		/// </summary>
		private void ToggleLed()
		{
			if (this.cLed1.State == CLed.LedState.Off)
				SetLedState(true);
			else
				SetLedState(false);
		}

		private void SetLedState(bool state)
		{
			this.cLed1.State = state ? CLed.LedState.On : CLed.LedState.Off;
		}
	}
}

/*
 * Builds a form holding one of each data-connection control in a flow panel and plays the host's
 * part. Handlers on each control's events pass a parameter name and a value to Send, which prints
 * them to the console. Server-to-client values are set directly: the indicator's LED follows its
 * button, the LED follows the check box, and the metric radio button and the X limit switch are
 * checked at the end of the constructor, after every control has been added to the panel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ButtonCtrl.Buttons;
using LedCtrl.Leds;
using DataConnectionControls;

namespace Example
{
	/// <summary>
	/// One of each control on a form, with this program in the host's place: what the controls
	/// send is printed as "ParamName = value", and values are fed back to the server-to-client
	/// controls as a server would.
	/// </summary>
	public class ExampleForm : Form
	{
		static void Send(string paramName, object value)
		{
			// String concatenation calls ToString on the value, so a bool prints as True or False
			// and a null value leaves nothing after the equals sign.
			Console.WriteLine(paramName + " = " + value);
		}

		static void BindJog(CButton button, string paramName)
		{
			// Each direction sends true on press and false on release, so the parameter reads as
			// held for as long as the mouse is down. paramName is captured when BindJog runs, so a
			// later change to the control's name property does not change what is sent.
			button.ButtonStateDown += new EventHandler((s, e) => Send(paramName, true));
			button.ButtonStateUp += new EventHandler((s, e) => Send(paramName, false));
		}

		public ExampleForm()
		{
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			this.Text = "DataConnectionControls example";
			this.Size = new Size(560, 260);
			this.Controls.Add(panel);

			ButtonDC button = new ButtonDC();
			button.ParamName = "CycleStart";
			button.Text = "Cycle start";
			// Unlike BindJog, this reads button.ParamName at click time, so it always sends the
			// current name.
			button.Click += new EventHandler((s, e) => Send(button.ParamName, true));

			ButtonIndicatorDC indicator = new ButtonIndicatorDC();
			indicator.ButtonParamName = "Coolant";
			indicator.LedParamName = "CoolantOn";
			indicator.cButton1.Text = "Coolant";
			// The LED follows the button while it is held, as the server would echo it back.
			indicator.ButtonStateDown += new EventHandler((s, e) =>
			{
				Send(indicator.ButtonParamName, true);
				indicator.cLed1.State = CLed.LedState.On;
			});
			indicator.ButtonStateUp += new EventHandler((s, e) =>
			{
				Send(indicator.ButtonParamName, false);
				indicator.cLed1.State = CLed.LedState.Off;
			});

			LedDC led = new LedDC();
			led.ParamName = "SpindleOn";

			CheckBoxDC check = new CheckBoxDC();
			check.ParamName = "Spindle";
			check.Text = "Spindle";
			check.CheckedChanged += new EventHandler((s, e) =>
			{
				Send(check.ParamName, check.Checked);
				// The LED is lit when Checked differs from UseInverse: with UseInverse false,
				// checking gives On and unchecking gives Off; with UseInverse true, checking gives
				// Off and unchecking gives On.
				led.State = (check.Checked != led.UseInverse) ? CLed.LedState.On : CLed.LedState.Off;
			});

			JogStickDC jog = new JogStickDC();
			jog.ZPositiveParamName = "JogZPlus";
			jog.ZNegativeParamName = "JogZMinus";
			jog.XPositiveParamName = "JogXPlus";
			jog.XNegativeParamName = "JogXMinus";
			// These calls follow the four name assignments because BindJog copies each name at the
			// moment it is called.
			BindJog(jog.cButtonZPositive, jog.ZPositiveParamName);
			BindJog(jog.cButtonZNegative, jog.ZNegativeParamName);
			BindJog(jog.cButtonXPositive, jog.XPositiveParamName);
			BindJog(jog.cButtonXNegative, jog.XNegativeParamName);

			RadioButtonDC inch = new RadioButtonDC();
			inch.ParamName = "UnitsInch";
			inch.Text = "Inch";
			inch.HideIndicator = true;
			inch.TextAlign = ContentAlignment.MiddleCenter;
			RadioButtonDC metric = new RadioButtonDC();
			metric.ParamName = "UnitsMetric";
			metric.Text = "Metric";
			metric.HideIndicator = true;
			metric.TextAlign = ContentAlignment.MiddleCenter;

			SliderDC slider = new SliderDC();
			slider.ParamName = "FeedOverride";
			slider.ValueChanged += new EventHandler((s, e) => Send(slider.ParamName, slider.Value));

			SwitchSimCntrlDC limit = new SwitchSimCntrlDC();
			limit.ParamName = "LimitSwitchX";
			limit.ParamNameSimCntrl = "LimitSwitchXSim";
			limit.Text = "X limit";

			TextBoxDC feed = new TextBoxDC();
			feed.ParamName = "FeedRate";
			feed.UseDebounce = true;
			feed.DebounceValueChanged += new EventHandler((s, e) => Send(feed.ParamName, feed.Text));

			// FlowLayoutPanel places controls left to right in the order added, wrapping at its
			// edge, so this array sets the on-screen order.
			panel.Controls.AddRange(new Control[] { button, indicator, check, led, jog, inch, metric, slider, limit, feed });

			// Values from the server side.
			metric.Checked = true;
			limit.Checked = true;
		}

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}
}

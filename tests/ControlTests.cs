/*
 * Drives the data-connection controls without a user: Mouse invokes the protected mouse handlers
 * by reflection, Draw renders a control into a bitmap for pixel checks, and Pump runs the message
 * loop so timers can fire. Each test builds its own controls and asserts on event counts and
 * order, defaults, data directions, painted colours and debounce timing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ButtonCtrl.Buttons;
using LedCtrl.Leds;
using Xunit;
using DataConnectionControls;

// Windows Forms wants its controls and timers on one thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ControlTests
{
	// Raises a mouse press or release as Windows Forms would, through the protected handler.
	static void Mouse(Control control, string handler)
	{
		// The protected OnMouseDown or OnMouseUp is looked up by name on Control, and Invoke
		// dispatches virtually, so a CButton's override runs and raises its ButtonStateDown or
		// ButtonStateUp. The arguments describe one left click at (5,5).
		typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
	}

	static Bitmap Draw(Control control)
	{
		Bitmap bitmap = new Bitmap(control.Width, control.Height);
		control.DrawToBitmap(bitmap, new Rectangle(0, 0, control.Width, control.Height));
		return bitmap;
	}

	// Runs the message loop, so that Windows Forms timers tick, for the given milliseconds.
	static void Pump(int milliseconds)
	{
		// The loop checks the wall clock, so it can run one Sleep past the deadline, and a zero or
		// negative time processes no messages; each pass lets DoEvents handle whatever timer ticks
		// are queued.
		DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
		while (DateTime.Now < end)
		{
			Application.DoEvents();
			System.Threading.Thread.Sleep(5);
		}
	}

	[Fact]
	public void DataOnlyControlsReportDirectionsAndDefaults()
	{
		ButtonDC button = new ButtonDC();
		int clicks = 0;
		button.Click += new EventHandler(delegate { clicks++; });
		button.PerformClick();
		Assert.Equal(1, clicks);
		Assert.True(button.InchMetricNeeded);
		Assert.Equal(DataDirectionType.ClientToServer, button.DataDirection);

		SliderDC slider = new SliderDC();
		int moves = 0;
		slider.ValueChanged += new EventHandler(delegate { moves++; });
		slider.Value = 3;
		Assert.Equal(1, moves);
		Assert.Equal(DataDirectionType.ClientToServer, slider.DataDirection);

		LedDC led = new LedDC();
		Assert.False(led.UseInverse);
		Assert.Equal(DataDirectionType.ServerToClient, led.DataDirection);

		SwitchSimCntrlDC sw = new SwitchSimCntrlDC();
		Assert.Equal(SwitchSimFaultMode.ClearFault, sw.SwitchSimFaultMode);
		Assert.Equal(DataDirectionType.ServerToClient, sw.DataDirection);
	}

	[Fact]
	public void LedIsLitOnlyWhileOn()
	{
		LedDC led = new LedDC();
		Assert.Equal(Color.DarkGreen.ToArgb(), Draw(led).GetPixel(10, 10).ToArgb());
		led.State = CLed.LedState.On;
		Assert.Equal(Color.Lime.ToArgb(), Draw(led).GetPixel(10, 10).ToArgb());
	}

	[Fact]
	public void ButtonIndicatorRelaysPressesByNotifyAction()
	{
		ButtonIndicatorDC indicator = new ButtonIndicatorDC();
		List<string> seen = new List<string>();
		indicator.ButtonStateDown += new EventHandler(delegate(object s, EventArgs e) { Assert.Same(indicator, s); seen.Add("down"); });
		indicator.ButtonStateUp += new EventHandler(delegate(object s, EventArgs e) { Assert.Same(indicator, s); seen.Add("up"); });
		// Each round records the action's name, then presses and releases once. The expected
		// string shows what each setting lets through: StateDown relays only down, StateUp only
		// up, and Both relays down then up, each time with the indicator itself as sender.
		foreach (CButton.ButtonAction action in new CButton.ButtonAction[] { CButton.ButtonAction.StateDown, CButton.ButtonAction.StateUp, CButton.ButtonAction.Both })
		{
			indicator.cButton1.NotifyAction = action;
			seen.Add(action.ToString());
			Mouse(indicator.cButton1, "OnMouseDown");
			Mouse(indicator.cButton1, "OnMouseUp");
		}
		Assert.Equal("StateDown down StateUp up Both down up", string.Join(" ", seen.ToArray()));
	}

	[Fact]
	public void JogStickDirectionsRaiseTheirOwnEvents()
	{
		JogStickDC jog = new JogStickDC();
		List<string> seen = new List<string>();
		foreach (CButton button in new CButton[] { jog.cButtonZPositive, jog.cButtonZNegative, jog.cButtonXPositive, jog.cButtonXNegative })
		{
			// Copying into a local binds each pair of closures to its own iteration's button.
			CButton pressed = button;
			pressed.ButtonStateDown += new EventHandler(delegate(object s, EventArgs e) { Assert.Same(pressed, s); seen.Add(pressed.Text + " down"); });
			pressed.ButtonStateUp += new EventHandler(delegate(object s, EventArgs e) { Assert.Same(pressed, s); seen.Add(pressed.Text + " up"); });
			Mouse(pressed, "OnMouseDown");
			Mouse(pressed, "OnMouseUp");
		}
		Assert.Equal("Z+ down,Z+ up,Z- down,Z- up,X+ down,X+ up,X- down,X- up", string.Join(",", seen.ToArray()));
		Assert.Equal("bool", jog.XNegativeDataType);
	}

	[Fact]
	public void CheckBoxStateSetRaisesCheckedChanged()
	{
		CheckBoxDC box = new CheckBoxDC();
		int changes = 0;
		box.CheckedChanged += new EventHandler(delegate { changes++; });
		box.wStateSet(true);
		// The second call sets the value the box already has and is expected to raise nothing, so
		// the count stays at 1.
		box.wStateSet(true);
		Assert.True(box.Checked);
		Assert.Equal(1, changes);
	}

	// Checks two radio buttons in one parent, one after the other.
	static bool BothStayChecked(RadioButton first, RadioButton second)
	{
		// With the default AutoCheck, checking a plain RadioButton unchecks its siblings in the
		// same parent, so this returns true only when the second check leaves the first one set.
		Panel panel = new Panel();
		panel.Controls.AddRange(new Control[] { first, second });
		first.Checked = true;
		second.Checked = true;
		return first.Checked && second.Checked;
	}

	[Fact]
	public void SwitchesInOneParentKeepTheServersValue()
	{
		Assert.True(BothStayChecked(new SwitchSimCntrlDC(), new SwitchSimCntrlDC()));
		// Plain radio buttons in one parent uncheck each other.
		Assert.False(BothStayChecked(new RadioButton(), new RadioButton()));
	}

	[Fact]
	public void HiddenIndicatorRadioButtonPaintsABox()
	{
		Form form = new Form();
		form.BackColor = Color.White;
		RadioButtonDC radio = new RadioButtonDC();
		radio.Size = new Size(100, 20);
		radio.Text = "ab";
		form.Controls.Add(radio);
		form.Show();
		List<string> changed = new List<string>();
		radio.PropertyChanged += new PropertyChangedEventHandler(delegate(object s, PropertyChangedEventArgs e) { changed.Add(e.PropertyName); });
		int repaints = 0;
		radio.Invalidated += new InvalidateEventHandler(delegate { repaints++; });
		radio.HideIndicator = true;
		radio.TextAlign = ContentAlignment.MiddleRight;
		// This repeated TextAlign, with an unchanged value, is expected to add no second
		// notification, so only four names are listed.
		radio.TextAlign = ContentAlignment.MiddleRight;
		// Repaints are counted from here, so the 2 asserted below means one invalidation for each
		// colour setter.
		repaints = 0;
		radio.HiddenTextColor = Color.Blue;
		radio.HiddenBorderColor = Color.Red;
		Assert.Equal("HideIndicator TextAlign HiddenTextColor HiddenBorderColor", string.Join(" ", changed.ToArray()));
		Assert.Equal(2, repaints);

		radio.Checked = true;
		Bitmap bitmap = Draw(radio);
		// With Checked set, the inside at (10,10) is expected LimeGreen, and the bottom-right
		// pixel (99,19) of the 100 by 20 control carries HiddenBorderColor.
		Assert.Equal(Color.LimeGreen.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
		Assert.Equal(Color.Red.ToArgb(), bitmap.GetPixel(99, 19).ToArgb());
		// The text is drawn, right aligned, in HiddenTextColor.
		bool left = false, right = false;
		// The scan skips the one-pixel border. A pixel with blue above 128 and green below 128
		// counts as text, which excludes LimeGreen, whose green is 205, and Red, whose blue is 0.
		for (int x = 1; x < 99; x++)
			for (int y = 1; y < 19; y++)
				if (bitmap.GetPixel(x, y).B > 128 && bitmap.GetPixel(x, y).G < 128)
				{
					left |= x < 50;
					right |= x >= 50;
				}
		Assert.True(right && !left);

		radio.Checked = false;
		bitmap = Draw(radio);
		// Unchecked, the inside shows the form's white back colour, which the control inherits,
		// and the corner is expected DarkGray.
		Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(10, 10).ToArgb());
		Assert.Equal(Color.DarkGray.ToArgb(), bitmap.GetPixel(0, 0).ToArgb());
		form.Dispose();
	}

	[Fact]
	public void TextBoxDebouncesEditsWhileUseDebounceIsSet()
	{
		TextBoxDC box = new TextBoxDC();
		int settled = 0;
		box.DebounceValueChanged += new EventHandler(delegate { settled++; });
		box.UseDebounce = true;
		box.DebounceTime = 100;
		box.Text = "1";
		box.Text = "12";
		// 40 ms is under the 100 ms DebounceTime, so nothing may have fired yet; after 300 more ms
		// the two edits must have produced one event, not two.
		Pump(40);
		Assert.Equal(0, settled);
		Pump(300);
		Assert.Equal(1, settled);

		// Turning UseDebounce off cancels the pending one, and later edits start none.
		box.Text = "123";
		box.UseDebounce = false;
		box.Text = "1234";
		Pump(300);
		Assert.Equal(1, settled);

		// Disposing twice checks that a second Dispose does not throw.
		box.Dispose();
		box.Dispose();
	}
}

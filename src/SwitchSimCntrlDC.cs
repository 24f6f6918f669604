/*
 * Defines the fault modes a simulated switch can be put in. It also defines a radio button that
 * carries two parameter keys, one for the switch and one for its sim control, plus a data type and
 * the current fault mode, which starts at ClearFault. DataDirection is fixed to ServerToClient.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DataConnectionControls
{
	public enum SwitchSimFaultMode
	{
		ClearFault = 0,
		ForceHigh = 1,
		ForceLow = 2,
		LatchNextHigh = 3,
		LatchNextLow = 4,
		Invert = 5
	}

	public class SwitchSimCntrlDC : System.Windows.Forms.RadioButton 
	{
		public SwitchSimCntrlDC()
		{
			// With AutoCheck off, clicking does not change Checked, so the checked state changes
			// only when code sets it.
			this.AutoCheck = false;
		}

		private string _ParamName;
		[Description("NamedParameter Key for Switch")]
		[Category("Data")]
		public string ParamName
		{
			get { return _ParamName; }
			set { _ParamName = value; }
		}

		private string _DataType;
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string DataType
		{
			get { return _DataType; }
			set { _DataType = value; }
		}

		private string _ParamNameSimCntrl;
		[Description("NamedParameter key for Sim Control")]
		[Category("Data")]
		public string ParamNameSimCntrl
		{
			get { return _ParamNameSimCntrl; }
			set { _ParamNameSimCntrl = value; }
		}

		public DataDirectionType DataDirection
		{
			get { return DataDirectionType.ServerToClient; }
		}

		private SwitchSimFaultMode _SwitchSimFaultMode = SwitchSimFaultMode.ClearFault;
		[Description("SwitchSimFaultState")]
		[Category("Data")]
		public SwitchSimFaultMode SwitchSimFaultMode
		{
			get { return _SwitchSimFaultMode; }
			set { _SwitchSimFaultMode = value; }
		}
	}
}

/*
 * Extends the WinForms CheckBox with a designer-editable parameter key and data type string;
 * DataDirection is fixed to ClientToServer.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;

namespace DataConnectionControls
{
	public class CheckBoxDC : System.Windows.Forms.CheckBox 
	{
		private string _ParamName;
		[Description("NamedParameter Key String")]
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

		public DataDirectionType DataDirection
		{
			get { return DataDirectionType.ClientToServer; }
		}

		/// <summary>
		/// Sets Checked directly, which in WinForms raises CheckedChanged only when the value
		/// actually changes, so setting the same value twice raises it once.
		/// </summary>
		public void wStateSet(bool val)
		{
			this.Checked = val;
		}
	}
}

/*
 * Extends the jog-stick control with four independent parameter bindings, one for each of positive
 * Z, negative Z, positive X and negative X. Each binding pairs a key string with a data type
 * string. All four data types default to "bool". Only the settings live here: the class declares
 * no events, logic or DataDirection of its own.
 */
using System;
using ButtonIndicator;
using LedCtrl;
using ButtonCtrl;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using JogStick;

namespace DataConnectionControls
{
	public class JogStickDC : CJogStick
	{
		/// <summary>
		/// The four key names start null, so a stick placed in the designer has no bindings until
		/// each direction is given a key.
		/// </summary>
		private string _ZPositiveParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string ZPositiveParamName
		{
			get { return _ZPositiveParamName; }
			set { _ZPositiveParamName = value; }
		}

		private string _ZNegativeParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string ZNegativeParamName
		{
			get { return _ZNegativeParamName; }
			set { _ZNegativeParamName = value; }
		}

		private string _XPositiveParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string XPositiveParamName
		{
			get { return _XPositiveParamName; }
			set { _XPositiveParamName = value; }
		}

		private string _XNegativeParamName;
		[Description("NamedParameter Key String")]
		[Category("Data")]
		public string XNegativeParamName
		{
			get { return _XNegativeParamName; }
			set { _XNegativeParamName = value; }
		}

		/// <summary>
		/// Data types default to "bool", unlike the keys, so a newly placed stick needs only its
		/// keys filled in.
		/// </summary>
		private string _ZPositiveDataType = "bool";
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string ZPositiveDataType
		{
			get { return _ZPositiveDataType; }
			set { _ZPositiveDataType = value; }
		}

		private string _ZNegativeDataType = "bool";
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string ZNegativeDataType
		{
			get { return _ZNegativeDataType; }
			set { _ZNegativeDataType = value; }
		}

		private string _XPositiveDataType = "bool";
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string XPositiveDataType
		{
			get { return _XPositiveDataType; }
			set { _XPositiveDataType = value; }
		}

		private string _XNegativeDataType = "bool";
		[Description("NamedParameter Data Type")]
		[Category("Data")]
		public string XNegativeDataType
		{
			get { return _XNegativeDataType; }
			set { _XNegativeDataType = value; }
		}
	}
}

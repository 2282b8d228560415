/*
 * Drives a license test window that calls into a native library through P/Invoke. The constructor
 * builds the controls first, then calls the native Initialize, and shows the message of any thrown
 * exception in a message box so construction still completes. Ticking the first check box requests
 * a feature checkout and colours its picture box by the result, while unticking it checks a
 * feature back in.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace IxnoNia
{
	public partial class FormTestLic : Form
	{
		const string SIGMALIB = "FlexDll.dll";

		public FormTestLic()
		{
			InitializeComponent();
			try
			{
				Initialize();
			}
			catch (Exception er)
			{
				MessageBox.Show(er.Message);
			}
		}

		private void checkBoxF1_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBoxF1.Checked == true)
			{
				this.Cursor = Cursors.WaitCursor;
				// The native call writes its message into this buffer of capacity 200; a return
				// code of zero is treated as success.
				StringBuilder StrBMsg = new StringBuilder(200);
				int rc = CheckOut("GDFOcx", StrBMsg);
				if (rc == 0)
				{
					pictureBoxF1.BackColor = Color.Lime;
					labelFlexMsgs.Text = StrBMsg.ToString();
				}
				else
				{
					// Clearing the box raises CheckedChanged again, so the unchecked branch runs
					// before the next lines, which then show the failure.
					checkBoxF1.Checked = false;
					pictureBoxF1.BackColor = Color.Red;
					labelFlexMsgs.Text = "GDFOcx not checked out.";
				}
				this.Cursor = Cursors.Default;
			}
			else
			{
				CheckIn("polygel");
				pictureBoxF1.BackColor = Color.LightGray;
				labelFlexMsgs.Text = "polygel checked in.";
			}
		}

		/// <summary>
		/// Each import uses the C calling convention and returns an int status code.
		/// </summary>
		[DllImport(SIGMALIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int Initialize();

		[DllImport(SIGMALIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CheckOut(string FeatureName, StringBuilder OutMsg);

		[DllImport(SIGMALIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CheckIn(string FeatureName);

		[DllImport(SIGMALIB, CallingConvention = CallingConvention.Cdecl)]
		public static extern int CleanUp();
	}
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace Drabetra
{
	// Cell edit dialog behind Form1.mt: modeI 0 set, 1 add, 2 add percent
	public class MapEditForm : Form
	{
		public bool returnB;
		public int modeI, returnV;
		NumericUpDown numericUpDownValue = new NumericUpDown { Bounds = new Rectangle(10, 40, 120, 20), Minimum = -1000, Maximum = 1000 };
		RadioButton[] radioButtonMode = new RadioButton[3];

		public MapEditForm()
		{
			Text = "Edit";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(220, 110);
			string[] t = { "=", "+", "+ %" };
			for (int i = 0; i < 3; i++)
			{
				radioButtonMode[i] = new RadioButton { Text = t[i], Bounds = new Rectangle(10 + i * 65, 10, 60, 20) };
				Controls.Add(radioButtonMode[i]);
			}
			radioButtonMode[0].Checked = true;
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(50, 75, 75, 25) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(135, 75, 75, 25) };
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { numericUpDownValue, ok, cancel });
		}

		// MAP cells are entered as coefficients (returnV in hundredths), temperatures and percents as whole numbers
		public new DialogResult ShowDialog()
		{
			numericUpDownValue.DecimalPlaces = Form1.FL_TempTable ? 0 : 2;
			ActiveControl = numericUpDownValue;
			DialogResult r = base.ShowDialog();
			returnB = r == DialogResult.OK;
			modeI = radioButtonMode[1].Checked ? 1 : radioButtonMode[2].Checked ? 2 : 0;
			returnV = (int)Math.Round(numericUpDownValue.Value * (Form1.FL_TempTable || modeI == 2 ? 1 : 100));
			return r;
		}
	}
}

using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace Drabetra
{
	// COM port and language chooser behind Form1.ps
	public class PortSettingsForm : Form
	{
		// the SelLang row order of SetNames
		public static readonly string[] Names = { "Български", "English", "Serbian", "Hungarian", "Macedonian", "Italiano", "ภาษาไทย", "Turkce", "Русский", "Deutsch", "Finnish", "Español", "Português", "Français", "زواج", "Ελληνικά", "Romana", "Lietuvių" };
		public string pName, lName;
		ComboBox comboBoxPort = new ComboBox { Bounds = new Rectangle(10, 10, 240, 21) };
		ComboBox comboBoxLang = new ComboBox { Bounds = new Rectangle(10, 40, 240, 21), DropDownStyle = ComboBoxStyle.DropDownList };

		public PortSettingsForm()
		{
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(260, 110);
			comboBoxLang.Items.AddRange(Names);
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(90, 75, 75, 25) };
			Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(175, 75, 75, 25) };
			AcceptButton = ok;
			CancelButton = cancel;
			Controls.AddRange(new Control[] { comboBoxPort, comboBoxLang, ok, cancel });
		}

		// starts on pName/lName and keeps them unless OK is pressed
		public new DialogResult ShowDialog()
		{
			Text = Form1.Languages[Form1.SelLang, 13];
			comboBoxPort.Items.Clear();
			comboBoxPort.Items.AddRange(SerialPort.GetPortNames());
			comboBoxPort.Text = pName;
			comboBoxLang.SelectedItem = lName;
			DialogResult r = base.ShowDialog();
			if (r == DialogResult.OK)
			{
				pName = comboBoxPort.Text;
				lName = (string)comboBoxLang.SelectedItem ?? lName;
			}
			return r;
		}
	}
}

// Small stand-in for the outside control library DropDownContainer (a read-only text box with a drop-down area
// holding the choice controls), written from this program's callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DropDownContainer
{
	public class DropDownContainer : UserControl
	{
		public delegate void TextBoxChangedEventHandler(object sender);
		public event TextBoxChangedEventHandler TextBoxChanged;

		readonly TextBox box = new TextBox();
		readonly Button drop = new Button();
		readonly Panel area = new Panel();

		public DropDownContainer()
		{
			box.ReadOnly = true;
			box.BackColor = SystemColors.Window;
			box.Dock = DockStyle.Fill;
			drop.Dock = DockStyle.Right;
			drop.Width = 24;
			drop.Text = "v";
			area.BorderStyle = BorderStyle.FixedSingle;
			area.BackColor = SystemColors.Window;
			area.Visible = false;
			box.Click += Toggle;
			drop.Click += Toggle;
			Controls.Add(box);
			Controls.Add(drop);
		}

		// The designer adds the choice controls to this control; they are moved into the drop-down area.
		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control != box && e.Control != drop) area.Controls.Add(e.Control);
		}

		public override string Text
		{
			get { return box.Text; }
			set
			{
				if (value == null) value = "";
				if (box.Text == value) return;
				box.Text = value;
				if (TextBoxChanged != null) TextBoxChanged(this);
			}
		}

		void Toggle(object sender, EventArgs e)
		{
			if (area.Visible) { CloseDropDown(); return; }
			Form f = FindForm();
			if (f == null) return;
			if (area.Parent != f) f.Controls.Add(area);
			area.Visible = true;
			int w = Width, h = 0;
			foreach (Control c in area.Controls)
				if (c.Visible) { w = Math.Max(w, c.Right); h = Math.Max(h, c.Bottom); }
			Point p = f.PointToClient(PointToScreen(new Point(0, Height)));
			area.Bounds = new Rectangle(p.X, p.Y, w + 2, h + 2);
			area.BringToFront();
		}

		public void CloseDropDown()
		{
			area.Visible = false;
		}
	}
}

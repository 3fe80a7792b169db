// Stand-in for the host editor's driver base library, which can't be had: the host's common serial-port
// panel, laid out in code, under the control names that drivers look up.
using System.Drawing;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class PortSIOControl : DriverControl
	{
		public PortSIOControl()
		{
			Size = new Size(430, 290);
			AddRadios("panel1", "lbSIOType", "SIO type", 8, "rdRS232c", "RS232C", "rdRS422_2", "RS422 2-wire", "rdRS422_4", "RS422 4-wire");
			Add<Label>(this, "lbSpeed", "Speed", 8, 40, 90);
			var speed = Add<ComboBox>(this, "cbSpeed", "", 100, 36, 100);
			speed.DropDownStyle = ComboBoxStyle.DropDownList;
			speed.Items.AddRange(new object[] { "2400", "4800", "9600", "19200", "38400" });
			AddRadios("panel2", "lbLength", "Data length", 64, "rdLength7", "7", "rdLength8", "8");
			AddRadios("panel3", "lbParity", "Parity", 92, "rdParityNone", "None", "rdParityEven", "Even", "rdParityOdd", "Odd");
			AddRadios("panel4", "lbStop", "Stop bits", 120, "rdStop1", "1", "rdStop2", "2");
			AddRadios("panel5", "lbFlow", "Flow control", 148, "rdFlowNone", "None", "rdFlowXONXOFF", "XON/XOFF", "rdFlowEr", "ER");
			AddSpin("udTimeout", "lbTimeout", "Timeout", 176);
			AddSpin("udRetry", "lbRetry", "Retry", 204);
			AddSpin("udTxWait", "lbTxWait", "Send wait", 232);
			AddSpin("udStation", "lbStation", "Station", 260);
			Add<Button>(this, "bnDefault", "Default", 355, 267, 75).Click += (sender, e) => SetDefaultValue(true);
		}

		private void AddRadios(string panelName, string labelName, string title, int y, params string[] namesAndTexts)
		{
			Add<Label>(this, labelName, title, 8, y + 4, 90);
			var panel = Add<Panel>(this, panelName, "", 100, y, 320);
			panel.Height = 24;
			for (int i = 0; i < namesAndTexts.Length; i += 2)
			{
				Add<RadioButton>(panel, namesAndTexts[i], namesAndTexts[i + 1], i / 2 * 100, 0, 100);
			}
		}

		private void AddSpin(string name, string labelName, string title, int y)
		{
			Add<Label>(this, labelName, title, 8, y + 4, 90);
			Add<NumericUpDown>(this, name, "0", 100, y, 60).Maximum = 999;
		}

		private static T Add<T>(Control parent, string name, string text, int x, int y, int width) where T : Control, new()
		{
			var control = new T { Name = name, Text = text, Location = new Point(x, y), Width = width };
			parent.Controls.Add(control);
			return control;
		}
	}
}

// Stand-in for the host editor's driver base library, which can't be had: the base of a driver's settings
// panel, which exchanges its controls with the driver's settings store by key.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BradeVel.BaseClasses.EditDriver
{
	public class DriverControl : UserControl, IDriverControl
	{
		/// <summary>Summary titles by key, in the order they were set.</summary>
		protected OrderedDictionary m_TitleTbl = new OrderedDictionary();

		// The keys that a load has exchanged, and the control that shows each (for radios, the checked one).
		private readonly HashSet<string> m_Keys = new HashSet<string>();
		private readonly Dictionary<string, Control> m_Shown = new Dictionary<string, Control>();

		public DriverAPIs DriverAPIs { get; set; }

		public string Group { get; set; }

		public event EventHandler Closed;

		public virtual uint DoDataExchange(bool bSave)
		{
			return 0;
		}

		/// <summary>The control of that name anywhere inside the panel, or null.</summary>
		public Control ControlGet(string name)
		{
			return Controls.Find(name, true).FirstOrDefault();
		}

		public void ControlEnable(string name, bool enable)
		{
			ControlGet(name).Enabled = enable;
		}

		public void ControlShow(string name, bool show)
		{
			ControlGet(name).Visible = show;
		}

		/// <summary>For a spin box, whether its typed text is a number within its range.</summary>
		public virtual bool CheckSpin(object sender)
		{
			var spin = sender as NumericUpDown;
			decimal typed;
			return spin == null || (decimal.TryParse(spin.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out typed)
				&& typed >= spin.Minimum && typed <= spin.Maximum);
		}

		protected void DDX_Radio(bool bSave, string name, string key, string value)
		{
			var radio = (RadioButton)ControlGet(name);
			if (bSave)
			{
				if (radio.Checked)
				{
					DriverAPIs.Values[key] = value;
				}
				return;
			}
			if (Stored(key) == value)
			{
				radio.Checked = true;
			}
			if (radio.Checked)
			{
				m_Shown[key] = radio;
			}
		}

		protected void DDX_Combo(bool bSave, string name, string key, string[] values)
		{
			DDX_Combo(bSave, (ComboBox)ControlGet(name), key, values);
		}

		protected void DDX_Combo(bool bSave, ComboBox combo, string key, string[] values)
		{
			if (bSave)
			{
				if (combo.SelectedIndex >= 0)
				{
					DriverAPIs.Values[key] = values[combo.SelectedIndex];
				}
				return;
			}
			int index = Array.IndexOf(values, Stored(key));
			if (index >= 0)
			{
				combo.SelectedIndex = index;
			}
			m_Shown[key] = combo;
		}

		protected void DDX_Text(bool bSave, string name, string key)
		{
			DDX_Text(bSave, ControlGet(name), key);
		}

		protected void DDX_Text(bool bSave, Control control, string key)
		{
			var spin = control as NumericUpDown;
			if (bSave)
			{
				if (spin == null)
				{
					DriverAPIs.Values[key] = control.Text;
				}
				else if (CheckSpin(spin))
				{
					DriverAPIs.Values[key] = spin.Value.ToString(CultureInfo.InvariantCulture);
				}
				return;
			}
			string stored = Stored(key);
			if (stored != null && spin != null)
			{
				spin.Value = Math.Min(Math.Max(decimal.Parse(stored, CultureInfo.InvariantCulture), spin.Minimum), spin.Maximum);
			}
			else if (stored != null)
			{
				control.Text = stored;
			}
			m_Shown[key] = control;
		}

		/// <summary>Loads the panel and gives a line "title: shown value" for each titled key.</summary>
		public string GetSummary()
		{
			DoDataExchange(false);
			var lines = new List<string>();
			foreach (DictionaryEntry title in m_TitleTbl)
			{
				Control shown;
				lines.Add(string.Format("{0}: {1}", title.Value, m_Shown.TryGetValue((string)title.Key, out shown) ? shown.Text : ""));
			}
			return string.Join(Environment.NewLine, lines);
		}

		/// <summary>Sets the panel's keys back to the host's defaults; with bUpdate, shows them.</summary>
		public void SetDefaultValue(bool bUpdate)
		{
			string value;
			foreach (string key in m_Keys)
			{
				if (DriverAPIs.Defaults.TryGetValue(key, out value))
				{
					DriverAPIs.Values[key] = value;
				}
			}
			if (bUpdate)
			{
				DoDataExchange(false);
			}
		}

		protected void PerformClosed(object sender, EventArgs e)
		{
			if (Closed != null)
			{
				Closed(sender, e);
			}
		}

		// The stored value of a key, or null; notes the key as one that the panel exchanges.
		private string Stored(string key)
		{
			string value;
			m_Keys.Add(key);
			return DriverAPIs.Values.TryGetValue(key, out value) ? value : null;
		}
	}
}

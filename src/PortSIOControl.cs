/*
 * Adapts an inherited serial-port settings panel: it cuts the speed list to two entries, disables
 * or hides inherited controls, and adds source ID and maximum ID spinners. DoDataExchange moves
 * values between named controls and "[sio]" tags in either direction. On save, numeric values
 * outside their ranges are not written. Whenever the maximum ID changes, whether through its
 * ValueChanged event or through CheckSpin, it becomes the upper limit of the source ID spinner.
 */
using System;
using BradeVel.BaseClasses.EditDriver;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace BradeVel.Drivers.ROCDH485
{
	/// <summary>
	/// Forms のサマリの説明です
	/// </summary>
	public class PortSIOControl : BradeVel.BaseClasses.EditDriver.PortSIOControl
	{
		private System.Windows.Forms.NumericUpDown udSourceID;
		private System.Windows.Forms.Label lbSourceID;
		private System.Windows.Forms.GroupBox groupDH485Protocol;
		private System.Windows.Forms.NumericUpDown udMaximumID;
		private System.Windows.Forms.Label lbMaximumID;
		#region Windows フォーム デザイナで生成されたコード
		private System.ComponentModel.IContainer components;
		public PortSIOControl()
		{
			// Windows フォーム デザイナ サポートに必要です。
			InitializeComponent();
			{
				// The new items are listed in the same order as the codes "0096" and "0192" passed
				// to DDX_Combo in DoDataExchange.
				var combo = (System.Windows.Forms.ComboBox)this.ControlGet("cbSpeed");
				combo.Items.Clear();
				combo.Items.AddRange(new object[] {
				 "9600", "19200"});
			}
			this.ControlEnable("rdRS422_4", false);
			this.ControlEnable("panel2", false);
			this.ControlEnable("lbLength", false);
			this.ControlEnable("panel3", false);
			this.ControlEnable("lbParity", false);
			this.ControlEnable("panel4", false);
			this.ControlEnable("lbStop", false);
			this.ControlEnable("rdFlowXONXOFF", false);
			this.ControlShow("lbStation", false);
			this.ControlShow("udStation", false);
			{
				// Places the default button in the bottom-right corner, using the size
				// InitializeComponent set; e.g. a 400x300 panel with a 75x23 button gives (325,
				// 277).
				var defaultButton = (System.Windows.Forms.Button)this.ControlGet("bnDefault");
				defaultButton.Location = new System.Drawing.Point(this.Size.Width - defaultButton.Size.Width, this.Size.Height - defaultButton.Size.Height);
			}
			// The keys match the tag strings that DoDataExchange uses for the two new spinners, so
			// each tag is paired with its resource-loaded caption.
			m_TitleTbl[string.Format("[sio],{0}", "sourceid")] = lbSourceID.Text;
			m_TitleTbl[string.Format("[sio],{0}", "maximumid")] = lbMaximumID.Text;
		}
		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PortSIOControl));
			this.groupDH485Protocol = new System.Windows.Forms.GroupBox();
			this.udMaximumID = new System.Windows.Forms.NumericUpDown();
			this.lbMaximumID = new System.Windows.Forms.Label();
			this.udSourceID = new System.Windows.Forms.NumericUpDown();
			this.lbSourceID = new System.Windows.Forms.Label();
			this.groupDH485Protocol.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.udMaximumID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.udSourceID)).BeginInit();
			this.SuspendLayout();
			// groupDH485Protocol
			this.groupDH485Protocol.AccessibleDescription = resources.GetString("groupDH485Protocol.AccessibleDescription");
			this.groupDH485Protocol.AccessibleName = resources.GetString("groupDH485Protocol.AccessibleName");
			this.groupDH485Protocol.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupDH485Protocol.Anchor")));
			this.groupDH485Protocol.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupDH485Protocol.BackgroundImage")));
			this.groupDH485Protocol.Controls.Add(this.udMaximumID);
			this.groupDH485Protocol.Controls.Add(this.lbMaximumID);
			this.groupDH485Protocol.Controls.Add(this.udSourceID);
			this.groupDH485Protocol.Controls.Add(this.lbSourceID);
			this.groupDH485Protocol.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupDH485Protocol.Dock")));
			this.groupDH485Protocol.Enabled = ((bool)(resources.GetObject("groupDH485Protocol.Enabled")));
			this.groupDH485Protocol.Font = ((System.Drawing.Font)(resources.GetObject("groupDH485Protocol.Font")));
			this.groupDH485Protocol.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupDH485Protocol.ImeMode")));
			this.groupDH485Protocol.Location = ((System.Drawing.Point)(resources.GetObject("groupDH485Protocol.Location")));
			this.groupDH485Protocol.Name = "groupDH485Protocol";
			this.groupDH485Protocol.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupDH485Protocol.RightToLeft")));
			this.groupDH485Protocol.Size = ((System.Drawing.Size)(resources.GetObject("groupDH485Protocol.Size")));
			this.groupDH485Protocol.TabIndex = ((int)(resources.GetObject("groupDH485Protocol.TabIndex")));
			this.groupDH485Protocol.TabStop = false;
			this.groupDH485Protocol.Text = resources.GetString("groupDH485Protocol.Text");
			this.groupDH485Protocol.Visible = ((bool)(resources.GetObject("groupDH485Protocol.Visible")));
			// udMaximumID
			this.udMaximumID.AccessibleDescription = resources.GetString("udMaximumID.AccessibleDescription");
			this.udMaximumID.AccessibleName = resources.GetString("udMaximumID.AccessibleName");
			this.udMaximumID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udMaximumID.Anchor")));
			this.udMaximumID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udMaximumID.Dock")));
			this.udMaximumID.Enabled = ((bool)(resources.GetObject("udMaximumID.Enabled")));
			this.udMaximumID.Font = ((System.Drawing.Font)(resources.GetObject("udMaximumID.Font")));
			this.udMaximumID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udMaximumID.ImeMode")));
			this.udMaximumID.Location = ((System.Drawing.Point)(resources.GetObject("udMaximumID.Location")));
			this.udMaximumID.Maximum = new decimal(new int[] {
				31,
				0,
				0,
				0});
			this.udMaximumID.Name = "udMaximumID";
			this.udMaximumID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udMaximumID.RightToLeft")));
			this.udMaximumID.Size = ((System.Drawing.Size)(resources.GetObject("udMaximumID.Size")));
			this.udMaximumID.TabIndex = ((int)(resources.GetObject("udMaximumID.TabIndex")));
			this.udMaximumID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udMaximumID.TextAlign")));
			this.udMaximumID.ThousandsSeparator = ((bool)(resources.GetObject("udMaximumID.ThousandsSeparator")));
			this.udMaximumID.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udMaximumID.UpDownAlign")));
			this.udMaximumID.Value = new decimal(new int[] {
				31,
				0,
				0,
				0});
			this.udMaximumID.Visible = ((bool)(resources.GetObject("udMaximumID.Visible")));
			this.udMaximumID.ValueChanged += new System.EventHandler(this.udMaximumID_ValueChanged);
			// lbMaximumID
			this.lbMaximumID.AccessibleDescription = resources.GetString("lbMaximumID.AccessibleDescription");
			this.lbMaximumID.AccessibleName = resources.GetString("lbMaximumID.AccessibleName");
			this.lbMaximumID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbMaximumID.Anchor")));
			this.lbMaximumID.AutoSize = ((bool)(resources.GetObject("lbMaximumID.AutoSize")));
			this.lbMaximumID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbMaximumID.Dock")));
			this.lbMaximumID.Enabled = ((bool)(resources.GetObject("lbMaximumID.Enabled")));
			this.lbMaximumID.Font = ((System.Drawing.Font)(resources.GetObject("lbMaximumID.Font")));
			this.lbMaximumID.Image = ((System.Drawing.Image)(resources.GetObject("lbMaximumID.Image")));
			this.lbMaximumID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMaximumID.ImageAlign")));
			this.lbMaximumID.ImageIndex = ((int)(resources.GetObject("lbMaximumID.ImageIndex")));
			this.lbMaximumID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbMaximumID.ImeMode")));
			this.lbMaximumID.Location = ((System.Drawing.Point)(resources.GetObject("lbMaximumID.Location")));
			this.lbMaximumID.Name = "lbMaximumID";
			this.lbMaximumID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbMaximumID.RightToLeft")));
			this.lbMaximumID.Size = ((System.Drawing.Size)(resources.GetObject("lbMaximumID.Size")));
			this.lbMaximumID.TabIndex = ((int)(resources.GetObject("lbMaximumID.TabIndex")));
			this.lbMaximumID.Text = resources.GetString("lbMaximumID.Text");
			this.lbMaximumID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbMaximumID.TextAlign")));
			this.lbMaximumID.Visible = ((bool)(resources.GetObject("lbMaximumID.Visible")));
			// udSourceID
			this.udSourceID.AccessibleDescription = resources.GetString("udSourceID.AccessibleDescription");
			this.udSourceID.AccessibleName = resources.GetString("udSourceID.AccessibleName");
			this.udSourceID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udSourceID.Anchor")));
			this.udSourceID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udSourceID.Dock")));
			this.udSourceID.Enabled = ((bool)(resources.GetObject("udSourceID.Enabled")));
			this.udSourceID.Font = ((System.Drawing.Font)(resources.GetObject("udSourceID.Font")));
			this.udSourceID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udSourceID.ImeMode")));
			this.udSourceID.Location = ((System.Drawing.Point)(resources.GetObject("udSourceID.Location")));
			this.udSourceID.Maximum = new decimal(new int[] {
				31,
				0,
				0,
				0});
			this.udSourceID.Name = "udSourceID";
			this.udSourceID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udSourceID.RightToLeft")));
			this.udSourceID.Size = ((System.Drawing.Size)(resources.GetObject("udSourceID.Size")));
			this.udSourceID.TabIndex = ((int)(resources.GetObject("udSourceID.TabIndex")));
			this.udSourceID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udSourceID.TextAlign")));
			this.udSourceID.ThousandsSeparator = ((bool)(resources.GetObject("udSourceID.ThousandsSeparator")));
			this.udSourceID.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udSourceID.UpDownAlign")));
			this.udSourceID.Visible = ((bool)(resources.GetObject("udSourceID.Visible")));
			// lbSourceID
			this.lbSourceID.AccessibleDescription = resources.GetString("lbSourceID.AccessibleDescription");
			this.lbSourceID.AccessibleName = resources.GetString("lbSourceID.AccessibleName");
			this.lbSourceID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSourceID.Anchor")));
			this.lbSourceID.AutoSize = ((bool)(resources.GetObject("lbSourceID.AutoSize")));
			this.lbSourceID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSourceID.Dock")));
			this.lbSourceID.Enabled = ((bool)(resources.GetObject("lbSourceID.Enabled")));
			this.lbSourceID.Font = ((System.Drawing.Font)(resources.GetObject("lbSourceID.Font")));
			this.lbSourceID.Image = ((System.Drawing.Image)(resources.GetObject("lbSourceID.Image")));
			this.lbSourceID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceID.ImageAlign")));
			this.lbSourceID.ImageIndex = ((int)(resources.GetObject("lbSourceID.ImageIndex")));
			this.lbSourceID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSourceID.ImeMode")));
			this.lbSourceID.Location = ((System.Drawing.Point)(resources.GetObject("lbSourceID.Location")));
			this.lbSourceID.Name = "lbSourceID";
			this.lbSourceID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSourceID.RightToLeft")));
			this.lbSourceID.Size = ((System.Drawing.Size)(resources.GetObject("lbSourceID.Size")));
			this.lbSourceID.TabIndex = ((int)(resources.GetObject("lbSourceID.TabIndex")));
			this.lbSourceID.Text = resources.GetString("lbSourceID.Text");
			this.lbSourceID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSourceID.TextAlign")));
			this.lbSourceID.Visible = ((bool)(resources.GetObject("lbSourceID.Visible")));
			// PortSIOControl
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.groupDH485Protocol);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "PortSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			this.Controls.SetChildIndex(this.groupDH485Protocol, 0);
			this.groupDH485Protocol.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.udMaximumID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.udSourceID)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
		/// <summary>タグエディタ用のダイアログ交換</summary>
		public override uint DoDataExchange(bool bSave)
		{
			//[sio] タグ群の交換
			DDX_Radio(bSave, "rdRS232c", string.Format("[sio],{0}", "siotype"), "1");
			// These three radios share the "siotype" tag and are told apart by the values 1, 2 and
			// 4.
			DDX_Radio(bSave, "rdRS422_2", string.Format("[sio],{0}", "siotype"), "2");
			DDX_Radio(bSave, "rdRS422_4", string.Format("[sio],{0}", "siotype"), "4");
			DDX_Combo(bSave, "cbSpeed", string.Format("[sio],{0}", "speed"),
				new string[] { "0096", "0192" });
			DDX_Radio(bSave, "rdLength7", string.Format("[sio],{0}", "length"), "1");
			DDX_Radio(bSave, "rdLength8", string.Format("[sio],{0}", "length"), "2");
			DDX_Radio(bSave, "rdParityNone", string.Format("[sio],{0}", "parity"), "1");
			DDX_Radio(bSave, "rdParityEven", string.Format("[sio],{0}", "parity"), "2");
			DDX_Radio(bSave, "rdParityOdd", string.Format("[sio],{0}", "parity"), "4");
			DDX_Radio(bSave, "rdStop1", string.Format("[sio],{0}", "stop"), "1");
			DDX_Radio(bSave, "rdStop2", string.Format("[sio],{0}", "stop"), "2");
			DDX_Radio(bSave, "rdFlowNone", string.Format("[sio],{0}", "flow"), "1");
			DDX_Radio(bSave, "rdFlowXONXOFF", string.Format("[sio],{0}", "flow"), "2");
			DDX_Radio(bSave, "rdFlowEr", string.Format("[sio],{0}", "flow"), "4");
			{
				var numeric = (System.Windows.Forms.NumericUpDown)this.ControlGet("udTimeout");
				// A load always reads the tag. A save writes nothing for this tag when the value
				// falls outside 1 to 127.
				if ((!bSave) || (numeric.Value >= 1 && numeric.Value <= 127))
				{
					DDX_Text(bSave, "udTimeout", string.Format("[sio],{0}", "timeout"));
				}
			}
			{
				var numeric = (System.Windows.Forms.NumericUpDown)this.ControlGet("udRetry");
				if ((!bSave) || (numeric.Value >= 0 && numeric.Value <= 255))
				{
					DDX_Text(bSave, "udRetry", string.Format("[sio],{0}", "retry"));
				}
			}
			{
				var numeric = (System.Windows.Forms.NumericUpDown)this.ControlGet("udTxWait");
				if ((!bSave) || (numeric.Value >= 0 && numeric.Value <= 255))
				{
					DDX_Text(bSave, "udTxWait", string.Format("[sio],{0}", "txwait"));
				}
			}
			{
				var numeric = (System.Windows.Forms.NumericUpDown)this.ControlGet("udSourceID");
				// The range 0 to 31 matches the Maximum set in InitializeComponent, but SyncMaxID
				// can lower the spinner's own limit further.
				if ((!bSave) || (numeric.Value >= 0 && numeric.Value <= 31))
				{
					// Unlike the calls above, this one passes the control object instead of a
					// control name.
					DDX_Text(bSave, numeric, string.Format("[sio],{0}", "sourceid"));
				}
			}
			{
				var numeric = (System.Windows.Forms.NumericUpDown)this.ControlGet("udMaximumID");
				if ((!bSave) || (numeric.Value >= 0 && numeric.Value <= 31))
				{
					DDX_Text(bSave, numeric, string.Format("[sio],{0}", "maximumid"));
				}
			}
			// Returns 0 even when range checks skipped some tags.
			return 0;
		}
		private void udMaximumID_ValueChanged(System.Object sender, System.EventArgs e)
		{
			SyncMaxID();
		}

		public override bool CheckSpin(object sender)
		{
			bool ret = base.CheckSpin(sender);
			// Calls base first, syncs the source limit only for the maximum spinner, and returns
			// the base result unchanged.
			if (sender == udMaximumID)
			{
				SyncMaxID();
			}
			return ret;
		}

		private void SyncMaxID()
		{
			// If the new maximum is below the current source ID, NumericUpDown pulls the value
			// down; e.g. source 20 with maximum set to 10 becomes 10.
			udSourceID.Maximum = udMaximumID.Value;
		}
	}
}

/*
 * User control for a node's model and destination ID. The constructor stores the label texts under
 * the same setting keys that DoDataExchange uses. DoDataExchange copies values between the
 * controls and those keys in either direction. On save, a destination ID outside 0 to 31 is reset
 * to the last accepted value first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;

namespace BradeVel.Drivers.ROCDH485
{
	/// <summary>
	/// ドライバコントロールクラス
	/// </summary>

    public class MachineSIOControl : BradeVel.BaseClasses.EditDriver.DriverControl
	{
		public System.Windows.Forms.Button bnDefault;
		public System.Windows.Forms.NumericUpDown udDestinationID;
		public System.Windows.Forms.Label lbDestinationID;
		private System.Windows.Forms.Label lbSeries;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ComboBox cbPlcSeries;
		private System.Windows.Forms.Label lbChangeSeriesWarning;
		private System.Windows.Forms.Label lbTargetNodeWarning;
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Last accepted destination ID; it starts at 1 to match the designer's initial Value and
        /// is refreshed after every exchange.
        /// </summary>
        private decimal decDestinationIDOldVal = 1;


		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public MachineSIOControl()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			Group = "guimachinesio";

			// Key strings must match those in DoDataExchange so each label title pairs with its
			// setting.
			m_TitleTbl[String.Format("[node],{0}", "model")] = lbSeries.Text;
			m_TitleTbl[String.Format("[node],{0}", "destinationid")] = lbDestinationID.Text;


		}

		///////////////////////////////////
		// Windows フォーム デザイナで生成されたコード 
		///////////////////////////////////

		/// <summary>
		/// 使用されているリソースに対するクリーンアップを行います。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The close notification is raised after base disposal, on both the disposing and
			// finalizer paths.
			base.Dispose( disposing );
			//	クローズイベント
			PerformClosed(this, new System.EventArgs());		


		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineSIOControl));
			this.bnDefault = new System.Windows.Forms.Button();
			this.udDestinationID = new System.Windows.Forms.NumericUpDown();
			this.lbDestinationID = new System.Windows.Forms.Label();
			this.cbPlcSeries = new System.Windows.Forms.ComboBox();
			this.lbSeries = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lbChangeSeriesWarning = new System.Windows.Forms.Label();
			this.lbTargetNodeWarning = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.udDestinationID)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// bnDefault
			// 
			this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
			this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
			this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
			this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
			this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
			this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
			this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
			this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
			this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
			this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
			this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
			this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
			this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
			this.bnDefault.Name = "bnDefault";
			this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
			this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
			this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
			this.bnDefault.Text = resources.GetString("bnDefault.Text");
			this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
			this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
			this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
			// 
			// udDestinationID
			// 
			this.udDestinationID.AccessibleDescription = resources.GetString("udDestinationID.AccessibleDescription");
			this.udDestinationID.AccessibleName = resources.GetString("udDestinationID.AccessibleName");
			this.udDestinationID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udDestinationID.Anchor")));
			this.udDestinationID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udDestinationID.Dock")));
			this.udDestinationID.Enabled = ((bool)(resources.GetObject("udDestinationID.Enabled")));
			this.udDestinationID.Font = ((System.Drawing.Font)(resources.GetObject("udDestinationID.Font")));
			this.udDestinationID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udDestinationID.ImeMode")));
			this.udDestinationID.Location = ((System.Drawing.Point)(resources.GetObject("udDestinationID.Location")));
			this.udDestinationID.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
			this.udDestinationID.Name = "udDestinationID";
			this.udDestinationID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udDestinationID.RightToLeft")));
			this.udDestinationID.Size = ((System.Drawing.Size)(resources.GetObject("udDestinationID.Size")));
			this.udDestinationID.TabIndex = ((int)(resources.GetObject("udDestinationID.TabIndex")));
			this.udDestinationID.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udDestinationID.TextAlign")));
			this.udDestinationID.ThousandsSeparator = ((bool)(resources.GetObject("udDestinationID.ThousandsSeparator")));
			this.udDestinationID.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udDestinationID.UpDownAlign")));
			this.udDestinationID.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.udDestinationID.Visible = ((bool)(resources.GetObject("udDestinationID.Visible")));
			// 
			// lbDestinationID
			// 
			this.lbDestinationID.AccessibleDescription = resources.GetString("lbDestinationID.AccessibleDescription");
			this.lbDestinationID.AccessibleName = resources.GetString("lbDestinationID.AccessibleName");
			this.lbDestinationID.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbDestinationID.Anchor")));
			this.lbDestinationID.AutoSize = ((bool)(resources.GetObject("lbDestinationID.AutoSize")));
			this.lbDestinationID.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbDestinationID.Dock")));
			this.lbDestinationID.Enabled = ((bool)(resources.GetObject("lbDestinationID.Enabled")));
			this.lbDestinationID.Font = ((System.Drawing.Font)(resources.GetObject("lbDestinationID.Font")));
			this.lbDestinationID.Image = ((System.Drawing.Image)(resources.GetObject("lbDestinationID.Image")));
			this.lbDestinationID.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestinationID.ImageAlign")));
			this.lbDestinationID.ImageIndex = ((int)(resources.GetObject("lbDestinationID.ImageIndex")));
			this.lbDestinationID.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbDestinationID.ImeMode")));
			this.lbDestinationID.Location = ((System.Drawing.Point)(resources.GetObject("lbDestinationID.Location")));
			this.lbDestinationID.Name = "lbDestinationID";
			this.lbDestinationID.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbDestinationID.RightToLeft")));
			this.lbDestinationID.Size = ((System.Drawing.Size)(resources.GetObject("lbDestinationID.Size")));
			this.lbDestinationID.TabIndex = ((int)(resources.GetObject("lbDestinationID.TabIndex")));
			this.lbDestinationID.Text = resources.GetString("lbDestinationID.Text");
			this.lbDestinationID.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbDestinationID.TextAlign")));
			this.lbDestinationID.Visible = ((bool)(resources.GetObject("lbDestinationID.Visible")));
			// 
			// cbPlcSeries
			// 
			this.cbPlcSeries.AccessibleDescription = resources.GetString("cbPlcSeries.AccessibleDescription");
			this.cbPlcSeries.AccessibleName = resources.GetString("cbPlcSeries.AccessibleName");
			this.cbPlcSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbPlcSeries.Anchor")));
			this.cbPlcSeries.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbPlcSeries.BackgroundImage")));
			this.cbPlcSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbPlcSeries.Dock")));
			this.cbPlcSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPlcSeries.Enabled = ((bool)(resources.GetObject("cbPlcSeries.Enabled")));
			this.cbPlcSeries.Font = ((System.Drawing.Font)(resources.GetObject("cbPlcSeries.Font")));
			this.cbPlcSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbPlcSeries.ImeMode")));
			this.cbPlcSeries.IntegralHeight = ((bool)(resources.GetObject("cbPlcSeries.IntegralHeight")));
			this.cbPlcSeries.ItemHeight = ((int)(resources.GetObject("cbPlcSeries.ItemHeight")));
			this.cbPlcSeries.Items.AddRange(new object[] {
            resources.GetString("cbPlcSeries.Items"),
            resources.GetString("cbPlcSeries.Items1"),
            resources.GetString("cbPlcSeries.Items2")});
			this.cbPlcSeries.Location = ((System.Drawing.Point)(resources.GetObject("cbPlcSeries.Location")));
			this.cbPlcSeries.MaxDropDownItems = ((int)(resources.GetObject("cbPlcSeries.MaxDropDownItems")));
			this.cbPlcSeries.MaxLength = ((int)(resources.GetObject("cbPlcSeries.MaxLength")));
			this.cbPlcSeries.Name = "cbPlcSeries";
			this.cbPlcSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbPlcSeries.RightToLeft")));
			this.cbPlcSeries.Size = ((System.Drawing.Size)(resources.GetObject("cbPlcSeries.Size")));
			this.cbPlcSeries.TabIndex = ((int)(resources.GetObject("cbPlcSeries.TabIndex")));
			this.cbPlcSeries.Text = resources.GetString("cbPlcSeries.Text");
			this.cbPlcSeries.Visible = ((bool)(resources.GetObject("cbPlcSeries.Visible")));
			// 
			// lbSeries
			// 
			this.lbSeries.AccessibleDescription = resources.GetString("lbSeries.AccessibleDescription");
			this.lbSeries.AccessibleName = resources.GetString("lbSeries.AccessibleName");
			this.lbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSeries.Anchor")));
			this.lbSeries.AutoSize = ((bool)(resources.GetObject("lbSeries.AutoSize")));
			this.lbSeries.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSeries.Dock")));
			this.lbSeries.Enabled = ((bool)(resources.GetObject("lbSeries.Enabled")));
			this.lbSeries.Font = ((System.Drawing.Font)(resources.GetObject("lbSeries.Font")));
			this.lbSeries.Image = ((System.Drawing.Image)(resources.GetObject("lbSeries.Image")));
			this.lbSeries.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.ImageAlign")));
			this.lbSeries.ImageIndex = ((int)(resources.GetObject("lbSeries.ImageIndex")));
			this.lbSeries.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSeries.ImeMode")));
			this.lbSeries.Location = ((System.Drawing.Point)(resources.GetObject("lbSeries.Location")));
			this.lbSeries.Name = "lbSeries";
			this.lbSeries.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSeries.RightToLeft")));
			this.lbSeries.Size = ((System.Drawing.Size)(resources.GetObject("lbSeries.Size")));
			this.lbSeries.TabIndex = ((int)(resources.GetObject("lbSeries.TabIndex")));
			this.lbSeries.Text = resources.GetString("lbSeries.Text");
			this.lbSeries.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSeries.TextAlign")));
			this.lbSeries.Visible = ((bool)(resources.GetObject("lbSeries.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.Controls.Add(this.lbChangeSeriesWarning);
			this.panel1.Controls.Add(this.cbPlcSeries);
			this.panel1.Controls.Add(this.lbSeries);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// lbChangeSeriesWarning
			// 
			this.lbChangeSeriesWarning.AccessibleDescription = resources.GetString("lbChangeSeriesWarning.AccessibleDescription");
			this.lbChangeSeriesWarning.AccessibleName = resources.GetString("lbChangeSeriesWarning.AccessibleName");
			this.lbChangeSeriesWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbChangeSeriesWarning.Anchor")));
			this.lbChangeSeriesWarning.AutoSize = ((bool)(resources.GetObject("lbChangeSeriesWarning.AutoSize")));
			this.lbChangeSeriesWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbChangeSeriesWarning.Dock")));
			this.lbChangeSeriesWarning.Enabled = ((bool)(resources.GetObject("lbChangeSeriesWarning.Enabled")));
			this.lbChangeSeriesWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbChangeSeriesWarning.Font")));
			this.lbChangeSeriesWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbChangeSeriesWarning.Image")));
			this.lbChangeSeriesWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbChangeSeriesWarning.ImageAlign")));
			this.lbChangeSeriesWarning.ImageIndex = ((int)(resources.GetObject("lbChangeSeriesWarning.ImageIndex")));
			this.lbChangeSeriesWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbChangeSeriesWarning.ImeMode")));
			this.lbChangeSeriesWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbChangeSeriesWarning.Location")));
			this.lbChangeSeriesWarning.Name = "lbChangeSeriesWarning";
			this.lbChangeSeriesWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbChangeSeriesWarning.RightToLeft")));
			this.lbChangeSeriesWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbChangeSeriesWarning.Size")));
			this.lbChangeSeriesWarning.TabIndex = ((int)(resources.GetObject("lbChangeSeriesWarning.TabIndex")));
			this.lbChangeSeriesWarning.Text = resources.GetString("lbChangeSeriesWarning.Text");
			this.lbChangeSeriesWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbChangeSeriesWarning.TextAlign")));
			this.lbChangeSeriesWarning.Visible = ((bool)(resources.GetObject("lbChangeSeriesWarning.Visible")));
			// 
			// lbTargetNodeWarning
			// 
			this.lbTargetNodeWarning.AccessibleDescription = resources.GetString("lbTargetNodeWarning.AccessibleDescription");
			this.lbTargetNodeWarning.AccessibleName = resources.GetString("lbTargetNodeWarning.AccessibleName");
			this.lbTargetNodeWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbTargetNodeWarning.Anchor")));
			this.lbTargetNodeWarning.AutoSize = ((bool)(resources.GetObject("lbTargetNodeWarning.AutoSize")));
			this.lbTargetNodeWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbTargetNodeWarning.Dock")));
			this.lbTargetNodeWarning.Enabled = ((bool)(resources.GetObject("lbTargetNodeWarning.Enabled")));
			this.lbTargetNodeWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbTargetNodeWarning.Font")));
			this.lbTargetNodeWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbTargetNodeWarning.Image")));
			this.lbTargetNodeWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTargetNodeWarning.ImageAlign")));
			this.lbTargetNodeWarning.ImageIndex = ((int)(resources.GetObject("lbTargetNodeWarning.ImageIndex")));
			this.lbTargetNodeWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbTargetNodeWarning.ImeMode")));
			this.lbTargetNodeWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbTargetNodeWarning.Location")));
			this.lbTargetNodeWarning.Name = "lbTargetNodeWarning";
			this.lbTargetNodeWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbTargetNodeWarning.RightToLeft")));
			this.lbTargetNodeWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbTargetNodeWarning.Size")));
			this.lbTargetNodeWarning.TabIndex = ((int)(resources.GetObject("lbTargetNodeWarning.TabIndex")));
			this.lbTargetNodeWarning.Text = resources.GetString("lbTargetNodeWarning.Text");
			this.lbTargetNodeWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbTargetNodeWarning.TextAlign")));
			this.lbTargetNodeWarning.Visible = ((bool)(resources.GetObject("lbTargetNodeWarning.Visible")));
			// 
			// MachineSIOControl
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Controls.Add(this.lbTargetNodeWarning);
			this.Controls.Add(this.udDestinationID);
			this.Controls.Add(this.lbDestinationID);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.bnDefault);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "MachineSIOControl";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
			((System.ComponentModel.ISupportInitialize)(this.udDestinationID)).EndInit();
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}


        public override uint DoDataExchange(bool bSave)
		{
			// Three stored values, in the same order as the three combo items loaded in
			// InitializeComponent.
			DDX_Combo(bSave, cbPlcSeries, String.Format("[node],{0}", "model"), new String[]{"0","1","2"});

			UInt32	destinationid;
			// Reads Text rather than Value, so typed digits not yet committed to Value are
			// included; text that is not an unsigned integer counts as out of range.
			bool parsed = UInt32.TryParse(udDestinationID.Text, out destinationid);

			// ここでdestinationIDのチェックを行います
			if (bSave) {        //保存の時

				// For example, typed "40" or "abc" on save puts both display and Value back to the
				// last accepted value; loading skips this check.
				if (!parsed || destinationid < 0 || 31 < destinationid) {                      //DestinationIDが範囲外だったら
					udDestinationID.Text = decDestinationIDOldVal.ToString();  //(テキストボックスの)表示を前の値に戻す
					udDestinationID.Value = decDestinationIDOldVal;            //Valueを前の値に戻す
				}
			}
			// Runs after the revert, so a save always writes a value the control accepted.
			DDX_Text(bSave, udDestinationID, String.Format("[node],{0}", "destinationid"));
			// On load this records the loaded value, so a later bad entry reverts to it.
			decDestinationIDOldVal = udDestinationID.Value;

			return 0;
		}


		//デフォルトボタンを押したときに呼ばれるメソッドです。
		private void bnDefault_Click(object sender, System.EventArgs e)
		{
			SetDefaultValue(true);
		}

	}
}

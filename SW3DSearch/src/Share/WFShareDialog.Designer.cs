namespace SW3DSearch.Share
{
    partial class WFShareDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WFShareDialog));
            this.m_topTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_wpfTabPanelEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.m_wpfContentPanelEleHost = new System.Windows.Forms.Integration.ElementHost();
            this.m_bottomTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_dialogButtonsTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_helpBtn = new System.Windows.Forms.Button();
            this.m_okayBtn = new System.Windows.Forms.Button();
            this.m_cancelBtn = new System.Windows.Forms.Button();
            this.m_mainTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_topTLP.SuspendLayout();
            this.m_bottomTLP.SuspendLayout();
            this.m_dialogButtonsTLP.SuspendLayout();
            this.m_mainTLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_topTLP
            // 
            this.m_topTLP.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_topTLP.ColumnCount = 2;
            this.m_topTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_topTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_topTLP.Controls.Add(this.m_wpfTabPanelEleHost, 0, 0);
            this.m_topTLP.Controls.Add(this.m_wpfContentPanelEleHost, 1, 0);
            this.m_topTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_topTLP.Location = new System.Drawing.Point(0, 0);
            this.m_topTLP.Margin = new System.Windows.Forms.Padding(0);
            this.m_topTLP.Name = "m_topTLP";
            this.m_topTLP.RowCount = 1;
            this.m_topTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_topTLP.Size = new System.Drawing.Size(802, 639);
            this.m_topTLP.TabIndex = 0;
            // 
            // m_wpfTabPanelEleHost
            // 
            this.m_wpfTabPanelEleHost.AutoSize = true;
            this.m_wpfTabPanelEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wpfTabPanelEleHost.Location = new System.Drawing.Point(1, 1);
            this.m_wpfTabPanelEleHost.Margin = new System.Windows.Forms.Padding(0);
            this.m_wpfTabPanelEleHost.Name = "m_wpfTabPanelEleHost";
            this.m_wpfTabPanelEleHost.Size = new System.Drawing.Size(1, 637);
            this.m_wpfTabPanelEleHost.TabIndex = 0;
            this.m_wpfTabPanelEleHost.Text = "m_wpfTabPanelEleHost";
            this.m_wpfTabPanelEleHost.Child = null;
            // 
            // m_wpfContentPanelEleHost
            // 
            this.m_wpfContentPanelEleHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wpfContentPanelEleHost.Location = new System.Drawing.Point(3, 1);
            this.m_wpfContentPanelEleHost.Margin = new System.Windows.Forms.Padding(0);
            this.m_wpfContentPanelEleHost.Name = "m_wpfContentPanelEleHost";
            this.m_wpfContentPanelEleHost.Size = new System.Drawing.Size(798, 637);
            this.m_wpfContentPanelEleHost.TabIndex = 1;
            this.m_wpfContentPanelEleHost.Text = "m_wpfContentPanelEleHost";
            this.m_wpfContentPanelEleHost.Child = null;
            // 
            // m_bottomTLP
            // 
            this.m_bottomTLP.AutoSize = true;
            this.m_bottomTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_bottomTLP.ColumnCount = 2;
            this.m_bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_bottomTLP.Controls.Add(this.m_dialogButtonsTLP, 1, 0);
            this.m_bottomTLP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_bottomTLP.Location = new System.Drawing.Point(0, 639);
            this.m_bottomTLP.Margin = new System.Windows.Forms.Padding(0);
            this.m_bottomTLP.Name = "m_bottomTLP";
            this.m_bottomTLP.RowCount = 1;
            this.m_bottomTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_bottomTLP.Size = new System.Drawing.Size(802, 51);
            this.m_bottomTLP.TabIndex = 2;
            // 
            // m_dialogButtonsTLP
            // 
            this.m_dialogButtonsTLP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dialogButtonsTLP.AutoSize = true;
            this.m_dialogButtonsTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_dialogButtonsTLP.ColumnCount = 3;
            this.m_dialogButtonsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_dialogButtonsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_dialogButtonsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_dialogButtonsTLP.Controls.Add(this.m_helpBtn, 2, 0);
            this.m_dialogButtonsTLP.Controls.Add(this.m_okayBtn, 0, 0);
            this.m_dialogButtonsTLP.Controls.Add(this.m_cancelBtn, 1, 0);
            this.m_dialogButtonsTLP.Location = new System.Drawing.Point(545, 20);
            this.m_dialogButtonsTLP.Margin = new System.Windows.Forms.Padding(20, 20, 20, 8);
            this.m_dialogButtonsTLP.Name = "m_dialogButtonsTLP";
            this.m_dialogButtonsTLP.RowCount = 1;
            this.m_dialogButtonsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_dialogButtonsTLP.Size = new System.Drawing.Size(237, 23);
            this.m_dialogButtonsTLP.TabIndex = 1;
            // 
            // m_helpBtn
            // 
            this.m_helpBtn.Location = new System.Drawing.Point(164, 0);
            this.m_helpBtn.Margin = new System.Windows.Forms.Padding(0);
            this.m_helpBtn.Name = "m_helpBtn";
            this.m_helpBtn.Size = new System.Drawing.Size(73, 23);
            this.m_helpBtn.TabIndex = 2;
            this.m_helpBtn.Text = "Help";
            this.m_helpBtn.UseVisualStyleBackColor = true;
            this.m_helpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // m_okayBtn
            // 
            this.m_okayBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okayBtn.Location = new System.Drawing.Point(0, 0);
            this.m_okayBtn.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.m_okayBtn.Name = "m_okayBtn";
            this.m_okayBtn.Size = new System.Drawing.Size(73, 23);
            this.m_okayBtn.TabIndex = 0;
            this.m_okayBtn.Text = "OK";
            this.m_okayBtn.UseVisualStyleBackColor = true;
            this.m_okayBtn.Click += new System.EventHandler(this.okayBtn_Click);
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelBtn.Location = new System.Drawing.Point(82, 0);
            this.m_cancelBtn.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size(73, 23);
            this.m_cancelBtn.TabIndex = 1;
            this.m_cancelBtn.Text = "Cancel";
            this.m_cancelBtn.UseVisualStyleBackColor = true;
            // 
            // m_mainTLP
            // 
            this.m_mainTLP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_mainTLP.ColumnCount = 1;
            this.m_mainTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainTLP.Controls.Add(this.m_topTLP, 0, 0);
            this.m_mainTLP.Controls.Add(this.m_bottomTLP, 0, 1);
            this.m_mainTLP.Location = new System.Drawing.Point(-1, 0);
            this.m_mainTLP.Margin = new System.Windows.Forms.Padding(0);
            this.m_mainTLP.Name = "m_mainTLP";
            this.m_mainTLP.RowCount = 2;
            this.m_mainTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_mainTLP.Size = new System.Drawing.Size(802, 690);
            this.m_mainTLP.TabIndex = 0;
            // 
            // WFShareDialog
            // 
            this.AcceptButton = this.m_okayBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelBtn;
            this.ClientSize = new System.Drawing.Size(800, 700);
            this.Controls.Add(this.m_mainTLP);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 700);
            this.Name = "WFShareDialog";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Share";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WFShareDialog_FormClosing);
            this.Load += new System.EventHandler(this.WFShareDialog_Load);
            this.m_topTLP.ResumeLayout(false);
            this.m_topTLP.PerformLayout();
            this.m_bottomTLP.ResumeLayout(false);
            this.m_bottomTLP.PerformLayout();
            this.m_dialogButtonsTLP.ResumeLayout(false);
            this.m_mainTLP.ResumeLayout(false);
            this.m_mainTLP.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        public const int HID_BASE_RESOURCE = 0x00020000;
        public const int IDD_SHARE_DIALOG_CONNECTED_HELP = 0x0000E9D2;
        private System.Windows.Forms.TableLayoutPanel m_topTLP;
        private System.Windows.Forms.Integration.ElementHost m_wpfTabPanelEleHost;
        private System.Windows.Forms.Integration.ElementHost m_wpfContentPanelEleHost;
        private System.Windows.Forms.Button m_okayBtn;
        private System.Windows.Forms.Button m_cancelBtn;
        private System.Windows.Forms.Button m_helpBtn;
        private System.Windows.Forms.TableLayoutPanel m_dialogButtonsTLP;
        private System.Windows.Forms.TableLayoutPanel m_bottomTLP;
        private System.Windows.Forms.TableLayoutPanel m_mainTLP;
    }
}

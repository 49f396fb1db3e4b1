namespace SW3DSearch.Share
{
    partial class WF3DDriveFolderBrowserDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.m_mainTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_bottomTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_dialogButtonsTLP = new System.Windows.Forms.TableLayoutPanel();
            this.m_okayBtn = new System.Windows.Forms.Button();
            this.m_cancelBtn = new System.Windows.Forms.Button();
            this.m_3DDriveBrowserPanel = new System.Windows.Forms.Panel();
            this.m_mainTLP.SuspendLayout();
            this.m_bottomTLP.SuspendLayout();
            this.m_dialogButtonsTLP.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_mainTLP
            // 
            this.m_mainTLP.ColumnCount = 1;
            this.m_mainTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainTLP.Controls.Add(this.m_bottomTLP, 0, 1);
            this.m_mainTLP.Controls.Add(this.m_3DDriveBrowserPanel, 0, 0);
            this.m_mainTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_mainTLP.Location = new System.Drawing.Point(0, 0);
            this.m_mainTLP.Margin = new System.Windows.Forms.Padding(0);
            this.m_mainTLP.Name = "m_mainTLP";
            this.m_mainTLP.RowCount = 2;
            this.m_mainTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_mainTLP.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_mainTLP.Size = new System.Drawing.Size(600, 488);
            this.m_mainTLP.TabIndex = 0;
            // 
            // m_bottomTLP
            // 
            this.m_bottomTLP.AutoSize = true;
            this.m_bottomTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_bottomTLP.ColumnCount = 2;
            this.m_bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_bottomTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_bottomTLP.Controls.Add(this.m_dialogButtonsTLP, 1, 0);
            this.m_bottomTLP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_bottomTLP.Location = new System.Drawing.Point(0, 437);
            this.m_bottomTLP.Margin = new System.Windows.Forms.Padding(0);
            this.m_bottomTLP.Name = "m_bottomTLP";
            this.m_bottomTLP.RowCount = 1;
            this.m_bottomTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_bottomTLP.Size = new System.Drawing.Size(600, 51);
            this.m_bottomTLP.TabIndex = 0;
            // 
            // m_dialogButtonsTLP
            // 
            this.m_dialogButtonsTLP.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_dialogButtonsTLP.AutoSize = true;
            this.m_dialogButtonsTLP.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_dialogButtonsTLP.ColumnCount = 2;
            this.m_dialogButtonsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_dialogButtonsTLP.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_dialogButtonsTLP.Controls.Add(this.m_okayBtn, 0, 0);
            this.m_dialogButtonsTLP.Controls.Add(this.m_cancelBtn, 1, 0);
            this.m_dialogButtonsTLP.Location = new System.Drawing.Point(425, 20);
            this.m_dialogButtonsTLP.Margin = new System.Windows.Forms.Padding(20, 20, 20, 8);
            this.m_dialogButtonsTLP.Name = "m_dialogButtonsTLP";
            this.m_dialogButtonsTLP.RowCount = 1;
            this.m_dialogButtonsTLP.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_dialogButtonsTLP.Size = new System.Drawing.Size(155, 23);
            this.m_dialogButtonsTLP.TabIndex = 0;
            // 
            // m_okayBtn
            // 
            this.m_okayBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.m_okayBtn.Enabled = false;
            this.m_okayBtn.Location = new System.Drawing.Point(0, 0);
            this.m_okayBtn.Margin = new System.Windows.Forms.Padding(0, 0, 9, 0);
            this.m_okayBtn.Name = "m_okayBtn";
            this.m_okayBtn.Size = new System.Drawing.Size(73, 23);
            this.m_okayBtn.TabIndex = 0;
            this.m_okayBtn.Text = "OK";
            this.m_okayBtn.UseVisualStyleBackColor = true;
            // 
            // m_cancelBtn
            // 
            this.m_cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_cancelBtn.Location = new System.Drawing.Point(82, 0);
            this.m_cancelBtn.Margin = new System.Windows.Forms.Padding(0);
            this.m_cancelBtn.Name = "m_cancelBtn";
            this.m_cancelBtn.Size = new System.Drawing.Size(73, 23);
            this.m_cancelBtn.TabIndex = 1;
            this.m_cancelBtn.Text = "Cancel";
            this.m_cancelBtn.UseVisualStyleBackColor = true;
            // 
            // m_3DDriveBrowserPanel
            // 
            this.m_3DDriveBrowserPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_3DDriveBrowserPanel.Location = new System.Drawing.Point(0, 0);
            this.m_3DDriveBrowserPanel.Margin = new System.Windows.Forms.Padding(0);
            this.m_3DDriveBrowserPanel.Name = "m_3DDriveBrowserPanel";
            this.m_3DDriveBrowserPanel.Size = new System.Drawing.Size(600, 437);
            this.m_3DDriveBrowserPanel.TabIndex = 1;
            // 
            // WF3DDriveFolderBrowserDialog
            // 
            this.AcceptButton = this.m_okayBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.m_cancelBtn;
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.ControlBox = false;
            this.Controls.Add(this.m_mainTLP);
            this.MinimumSize = new System.Drawing.Size(500, 400);
            this.Name = "WF3DDriveFolderBrowserDialog";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 12);
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "Select Folder";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.WF3DDriveFolderBrowserDialog_FormClosed);
            this.Load += new System.EventHandler(this.WF3DDriveFolderBrowserDialog_Load);
            this.Resize += new System.EventHandler(this.WF3DDriveFolderBrowserDialog_Resize);
            this.m_mainTLP.ResumeLayout(false);
            this.m_mainTLP.PerformLayout();
            this.m_bottomTLP.ResumeLayout(false);
            this.m_bottomTLP.PerformLayout();
            this.m_dialogButtonsTLP.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel m_mainTLP;
        private System.Windows.Forms.TableLayoutPanel m_bottomTLP;
        private System.Windows.Forms.TableLayoutPanel m_dialogButtonsTLP;
        private System.Windows.Forms.Button m_okayBtn;
        private System.Windows.Forms.Button m_cancelBtn;
        private System.Windows.Forms.Panel m_3DDriveBrowserPanel;
    }
}

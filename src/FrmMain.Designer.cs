namespace TORTEZA.PrinoVex.Recovery.ThunderbirdStoreLocator.UI
{
    partial class FrmMain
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_header = new System.Windows.Forms.Panel();
            this.panel_toolStrip = new System.Windows.Forms.Panel();
            this.toolStripBtn = new System.Windows.Forms.ToolStrip();
            this.toolStripBtn_Copy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_Stop = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_ExportAsCSV = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_Support = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_Buy = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_Help = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripBtn_AboutUs = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.panel_dataGrid = new System.Windows.Forms.Panel();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.CheckBox = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ProfilePath = new System.Windows.Forms.DataGridViewLinkColumn();
            this.FileName = new System.Windows.Forms.DataGridViewLinkColumn();
            this.FileSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Status = new System.Windows.Forms.Panel();
            this.label_Status = new System.Windows.Forms.Label();
            this.pictureBox_Prg = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel_toolStrip.SuspendLayout();
            this.toolStripBtn.SuspendLayout();
            this.panel_dataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.panel_Status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Prg)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panel_header, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_toolStrip, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panel_dataGrid, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel_Status, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panel_header (blank banner placeholder)
            // 
            this.panel_header.BackColor = System.Drawing.Color.SteelBlue;
            this.panel_header.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_header.Name = "panel_header";
            // 
            // panel_toolStrip
            // 
            this.panel_toolStrip.Controls.Add(this.toolStripBtn);
            this.panel_toolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_toolStrip.Name = "panel_toolStrip";
            // 
            // toolStripBtn
            // 
            this.toolStripBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripBtn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripBtn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtn_Copy,
            this.toolStripSeparator1,
            this.toolStripBtn_Stop,
            this.toolStripSeparator2,
            this.toolStripBtn_ExportAsCSV,
            this.toolStripSeparator3,
            this.toolStripBtn_Support,
            this.toolStripSeparator4,
            this.toolStripBtn_Buy,
            this.toolStripSeparator5,
            this.toolStripBtn_Exit,
            this.toolStripSeparator6,
            this.toolStripBtn_Help,
            this.toolStripSeparator7,
            this.toolStripBtn_AboutUs,
            this.toolStripSeparator8});
            this.toolStripBtn.Name = "toolStripBtn";
            // 
            // toolStripBtn_Copy
            // 
            this.toolStripBtn_Copy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Copy.Name = "toolStripBtn_Copy";
            this.toolStripBtn_Copy.Text = "Copy";
            this.toolStripBtn_Copy.Click += new System.EventHandler(this.toolStripBtn_Copy_Click);
            // 
            // toolStripBtn_Stop
            // 
            this.toolStripBtn_Stop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Stop.Name = "toolStripBtn_Stop";
            this.toolStripBtn_Stop.Text = "Stop";
            this.toolStripBtn_Stop.Click += new System.EventHandler(this.toolStripBtn_Stop_Click);
            // 
            // toolStripBtn_ExportAsCSV
            // 
            this.toolStripBtn_ExportAsCSV.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_ExportAsCSV.Name = "toolStripBtn_ExportAsCSV";
            this.toolStripBtn_ExportAsCSV.Text = "Export as CSV";
            this.toolStripBtn_ExportAsCSV.Click += new System.EventHandler(this.toolStripBtn_ExportAsCSV_Click);
            // 
            // toolStripBtn_Support
            // 
            this.toolStripBtn_Support.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Support.Name = "toolStripBtn_Support";
            this.toolStripBtn_Support.Text = "Support";
            this.toolStripBtn_Support.Click += new System.EventHandler(this.toolStripBtn_Support_Click);
            // 
            // toolStripBtn_Buy
            // 
            this.toolStripBtn_Buy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Buy.Name = "toolStripBtn_Buy";
            this.toolStripBtn_Buy.Text = "Buy";
            this.toolStripBtn_Buy.Click += new System.EventHandler(this.toolStripBtn_Buy_Click);
            // 
            // toolStripBtn_Exit
            // 
            this.toolStripBtn_Exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Exit.Name = "toolStripBtn_Exit";
            this.toolStripBtn_Exit.Text = "Exit";
            this.toolStripBtn_Exit.Click += new System.EventHandler(this.toolStripBtn_Exit_Click);
            // 
            // toolStripBtn_Help
            // 
            this.toolStripBtn_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_Help.Name = "toolStripBtn_Help";
            this.toolStripBtn_Help.Text = "Help";
            this.toolStripBtn_Help.Click += new System.EventHandler(this.toolStripBtn_Help_Click);
            // 
            // toolStripBtn_AboutUs
            // 
            this.toolStripBtn_AboutUs.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripBtn_AboutUs.Name = "toolStripBtn_AboutUs";
            this.toolStripBtn_AboutUs.Text = "About Us";
            this.toolStripBtn_AboutUs.Click += new System.EventHandler(this.toolStripBtn_AboutUs_Click);
            // 
            // panel_dataGrid
            // 
            this.panel_dataGrid.Controls.Add(this.dataGridView);
            this.panel_dataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_dataGrid.Name = "panel_dataGrid";
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.CheckBox,
            this.AccountName,
            this.ProfilePath,
            this.FileName,
            this.FileSize});
            this.dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.ReadOnly = true;
            this.dataGridView.RowHeadersVisible = false;
            this.dataGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_CellContentClick);
            // 
            // CheckBox
            // 
            this.CheckBox.FillWeight = 10F;
            this.CheckBox.HeaderText = "";
            this.CheckBox.Name = "CheckBox";
            // 
            // AccountName
            // 
            this.AccountName.FillWeight = 40F;
            this.AccountName.HeaderText = "Account Name";
            this.AccountName.Name = "AccountName";
            // 
            // ProfilePath
            // 
            this.ProfilePath.HeaderText = "Profile Path";
            this.ProfilePath.Name = "ProfilePath";
            // 
            // FileName
            // 
            this.FileName.HeaderText = "File Name";
            this.FileName.Name = "FileName";
            // 
            // FileSize
            // 
            this.FileSize.FillWeight = 25F;
            this.FileSize.HeaderText = "Size";
            this.FileSize.Name = "FileSize";
            // 
            // panel_Status
            // 
            this.panel_Status.Controls.Add(this.label_Status);
            this.panel_Status.Controls.Add(this.pictureBox_Prg);
            this.panel_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Status.Name = "panel_Status";
            // 
            // label_Status
            // 
            this.label_Status.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_Status.Name = "label_Status";
            this.label_Status.Text = "Scanning Thunderbird profiles...";
            this.label_Status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_Prg (blank progress animation placeholder)
            // 
            this.pictureBox_Prg.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBox_Prg.Name = "pictureBox_Prg";
            this.pictureBox_Prg.Size = new System.Drawing.Size(100, 22);
            this.pictureBox_Prg.TabStop = false;
            this.pictureBox_Prg.Visible = false;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 540);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmMain_FormClosing);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel_toolStrip.ResumeLayout(false);
            this.panel_toolStrip.PerformLayout();
            this.toolStripBtn.ResumeLayout(false);
            this.toolStripBtn.PerformLayout();
            this.panel_dataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.panel_Status.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Prg)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel_header;
        private System.Windows.Forms.Panel panel_toolStrip;
        private System.Windows.Forms.ToolStrip toolStripBtn;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Copy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Stop;
        private System.Windows.Forms.Panel panel_dataGrid;
        private System.Windows.Forms.Panel panel_Status;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripBtn_ExportAsCSV;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Support;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Buy;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Exit;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.Label label_Status;
        private System.Windows.Forms.PictureBox pictureBox_Prg;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Help;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CheckBox;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewLinkColumn ProfilePath;
        private System.Windows.Forms.DataGridViewLinkColumn FileName;
        private System.Windows.Forms.DataGridViewTextBoxColumn FileSize;
        private System.Windows.Forms.ToolStripButton toolStripBtn_AboutUs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
    }
}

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

namespace VisualScanDisplay_1._0
{
    partial class Form1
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.gridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.flashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wanderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.binarySummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.proportionalSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nudCellSize = new System.Windows.Forms.NumericUpDown();
            this.pnlDisplay = new System.Windows.Forms.Panel();
            this.tmrCycle = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCellSize)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridToolStripMenuItem,
            this.flashToolStripMenuItem,
            this.wanderToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.binarySummaryToolStripMenuItem,
            this.proportionalSummaryToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(800, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // gridToolStripMenuItem
            // 
            this.gridToolStripMenuItem.Name = "gridToolStripMenuItem";
            this.gridToolStripMenuItem.Text = "Grid";
            this.gridToolStripMenuItem.Click += new System.EventHandler(this.gridToolStripMenuItem_Click);
            // 
            // flashToolStripMenuItem
            // 
            this.flashToolStripMenuItem.Name = "flashToolStripMenuItem";
            this.flashToolStripMenuItem.Text = "Flash";
            this.flashToolStripMenuItem.Click += new System.EventHandler(this.flashToolStripMenuItem_Click);
            // 
            // wanderToolStripMenuItem
            // 
            this.wanderToolStripMenuItem.Name = "wanderToolStripMenuItem";
            this.wanderToolStripMenuItem.Text = "Wander";
            this.wanderToolStripMenuItem.Click += new System.EventHandler(this.wanderToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // binarySummaryToolStripMenuItem
            // 
            this.binarySummaryToolStripMenuItem.Name = "binarySummaryToolStripMenuItem";
            this.binarySummaryToolStripMenuItem.Text = "Binary summary...";
            this.binarySummaryToolStripMenuItem.Click += new System.EventHandler(this.binarySummaryToolStripMenuItem_Click);
            // 
            // proportionalSummaryToolStripMenuItem
            // 
            this.proportionalSummaryToolStripMenuItem.Name = "proportionalSummaryToolStripMenuItem";
            this.proportionalSummaryToolStripMenuItem.Text = "Proportional summary...";
            this.proportionalSummaryToolStripMenuItem.Click += new System.EventHandler(this.proportionalSummaryToolStripMenuItem_Click);
            // 
            // nudCellSize
            // 
            this.nudCellSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nudCellSize.Location = new System.Drawing.Point(735, 2);
            this.nudCellSize.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudCellSize.Name = "nudCellSize";
            this.nudCellSize.Size = new System.Drawing.Size(60, 20);
            this.nudCellSize.TabIndex = 2;
            this.nudCellSize.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.nudCellSize.ValueChanged += new System.EventHandler(this.nudCellSize_ValueChanged);
            // 
            // pnlDisplay
            // 
            this.pnlDisplay.BackColor = System.Drawing.Color.Black;
            this.pnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlDisplay.Location = new System.Drawing.Point(0, 24);
            this.pnlDisplay.Name = "pnlDisplay";
            this.pnlDisplay.Size = new System.Drawing.Size(800, 600);
            this.pnlDisplay.TabIndex = 1;
            // 
            // tmrCycle
            // 
            this.tmrCycle.Tick += new System.EventHandler(this.tmrCycle_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 624);
            this.Controls.Add(this.nudCellSize);
            this.Controls.Add(this.pnlDisplay);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "Visual Scan Display";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCellSize)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem gridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem flashToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wanderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem binarySummaryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem proportionalSummaryToolStripMenuItem;
        private System.Windows.Forms.NumericUpDown nudCellSize;
        private System.Windows.Forms.Panel pnlDisplay;
        private System.Windows.Forms.Timer tmrCycle;
    }
}

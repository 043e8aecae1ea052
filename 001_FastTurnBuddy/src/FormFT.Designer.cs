namespace FastTurnBuddy;

partial class FormFT
{
    private System.ComponentModel.IContainer components = null!;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFT));
        this.dgvFastTurns = new System.Windows.Forms.DataGridView();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
        this.tbFilter = new System.Windows.Forms.ToolStripTextBox();
        this.btnClearFilter = new System.Windows.Forms.ToolStripButton();
        this.lblResults = new System.Windows.Forms.ToolStripLabel();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.lblFiltered = new System.Windows.Forms.ToolStripLabel();
        this.tsLblUsingPath = new System.Windows.Forms.ToolStripLabel();
        this.timer = new System.Windows.Forms.Timer(this.components);
        this.timerFilter = new System.Windows.Forms.Timer(this.components);
        ((System.ComponentModel.ISupportInitialize)(this.dgvFastTurns)).BeginInit();
        this.toolStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // dgvFastTurns
        // 
        this.dgvFastTurns.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvFastTurns.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvFastTurns.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvFastTurns.Location = new System.Drawing.Point(0, 25);
        this.dgvFastTurns.Name = "dgvFastTurns";
        this.dgvFastTurns.ReadOnly = true;
        this.dgvFastTurns.RowHeadersVisible = false;
        this.dgvFastTurns.RowTemplate.Height = 25;
        this.dgvFastTurns.Size = new System.Drawing.Size(675, 386);
        this.dgvFastTurns.TabIndex = 2;
        // 
        // toolStrip1
        // 
        this.toolStrip1.Enabled = false;
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripLabel1,
        this.tbFilter,
        this.btnClearFilter,
        this.lblResults,
        this.toolStripSeparator1,
        this.lblFiltered,
        this.tsLblUsingPath});
        this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.Size = new System.Drawing.Size(675, 25);
        this.toolStrip1.TabIndex = 3;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolStripLabel1
        // 
        this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
        this.toolStripLabel1.Name = "toolStripLabel1";
        this.toolStripLabel1.Size = new System.Drawing.Size(31, 22);
        this.toolStripLabel1.Text = "filter";
        // 
        // tbFilter
        // 
        this.tbFilter.Name = "tbFilter";
        this.tbFilter.Size = new System.Drawing.Size(150, 25);
        // 
        // btnClearFilter
        // 
        this.btnClearFilter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.btnClearFilter.Image = ((System.Drawing.Image)(resources.GetObject("btnClearFilter.Image")));
        this.btnClearFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.btnClearFilter.Name = "btnClearFilter";
        this.btnClearFilter.Size = new System.Drawing.Size(23, 22);
        this.btnClearFilter.Text = "x";
        this.btnClearFilter.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
        // 
        // lblResults
        // 
        this.lblResults.Name = "lblResults";
        this.lblResults.Size = new System.Drawing.Size(50, 22);
        this.lblResults.Text = "0 results";
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
        // 
        // lblFiltered
        // 
        this.lblFiltered.ForeColor = System.Drawing.Color.Red;
        this.lblFiltered.Name = "lblFiltered";
        this.lblFiltered.Size = new System.Drawing.Size(46, 22);
        this.lblFiltered.Text = "Filtered";
        // 
        // tsLblUsingPath
        // 
        this.tsLblUsingPath.Name = "tsLblUsingPath";
        this.tsLblUsingPath.Size = new System.Drawing.Size(0, 22);
        // 
        // timer
        // 
        this.timer.Interval = 30000;
        // 
        // timerFilter
        // 
        this.timerFilter.Interval = 500;
        // 
        // FormFT
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(675, 411);
        this.Controls.Add(this.dgvFastTurns);
        this.Controls.Add(this.toolStrip1);
        this.Name = "FormFT";
        this.Text = "Problematic Fast Turns";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFT_FormClosing);
        this.Shown += new System.EventHandler(this.FormFT_Shown);
        ((System.ComponentModel.ISupportInitialize)(this.dgvFastTurns)).EndInit();
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

    private System.Windows.Forms.DataGridView dgvFastTurns;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripTextBox tbFilter;
    private System.Windows.Forms.ToolStripButton btnClearFilter;
    private System.Windows.Forms.ToolStripLabel lblResults;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripLabel lblFiltered;
    private System.Windows.Forms.Timer timer;
    private System.Windows.Forms.Timer timerFilter;
    private System.Windows.Forms.ToolStripLabel tsLblUsingPath;
}

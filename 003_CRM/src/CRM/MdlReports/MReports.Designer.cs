namespace CRM.MdlReports
{
    partial class MReports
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

        private void InitializeComponent()
        {
            this.clbExecutive = new System.Windows.Forms.CheckedListBox();
            this.tbSearch = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbCustom = new System.Windows.Forms.RadioButton();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.cbRange = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.T = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.O = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NAMES = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CW = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // clbExecutive
            // 
            this.clbExecutive.FormattingEnabled = true;
            this.clbExecutive.Location = new System.Drawing.Point(153, 163);
            this.clbExecutive.Margin = new System.Windows.Forms.Padding(4);
            this.clbExecutive.Name = "clbExecutive";
            this.clbExecutive.Size = new System.Drawing.Size(281, 106);
            this.clbExecutive.TabIndex = 28;
            // 
            // tbSearch
            // 
            this.tbSearch.Location = new System.Drawing.Point(153, 133);
            this.tbSearch.Margin = new System.Windows.Forms.Padding(4);
            this.tbSearch.Name = "tbSearch";
            this.tbSearch.Size = new System.Drawing.Size(645, 22);
            this.tbSearch.TabIndex = 25;
            this.tbSearch.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbSearch_KeyDown);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(76, 133);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 17);
            this.label3.TabIndex = 24;
            this.label3.Text = "Search";
            // 
            // rbCustom
            // 
            this.rbCustom.AutoSize = true;
            this.rbCustom.Location = new System.Drawing.Point(16, 108);
            this.rbCustom.Margin = new System.Windows.Forms.Padding(4);
            this.rbCustom.Name = "rbCustom";
            this.rbCustom.Size = new System.Drawing.Size(76, 21);
            this.rbCustom.TabIndex = 22;
            this.rbCustom.TabStop = true;
            this.rbCustom.Text = "Custom";
            this.rbCustom.UseVisualStyleBackColor = true;
            this.rbCustom.CheckedChanged += new System.EventHandler(this.rbCustom_CheckedChanged);
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.Location = new System.Drawing.Point(16, 80);
            this.rbAll.Margin = new System.Windows.Forms.Padding(4);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(44, 21);
            this.rbAll.TabIndex = 23;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "All";
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // cbRange
            // 
            this.cbRange.AutoSize = true;
            this.cbRange.Location = new System.Drawing.Point(16, 15);
            this.cbRange.Margin = new System.Windows.Forms.Padding(4);
            this.cbRange.Name = "cbRange";
            this.cbRange.Size = new System.Drawing.Size(72, 21);
            this.cbRange.TabIndex = 21;
            this.cbRange.Text = "Range";
            this.cbRange.UseVisualStyleBackColor = true;
            this.cbRange.CheckedChanged += new System.EventHandler(this.cbRange_CheckedChanged);
            // 
            // btnSearch
            // 
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(856, 42);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 28);
            this.btnSearch.TabIndex = 20;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(492, 43);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 20);
            this.label2.TabIndex = 19;
            this.label2.Text = "To";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(123, 43);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 20);
            this.label1.TabIndex = 18;
            this.label1.Text = "From";
            // 
            // dtpTo
            // 
            this.dtpTo.Location = new System.Drawing.Point(533, 41);
            this.dtpTo.Margin = new System.Windows.Forms.Padding(4);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(265, 22);
            this.dtpTo.TabIndex = 17;
            // 
            // dtpFrom
            // 
            this.dtpFrom.Location = new System.Drawing.Point(217, 41);
            this.dtpFrom.Margin = new System.Windows.Forms.Padding(4);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(265, 22);
            this.dtpFrom.TabIndex = 16;
            // 
            // T
            // 
            this.T.HeaderText = "Token";
            this.T.MinimumWidth = 6;
            this.T.Name = "T";
            this.T.ReadOnly = true;
            this.T.Width = 125;
            // 
            // CL
            // 
            this.CL.HeaderText = "Close Lost";
            this.CL.MinimumWidth = 6;
            this.CL.Name = "CL";
            this.CL.ReadOnly = true;
            this.CL.Width = 125;
            // 
            // O
            // 
            this.O.HeaderText = "Overdue";
            this.O.MinimumWidth = 6;
            this.O.Name = "O";
            this.O.ReadOnly = true;
            this.O.Width = 125;
            // 
            // MD
            // 
            this.MD.HeaderText = "Meeting Done";
            this.MD.MinimumWidth = 6;
            this.MD.Name = "MD";
            this.MD.ReadOnly = true;
            this.MD.Width = 125;
            // 
            // MA
            // 
            this.MA.HeaderText = "Meeting Arrange";
            this.MA.MinimumWidth = 6;
            this.MA.Name = "MA";
            this.MA.ReadOnly = true;
            this.MA.Width = 125;
            // 
            // DC
            // 
            this.DC.HeaderText = "Duplicate Calls";
            this.DC.MinimumWidth = 6;
            this.DC.Name = "DC";
            this.DC.ReadOnly = true;
            this.DC.Width = 125;
            // 
            // CA
            // 
            this.CA.HeaderText = "Call Attempt";
            this.CA.MinimumWidth = 6;
            this.CA.Name = "CA";
            this.CA.ReadOnly = true;
            this.CA.Width = 125;
            // 
            // CC
            // 
            this.CC.HeaderText = "Call Connected";
            this.CC.MinimumWidth = 6;
            this.CC.Name = "CC";
            this.CC.ReadOnly = true;
            this.CC.Width = 125;
            // 
            // TC
            // 
            this.TC.HeaderText = "Total Calls";
            this.TC.MinimumWidth = 6;
            this.TC.Name = "TC";
            this.TC.ReadOnly = true;
            this.TC.Width = 125;
            // 
            // LA
            // 
            this.LA.HeaderText = "Lead Assign";
            this.LA.MinimumWidth = 6;
            this.LA.Name = "LA";
            this.LA.ReadOnly = true;
            this.LA.Width = 125;
            // 
            // NAMES
            // 
            this.NAMES.HeaderText = "Name";
            this.NAMES.MinimumWidth = 6;
            this.NAMES.Name = "NAMES";
            this.NAMES.ReadOnly = true;
            this.NAMES.Width = 125;
            // 
            // id
            // 
            this.id.HeaderText = "id";
            this.id.MinimumWidth = 6;
            this.id.Name = "id";
            this.id.ReadOnly = true;
            this.id.Visible = false;
            this.id.Width = 125;
            // 
            // CW
            // 
            this.CW.HeaderText = "Close Won";
            this.CW.MinimumWidth = 6;
            this.CW.Name = "CW";
            this.CW.ReadOnly = true;
            this.CW.Width = 125;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.id,
            this.NAMES,
            this.LA,
            this.TC,
            this.CC,
            this.CA,
            this.DC,
            this.MA,
            this.MD,
            this.O,
            this.CL,
            this.CW,
            this.T});
            this.dataGridView1.Location = new System.Drawing.Point(16, 288);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 51;
            this.dataGridView1.Size = new System.Drawing.Size(967, 591);
            this.dataGridView1.TabIndex = 15;
            // 
            // MReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(999, 894);
            this.Controls.Add(this.clbExecutive);
            this.Controls.Add(this.tbSearch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.rbCustom);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.cbRange);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTo);
            this.Controls.Add(this.dtpFrom);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MReports";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.CheckedListBox clbExecutive;
        private System.Windows.Forms.TextBox tbSearch;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.RadioButton rbCustom;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.CheckBox cbRange;
        internal System.Windows.Forms.Button btnSearch;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.DateTimePicker dtpTo;
        internal System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn T;
        private System.Windows.Forms.DataGridViewTextBoxColumn CL;
        private System.Windows.Forms.DataGridViewTextBoxColumn O;
        private System.Windows.Forms.DataGridViewTextBoxColumn MD;
        private System.Windows.Forms.DataGridViewTextBoxColumn MA;
        private System.Windows.Forms.DataGridViewTextBoxColumn DC;
        private System.Windows.Forms.DataGridViewTextBoxColumn CA;
        private System.Windows.Forms.DataGridViewTextBoxColumn CC;
        private System.Windows.Forms.DataGridViewTextBoxColumn TC;
        private System.Windows.Forms.DataGridViewTextBoxColumn LA;
        private System.Windows.Forms.DataGridViewTextBoxColumn NAMES;
        private System.Windows.Forms.DataGridViewTextBoxColumn id;
        private System.Windows.Forms.DataGridViewTextBoxColumn CW;
        internal System.Windows.Forms.DataGridView dataGridView1;
    }
}

namespace SyvaLin
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            this.lblAccount = new System.Windows.Forms.Label();
            this.lblParent = new System.Windows.Forms.Label();
            this.lblClass = new System.Windows.Forms.Label();
            this.btnPrevious = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.cbAccounts = new System.Windows.Forms.ComboBox();
            this.dgvPhrases = new SyvaLin.clsSCDataGridView();
            this.dgvCreative = new SyvaLin.clsSCDataGridView();
            this.lblSort = new System.Windows.Forms.Label();
            this.lblPlayPoint = new System.Windows.Forms.Label();
            this.lblKeys = new System.Windows.Forms.Label();
            this.tmrPlayPoint = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhrases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCreative)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAccount
            // 
            this.lblAccount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblAccount.Location = new System.Drawing.Point(12, 12);
            this.lblAccount.Name = "lblAccount";
            this.lblAccount.Size = new System.Drawing.Size(400, 20);
            // 
            // lblParent
            // 
            this.lblParent.Location = new System.Drawing.Point(12, 36);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new System.Drawing.Size(200, 18);
            // 
            // lblClass
            // 
            this.lblClass.Location = new System.Drawing.Point(220, 36);
            this.lblClass.Name = "lblClass";
            this.lblClass.Size = new System.Drawing.Size(192, 18);
            // 
            // btnPrevious
            // 
            this.btnPrevious.Location = new System.Drawing.Point(420, 10);
            this.btnPrevious.Name = "btnPrevious";
            this.btnPrevious.Size = new System.Drawing.Size(80, 25);
            this.btnPrevious.TabIndex = 1;
            this.btnPrevious.Text = "&Previous";
            this.btnPrevious.Click += new System.EventHandler(this.btnPrevious_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(506, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 25);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "&Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // cbAccounts
            // 
            this.cbAccounts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAccounts.Location = new System.Drawing.Point(600, 12);
            this.cbAccounts.Name = "cbAccounts";
            this.cbAccounts.Size = new System.Drawing.Size(220, 21);
            this.cbAccounts.TabIndex = 3;
            this.cbAccounts.SelectionChangeCommitted += new System.EventHandler(this.cbAccounts_SelectionChangeCommitted);
            // 
            // dgvPhrases
            // 
            this.dgvPhrases.AllowUserToAddRows = false;
            this.dgvPhrases.Location = new System.Drawing.Point(12, 60);
            this.dgvPhrases.Name = "dgvPhrases";
            this.dgvPhrases.Size = new System.Drawing.Size(808, 110);
            this.dgvPhrases.TabIndex = 4;
            // 
            // dgvCreative
            // 
            this.dgvCreative.AllowUserToAddRows = false;
            this.dgvCreative.AllowUserToDeleteRows = false;
            this.dgvCreative.Location = new System.Drawing.Point(12, 178);
            this.dgvCreative.Name = "dgvCreative";
            this.dgvCreative.Size = new System.Drawing.Size(808, 230);
            this.dgvCreative.TabIndex = 0;
            this.dgvCreative.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvCreative_ColumnHeaderMouseClick);
            this.dgvCreative.KeyUp += new System.Windows.Forms.KeyEventHandler(this.dgvCreative_KeyUp);
            this.dgvCreative.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dgvCreative_EditingControlShowing);
            this.dgvCreative.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvCreative_DataError);
            // 
            // lblSort
            // 
            this.lblSort.Location = new System.Drawing.Point(12, 414);
            this.lblSort.Name = "lblSort";
            this.lblSort.Size = new System.Drawing.Size(400, 18);
            // 
            // lblPlayPoint
            // 
            this.lblPlayPoint.Location = new System.Drawing.Point(420, 414);
            this.lblPlayPoint.Name = "lblPlayPoint";
            this.lblPlayPoint.Size = new System.Drawing.Size(400, 18);
            // 
            // lblKeys
            // 
            this.lblKeys.Location = new System.Drawing.Point(12, 436);
            this.lblKeys.Name = "lblKeys";
            this.lblKeys.Size = new System.Drawing.Size(808, 18);
            this.lblKeys.Text = "Keypad: 5 play/pause, 4 and 6 seek, - and + before and after (with Ctrl: longer); Ctrl+Home start, Ctrl+End end";
            // 
            // tmrPlayPoint
            // 
            this.tmrPlayPoint.Interval = 250;
            this.tmrPlayPoint.Tick += new System.EventHandler(this.tmrPlayPoint_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(832, 462);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.btnPrevious);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.cbAccounts);
            this.Controls.Add(this.dgvPhrases);
            this.Controls.Add(this.dgvCreative);
            this.Controls.Add(this.lblSort);
            this.Controls.Add(this.lblPlayPoint);
            this.Controls.Add(this.lblKeys);
            this.Name = "frmMain";
            this.Text = "SyvaLin";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPhrases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCreative)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblParent;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Button btnPrevious;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.ComboBox cbAccounts;
        private SyvaLin.clsSCDataGridView dgvPhrases;
        private SyvaLin.clsSCDataGridView dgvCreative;
        private System.Windows.Forms.Label lblSort;
        private System.Windows.Forms.Label lblPlayPoint;
        private System.Windows.Forms.Label lblKeys;
        private System.Windows.Forms.Timer tmrPlayPoint;
    }
}

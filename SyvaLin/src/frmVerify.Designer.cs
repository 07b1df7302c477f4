namespace SyvaLin
{
    partial class frmVerify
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
            this.lblPhrase = new System.Windows.Forms.Label();
            this.dgvCreative = new SyvaLin.clsSCDataGridView();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblPlayPoint = new System.Windows.Forms.Label();
            this.tmrPlayPoint = new System.Windows.Forms.Timer(this.components);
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
            // lblPhrase
            // 
            this.lblPhrase.Location = new System.Drawing.Point(12, 58);
            this.lblPhrase.Name = "lblPhrase";
            this.lblPhrase.Size = new System.Drawing.Size(560, 18);
            // 
            // dgvCreative
            // 
            this.dgvCreative.AllowUserToAddRows = false;
            this.dgvCreative.AllowUserToDeleteRows = false;
            this.dgvCreative.Location = new System.Drawing.Point(12, 82);
            this.dgvCreative.Name = "dgvCreative";
            this.dgvCreative.ReadOnly = true;
            this.dgvCreative.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCreative.Size = new System.Drawing.Size(560, 180);
            this.dgvCreative.TabIndex = 0;
            // 
            // btnPlay
            // 
            this.btnPlay.Location = new System.Drawing.Point(12, 270);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(100, 25);
            this.btnPlay.TabIndex = 1;
            this.btnPlay.Text = "&Play / Pause";
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(118, 270);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(80, 25);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "&Next";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblPlayPoint
            // 
            this.lblPlayPoint.Location = new System.Drawing.Point(210, 274);
            this.lblPlayPoint.Name = "lblPlayPoint";
            this.lblPlayPoint.Size = new System.Drawing.Size(360, 18);
            // 
            // tmrPlayPoint
            // 
            this.tmrPlayPoint.Interval = 250;
            this.tmrPlayPoint.Tick += new System.EventHandler(this.tmrPlayPoint_Tick);
            // 
            // frmVerify
            // 
            this.ClientSize = new System.Drawing.Size(584, 307);
            this.Controls.Add(this.lblAccount);
            this.Controls.Add(this.lblParent);
            this.Controls.Add(this.lblClass);
            this.Controls.Add(this.lblPhrase);
            this.Controls.Add(this.dgvCreative);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.lblPlayPoint);
            this.Name = "frmVerify";
            this.Text = "SyvaLin - Verify Phrases";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVerify_FormClosing);
            this.Load += new System.EventHandler(this.frmVerify_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCreative)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblAccount;
        private System.Windows.Forms.Label lblParent;
        private System.Windows.Forms.Label lblClass;
        private System.Windows.Forms.Label lblPhrase;
        private SyvaLin.clsSCDataGridView dgvCreative;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Label lblPlayPoint;
        private System.Windows.Forms.Timer tmrPlayPoint;
    }
}

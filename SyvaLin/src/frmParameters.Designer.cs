namespace SyvaLin
{
    partial class frmParameters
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
            this.cbMediaset = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbnNetworkRadio = new System.Windows.Forms.RadioButton();
            this.rbnFFW = new System.Windows.Forms.RadioButton();
            this.rbnCreativeToProcess = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // cbMediaset
            // 
            this.cbMediaset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMediaset.FormattingEnabled = true;
            this.cbMediaset.Location = new System.Drawing.Point(102, 37);
            this.cbMediaset.Name = "cbMediaset";
            this.cbMediaset.Size = new System.Drawing.Size(152, 21);
            this.cbMediaset.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(39, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Mediaset";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(110, 164);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(73, 35);
            this.btnOK.TabIndex = 8;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbnNetworkRadio
            // 
            this.rbnNetworkRadio.AutoSize = true;
            this.rbnNetworkRadio.Checked = true;
            this.rbnNetworkRadio.Location = new System.Drawing.Point(43, 98);
            this.rbnNetworkRadio.Name = "rbnNetworkRadio";
            this.rbnNetworkRadio.Size = new System.Drawing.Size(96, 17);
            this.rbnNetworkRadio.TabIndex = 1;
            this.rbnNetworkRadio.TabStop = true;
            this.rbnNetworkRadio.Text = "Network Radio";
            this.rbnNetworkRadio.UseVisualStyleBackColor = true;
            this.rbnNetworkRadio.CheckedChanged += new System.EventHandler(this.rbnNetworkRadio_CheckedChanged);
            // 
            // rbnFFW
            // 
            this.rbnFFW.AutoSize = true;
            this.rbnFFW.Location = new System.Drawing.Point(149, 99);
            this.rbnFFW.Name = "rbnFFW";
            this.rbnFFW.Size = new System.Drawing.Size(101, 17);
            this.rbnFFW.TabIndex = 2;
            this.rbnFFW.Text = "First Five Words";
            this.rbnFFW.UseVisualStyleBackColor = true;
            this.rbnFFW.CheckedChanged += new System.EventHandler(this.rbnFFW_CheckedChanged);
            // 
            // rbnCreativeToProcess
            // 
            this.rbnCreativeToProcess.AutoSize = true;
            this.rbnCreativeToProcess.Location = new System.Drawing.Point(96, 128);
            this.rbnCreativeToProcess.Name = "rbnCreativeToProcess";
            this.rbnCreativeToProcess.Size = new System.Drawing.Size(117, 17);
            this.rbnCreativeToProcess.TabIndex = 3;
            this.rbnCreativeToProcess.Text = "Creative to Process";
            this.rbnCreativeToProcess.UseVisualStyleBackColor = true;
            this.rbnCreativeToProcess.Visible = false;
            this.rbnCreativeToProcess.CheckedChanged += new System.EventHandler(this.rbnCreativeToProcess_CheckedChanged);
            // 
            // frmParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 273);
            this.Controls.Add(this.rbnCreativeToProcess);
            this.Controls.Add(this.rbnFFW);
            this.Controls.Add(this.rbnNetworkRadio);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbMediaset);
            this.Name = "frmParameters";
            this.Text = "MediaSet";
            this.Load += new System.EventHandler(this.frmParameters_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbMediaset;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.RadioButton rbnNetworkRadio;
        private System.Windows.Forms.RadioButton rbnFFW;
        private System.Windows.Forms.RadioButton rbnCreativeToProcess;
    }
}

namespace hvdb
{
    partial class frmChooseDate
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
            this.rdoFromName = new System.Windows.Forms.RadioButton();
            this.lblFromName = new System.Windows.Forms.Label();
            this.rdoModified = new System.Windows.Forms.RadioButton();
            this.lblModified = new System.Windows.Forms.Label();
            this.rdoCreated = new System.Windows.Forms.RadioButton();
            this.lblCreated = new System.Windows.Forms.Label();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.txtCustom = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rdoFromName
            // 
            this.rdoFromName.Location = new System.Drawing.Point(12, 12);
            this.rdoFromName.Name = "rdoFromName";
            this.rdoFromName.Size = new System.Drawing.Size(170, 20);
            this.rdoFromName.TabIndex = 0;
            // 
            // lblFromName
            // 
            this.lblFromName.Location = new System.Drawing.Point(190, 14);
            this.lblFromName.Name = "lblFromName";
            this.lblFromName.Size = new System.Drawing.Size(150, 20);
            // 
            // rdoModified
            // 
            this.rdoModified.Location = new System.Drawing.Point(12, 38);
            this.rdoModified.Name = "rdoModified";
            this.rdoModified.Size = new System.Drawing.Size(170, 20);
            this.rdoModified.TabIndex = 1;
            // 
            // lblModified
            // 
            this.lblModified.Location = new System.Drawing.Point(190, 40);
            this.lblModified.Name = "lblModified";
            this.lblModified.Size = new System.Drawing.Size(150, 20);
            // 
            // rdoCreated
            // 
            this.rdoCreated.Location = new System.Drawing.Point(12, 64);
            this.rdoCreated.Name = "rdoCreated";
            this.rdoCreated.Size = new System.Drawing.Size(170, 20);
            this.rdoCreated.TabIndex = 2;
            // 
            // lblCreated
            // 
            this.lblCreated.Location = new System.Drawing.Point(190, 66);
            this.lblCreated.Name = "lblCreated";
            this.lblCreated.Size = new System.Drawing.Size(150, 20);
            // 
            // rdoCustom
            // 
            this.rdoCustom.Location = new System.Drawing.Point(12, 90);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(170, 20);
            this.rdoCustom.TabIndex = 3;
            // 
            // txtCustom
            // 
            this.txtCustom.Location = new System.Drawing.Point(190, 90);
            this.txtCustom.Name = "txtCustom";
            this.txtCustom.Size = new System.Drawing.Size(150, 20);
            this.txtCustom.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(184, 126);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(265, 126);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmChooseDate
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(354, 161);
            this.Controls.Add(this.rdoFromName);
            this.Controls.Add(this.lblFromName);
            this.Controls.Add(this.rdoModified);
            this.Controls.Add(this.lblModified);
            this.Controls.Add(this.rdoCreated);
            this.Controls.Add(this.lblCreated);
            this.Controls.Add(this.rdoCustom);
            this.Controls.Add(this.txtCustom);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmChooseDate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rdoFromName;
        private System.Windows.Forms.Label lblFromName;
        private System.Windows.Forms.RadioButton rdoModified;
        private System.Windows.Forms.Label lblModified;
        private System.Windows.Forms.RadioButton rdoCreated;
        private System.Windows.Forms.Label lblCreated;
        private System.Windows.Forms.RadioButton rdoCustom;
        private System.Windows.Forms.TextBox txtCustom;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

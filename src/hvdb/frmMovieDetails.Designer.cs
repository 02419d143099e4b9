namespace hvdb
{
    partial class frmMovieDetails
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMovieDetails));
            this.lblDate = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDate = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.cboPlace = new System.Windows.Forms.ComboBox();
            this.lblLength = new System.Windows.Forms.Label();
            this.txtLength = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtFilename = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.lvwPersons = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lvwPersonsUsed = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.chkIndoor = new System.Windows.Forms.CheckBox();
            this.chkKeeper = new System.Windows.Forms.CheckBox();
            this.btnAddShooter = new System.Windows.Forms.Button();
            this.lblShooter = new System.Windows.Forms.Label();
            this.cboShooter = new System.Windows.Forms.ComboBox();
            this.btnAddLocation = new System.Windows.Forms.Button();
            this.grpData = new System.Windows.Forms.GroupBox();
            this.btnAddKeyword = new System.Windows.Forms.Button();
            this.lblKeywords = new System.Windows.Forms.Label();
            this.lvwKeywords = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lvwKeywordsUsed = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.btnAddPeople = new System.Windows.Forms.Button();
            this.lblPeople = new System.Windows.Forms.Label();
            this.btnSaveClose = new System.Windows.Forms.Button();
            this.lblAdded = new System.Windows.Forms.Label();
            this.txtAdded = new System.Windows.Forms.TextBox();
            this.btnLockA = new System.Windows.Forms.Button();
            this.btnLockB = new System.Windows.Forms.Button();
            this.btnPlay = new System.Windows.Forms.Button();
            this.btnChange = new System.Windows.Forms.Button();
            this.grpInfo.SuspendLayout();
            this.grpData.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new System.Drawing.Point(6, 27);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(33, 13);
            this.lblDate.TabIndex = 0;
            this.lblDate.Text = "Date:";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(6, 79);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(30, 13);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Title:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(6, 105);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = "Description:";
            // 
            // txtDate
            // 
            this.txtDate.Enabled = false;
            this.txtDate.Location = new System.Drawing.Point(82, 24);
            this.txtDate.Name = "txtDate";
            this.txtDate.Size = new System.Drawing.Size(118, 20);
            this.txtDate.TabIndex = 3;
            // 
            // txtTitle
            // 
            this.txtTitle.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtTitle.Location = new System.Drawing.Point(82, 76);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(165, 20);
            this.txtTitle.TabIndex = 4;
            this.txtTitle.TextChanged += new System.EventHandler(this.txtTitle_TextChanged);
            // 
            // txtDescription
            // 
            this.txtDescription.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.txtDescription.Location = new System.Drawing.Point(82, 102);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(211, 68);
            this.txtDescription.TabIndex = 5;
            this.txtDescription.TextChanged += new System.EventHandler(this.txtDescription_TextChanged);
            // 
            // lblPlace
            // 
            this.lblPlace.AutoSize = true;
            this.lblPlace.Location = new System.Drawing.Point(6, 179);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(51, 13);
            this.lblPlace.TabIndex = 6;
            this.lblPlace.Text = "Location:";
            // 
            // cboPlace
            // 
            this.cboPlace.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.cboPlace.FormattingEnabled = true;
            this.cboPlace.Location = new System.Drawing.Point(82, 176);
            this.cboPlace.Name = "cboPlace";
            this.cboPlace.Size = new System.Drawing.Size(165, 21);
            this.cboPlace.TabIndex = 7;
            this.cboPlace.SelectedIndexChanged += new System.EventHandler(this.cboPlace_SelectedIndexChanged);
            // 
            // lblLength
            // 
            this.lblLength.AutoSize = true;
            this.lblLength.Location = new System.Drawing.Point(6, 53);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(43, 13);
            this.lblLength.TabIndex = 8;
            this.lblLength.Text = "Length:";
            // 
            // txtLength
            // 
            this.txtLength.Enabled = false;
            this.txtLength.Location = new System.Drawing.Point(82, 50);
            this.txtLength.Name = "txtLength";
            this.txtLength.Size = new System.Drawing.Size(66, 20);
            this.txtLength.TabIndex = 9;
            // 
            // btnSave
            // 
            this.btnSave.Enabled = false;
            this.btnSave.Location = new System.Drawing.Point(427, 371);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(589, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtFilename
            // 
            this.txtFilename.Enabled = false;
            this.txtFilename.Location = new System.Drawing.Point(94, 294);
            this.txtFilename.Multiline = true;
            this.txtFilename.Name = "txtFilename";
            this.txtFilename.Size = new System.Drawing.Size(245, 40);
            this.txtFilename.TabIndex = 12;
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(18, 297);
            this.lblPath.Name = "lblPath";
            this.lblPath.Size = new System.Drawing.Size(50, 13);
            this.lblPath.TabIndex = 14;
            this.lblPath.Text = "File path:";
            // 
            // lvwPersons
            // 
            this.lvwPersons.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvwPersons.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwPersons.FullRowSelect = true;
            this.lvwPersons.GridLines = true;
            this.lvwPersons.Location = new System.Drawing.Point(184, 27);
            this.lvwPersons.MultiSelect = false;
            this.lvwPersons.Name = "lvwPersons";
            this.lvwPersons.Size = new System.Drawing.Size(114, 143);
            this.lvwPersons.TabIndex = 15;
            this.lvwPersons.UseCompatibleStateImageBehavior = false;
            this.lvwPersons.View = System.Windows.Forms.View.SmallIcon;
            this.lvwPersons.DoubleClick += new System.EventHandler(this.lvwPersons_DoubleClick);
            // 
            // lvwPersonsUsed
            // 
            this.lvwPersonsUsed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lvwPersonsUsed.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lvwPersonsUsed.FullRowSelect = true;
            this.lvwPersonsUsed.GridLines = true;
            this.lvwPersonsUsed.Location = new System.Drawing.Point(68, 27);
            this.lvwPersonsUsed.MultiSelect = false;
            this.lvwPersonsUsed.Name = "lvwPersonsUsed";
            this.lvwPersonsUsed.Size = new System.Drawing.Size(114, 143);
            this.lvwPersonsUsed.TabIndex = 16;
            this.lvwPersonsUsed.UseCompatibleStateImageBehavior = false;
            this.lvwPersonsUsed.View = System.Windows.Forms.View.SmallIcon;
            this.lvwPersonsUsed.DoubleClick += new System.EventHandler(this.lvwPersonsUsed_DoubleClick);
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.btnChange);
            this.grpInfo.Controls.Add(this.btnLockB);
            this.grpInfo.Controls.Add(this.btnLockA);
            this.grpInfo.Controls.Add(this.chkIndoor);
            this.grpInfo.Controls.Add(this.chkKeeper);
            this.grpInfo.Controls.Add(this.btnAddShooter);
            this.grpInfo.Controls.Add(this.lblShooter);
            this.grpInfo.Controls.Add(this.cboShooter);
            this.grpInfo.Controls.Add(this.btnAddLocation);
            this.grpInfo.Controls.Add(this.txtDescription);
            this.grpInfo.Controls.Add(this.lblDate);
            this.grpInfo.Controls.Add(this.lblTitle);
            this.grpInfo.Controls.Add(this.lblDescription);
            this.grpInfo.Controls.Add(this.txtDate);
            this.grpInfo.Controls.Add(this.txtTitle);
            this.grpInfo.Controls.Add(this.lblPlace);
            this.grpInfo.Controls.Add(this.cboPlace);
            this.grpInfo.Controls.Add(this.txtLength);
            this.grpInfo.Controls.Add(this.lblLength);
            this.grpInfo.Location = new System.Drawing.Point(12, 12);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(327, 263);
            this.grpInfo.TabIndex = 17;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // chkIndoor
            // 
            this.chkIndoor.AutoSize = true;
            this.chkIndoor.Location = new System.Drawing.Point(166, 231);
            this.chkIndoor.Name = "chkIndoor";
            this.chkIndoor.Size = new System.Drawing.Size(56, 17);
            this.chkIndoor.TabIndex = 27;
            this.chkIndoor.Text = "Indoor";
            this.chkIndoor.UseVisualStyleBackColor = true;
            this.chkIndoor.CheckedChanged += new System.EventHandler(this.chkIndoor_CheckedChanged);
            // 
            // chkKeeper
            // 
            this.chkKeeper.AutoSize = true;
            this.chkKeeper.Location = new System.Drawing.Point(82, 231);
            this.chkKeeper.Name = "chkKeeper";
            this.chkKeeper.Size = new System.Drawing.Size(60, 17);
            this.chkKeeper.TabIndex = 26;
            this.chkKeeper.Text = "Keeper";
            this.chkKeeper.UseVisualStyleBackColor = true;
            this.chkKeeper.CheckedChanged += new System.EventHandler(this.chkKeeper_CheckedChanged);
            // 
            // btnAddShooter
            // 
            this.btnAddShooter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddShooter.Image = ((System.Drawing.Image)(resources.GetObject("btnAddShooter.Image")));
            this.btnAddShooter.Location = new System.Drawing.Point(270, 201);
            this.btnAddShooter.Name = "btnAddShooter";
            this.btnAddShooter.Size = new System.Drawing.Size(23, 23);
            this.btnAddShooter.TabIndex = 25;
            this.btnAddShooter.UseVisualStyleBackColor = true;
            this.btnAddShooter.Click += new System.EventHandler(this.btnAddShooter_Click);
            // 
            // lblShooter
            // 
            this.lblShooter.AutoSize = true;
            this.lblShooter.Location = new System.Drawing.Point(6, 206);
            this.lblShooter.Name = "lblShooter";
            this.lblShooter.Size = new System.Drawing.Size(47, 13);
            this.lblShooter.TabIndex = 23;
            this.lblShooter.Text = "Shooter:";
            // 
            // cboShooter
            // 
            this.cboShooter.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.cboShooter.FormattingEnabled = true;
            this.cboShooter.Location = new System.Drawing.Point(82, 203);
            this.cboShooter.Name = "cboShooter";
            this.cboShooter.Size = new System.Drawing.Size(165, 21);
            this.cboShooter.TabIndex = 24;
            this.cboShooter.SelectedIndexChanged += new System.EventHandler(this.cboShooter_SelectedIndexChanged);
            // 
            // btnAddLocation
            // 
            this.btnAddLocation.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddLocation.Image = ((System.Drawing.Image)(resources.GetObject("btnAddLocation.Image")));
            this.btnAddLocation.Location = new System.Drawing.Point(270, 174);
            this.btnAddLocation.Name = "btnAddLocation";
            this.btnAddLocation.Size = new System.Drawing.Size(23, 23);
            this.btnAddLocation.TabIndex = 22;
            this.btnAddLocation.UseVisualStyleBackColor = true;
            this.btnAddLocation.Click += new System.EventHandler(this.btnAddLocation_Click);
            // 
            // grpData
            // 
            this.grpData.Controls.Add(this.btnAddKeyword);
            this.grpData.Controls.Add(this.lblKeywords);
            this.grpData.Controls.Add(this.lvwKeywords);
            this.grpData.Controls.Add(this.lvwKeywordsUsed);
            this.grpData.Controls.Add(this.btnAddPeople);
            this.grpData.Controls.Add(this.lblPeople);
            this.grpData.Controls.Add(this.lvwPersons);
            this.grpData.Controls.Add(this.lvwPersonsUsed);
            this.grpData.Location = new System.Drawing.Point(359, 12);
            this.grpData.Name = "grpData";
            this.grpData.Size = new System.Drawing.Size(327, 342);
            this.grpData.TabIndex = 18;
            this.grpData.TabStop = false;
            this.grpData.Text = "Content";
            // 
            // btnAddKeyword
            // 
            this.btnAddKeyword.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddKeyword.Image = ((System.Drawing.Image)(resources.GetObject("btnAddKeyword.Image")));
            this.btnAddKeyword.Location = new System.Drawing.Point(9, 195);
            this.btnAddKeyword.Name = "btnAddKeyword";
            this.btnAddKeyword.Size = new System.Drawing.Size(23, 23);
            this.btnAddKeyword.TabIndex = 21;
            this.btnAddKeyword.UseVisualStyleBackColor = true;
            this.btnAddKeyword.Click += new System.EventHandler(this.btnAddKeyword_Click);
            // 
            // lblKeywords
            // 
            this.lblKeywords.AutoSize = true;
            this.lblKeywords.Location = new System.Drawing.Point(6, 179);
            this.lblKeywords.Name = "lblKeywords";
            this.lblKeywords.Size = new System.Drawing.Size(34, 13);
            this.lblKeywords.TabIndex = 18;
            this.lblKeywords.Text = "Tags:";
            // 
            // lvwKeywords
            // 
            this.lvwKeywords.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lvwKeywords.ForeColor = System.Drawing.SystemColors.WindowText;
            this.lvwKeywords.FullRowSelect = true;
            this.lvwKeywords.GridLines = true;
            this.lvwKeywords.Location = new System.Drawing.Point(184, 179);
            this.lvwKeywords.MultiSelect = false;
            this.lvwKeywords.Name = "lvwKeywords";
            this.lvwKeywords.Size = new System.Drawing.Size(114, 143);
            this.lvwKeywords.TabIndex = 19;
            this.lvwKeywords.UseCompatibleStateImageBehavior = false;
            this.lvwKeywords.View = System.Windows.Forms.View.SmallIcon;
            this.lvwKeywords.DoubleClick += new System.EventHandler(this.lvwKeywords_DoubleClick);
            // 
            // lvwKeywordsUsed
            // 
            this.lvwKeywordsUsed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8});
            this.lvwKeywordsUsed.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lvwKeywordsUsed.FullRowSelect = true;
            this.lvwKeywordsUsed.GridLines = true;
            this.lvwKeywordsUsed.Location = new System.Drawing.Point(68, 179);
            this.lvwKeywordsUsed.MultiSelect = false;
            this.lvwKeywordsUsed.Name = "lvwKeywordsUsed";
            this.lvwKeywordsUsed.Size = new System.Drawing.Size(114, 143);
            this.lvwKeywordsUsed.TabIndex = 20;
            this.lvwKeywordsUsed.UseCompatibleStateImageBehavior = false;
            this.lvwKeywordsUsed.View = System.Windows.Forms.View.SmallIcon;
            this.lvwKeywordsUsed.DoubleClick += new System.EventHandler(this.lvwKeywordsUsed_DoubleClick);
            // 
            // btnAddPeople
            // 
            this.btnAddPeople.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddPeople.Image = ((System.Drawing.Image)(resources.GetObject("btnAddPeople.Image")));
            this.btnAddPeople.Location = new System.Drawing.Point(9, 43);
            this.btnAddPeople.Name = "btnAddPeople";
            this.btnAddPeople.Size = new System.Drawing.Size(23, 23);
            this.btnAddPeople.TabIndex = 17;
            this.btnAddPeople.UseVisualStyleBackColor = true;
            this.btnAddPeople.Click += new System.EventHandler(this.btnAddPeople_Click);
            // 
            // lblPeople
            // 
            this.lblPeople.AutoSize = true;
            this.lblPeople.Location = new System.Drawing.Point(6, 27);
            this.lblPeople.Name = "lblPeople";
            this.lblPeople.Size = new System.Drawing.Size(43, 13);
            this.lblPeople.TabIndex = 0;
            this.lblPeople.Text = "People:";
            // 
            // btnSaveClose
            // 
            this.btnSaveClose.Enabled = false;
            this.btnSaveClose.Location = new System.Drawing.Point(508, 360);
            this.btnSaveClose.Name = "btnSaveClose";
            this.btnSaveClose.Size = new System.Drawing.Size(75, 44);
            this.btnSaveClose.TabIndex = 19;
            this.btnSaveClose.Text = "Save and Close";
            this.btnSaveClose.UseVisualStyleBackColor = true;
            this.btnSaveClose.Click += new System.EventHandler(this.btnSaveClose_Click);
            // 
            // lblAdded
            // 
            this.lblAdded.AutoSize = true;
            this.lblAdded.Location = new System.Drawing.Point(18, 343);
            this.lblAdded.Name = "lblAdded";
            this.lblAdded.Size = new System.Drawing.Size(56, 13);
            this.lblAdded.TabIndex = 21;
            this.lblAdded.Text = "Added on:";
            // 
            // txtAdded
            // 
            this.txtAdded.Enabled = false;
            this.txtAdded.Location = new System.Drawing.Point(94, 340);
            this.txtAdded.Name = "txtAdded";
            this.txtAdded.Size = new System.Drawing.Size(165, 20);
            this.txtAdded.TabIndex = 20;
            // 
            // btnLockA
            // 
            this.btnLockA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockA.Image = ((System.Drawing.Image)(resources.GetObject("btnLockA.Image")));
            this.btnLockA.Location = new System.Drawing.Point(270, 22);
            this.btnLockA.Name = "btnLockA";
            this.btnLockA.Size = new System.Drawing.Size(23, 23);
            this.btnLockA.TabIndex = 22;
            this.btnLockA.UseVisualStyleBackColor = true;
            this.btnLockA.Click += new System.EventHandler(this.btnLockA_Click);
            // 
            // btnLockB
            // 
            this.btnLockB.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLockB.Image = ((System.Drawing.Image)(resources.GetObject("btnLockB.Image")));
            this.btnLockB.Location = new System.Drawing.Point(270, 74);
            this.btnLockB.Name = "btnLockB";
            this.btnLockB.Size = new System.Drawing.Size(23, 23);
            this.btnLockB.TabIndex = 28;
            this.btnLockB.UseVisualStyleBackColor = true;
            this.btnLockB.Click += new System.EventHandler(this.btnLockB_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Image = ((System.Drawing.Image)(resources.GetObject("btnPlay.Image")));
            this.btnPlay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPlay.Location = new System.Drawing.Point(94, 371);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(94, 23);
            this.btnPlay.TabIndex = 29;
            this.btnPlay.Text = "Play movie";
            this.btnPlay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // btnChange
            // 
            this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChange.Location = new System.Drawing.Point(206, 22);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(58, 23);
            this.btnChange.TabIndex = 29;
            this.btnChange.Text = "Change";
            this.btnChange.UseVisualStyleBackColor = true;
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // frmMovieDetails
            // 
            this.AcceptButton = this.btnSaveClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            // Setting CancelButton gives the button DialogResult.Cancel; btnCancel_Click decides instead.
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.ClientSize = new System.Drawing.Size(718, 421);
            this.Controls.Add(this.btnPlay);
            this.Controls.Add(this.lblAdded);
            this.Controls.Add(this.txtAdded);
            this.Controls.Add(this.btnSaveClose);
            this.Controls.Add(this.grpData);
            this.Controls.Add(this.grpInfo);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtFilename);
            this.Name = "frmMovieDetails";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Movie details";
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.grpData.ResumeLayout(false);
            this.grpData.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtDate;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.Label lblPlace;
        private System.Windows.Forms.ComboBox cboPlace;
        private System.Windows.Forms.Label lblLength;
        private System.Windows.Forms.TextBox txtLength;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TextBox txtFilename;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.ListView lvwPersons;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lvwPersonsUsed;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.GroupBox grpData;
        private System.Windows.Forms.Label lblPeople;
        private System.Windows.Forms.Button btnSaveClose;
        private System.Windows.Forms.Button btnAddPeople;
        private System.Windows.Forms.Button btnAddKeyword;
        private System.Windows.Forms.Label lblKeywords;
        private System.Windows.Forms.ListView lvwKeywords;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView lvwKeywordsUsed;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button btnAddLocation;
        private System.Windows.Forms.Button btnAddShooter;
        private System.Windows.Forms.Label lblShooter;
        private System.Windows.Forms.ComboBox cboShooter;
        private System.Windows.Forms.Label lblAdded;
        private System.Windows.Forms.TextBox txtAdded;
        private System.Windows.Forms.CheckBox chkIndoor;
        private System.Windows.Forms.CheckBox chkKeeper;
        private System.Windows.Forms.Button btnLockA;
        private System.Windows.Forms.Button btnLockB;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Button btnChange;
    }
}

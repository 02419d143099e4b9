namespace hvdb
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
			this.lvwMovies = new System.Windows.Forms.ListView();
			this.clnID = new System.Windows.Forms.ColumnHeader();
			this.clnDate = new System.Windows.Forms.ColumnHeader();
			this.clnLength = new System.Windows.Forms.ColumnHeader();
			this.clnTitle = new System.Windows.Forms.ColumnHeader();
			this.clnDescription = new System.Windows.Forms.ColumnHeader();
			this.clnPath = new System.Windows.Forms.ColumnHeader();
			this.clnLocked = new System.Windows.Forms.ColumnHeader();
			this.cxtMovieRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cxiOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.removeClipToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.scanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.swedishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.lblLanguage = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblFound = new System.Windows.Forms.ToolStripStatusLabel();
			this.pgbMain = new System.Windows.Forms.ToolStripProgressBar();
			this.openDirDialog = new System.Windows.Forms.OpenFileDialog();
			this.cxtMovieRightClick.SuspendLayout();
			this.menuStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lvwMovies
			// 
			this.lvwMovies.BackColor = System.Drawing.SystemColors.Window;
			this.lvwMovies.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clnID,
			this.clnDate,
			this.clnLength,
			this.clnTitle,
			this.clnDescription,
			this.clnPath,
			this.clnLocked});
			this.lvwMovies.FullRowSelect = true;
			resources.ApplyResources(this.lvwMovies, "lvwMovies");
			this.lvwMovies.MultiSelect = false;
			this.lvwMovies.Name = "lvwMovies";
			this.lvwMovies.UseCompatibleStateImageBehavior = false;
			this.lvwMovies.View = System.Windows.Forms.View.Details;
			this.lvwMovies.SelectedIndexChanged += new System.EventHandler(this.context_handle);
			this.lvwMovies.DoubleClick += new System.EventHandler(this.lvwMovies_DoubleClick);
			// 
			// clnID
			// 
			resources.ApplyResources(this.clnID, "clnID");
			// 
			// clnDate
			// 
			resources.ApplyResources(this.clnDate, "clnDate");
			// 
			// clnLength
			// 
			resources.ApplyResources(this.clnLength, "clnLength");
			// 
			// clnTitle
			// 
			resources.ApplyResources(this.clnTitle, "clnTitle");
			// 
			// clnDescription
			// 
			resources.ApplyResources(this.clnDescription, "clnDescription");
			// 
			// clnPath
			// 
			resources.ApplyResources(this.clnPath, "clnPath");
			// 
			// clnLocked
			// 
			resources.ApplyResources(this.clnLocked, "clnLocked");
			// 
			// cxtMovieRightClick
			// 
			this.cxtMovieRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.cxiOpen,
			this.toolStripSeparator4,
			this.removeClipToolStripMenuItem});
			this.cxtMovieRightClick.Name = "cxtMovieRightClick";
			resources.ApplyResources(this.cxtMovieRightClick, "cxtMovieRightClick");
			// 
			// cxiOpen
			// 
			this.cxiOpen.Name = "cxiOpen";
			resources.ApplyResources(this.cxiOpen, "cxiOpen");
			this.cxiOpen.Click += new System.EventHandler(this.cxiOpen_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// removeClipToolStripMenuItem
			// 
			this.removeClipToolStripMenuItem.Name = "removeClipToolStripMenuItem";
			resources.ApplyResources(this.removeClipToolStripMenuItem, "removeClipToolStripMenuItem");
			this.removeClipToolStripMenuItem.Click += new System.EventHandler(this.removeClipToolStripMenuItem_Click);
			// 
			// menuStrip1
			// 
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.settingsToolStripMenuItem,
			this.helpToolStripMenuItem});
			resources.ApplyResources(this.menuStrip1, "menuStrip1");
			this.menuStrip1.Name = "menuStrip1";
			// 
			// fileToolStripMenuItem
			// 
			this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.scanToolStripMenuItem,
			this.toolStripSeparator1,
			this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			// 
			// scanToolStripMenuItem
			// 
			this.scanToolStripMenuItem.Name = "scanToolStripMenuItem";
			resources.ApplyResources(this.scanToolStripMenuItem, "scanToolStripMenuItem");
			this.scanToolStripMenuItem.Click += new System.EventHandler(this.scanToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.languageToolStripMenuItem});
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			resources.ApplyResources(this.settingsToolStripMenuItem, "settingsToolStripMenuItem");
			// 
			// languageToolStripMenuItem
			// 
			this.languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.englishToolStripMenuItem,
			this.swedishToolStripMenuItem});
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			resources.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
			// 
			// englishToolStripMenuItem
			// 
			this.englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(this.englishToolStripMenuItem, "englishToolStripMenuItem");
			this.englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// swedishToolStripMenuItem
			// 
			this.swedishToolStripMenuItem.Name = "swedishToolStripMenuItem";
			resources.ApplyResources(this.swedishToolStripMenuItem, "swedishToolStripMenuItem");
			this.swedishToolStripMenuItem.Click += new System.EventHandler(this.swedishToolStripMenuItem_Click);
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.helpToolStripMenuItem1,
			this.toolStripSeparator3,
			this.updateToolStripMenuItem,
			this.toolStripSeparator2,
			this.aboutToolStripMenuItem});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// helpToolStripMenuItem1
			// 
			this.helpToolStripMenuItem1.Name = "helpToolStripMenuItem1";
			resources.ApplyResources(this.helpToolStripMenuItem1, "helpToolStripMenuItem1");
			this.helpToolStripMenuItem1.Click += new System.EventHandler(this.helpToolStripMenuItem1_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// updateToolStripMenuItem
			// 
			this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
			resources.ApplyResources(this.updateToolStripMenuItem, "updateToolStripMenuItem");
			this.updateToolStripMenuItem.Click += new System.EventHandler(this.updateToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.lblLanguage,
			this.lblFound,
			this.pgbMain});
			resources.ApplyResources(this.statusStrip1, "statusStrip1");
			this.statusStrip1.Name = "statusStrip1";
			// 
			// lblLanguage
			// 
			this.lblLanguage.Name = "lblLanguage";
			resources.ApplyResources(this.lblLanguage, "lblLanguage");
			// 
			// lblFound
			// 
			this.lblFound.Name = "lblFound";
			resources.ApplyResources(this.lblFound, "lblFound");
			this.lblFound.Spring = true;
			// 
			// pgbMain
			// 
			this.pgbMain.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.pgbMain.Margin = new System.Windows.Forms.Padding(175, 3, 1, 3);
			this.pgbMain.Name = "pgbMain";
			resources.ApplyResources(this.pgbMain, "pgbMain");
			// 
			// openDirDialog
			// 
			this.openDirDialog.FileName = "openFileDialog1";
			resources.ApplyResources(this.openDirDialog, "openDirDialog");
			// 
			// frmMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.lvwMovies);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "frmMain";
			this.cxtMovieRightClick.ResumeLayout(false);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ColumnHeader clnDate;
		private System.Windows.Forms.ColumnHeader clnLength;
		private System.Windows.Forms.ColumnHeader clnTitle;
		private System.Windows.Forms.ContextMenuStrip cxtMovieRightClick;
		private System.Windows.Forms.ToolStripMenuItem cxiOpen;
		private System.Windows.Forms.ColumnHeader clnPath;
		private System.Windows.Forms.ColumnHeader clnID;
		private System.Windows.Forms.ColumnHeader clnDescription;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem scanToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		public System.Windows.Forms.ListView lvwMovies;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.OpenFileDialog openDirDialog;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem swedishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripStatusLabel lblLanguage;
		private System.Windows.Forms.ToolStripStatusLabel lblFound;
		private System.Windows.Forms.ToolStripProgressBar pgbMain;
		private System.Windows.Forms.ToolStripMenuItem removeClipToolStripMenuItem;
		private System.Windows.Forms.ColumnHeader clnLocked;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
	}
}

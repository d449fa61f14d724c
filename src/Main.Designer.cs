namespace TmProjector
{
	partial class Main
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.btnOpen = new System.Windows.Forms.ToolStripButton();
			this.btnSaveProj = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.btnTrimRegions = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.btnExportDropDown = new System.Windows.Forms.ToolStripDropDownButton();
			this.menReaperExport = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAdobeExport = new System.Windows.Forms.ToolStripMenuItem();
			this.menOpenTlExport = new System.Windows.Forms.ToolStripMenuItem();
			this.btnAbout = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.btnSettings = new System.Windows.Forms.ToolStripButton();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusTracks = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
			this.statusFiles = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.status = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
			this.progress = new System.Windows.Forms.ToolStripProgressBar();
			this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
			this.openQscFile = new System.Windows.Forms.OpenFileDialog();
			this.saveQscFile = new System.Windows.Forms.SaveFileDialog();
			this.saveExportDialog = new System.Windows.Forms.SaveFileDialog();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.trackTree1 = new TmProjector.TrackTree();
			this.toolStrip1.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.btnOpen,
			this.btnSaveProj,
			this.toolStripSeparator1,
			this.btnTrimRegions,
			this.toolStripSeparator3,
			this.btnExportDropDown,
			this.btnAbout,
			this.toolStripSeparator2,
			this.btnSettings});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(681, 25);
			this.toolStrip1.TabIndex = 0;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// btnOpen
			// 
			this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnOpen.Image = global::TmProjector.Properties.Resources.Open;
			this.btnOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(23, 22);
			this.btnOpen.Text = "Open TouchMix project";
			this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
			// 
			// btnSaveProj
			// 
			this.btnSaveProj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.btnSaveProj.Enabled = false;
			this.btnSaveProj.Image = global::TmProjector.Properties.Resources.SaveAs;
			this.btnSaveProj.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSaveProj.Name = "btnSaveProj";
			this.btnSaveProj.Size = new System.Drawing.Size(23, 22);
			this.btnSaveProj.Text = "Save Qsc Project File As...";
			this.btnSaveProj.Click += new System.EventHandler(this.btnSaveProj_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
			// 
			// btnTrimRegions
			// 
			this.btnTrimRegions.Enabled = false;
			this.btnTrimRegions.Image = global::TmProjector.Properties.Resources.Multitrack_Cut_Region;
			this.btnTrimRegions.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnTrimRegions.Name = "btnTrimRegions";
			this.btnTrimRegions.Size = new System.Drawing.Size(94, 22);
			this.btnTrimRegions.Text = "Trim regions";
			this.btnTrimRegions.ToolTipText = "Correct the regions length to the actual length of the corresponding wave files (which are usually a fraction shorter)";
			this.btnTrimRegions.Click += new System.EventHandler(this.btnTrimRegions_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
			// 
			// btnExportDropDown
			// 
			this.btnExportDropDown.AutoToolTip = false;
			this.btnExportDropDown.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.menReaperExport,
			this.btnAdobeExport,
			this.menOpenTlExport});
			this.btnExportDropDown.Enabled = false;
			this.btnExportDropDown.Image = global::TmProjector.Properties.Resources.Export;
			this.btnExportDropDown.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExportDropDown.Name = "btnExportDropDown";
			this.btnExportDropDown.Size = new System.Drawing.Size(86, 22);
			this.btnExportDropDown.Text = "Export to:";
			// 
			// menReaperExport
			// 
			this.menReaperExport.AutoToolTip = true;
			this.menReaperExport.Image = global::TmProjector.Properties.Resources.reaper;
			this.menReaperExport.Name = "menReaperExport";
			this.menReaperExport.Size = new System.Drawing.Size(158, 22);
			this.menReaperExport.Text = "Reaper";
			this.menReaperExport.ToolTipText = "Eport to Reaper";
			this.menReaperExport.Click += new System.EventHandler(this.btnReaperExport_Click);
			// 
			// btnAdobeExport
			// 
			this.btnAdobeExport.Image = global::TmProjector.Properties.Resources.AdobeAudition;
			this.btnAdobeExport.Name = "btnAdobeExport";
			this.btnAdobeExport.Size = new System.Drawing.Size(158, 22);
			this.btnAdobeExport.Text = "Adobe Audition";
			this.btnAdobeExport.ToolTipText = "Export to Adobe Audition 3 or higher";
			this.btnAdobeExport.Visible = false;
			this.btnAdobeExport.Click += new System.EventHandler(this.btnAdobeExport_Click);
			// 
			// menOpenTlExport
			// 
			this.menOpenTlExport.Image = global::TmProjector.Properties.Resources.OpenTL;
			this.menOpenTlExport.Name = "menOpenTlExport";
			this.menOpenTlExport.Size = new System.Drawing.Size(158, 22);
			this.menOpenTlExport.Text = "Open TL";
			this.menOpenTlExport.ToolTipText = "Export to the OpenTL format";
			this.menOpenTlExport.Click += new System.EventHandler(this.menOpenTlExport_Click);
			// 
			// btnAbout
			// 
			this.btnAbout.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.btnAbout.Image = global::TmProjector.Properties.Resources.Info;
			this.btnAbout.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnAbout.Name = "btnAbout";
			this.btnAbout.Size = new System.Drawing.Size(60, 22);
			this.btnAbout.Text = "About";
			this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
			// 
			// btnSettings
			// 
			this.btnSettings.Image = global::TmProjector.Properties.Resources.Application;
			this.btnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(69, 22);
			this.btnSettings.Text = "Settings";
			this.btnSettings.ToolTipText = "Settings and preferences";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.toolStripStatusLabel1,
			this.statusTracks,
			this.toolStripStatusLabel4,
			this.statusFiles,
			this.toolStripStatusLabel2,
			this.status,
			this.toolStripStatusLabel3,
			this.progress});
			this.statusStrip1.Location = new System.Drawing.Point(0, 420);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Size = new System.Drawing.Size(681, 22);
			this.statusStrip1.TabIndex = 1;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(44, 17);
			this.toolStripStatusLabel1.Text = "Tracks:";
			// 
			// statusTracks
			// 
			this.statusTracks.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.statusTracks.Name = "statusTracks";
			this.statusTracks.Size = new System.Drawing.Size(13, 17);
			this.statusTracks.Text = "0";
			// 
			// toolStripStatusLabel4
			// 
			this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
			this.toolStripStatusLabel4.Size = new System.Drawing.Size(33, 17);
			this.toolStripStatusLabel4.Text = "Files:";
			// 
			// statusFiles
			// 
			this.statusFiles.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.statusFiles.Name = "statusFiles";
			this.statusFiles.Size = new System.Drawing.Size(13, 17);
			this.statusFiles.Text = "0";
			// 
			// toolStripStatusLabel2
			// 
			this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
			this.toolStripStatusLabel2.Size = new System.Drawing.Size(10, 17);
			this.toolStripStatusLabel2.Text = "|";
			// 
			// status
			// 
			this.status.Name = "status";
			this.status.Size = new System.Drawing.Size(39, 17);
			this.status.Text = "Ready";
			// 
			// toolStripStatusLabel3
			// 
			this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
			this.toolStripStatusLabel3.Size = new System.Drawing.Size(312, 17);
			this.toolStripStatusLabel3.Spring = true;
			// 
			// progress
			// 
			this.progress.Name = "progress";
			this.progress.Size = new System.Drawing.Size(200, 16);
			// 
			// propertyGrid1
			// 
			this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Right;
			this.propertyGrid1.Location = new System.Drawing.Point(354, 25);
			this.propertyGrid1.Name = "propertyGrid1";
			this.propertyGrid1.Size = new System.Drawing.Size(327, 395);
			this.propertyGrid1.TabIndex = 2;
			this.propertyGrid1.SelectedGridItemChanged += new System.Windows.Forms.SelectedGridItemChangedEventHandler(this.propertyGrid1_SelectedGridItemChanged);
			this.propertyGrid1.Enter += new System.EventHandler(this.propertyGrid1_Leave);
			this.propertyGrid1.Leave += new System.EventHandler(this.propertyGrid1_Leave);
			this.propertyGrid1.Validated += new System.EventHandler(this.propertyGrid1_Leave);
			// 
			// openQscFile
			// 
			this.openQscFile.DefaultExt = "xml";
			this.openQscFile.FileName = "DIRECProject.xml";
			this.openQscFile.Filter = "Xml files (*.xml)|*.xml|Backup files (*.backup)|*.backup|All files (*.*)|*.*";
			this.openQscFile.SupportMultiDottedExtensions = true;
			this.openQscFile.Title = "Open a DIRECProject.xml file (inside a .tmRecord folder)";
			// 
			// saveQscFile
			// 
			this.saveQscFile.DefaultExt = "xml";
			this.saveQscFile.FileName = "MyProject.xml";
			this.saveQscFile.Filter = "Xml files (*.xml)|*.xml|Backup files (*.backup)|*.backup|All files (*.*)|*.*";
			this.saveQscFile.SupportMultiDottedExtensions = true;
			this.saveQscFile.Title = "Save a DIRECProject.xml file (inside a .tmRecord folder) FIRST MAKE A BACKUP!";
			// 
			// saveExportDialog
			// 
			this.saveExportDialog.DefaultExt = "rpp";
			this.saveExportDialog.FileName = "MyProject.rpp";
			this.saveExportDialog.Filter = "Reaper project files (*.rpp)|*.rpp|All files (*.*)|*.*";
			this.saveExportDialog.SupportMultiDottedExtensions = true;
			this.saveExportDialog.Title = "Export a project file";
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Right;
			this.splitter1.Location = new System.Drawing.Point(347, 25);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(7, 395);
			this.splitter1.TabIndex = 3;
			this.splitter1.TabStop = false;
			// 
			// trackTree1
			// 
			this.trackTree1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trackTree1.Location = new System.Drawing.Point(0, 25);
			this.trackTree1.Name = "trackTree1";
			this.trackTree1.Project = null;
			this.trackTree1.Size = new System.Drawing.Size(347, 395);
			this.trackTree1.TabIndex = 4;
			this.trackTree1.AfterSelect += new System.EventHandler<System.Windows.Forms.TreeViewEventArgs>(this.trackTree1_AfterSelect);
			// 
			// Main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(681, 442);
			this.Controls.Add(this.trackTree1);
			this.Controls.Add(this.splitter1);
			this.Controls.Add(this.propertyGrid1);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.toolStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Main";
			this.Text = "TmProjector";
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton btnOpen;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.PropertyGrid propertyGrid1;
		private System.Windows.Forms.OpenFileDialog openQscFile;
		private System.Windows.Forms.ToolStripButton btnSaveProj;
		private System.Windows.Forms.SaveFileDialog saveQscFile;
		private System.Windows.Forms.SaveFileDialog saveExportDialog;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripStatusLabel statusTracks;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
		private System.Windows.Forms.ToolStripStatusLabel statusFiles;
		private System.Windows.Forms.Splitter splitter1;
		private TrackTree trackTree1;
		private System.Windows.Forms.ToolStripDropDownButton btnExportDropDown;
		private System.Windows.Forms.ToolStripMenuItem menReaperExport;
		private System.Windows.Forms.ToolStripButton btnAbout;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.ToolStripButton btnSettings;
		private System.Windows.Forms.ToolStripMenuItem btnAdobeExport;
		private System.Windows.Forms.ToolStripMenuItem menOpenTlExport;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
		private System.Windows.Forms.ToolStripStatusLabel status;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
		private System.Windows.Forms.ToolStripProgressBar progress;
		private System.Windows.Forms.ToolStripButton btnTrimRegions;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
	}
}

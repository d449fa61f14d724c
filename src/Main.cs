/*
 * Main window that loads a project file into the track tree and the property grid, then enables
 * save, trim and export. The grid edits whatever object the selected tree node carries. Changing
 * grid items or moving focus copies that object's ToString into the node's label. Each export runs
 * on its own thread and goes through Invoke for the save dialog, progress updates and the final
 * clean-up. Settings are loaded once at construction, replaced and saved after the settings
 * dialog, and read by exports and trimming.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using TmProjector.ExportFormat;
using TmProjector.ImportFormat;

namespace TmProjector
{
	public partial class Main : Form
	{
		#region Fields
		private DIRECProject project;
		private Settings settings;
		/// <summary>
		/// Node whose label RefreshTreeView rewrites; it is cleared when a new project opens so
		/// that a node of the previous tree is not relabelled.
		/// </summary>
		private TreeNode currentlySelected;
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Constructors
		public Main()
		{
			InitializeComponent();

			settings = Settings.Load();
		}
		#endregion //Constructors
		//----------------------------------------------------------------------------
		#region Methods
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (settings.FirstTime)
			{
				using (License li = new License())
				{
					li.ShowDialog(this);
				}
			}
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			if (openQscFile.ShowDialog() == DialogResult.OK)
			{
				currentlySelected = null;

				project = DIRECProject.Load(openQscFile.FileName);
				propertyGrid1.SelectedObject = project;
				RefreshStatus();

				trackTree1.Project = project;

				// These three stay disabled, as set in the designer, until a project has been
				// loaded.
				btnSaveProj.Enabled = true;
				btnExportDropDown.Enabled = true;
				btnTrimRegions.Enabled = true;
			}
		}

		/// <summary>
		/// Only tracks with at least one entry count as active; tracks with 3, 0 and 2 entries give
		/// Tracks: 2 and Files: 5.
		/// </summary>
		private void RefreshStatus()
		{
			int activeTrackCounter = 0;
			int fileCounter = 0;
			for (int t = project.TrackList.Count - 1; t >= 0; t--)
			{
				Track tr = project.TrackList[t];
				if (tr.Count > 0)
				{
					++activeTrackCounter;
					fileCounter += tr.Count;
				}
			}

			statusFiles.Text = fileCounter.ToString();
			statusTracks.Text = activeTrackCounter.ToString();
		}

		private void btnSaveProj_Click(object sender, EventArgs e)
		{
			if (ReferenceEquals(project, null))
				return;

			if (saveQscFile.ShowDialog() == DialogResult.OK)
			{
				project.Save(saveQscFile.FileName);
			}
		}

		/// <summary>
		/// The toolbar and grid are disabled so that no second export or edit starts while the
		/// worker runs; the finally block in ExportWorker enables them again.
		/// </summary>
		private void GenericExport(BaseExport export)
		{
			this.Cursor = Cursors.WaitCursor;
			toolStrip1.Enabled = false;
			propertyGrid1.Enabled = false;

			System.Threading.Thread th;
			th = new System.Threading.Thread(ExportWorker);

			export.Progress += new BaseExport.ProgressDelegate(export_Progress);
			th.Start(export);
		}

		/// <summary>
		/// Called on the worker thread, so the label and bar are set through Invoke, which waits
		/// for the UI thread. Maximum is set before Value so a position up to the new total is
		/// accepted.
		/// </summary>
		private Reaction export_Progress(string status, int position, int total)
		{
			//Worker thread alert!
			this.Invoke(new MethodInvoker(delegate
			{
				this.status.Text = status;
				progress.Maximum = total;
				progress.Value = position;
			}));

			return Reaction.Continue;
		}

		private void ExportWorker(object arg)
		{
			BaseExport export = (BaseExport)arg;
			bool exported = false;
			Exception failure = null;
			try
			{
				if (ReferenceEquals(project, null))
					return;
				
				saveExportDialog.InitialDirectory = Path.GetDirectoryName(project.FileName);
				saveExportDialog.Filter = export.FilenameFilter + @"|All files (*.*)|*.*";
				saveExportDialog.DefaultExt = export.DefaultExtension;
				// For an initial directory C:\rec\Show1.tmRecord, the text after the last
				// separator is Show1.tmRecord and .tmrecord is found at index 5, so the suggested
				// name is Show1 plus the export extension. A folder without that suffix, or one
				// that begins with it (index 0), gets Export.
				string subdir = saveExportDialog.InitialDirectory.Substring(saveExportDialog.InitialDirectory.LastIndexOfAny(new char[] { '/', '\\' }) + 1);
				string fname = subdir.Trim(new char[] { '/', '\\' });
				int ipos = fname.ToLowerInvariant().IndexOf(".tmrecord");
				string name = ipos > 0 ? fname.Substring(0, ipos) : "Export";
				saveExportDialog.FileName = Path.Combine(saveExportDialog.InitialDirectory, name + "." + export.DefaultExtension);
				DialogResult res = DialogResult.Cancel;
				// The dialog has to be shown on the UI thread; res stays Cancel unless the user
				// confirms.
				this.Invoke(new MethodInvoker(delegate
				{
					res = saveExportDialog.ShowDialog();
				}));
				if (res == DialogResult.OK)
				{
					// With this setting on, regions are trimmed to their wave files before
					// converting, the same step the Trim regions button performs.
					if (settings.CorrectRegionLengths)
					{
						project.UpdateLength();
					}

					export.Convert(project, saveExportDialog.FileName, settings, name);
					exported = true;
				}
			}
			catch (Exception ex)
			{
				// Reported on the UI thread below; escaping this thread would end the program.
				failure = ex;
			}
			finally
			{
				// This also runs after the early return for a missing project, so the cursor,
				// toolbar, grid and bar are restored after a cancelled, failed or finished export.
				this.Invoke(new MethodInvoker(delegate
				{
					this.Cursor = Cursors.Default;
					toolStrip1.Enabled = true;
					propertyGrid1.Enabled = true;
					progress.Value = 0;
					if (exported)
						OptForOpening(saveExportDialog.FileName, export);
					else if (failure != null)
						MessageBox.Show(this, failure.Message, "Export failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}));
			}
		}

		private void OptForOpening(string filename, BaseExport export)
		{
			// The export type picks its own option from the settings; values not listed fall
			// through to doing nothing.
			switch (export.GetSpecificOptions(settings).OpenAfterConversion)
			{
				case AfterConversion.Prompt_To_Open:
					if (MessageBox.Show(this, "Open the exported file in it's default application?",
						 "Open?", MessageBoxButtons.YesNo, MessageBoxIcon.Question,
						 MessageBoxDefaultButton.Button1) == DialogResult.Yes)
					{
						OpenFileViaOs(filename);
					}
					break;
				case AfterConversion.Automatically_Open:
					OpenFileViaOs(filename);
					break;
				case AfterConversion.Do_Nothing:
				default:
					break;
			}
		}

		/// <summary>
		/// Mono's shell execute does not hand a document to the desktop's opener, so on Unix
		/// xdg-open is started directly.
		/// </summary>
		private void OpenFileViaOs(string filename)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", "\"" + filename + "\"");
			else
				System.Diagnostics.Process.Start(filename);
		}

		private void trackTree1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			currentlySelected = e.Node;
			// The node's Tag is the object to edit; the grid shows its public properties whatever
			// its type.
			propertyGrid1.SelectedObject = currentlySelected.Tag;
		}

		/// <summary>
		/// The designer also wires the grid's Enter and Validated events here, so the label is
		/// refreshed around each edit.
		/// </summary>
		private void propertyGrid1_Leave(object sender, EventArgs e)
		{
			RefreshTreeView();
		}

		private void propertyGrid1_SelectedGridItemChanged(object sender, SelectedGridItemChangedEventArgs e)
		{
			RefreshTreeView();
		}

		private void RefreshTreeView()
		{
			if (ReferenceEquals(currentlySelected, null))
				return;
			if (ReferenceEquals(propertyGrid1.SelectedObject, null))
				return;

			// Node text comes from the object's ToString, so an edit that changes that text is
			// reflected in the tree.
			currentlySelected.Text = propertyGrid1.SelectedObject.ToString();
		}

		private void btnAbout_Click(object sender, EventArgs e)
		{
			using (About ab = new About())
			{
				ab.ShowDialog(this);
			}
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
			using (EditSettings es = new EditSettings(settings))
			{
				es.ShowDialog(this);
				// Load from... may have replaced the dialog's settings object.
				settings = es.Settings;
			}

			// Settings are saved however the dialog was closed, because the dialog edits the
			// settings objects directly.
			settings.Save();
		}

		private void btnReaperExport_Click(object sender, EventArgs e)
		{
			GenericExport(new Reaper());
		}

		private void btnAdobeExport_Click(object sender, EventArgs e)
		{
			//no op.
		}

		private void menOpenTlExport_Click(object sender, EventArgs e)
		{
			GenericExport(new OpenTL());
		}

		private void btnTrimRegions_Click(object sender, EventArgs e)
		{
			if (ReferenceEquals(project, null))
				return;

			long diff;
			try
			{
				diff = project.UpdateLength();
			}
			catch (Exception ex)
			{
				// A wave file that is gone or unreadable is reported; unhandled, it would end the
				// program. Regions trimmed before it keep their new lengths.
				MessageBox.Show(this, ex.Message, "Trim failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			trackTree1.Refresh();
			// Assigning the same object again makes the grid read the changed lengths anew.
			propertyGrid1.SelectedObject = propertyGrid1.SelectedObject;
			// The sum from UpdateLength can be negative, so its magnitude is shown; -1200 is
			// reported as 1200.
			status.Text = "Corrected a total of " + Math.Abs(diff) + " non-existing samples.";
		}
		#endregion //Methods
	}
}

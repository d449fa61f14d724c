/*
 * Edits a settings object through a tree and a property grid. The tree has an "Application" root
 * tagged with the whole settings object, and one child per export format, tagged with that
 * format's options. Selecting a node shows its tag in the grid. The tree is rebuilt when the
 * Settings property is assigned and again in OnLoad. The context menu saves the current object to
 * a chosen file, or loads a file and replaces the edited object with the result.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TmProjector.Properties;

namespace TmProjector
{
	/// <summary>
	/// Description of EditSettings.
	/// </summary>
	public partial class EditSettings : Form
	{
		Settings settings;
		
		public EditSettings()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			
			this.propertyGrid1.SelectedObject = settings;
			UpdateTree();
		}
		
		public TmProjector.Settings Settings
		{
			get
			{
				return settings;
			}
			set
			{
				settings = value;
				UpdateTree();
			}
		}
		
		private void UpdateTree()
		{
			this.propertyGrid1.SelectedObject = settings;
			this.treeView1.Nodes.Clear();
			// With no settings, the grid and the tree are both left empty.
			if(object.ReferenceEquals(settings, null))
				return;
			
			TreeNode tn = new TreeNode("Application");
			tn.Tag = settings;
			for(int i = 0; i < settings.ExportFormatOptions.Length; i++)
			{
				TreeNode tn2 = new TreeNode(settings.ExportFormatOptions[i].ExportFormat);
				tn2.Tag = settings.ExportFormatOptions[i].Options;
				tn.Nodes.Add( tn2 );
			}
			
			this.treeView1.Nodes.Add( tn );
			this.treeView1.ExpandAll();
		}

		/// <summary>
		/// This sets the field rather than the property, so the tree is not built here; OnLoad
		/// builds it instead.
		/// </summary>
		public EditSettings(Settings settings)
			:this()
		{
			this.settings = settings;
		}
		
		void SaveAsToolStripMenuItemClick(object sender, EventArgs e)
		{
			if(saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				settings.Save( saveFileDialog1.FileName );
			}
		}
		
		void LoadFromToolStripMenuItemClick(object sender, EventArgs e)
		{
			if(openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// Assigning through the property rebuilds the tree and repoints the grid at the
				// newly loaded object.
				this.Settings = TmProjector.Settings.Load( openFileDialog1.FileName );
			}
		}
		
		void TreeView1AfterSelect(object sender, TreeViewEventArgs e)
		{
			if(object.ReferenceEquals(e.Node, null))
				return;
			// The tag is either the whole settings object or one format's options, and the grid
			// edits that object in place.
			this.propertyGrid1.SelectedObject = e.Node.Tag;
		}
	}
}

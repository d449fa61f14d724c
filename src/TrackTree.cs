using System;
using System.Windows.Forms;
using TmProjector.ImportFormat;

namespace TmProjector
{
	/// <summary>
	/// Shows a project's tracks with their regions; each node's Tag is its Track or Region.
	/// </summary>
	public partial class TrackTree : UserControl
	{
		#region Fields
		private DIRECProject project;
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Constructors
		public TrackTree()
		{
			InitializeComponent();
		}
		#endregion //Constructors
		//----------------------------------------------------------------------------
		#region Events
		/// <summary>
		/// Raised when a node is selected; the node's Tag is the selected Track or Region.
		/// </summary>
		public event EventHandler<TreeViewEventArgs> AfterSelect;
		#endregion //Events
		//----------------------------------------------------------------------------
		#region Properties
		/// <summary>
		/// Setting it shows one node per track with its regions under it; null clears the tree.
		/// </summary>
		public DIRECProject Project
		{
			get { return project; }
			set
			{
				project = value;
				treeView1.BeginUpdate();
				treeView1.Nodes.Clear();
				if (!ReferenceEquals(project, null))
				{
					foreach (Track track in project.TrackList)
					{
						TreeNode tn = new TreeNode(track.ToString());
						tn.Tag = track;
						foreach (Region region in track.Regions)
						{
							TreeNode tn2 = new TreeNode(region.ToString());
							tn2.Tag = region;
							tn.Nodes.Add(tn2);
						}
						treeView1.Nodes.Add(tn);
					}
					treeView1.ExpandAll();
				}
				treeView1.EndUpdate();
			}
		}
		#endregion //Properties
		//----------------------------------------------------------------------------
		#region Methods
		private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (!ReferenceEquals(AfterSelect, null))
				AfterSelect(this, e);
		}
		#endregion //Methods
	}
}

using System.Windows.Forms;

namespace TmProjector
{
	/// <summary>
	/// Shows the licence and disclaimer; Main shows it on the first start.
	/// </summary>
	public partial class License : Form
	{
		public License()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
	}
}

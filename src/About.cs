using System.Reflection;
using System.Windows.Forms;

namespace TmProjector
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	public partial class About : Form
	{
		public About()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

			AssemblyName name = Assembly.GetExecutingAssembly().GetName();
			lblName.Text = name.Name + "\r\nVersion " + name.Version;
		}
	}
}

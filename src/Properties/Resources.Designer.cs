namespace TmProjector.Properties
{
	/// <summary>
	/// Strongly typed access to the images in Resources.resx (blank placeholders).
	/// </summary>
	internal class Resources
	{
		private static System.Resources.ResourceManager resourceMan;

		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (ReferenceEquals(resourceMan, null))
					resourceMan = new System.Resources.ResourceManager("TmProjector.Properties.Resources", typeof(Resources).Assembly);
				return resourceMan;
			}
		}

		internal static System.Drawing.Bitmap Open
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Open"); }
		}

		internal static System.Drawing.Bitmap SaveAs
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("SaveAs"); }
		}

		internal static System.Drawing.Bitmap Multitrack_Cut_Region
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Multitrack_Cut_Region"); }
		}

		internal static System.Drawing.Bitmap Export
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Export"); }
		}

		internal static System.Drawing.Bitmap reaper
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("reaper"); }
		}

		internal static System.Drawing.Bitmap AdobeAudition
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("AdobeAudition"); }
		}

		internal static System.Drawing.Bitmap OpenTL
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("OpenTL"); }
		}

		internal static System.Drawing.Bitmap Info
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Info"); }
		}

		internal static System.Drawing.Bitmap Application
		{
			get { return (System.Drawing.Bitmap)ResourceManager.GetObject("Application"); }
		}
	}
}

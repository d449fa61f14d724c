using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;
using TmProjector.ExportFormat;

namespace TmProjector
{
	/// <summary>
	/// The program's settings, kept in the user's settings file TmProjectorSettings.xml.
	/// </summary>
	[Serializable]
	[XmlInclude(typeof(OpenTlSettings))]
	public class Settings
	{
		#region Fields
		private bool _CorrectRegionLengths;
		private bool _OmitEmptyTracks;
		private bool _UseSamplerateFromFileHeader;
		/// <summary>
		/// Not serialized; set by Load() only when no settings file existed yet.
		/// </summary>
		private bool _FirstTime;
		private FormatOptions[] _ExportFormatOptions;
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Constructors
		/// <summary>
		/// The defaults hold one entry per export format, each with a new instance of the format's
		/// SettingsType.
		/// </summary>
		public Settings()
		{
			BaseExport[] exports = new BaseExport[] { new Reaper(), new OpenTL() };
			_ExportFormatOptions = new FormatOptions[exports.Length];
			for (int i = 0; i < exports.Length; i++)
			{
				_ExportFormatOptions[i] = new FormatOptions();
				_ExportFormatOptions[i].ExportFormat = exports[i].DisplayName;
				_ExportFormatOptions[i].Options = (FormatSpecificOptionsBase)Activator.CreateInstance(exports[i].SettingsType);
			}
		}
		#endregion //Constructors
		//----------------------------------------------------------------------------
		#region Properties
		[XmlAttribute("CorrectRegionLengths")]
		[DisplayName("CorrectRegionLengths")]
		[Category("Export")]
		[Description("Trim every region to the length of its wave file before exporting")]
		public bool CorrectRegionLengths
		{
			get { return _CorrectRegionLengths; }
			set { _CorrectRegionLengths = value; }
		}

		[XmlAttribute("OmitEmptyTracks")]
		[DisplayName("OmitEmptyTracks")]
		[Category("Export")]
		[Description("Leave tracks without regions out of the exported project")]
		public bool OmitEmptyTracks
		{
			get { return _OmitEmptyTracks; }
			set { _OmitEmptyTracks = value; }
		}

		[XmlAttribute("UseSamplerateFromFileHeader")]
		[DisplayName("UseSamplerateFromFileHeader")]
		[Category("Export")]
		[Description("Take each region's sample rate from its wave file's header instead of the project's")]
		public bool UseSamplerateFromFileHeader
		{
			get { return _UseSamplerateFromFileHeader; }
			set { _UseSamplerateFromFileHeader = value; }
		}

		[XmlIgnore]
		[Browsable(false)]
		public bool FirstTime
		{
			get { return _FirstTime; }
		}

		[Browsable(false)]
		[XmlArrayItem("ExportFormat")]
		public FormatOptions[] ExportFormatOptions
		{
			get { return _ExportFormatOptions; }
			set { _ExportFormatOptions = value; }
		}

		/// <summary>
		/// The options stored under an export format's DisplayName, or null.
		/// </summary>
		public FormatSpecificOptionsBase this[string exportFormat]
		{
			get
			{
				for (int i = 0; i < _ExportFormatOptions.Length; i++)
				{
					if (_ExportFormatOptions[i].ExportFormat == exportFormat)
						return _ExportFormatOptions[i].Options;
				}
				return null;
			}
		}

		/// <summary>
		/// TmProjectorSettings.xml in the user's application-data folder.
		/// </summary>
		private static string UserFileName
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TmProjectorSettings.xml"); }
		}
		#endregion //Properties
		//----------------------------------------------------------------------------
		#region Methods
		/// <summary>
		/// Reads the user's settings file. On the first start there is none: the defaults are
		/// written to it and FirstTime is set.
		/// </summary>
		public static Settings Load()
		{
			if (File.Exists(UserFileName))
				return Load(UserFileName);

			Settings result = new Settings();
			result.Save();
			result._FirstTime = true;
			return result;
		}

		public static Settings Load(string filename)
		{
			using (FileStream fs = File.OpenRead(filename))
			{
				XmlSerializer ser = new XmlSerializer(typeof(Settings));
				return (Settings)ser.Deserialize(fs);
			}
		}

		public void Save()
		{
			Directory.CreateDirectory(Path.GetDirectoryName(UserFileName));
			Save(UserFileName);
		}

		public void Save(string filename)
		{
			using (FileStream fs = File.Create(filename))
			{
				XmlSerializer ser = new XmlSerializer(typeof(Settings));
				ser.Serialize(fs, this);
			}
		}
		#endregion //Methods
	}

	/// <summary>
	/// The options of one export format, stored under the format's DisplayName.
	/// </summary>
	[Serializable]
	public class FormatOptions
	{
		private string _ExportFormat;
		private FormatSpecificOptionsBase _Options;

		[XmlAttribute("Name")]
		public string ExportFormat
		{
			get { return _ExportFormat; }
			set { _ExportFormat = value; }
		}

		public FormatSpecificOptionsBase Options
		{
			get { return _Options; }
			set { _Options = value; }
		}
	}
}

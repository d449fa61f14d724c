using System;
using System.ComponentModel;
using System.Xml.Serialization;
using TmProjector.ExportFormat;

namespace TmProjector
{
	/// <summary>
	/// The options that every export format has, stored under the format's DisplayName.
	/// </summary>
	[Serializable]
	public class FormatSpecificOptionsBase
	{
		/// <summary>
		/// Must match DefaultValue below. XmlSerializer omits an attribute equal to its
		/// DefaultValue, so on load the field initializer supplies it.
		/// </summary>
		AfterConversion _OpenAfterConversion = AfterConversion.Prompt_To_Open;
		/// <summary>
		/// What should be done after the file is exported...
		/// </summary>
		[XmlAttribute("OpenAfterConversion")]
		[DefaultValue(AfterConversion.Prompt_To_Open)]
		[Description("Decide what should be done after exporting a project")]
		[Category("Export")]
		[DisplayName("After Conversion")]
		public AfterConversion OpenAfterConversion {
			get {
				return _OpenAfterConversion;
			}
			set {
				_OpenAfterConversion = value;
			}
		}
	}

	/// <summary>
	/// OpenTL casts its options to this type, so the entry stored under "OpenTL" must be an
	/// OpenTlSettings or the export fails.
	/// </summary>
	public class OpenTlSettings : FormatSpecificOptionsBase
	{
		/// <summary>
		/// Must match DefaultValue(true). True writes Track&lt;n&gt;\&lt;name&gt; paths and copies
		/// no audio.
		/// </summary>
		private bool _UseRelativePaths = true;
		/// <summary>
		/// Should tracks be copied in the OpenTL project or just referenced in-place?
		/// According to the OpenTL specification relative paths are not allowed (with one exception).
		/// Additionally the file structure defined by the OpenTL spec is favoured over TouchMixer's built-in structure in order to ensure compatibility.
		/// </summary>
		[XmlAttribute("UseRelativePaths")]
		[DisplayName("UseRelativePaths")]
		[Category("Compliance")]
		[Description("Using relative paths is not according to the specs, but a forgiving DAW might accept them. Switching this off will cause all tracks to be copied to a new folder \"Audio Files\" with unique names (in accordance to the official specification).")]
		[DefaultValue(true)]
		public bool UseRelativePaths {
			get {
				return _UseRelativePaths;
			}
			set {
				_UseRelativePaths = value;
			}
		}
	}
}

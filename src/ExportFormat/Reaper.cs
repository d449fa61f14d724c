using System;
using System.IO;
using System.Text;
using System.Globalization;
using TmProjector.ImportFormat;

namespace TmProjector.ExportFormat
{
	/// <summary>
	/// Description of Reaper.
	/// </summary>
	public class Reaper : BaseExport
	{
		public override string DisplayName {
			get {
				return "Reaper";
			}
		}

		public override string FilenameFilter {
			get {
				return "Reaper project files (*.rpp)|*.rpp";
			}
		}

		public override string DefaultExtension {
			get {
				return "rpp";
			}
		}

		protected override void DoConversion(ImportFormat.DIRECProject qscProject, string filename, Settings settings, string projectName)
		{
			StringBuilder output = new StringBuilder("<REAPER_PROJECT 0.1 \r\n");
			uint projectSampleRate = qscProject.Parameters.SampleRate;
			for(int t = 0; t < qscProject.TrackList.Count; t++)
			{
				Track track = qscProject.TrackList[t];
				if(settings.OmitEmptyTracks && track.Regions.Length == 0)
					continue;
				// A fresh GUID is made for each track on every export, so IDs differ between runs.
				output.Append("  <TRACK ").Append(Guid.NewGuid().ToString("B"));
				output.Append("\r\n    NAME ").Append(Quote(track.Name)).Append("\r\n");
				for(int r = 0; r < qscProject.TrackList[t].Count; r++)
				{
					Region region = qscProject.TrackList[t][r];
					// The header rate is read per region and can differ from the project rate.
					uint sampleRate = settings.UseSamplerateFromFileHeader ? region.WaveFile.FmtChunk.SampleRate : projectSampleRate;
					// For example, 96000 samples at 48000 Hz gives 2 seconds. A rate of 0 yields
					// infinity or NaN rather than an exception.
					output.Append("    <ITEM\r\n      POSITION ").Append( Seconds( SamplesToSeconds( region.Start,  sampleRate) ) );
					output.Append("\r\n      LENGTH ").Append( Seconds( SamplesToSeconds( region.Length,  sampleRate) ) );
					output.Append("\r\n      LOOP 0\r\n      NAME ").Append( QuoteIfWhiteSpace( region.Name ) );
					// Uses the original track position t+1, so omitted tracks do not shift folder
					// numbers.
					output.Append("\r\n      <SOURCE WAVE\r\n        FILE ").Append(Quote("Track" + (t+1) + "\\" + region.Name));
					output.Append("\r\n      >");
					output.Append("\r\n    >\r\n");
				}
				output.Append("  >\r\n");
			}
			output.Append(">\r\n");
			
			File.WriteAllText(filename, output.ToString());
		}
		
		static double SamplesToSeconds(ulong samples, uint sampleRate)
		{
			return (double)samples / sampleRate;
		}
		/// <summary>
		/// Render a double to a string using the invariant culture, without trailing zeros.
		/// </summary>
		static string Seconds(double input)
		{
			// Invariant culture keeps '.' as the separator. 2.5 becomes "2.5", and 2.0 becomes
			// "2." and then "2". The integer part is never trimmed.
			return input.ToString("F14", CultureInfo.InvariantCulture).TrimEnd('0').TrimEnd('.');
		}
		
		/// <summary>
		/// Wrap into quotes if the string contains whitespace. Used for names...
		/// </summary>
		static string QuoteIfWhiteSpace(string src)
		{
			// An empty name returns as is, without quotes.
			bool quoted = false;
			for(int i = src.Length-1; i >= 0; i--)
			{
				if(char.IsWhiteSpace(src[i]))
				{
					quoted = true;
					break;
				}
			}
			if(!quoted) return src;
			return Quote(src);
		}
		
		/// <summary>
		/// Wrap into double quotes, or into single quotes or backticks where the string holds the
		/// former, as the project format has no escape character.
		/// </summary>
		static string Quote(string src)
		{
			if(src.IndexOf('"') < 0)
				return "\"" + src + "\"";
			if(src.IndexOf('\'') < 0)
				return "'" + src + "'";
			// A backtick inside backticks cannot be kept and becomes a single quote.
			return "`" + src.Replace('`', '\'') + "`";
		}
	}
}

/*
 * Exports a project as an OpenTL index file at the given path, plus one text file per track in a
 * "Track Files" folder beside it. When relative paths are off, it also copies each region's audio
 * into an "Audio Files" folder. Both passes over the track list skip empty tracks by the same
 * rule, so track numbers match between the index and the track files. The region total counted in
 * the first pass drives the copy progress in the second. A Break reply from progress stops the
 * export part-way, and files already written remain.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Text;

namespace TmProjector.ExportFormat
{
	/// <summary>
	/// Description of OpenTL.
	/// </summary>
	public class OpenTL : BaseExport
	{
		public override string DisplayName
		{
			get
			{
				return "OpenTL";
			}
		}

		public override string FilenameFilter
		{
			get
			{
				return "OpenTL files (*.tl)|*.tl";
			}
		}

		public override string DefaultExtension
		{
			get
			{
				return "tl";
			}
		}

		public override Type SettingsType
		{
			get
			{
				return typeof(OpenTlSettings);
			}
		}

		protected override void DoConversion(ImportFormat.DIRECProject qscProject, string filename, Settings settings, string projectName)
		{
			string folder = Path.GetDirectoryName( filename );
			string projectFolder = Path.GetDirectoryName( qscProject.FileName );
			
			string trackFilesFolder = Path.Combine(folder, "Track Files");
			string audioFilesFolder = Path.Combine(folder, "Audio Files");
			// GetSpecificOptions looks the options up under "OpenTL", and they are read here as
			// OpenTlSettings, the type that SettingsType names.
			OpenTlSettings opts = (OpenTlSettings)GetSpecificOptions( settings );
			if(!Directory.Exists(trackFilesFolder))
				Directory.CreateDirectory( trackFilesFolder );
			// The audio folder is needed only when files are copied.
			if(!opts.UseRelativePaths && !Directory.Exists(audioFilesFolder))
				Directory.CreateDirectory( audioFilesFolder );
			
			// Compose index file.
			StringBuilder idx = new StringBuilder("PJNM(\"").Append(projectName).Append("\")\r\nSMRT(");
			// Maps the project rate to a code, so 48000 writes SMRT(4); an unlisted rate writes an
			// empty SMRT().
			switch(qscProject.Parameters.SampleRate)
			{
				case 44056: idx.Append("0"); break;
				case 44100: idx.Append("1"); break;
				case 44144: idx.Append("2"); break;
				case 47952: idx.Append("3"); break;
				case 48000: idx.Append("4"); break;
				case 48048: idx.Append("5"); break;
				case 42294: idx.Append("6"); break;
				case 42336: idx.Append("7"); break;
				case 45938: idx.Append("8"); break;
				case 45983: idx.Append("9"); break;
				case 46034: idx.Append("10"); break;
				case 46080: idx.Append("11"); break;
				case 50000: idx.Append("12"); break;
				case 50050: idx.Append("13"); break;
			}
			idx.Append(")\r\nFRRT(0)\r\nSASI(4)\r\nSNTY(\"WAV\")\r\nPUSQ(0)\r\nTKSQ(").Append(qscProject.TrackList.Count).Append(")\r\n");
			idx.Append("TKLS{\r\n");
			int actTracks = 0;
			int totalRegions = 0;
			for(int i = 0; i < qscProject.TrackList.Count; i++)
			{
				ImportFormat.Track t = qscProject.TrackList[i];
				if (settings.OmitEmptyTracks && t.Regions.Length == 0)
					continue;
				// Numbers written tracks from 1. For example, if the second of three tracks is
				// skipped, the third becomes TKIN(2).
				++actTracks;
				idx.Append("  TRAK{\r\n    TKNM(\"").Append(t.Name).Append("\")\r\n    TKIN(").Append(actTracks).Append(")\r\n");
				// This holds only once an earlier track has been skipped. With the second track
				// skipped, i=2 and actTracks=2, which writes TKOI(3), the original 1-based
				// position.
				if(settings.OmitEmptyTracks && actTracks <= i)
				{
					idx.Append("    TKOI(").Append(i+1).Append(")\r\n");
				}
				idx.Append("    TKDS{\r\n      FILE{\r\n        VLTY(\"FAT-32\")\r\n        VLNM(\"XXXXXX\")\r\n        DSNM(\"");
				idx.Append(t.Name).Append(".txt\")\r\n      }\r\n    }\r\n  }\r\n");
				// Counts only the regions of written tracks; this is the progress total.
				totalRegions += t.Regions.Length;
			}
			idx.Append("}\r\n#\r\n");
			
			// The index is written before any track file or copy, so it exists even if the export
			// stops early.
			File.WriteAllText(filename, idx.ToString());
			
			// now create the track list files...
			actTracks = 0;
			// Runs across all tracks as the progress position.
			int actRegion = 0;
			for(int i = 0; i < qscProject.TrackList.Count; i++)
			{
				ImportFormat.Track t = qscProject.TrackList[i];							// track in project
				if (settings.OmitEmptyTracks && t.Regions.Length == 0)
					continue;
				++actTracks;
				StringBuilder track = new StringBuilder("TKNM(\"").Append(t.Name).Append("\")\r\nSTTM(0)\r\nEDLS{\r\n");
				for(int j = 0; j < qscProject.TrackList[i].Count; j++)					// region in track
				{
					ImportFormat.Region r = qscProject.TrackList[i][j];					// region in track
					// The first region of the second written track becomes "Track2Region1". This
					// name is unique within the project and is reused as the copied file name.
					string regionName = "Track" + actTracks + "Region" + (j+1);
					
					// append to stream...
					track.Append("  EVNT{\r\n    EDNM(\"").Append(regionName).Append("\")\r\n");
					track.Append("    EDPT(").Append(r.Start).Append(")\r\n    EDLN(").Append(r.End).Append(")\r\n");
					track.Append("    RULN(0)\r\n    RUOF(0)\r\n    RUSH(0)\r\n    RDLN(0)\r\n    RDOF(0)\r\n    RDSH(0)\r\n    INGN(1.00000)\r\n    FNGN(1.00000)\r\n    EVMU(");
					// Writes EVMU as 0 only when Active is 1.
					track.Append(r.Active == 1 ? "0" : "1");
					track.Append(")\r\n    DSOF(0)\r\n    SNTY(\"WAV\")\r\n    EVDS{\r\n      FILE{\r\n        VLTY(\"FAT-32\")\r\n        VLNM(\"XXXXXX\")\r\n        DSNM(\"");
					if(opts.UseRelativePaths)
					{
						// The track's original position, as in Region.FullPath.
						track.Append("Track").Append(i+1).Append("\\").Append(r.Name);
					}
					else
					{
						string newFilename = regionName + ".wav";
						track.Append(newFilename);
						newFilename = Path.Combine(audioFilesFolder, newFilename);
						// Break returns before this track's file is written.
						if(DoProgress("Copying " + regionName, actRegion, totalRegions) == Reaction.Break)
							return;
						// An existing file with this name is kept, not overwritten.
						if(!File.Exists(newFilename))
						{
							File.Copy(r.FullPath, newFilename, false);
						}
					}
					track.Append("\")\r\n      }\r\n    }\r\n  }\r\n");
					actRegion++;
				}
				track.Append("}\r\n#\r\n");
				// This name matches the DSNM written for this track in the index.
				string trackFilename = Path.Combine( trackFilesFolder, t.Name + ".txt" );
				File.WriteAllText(trackFilename, track.ToString());
			}
		}
	}
}

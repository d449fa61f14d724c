/*
 * Checks how the export settings change the written files and that the wave reader refuses other
 * RIFF content. Each export test starts Main with settings changed by a lambda and then inspects
 * the files written under rec.Root.
 */
using System.IO;
using System.Linq;
using TmProjector.ExportFormat;
using TmProjector.ImportFormat;
using Xunit;

namespace TmProjector.Tests
{
	/// <summary>
	/// The settings and branches that the exports rest on.
	/// </summary>
	public class RuleTests
	{
		[Fact]
		public void Reaper_HonoursOmitEmptyTracksHeaderRateAndCorrectedLengths()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing, s => s.OmitEmptyTracks = s.UseSamplerateFromFileHeader = s.CorrectRegionLengths = true))
			{
				Ui.Open(main, rec);
				Ui.Export(main, "menReaperExport", Path.Combine(rec.Root, "Out.rpp"));

				string rpp = rec.Read("Out.rpp");
				Assert.DoesNotContain("Snare", rpp);
				// Kick_01's corrected 95000 samples at 48000 Hz give 1.979166 s. The Vox start of
				// 48000 samples is divided by its header rate of 44100 Hz, giving 1.088435 s, and
				// its 44100 samples give 1 s.
				Assert.Equal(new[] { "0 1.97916666666667 Kick_01.wav Track1\\Kick_01.wav", "3 1 Kick_02.wav Track1\\Kick_02.wav", "1.08843537414966 1 \"Vox 01.wav\" Track3\\Vox 01.wav" }, JobTests.Items(rpp));
			}
		}

		[Fact]
		public void OpenTl_OmittedTracksKeepTheirFolderAndOriginalIndex()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing, s => s.OmitEmptyTracks = true))
			{
				Ui.Open(main, rec);
				Ui.Export(main, "menOpenTlExport", Path.Combine(rec.Root, "Out.tl"));

				string index = rec.Read("Out.tl");
				// Once Snare is dropped, Vox is written second (TKIN 2) while TKOI keeps 3, its
				// position in the project.
				Assert.Contains("TKNM(\"Vox\")\r\n    TKIN(2)\r\n    TKOI(3)\r\n", index);
				Assert.DoesNotContain("Snare", index);
				// Relative paths are the default, so DSNM names the file in its own Track3 folder
				// and nothing is copied.
				Assert.Contains("DSNM(\"Track3\\Vox 01.wav\")", rec.Read("Track Files", "Vox.txt"));
				Assert.Equal(new[] { "EVMU(0)", "EVMU(1)" }, rec.Read("Track Files", "Kick.txt").Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("EVMU")));
				Assert.False(Directory.Exists(Path.Combine(rec.Root, "Audio Files")));
			}
		}

		[Fact]
		public void WaveFile_RejectsAFileThatIsNotAWave()
		{
			string path = Path.GetTempFileName();
			// The RIFF header carries AVI instead of WAVE as its form type, so the constructor
			// must throw InvalidDataException.
			File.WriteAllText(path, "RIFF\0\0\0\0AVI LIST");
			try
			{
				Assert.Throws<InvalidDataException>(() => new WaveFile(path));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}

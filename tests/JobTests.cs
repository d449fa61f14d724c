/*
 * Drives the main window as a user would, one test per job. Each test builds a Recording that is
 * disposed at the end. It starts Main through rec.Start with an after-conversion choice and an
 * optional settings change, opens the recording, and then clicks toolbar items and export menu
 * entries. Dialogs are answered by handlers keyed on a form name. The tests then check the track
 * tree, the property grid, the status bar and the files written under rec.Root. Items turns an
 * exported Reaper project into comparable strings and is also used by RuleTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TmProjector.ExportFormat;
using TmProjector.ImportFormat;
using Xunit;

namespace TmProjector.Tests
{
	/// <summary>
	/// One test per job of the program, run from the main window on a recording made by hand.
	/// </summary>
	public class JobTests
	{
		[Fact]
		public void Start_ShowsTheLicenceOnlyOnTheFirstStart()
		{
			using (Recording rec = new Recording())
			{
				int licences = 0;
				// The answer handler counts every call in licences, so the count shows how many
				// times the licence form came up.
				Action<Form> answer = f => { licences++; Ui.Click(f, "OK"); };
				using (Ui.When("License", answer))
					Ui.Start().Dispose();
				Assert.Equal(1, licences);
				using (Ui.When("License", answer))
					Ui.Start().Dispose();
				// The count is still 1 after the second start within the same Recording, so the
				// licence was not shown again.
				Assert.Equal(1, licences);
			}
		}

		[Fact]
		public void Open_ListsTracksAndCountsFiles()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing))
			{
				Ui.Open(main, rec);

				TreeView tree = Ui.Tree(main);
				// The top level holds every track, including Snare, which has no regions. Each
				// region node sits under its track.
				Assert.Equal(new[] { "Kick", "Snare", "Vox" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.Equal(new[] { "Kick_01.wav", "Kick_02.wav" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
				Assert.IsType<Region>(tree.Nodes[2].Nodes[0].Tag);
				// Once a project is open, the grid shows the DIRECProject itself.
				DIRECProject project = (DIRECProject)Ui.Get<PropertyGrid>(main, "propertyGrid1").SelectedObject;
				Assert.Equal(rec.ProjectFile, project.FileName);
				Assert.Equal(48000u, project.Parameters.SampleRate);
				// Kick has two regions, Vox has one and Snare has none. So 2 counts the tracks
				// that hold files and 3 counts the region files.
				Assert.Equal("2", Ui.Item(main, "statusTracks").Text);
				Assert.Equal("3", Ui.Item(main, "statusFiles").Text);
				Assert.True(Ui.Item(main, "btnSaveProj").Enabled && Ui.Item(main, "btnTrimRegions").Enabled && Ui.Item(main, "btnExportDropDown").Enabled);
			}
		}

		[Fact]
		public void Edit_TreeNodeFollowsTheEditedObject()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing))
			{
				Ui.Open(main, rec);
				TreeView tree = Ui.Tree(main);
				PropertyGrid grid = Ui.Get<PropertyGrid>(main, "propertyGrid1");

				tree.SelectedNode = tree.Nodes[2];
				Assert.Same(tree.Nodes[2].Tag, grid.SelectedObject);
				GridItem root = grid.SelectedGridItem;
				while (root.Parent != null)
					root = root.Parent;
				GridItem[] items = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>()).ToArray();
				GridItem name = items.First(i => i.Label == "Name");
				name.Select();
				// The value is set through the property descriptor, the same route the grid uses.
				// Selecting another item afterwards leaves the edited one.
				name.PropertyDescriptor.SetValue(grid.SelectedObject, "Lead Vox");
				items.First(i => i.Label == "Count").Select();

				// The third track node's text now shows the new Name.
				Assert.Equal("Lead Vox", tree.Nodes[2].Text);
			}
		}

		[Fact]
		public void Save_WritesTabIndentedXmlInItsNamespaceThatOpensAgain()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing))
			{
				Ui.Open(main, rec);
				string saved = Path.Combine(rec.Root, "Saved.xml");
				Ui.AnswerFile(saved);
				Ui.Item(main, "btnSaveProj").PerformClick();

				string text = File.ReadAllText(saved);
				Assert.Contains("<DIRECProject xmlns=\"urn:qsc\">", text);
				// Track elements are indented with two tabs and Region elements with three. The
				// attribute order Name, Start, End, Length, Active follows Region's properties.
				Assert.Contains("\n\t\t<Track Name=\"Kick\">\n\t\t\t<Region Name=\"Kick_01.wav\" Start=\"0\" End=\"96000\" Length=\"96000\" Active=\"1\" />", text);
				DIRECProject again = DIRECProject.Load(saved);
				again.Save(saved + ".2");
				// Loading the file and saving it again must give the same text, so the save and
				// load round trip loses nothing.
				Assert.Equal(text, File.ReadAllText(saved + ".2"));
			}
		}

		[Fact]
		public void TrimRegions_SetsLengthsToTheWaveFiles()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing))
			{
				Ui.Open(main, rec);
				Ui.Item(main, "btnTrimRegions").PerformClick();

				// Kick_01 alone goes from the 96000 samples in its saved project entry to 95000.
				Assert.Equal("Corrected a total of 4900 non-existing samples.", Ui.Item(main, "status").Text);
				Region[] regions = Ui.Tree(main).Nodes.Cast<TreeNode>().SelectMany(t => t.Nodes.Cast<TreeNode>()).Select(n => (Region)n.Tag).ToArray();
				Assert.Equal(new ulong[] { 95000, 48000, 44100 }, regions.Select(r => r.Length));
				// Each End is Start plus the new Length: 0+95000, 144000+48000 and 48000+44100.
				Assert.Equal(new ulong[] { 95000, 192000, 92100 }, regions.Select(r => r.End));

				// A wave file that is gone is reported, and the program goes on.
				File.Delete(Path.Combine(rec.Folder, "Track3", "Vox 01.wav"));
				string failure = null;
				Ui.When("MessageBoxForm", f => { failure = f.Text; Ui.Click(f, "OK"); });
				Ui.Item(main, "btnTrimRegions").PerformClick();
				// The deleted Vox file makes the second trim fail, and the handler sees its
				// caption.
				Assert.Equal("Trim failed", failure);
			}
		}

		[Fact]
		public void ExportToReaper_WritesATrackPerTrackAndAnItemPerRegion()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing))
			{
				Ui.Open(main, rec);
				string suggested = Ui.Export(main, "menReaperExport", Path.Combine(rec.Root, "Out.rpp"));

				// The suggested name is the project's name with .rpp, in the recording's folder.
				Assert.Equal(Path.Combine(rec.Folder, "Song.rpp"), suggested);
				string rpp = rec.Read("Out.rpp");
				// All three track names appear, Snare included, because empty tracks are kept by
				// default.
				Assert.Equal(new[] { "Kick", "Snare", "Vox" }, Regex.Matches(rpp, "<TRACK .*\\s+NAME \"(.*)\"").Cast<Match>().Select(m => m.Groups[1].Value));
				// Positions and lengths are in seconds at 48000 Hz. Kick_02 starts at 144000/48000
				// = 3, and Kick_01 keeps its uncorrected 96000 samples = 2. Names holding a space
				// are quoted, and FILE is relative as Track<n>\name.
				Assert.Equal(new[] { "0 2 Kick_01.wav Track1\\Kick_01.wav", "3 1 Kick_02.wav Track1\\Kick_02.wav", "1 1 \"Vox 01.wav\" Track3\\Vox 01.wav" }, Items(rpp));
				// With Do_Nothing set, no path was recorded as opened.
				Assert.False(File.Exists(rec.Opened));
			}
		}

		/// <summary>
		/// POSITION, LENGTH, NAME and FILE of each ITEM.
		/// </summary>
		internal static IEnumerable<string> Items(string rpp)
		{
			// An item only matches with LOOP 0 between LENGTH and NAME and a CRLF after NAME. The
			// lazy NAME group stops at that first CRLF.
			return Regex.Matches(rpp, "POSITION (\\S+)\\s+LENGTH (\\S+)\\s+LOOP 0\\s+NAME (.*?)\r\n\\s+<SOURCE WAVE\\s+FILE \"(.*)\"")
				.Cast<Match>().Select(m => m.Groups[1].Value + " " + m.Groups[2].Value + " " + m.Groups[3].Value + " " + m.Groups[4].Value);
		}

		[Fact]
		public void ExportToOpenTl_CopiesEachRegionAndShowsProgress()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing, s => ((OpenTlSettings)s["OpenTL"]).UseRelativePaths = false))
			{
				Ui.Open(main, rec);
				List<string> status = new List<string>();
				Ui.Item(main, "status").TextChanged += (sender, e) => status.Add(((ToolStripItem)sender).Text);
				Ui.Export(main, "menOpenTlExport", Path.Combine(rec.Root, "Out.tl"));

				Assert.StartsWith("PJNM(\"Song\")\r\nSMRT(4)\r\n", rec.Read("Out.tl"));
				Assert.Contains("DSNM(\"Track3Region1.wav\")", rec.Read("Track Files", "Vox.txt"));
				Assert.Contains("DSNM(\"Track1Region2.wav\")", rec.Read("Track Files", "Kick.txt"));
				// Copies are named Track<n>Region<m> by track and region position, so the first
				// Vox region becomes Track3Region1.wav with identical bytes.
				Assert.Equal(rec.Read("Song.tmRecord", "Track3", "Vox 01.wav"), rec.Read("Audio Files", "Track3Region1.wav"));
				// One copy per region gives three files, since Snare contributes none.
				Assert.Equal(3, Directory.GetFiles(Path.Combine(rec.Root, "Audio Files")).Length);
				// Every status text change is collected in order, from the start message through
				// one Copying entry per region to Ready.
				Assert.Equal(new[] { "Starting conversion", "Copying Track1Region1", "Copying Track1Region2", "Copying Track3Region1", "Ready" }, status);

				// A wave file that is gone fails the copy; the program reports it and goes on.
				File.Delete(Path.Combine(rec.Folder, "Track1", "Kick_02.wav"));
				string failure = null;
				Ui.When("MessageBoxForm", f => { failure = f.Text; Ui.Click(f, "OK"); });
				Ui.Export(main, "menOpenTlExport", Path.Combine(rec.Folder, "Out.tl"));
				Ui.WaitUntil(() => failure != null);
				Assert.Equal("Export failed", failure);
				// After the failed copy, Open is enabled again, so the window can still be used.
				Assert.True(Ui.Item(main, "btnOpen").Enabled);
			}
		}

		[Fact]
		public void AfterExport_EachFormatPromptsOrOpensAsSet()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Prompt_To_Open, s => s["OpenTL"].OpenAfterConversion = AfterConversion.Automatically_Open))
			{
				Ui.Open(main, rec);
				string rpp = Path.Combine(rec.Root, "Out.rpp");
				bool asked = false;
				Ui.When("MessageBoxForm", f => { asked = true; Ui.Click(f, "No"); });
				Ui.Export(main, "menReaperExport", Path.Combine(rec.Root, "NotOpened.rpp"));
				// Answering No leaves nothing recorded in rec.Opened.
				Ui.WaitUntil(() => asked);
				Ui.When("MessageBoxForm", f => Ui.Click(f, "Yes"));
				Ui.Export(main, "menReaperExport", rpp);
				Ui.WaitUntil(() => File.Exists(rec.Opened));
				// Answering Yes records the opened path followed by a newline.
				Assert.Equal(rpp + "\n", File.ReadAllText(rec.Opened));

				string tl = Path.Combine(rec.Root, "Out.tl");
				// This handler fails the test if an OpenTL export asks at all.
				using (Ui.When("MessageBoxForm", f => Assert.Fail("OpenTL asked")))
				{
					Ui.Export(main, "menOpenTlExport", tl);
					// The wait lasts until a second path is appended after the first path and its
					// newline.
					Ui.WaitUntil(() => File.ReadAllText(rec.Opened).Length > rpp.Length + 1);
				}
				Assert.Equal(rpp + "\n" + tl + "\n", File.ReadAllText(rec.Opened));
			}
		}

		[Fact]
		public void Settings_LoadedFromAFileAreSavedAndUsedByTheNextExport()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Prompt_To_Open))
			{
				string other = Path.Combine(rec.Root, "Other.xml"), savedAs = Path.Combine(rec.Root, "SavedAs.xml");
				Settings loaded = new Settings();
				loaded.OmitEmptyTracks = true;
				loaded["Reaper"].OpenAfterConversion = AfterConversion.Do_Nothing;
				loaded.Save(other);
				string[] nodes = null;
				object openTlOptions = null;
				Ui.When("EditSettings", f =>
				{
					ToolStripItemCollection menu = f.ContextMenuStrip.Items;
					Ui.AnswerFile(other);
					menu["loadFromToolStripMenuItem"].PerformClick();
					TreeView tree = Ui.Get<TreeView>(f, "treeView1");
					nodes = new[] { tree.Nodes[0].Text }.Concat(tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text)).ToArray();
					// The second child under the root is OpenTL, and its grid object is the
					// OpenTlSettings instance.
					tree.SelectedNode = tree.Nodes[0].Nodes[1];
					openTlOptions = Ui.Get<PropertyGrid>(f, "propertyGrid1").SelectedObject;
					Ui.AnswerFile(savedAs);
					menu["saveAsToolStripMenuItem"].PerformClick();
					f.Close();
				});
				Ui.Item(main, "btnSettings").PerformClick();

				Assert.Equal(new[] { "Application", "Reaper", "OpenTL" }, nodes);
				Assert.IsType<OpenTlSettings>(openTlOptions);
				// Settings loaded through the dialog also reach the default settings, not just the
				// Save As file.
				Assert.True(Settings.Load().OmitEmptyTracks);
				Assert.True(Settings.Load(savedAs).OmitEmptyTracks);
				Ui.Open(main, rec);
				Ui.Export(main, "menReaperExport", Path.Combine(rec.Root, "Out.rpp"));
				// OmitEmptyTracks from the loaded file drops the empty Snare track.
				Assert.DoesNotContain("Snare", rec.Read("Out.rpp"));
			}
		}

		[Fact]
		public void About_ShowsNameAndVersion()
		{
			using (Recording rec = new Recording())
			using (Main main = rec.Start(AfterConversion.Do_Nothing))
			{
				string text = null;
				Ui.When("About", f => { text = Ui.Get<Label>(f, "lblName").Text; Ui.Click(f, "OK"); });
				Ui.Item(main, "btnAbout").PerformClick();

				// The label reads the program name, a CRLF, then Version and the assembly version.
				Assert.Equal("TmProjector\r\nVersion " + typeof(Main).Assembly.GetName().Version, text);
			}
		}
	}
}

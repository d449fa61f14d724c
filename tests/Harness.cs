using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TmProjector.ExportFormat;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TmProjector.Tests
{
	/// <summary>
	/// A recording made by hand in a temporary folder: Song.tmRecord with DIRECProject.xml and
	/// Track1 to Track3 (Track2 empty). The folder also holds the user's settings folder and an
	/// xdg-open that writes the name of each file it is asked to open into "opened", and serves as the
	/// Desktop.
	/// </summary>
	public sealed class Recording : IDisposable
	{
		public readonly string Root, Folder, ProjectFile, Opened;

		public Recording()
		{
			Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Folder = Path.Combine(Root, "Song.tmRecord");
			ProjectFile = Path.Combine(Folder, "DIRECProject.xml");
			Opened = Path.Combine(Root, "opened");
			Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
			// Mono's file dialog starts in its last folder, or on the Desktop once that is gone.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Root);

			string bin = Directory.CreateDirectory(Path.Combine(Root, "bin")).FullName;
			File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + Opened + "'\n");
			System.Diagnostics.Process.Start("chmod", "+x '" + bin + "/xdg-open'").WaitForExit();
			Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));

			WriteWave(Path.Combine(Folder, "Track1", "Kick_01.wav"), 95000, 48000, 3);
			WriteWave(Path.Combine(Folder, "Track1", "Kick_02.wav"), 48000, 48000, 3);
			Directory.CreateDirectory(Path.Combine(Folder, "Track2"));
			WriteWave(Path.Combine(Folder, "Track3", "Vox 01.wav"), 44100, 44100, 4);
			File.WriteAllText(ProjectFile, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<DIRECProject xmlns=\"urn:qsc\">\n"
				+ "<DIRECParameters SongPosition=\"0\" SongLength=\"288000\" SampleRate=\"48000\" LocatePoint=\"0\" />\n<TrackList>\n"
				+ "<Track Name=\"Kick\"><Region Name=\"Kick_01.wav\" Start=\"0\" End=\"96000\" Length=\"96000\" Active=\"1\" />"
				+ "<Region Name=\"Kick_02.wav\" Start=\"144000\" End=\"192000\" Length=\"48000\" Active=\"0\" /></Track>\n"
				+ "<Track Name=\"Snare\" />\n"
				+ "<Track Name=\"Vox\"><Region Name=\"Vox 01.wav\" Start=\"48000\" End=\"96000\" Length=\"48000\" Active=\"1\" /></Track>\n"
				+ "</TrackList>\n</DIRECProject>\n");
		}

		/// <summary>
		/// A silent PCM wave; an odd-sized LIST chunk comes before the fmt chunk.
		/// </summary>
		public static void WriteWave(string path, int frames, int rate, short blockAlign)
		{
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			using (BinaryWriter bw = new BinaryWriter(File.Create(path)))
			{
				bw.Write("RIFFxxxxWAVELIST".ToCharArray());
				bw.Write(3); bw.Write(new byte[4]);
				bw.Write("fmt ".ToCharArray());
				bw.Write(16); bw.Write((short)1); bw.Write((short)(blockAlign == 4 ? 2 : 1));
				bw.Write(rate); bw.Write(rate * blockAlign); bw.Write(blockAlign); bw.Write((short)(blockAlign == 4 ? 16 : 24));
				bw.Write("data".ToCharArray());
				bw.Write(frames * blockAlign); bw.Write(new byte[frames * blockAlign]);
			}
		}

		/// <summary>
		/// Writes the user's settings file and starts the program as on a later start.
		/// </summary>
		public Main Start(AfterConversion afterExport, Action<Settings> configure = null)
		{
			Settings settings = new Settings();
			foreach (FormatOptions options in settings.ExportFormatOptions)
				options.Options.OpenAfterConversion = afterExport;
			if (configure != null)
				configure(settings);
			settings.Save();
			return Ui.Start();
		}

		public string Read(params string[] path)
		{
			return File.ReadAllText(Path.Combine(Root, Path.Combine(path)));
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}
	}

	/// <summary>
	/// Drives the program's windows as a user does, under Mono's Windows Forms. A modal window is
	/// answered from a timer that ticks inside its message loop.
	/// </summary>
	public static class Ui
	{
		public static Main Start()
		{
			Main main = new Main();
			main.Show();
			Application.DoEvents();
			return main;
		}

		/// <summary>
		/// Calls answer once with the first shown window whose type has the given name.
		/// </summary>
		public static IDisposable When(string formType, Action<Form> answer)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == formType && f.Visible);
				if (form == null)
					return;
				timer.Dispose();
				answer(form);
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Types path into the next file dialog's file name box and presses its Open or Save
		/// button (fields of Mono's own dialog). Returns the file name the dialog suggested.
		/// </summary>
		public static Func<string> AnswerFile(string path)
		{
			string suggested = null;
			When("DialogForm", form =>
			{
				FileDialog dialog = (FileDialog)Field(form, typeof(CommonDialog).GetNestedType("DialogForm", BindingFlags.NonPublic), "owner");
				suggested = dialog.FileName;
				((ComboBox)Field(dialog, typeof(FileDialog), "fileNameComboBox")).Text = path;
				((Button)Field(dialog, typeof(FileDialog), "openSaveButton")).PerformClick();
			});
			return () => suggested;
		}

		static object Field(object owner, Type type, string name)
		{
			return type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		public static void Click(Form form, string buttonText)
		{
			form.Controls.OfType<Button>().First(b => b.Text.Replace("&", "") == buttonText).PerformClick();
		}

		public static T Get<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// A toolbar, status bar or drop-down menu item of the form.
		/// </summary>
		public static ToolStripItem Item(Form form, string name)
		{
			return form.Controls.OfType<ToolStrip>().SelectMany(ts => All(ts.Items)).First(i => i.Name == name);
		}

		static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
		{
			return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? All(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
		}

		public static TreeView Tree(Main main)
		{
			return (TreeView)Get<TrackTree>(main, "trackTree1").Controls[0];
		}

		public static void Open(Main main, Recording rec)
		{
			AnswerFile(rec.ProjectFile);
			Item(main, "btnOpen").PerformClick();
		}

		/// <summary>
		/// Runs an export from the Export menu and waits until the toolbar is back. Returns the
		/// file name the save dialog suggested.
		/// </summary>
		public static string Export(Main main, string menuItem, string path)
		{
			Func<string> suggested = AnswerFile(path);
			Item(main, menuItem).PerformClick();
			WaitUntil(() => suggested() != null && Get<ToolStrip>(main, "toolStrip1").Enabled);
			return suggested();
		}

		public static void WaitUntil(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done())
			{
				if (DateTime.Now > end)
					throw new TimeoutException();
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}
	}
}

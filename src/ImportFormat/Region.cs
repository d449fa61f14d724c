/*
 * Holds one audio region of a track (its wave file name, start, end and length in samples, and an
 * active flag) and writes them as XML attributes. Parent links the region to its track and is
 * never written to XML. FullPath reads Parent and its project, so Parent must be set before
 * FullPath, WaveFile, Refresh or UpdateLength are used. WaveFile reads the file at FullPath on
 * first use. Refresh and UpdateLength read it again, and UpdateLength then sets Length and End
 * from the file's real size.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml.Serialization;

namespace TmProjector.ImportFormat
{
	[Serializable()]
	public class Region
	{
		#region Fields
		private string _Name;
		private ulong _Start;
		private ulong _End;
		private ulong _Length;
		private int _Active;
		private Track _Parent; //not serialized!
		/// <summary>
		/// Read from disk on first use and again by Refresh.
		/// </summary>
		private WaveFile _WaveFile;
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Properties
		[Category("Region")]
		[DisplayName("Name")]
		[Description("File name of the region's wave file")]
		[XmlAttribute(AttributeName = "Name")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		[Category("Region")]
		[DisplayName("Start")]
		[Description("Position of the region in the song (in samples)")]
		[XmlAttribute(AttributeName = "Start")]
		public ulong Start
		{
			get { return _Start; }
			set { _Start = value; }
		}

		[Category("Region")]
		[DisplayName("End")]
		[Description("End of the region in the song (in samples)")]
		[XmlAttribute(AttributeName = "End")]
		public ulong End
		{
			get { return _End; }
			set { _End = value; }
		}

		[Category("Region")]
		[DisplayName("Length")]
		[Description("Length of the region (in samples)")]
		[XmlAttribute(AttributeName = "Length")]
		public ulong Length
		{
			get { return _Length; }
			set { _Length = value; }
		}

		[Category("Region")]
		[DisplayName("Active")]
		[Description("1 when the region plays, any other value mutes it")]
		[XmlAttribute(AttributeName = "Active")]
		public int Active
		{
			get { return _Active; }
			set { _Active = value; }
		}

		[Browsable(false)]
		[XmlIgnore]
		public Track Parent
		{
			get { return _Parent; }
			set { _Parent = value; }
		}

		/// <summary>
		/// The project file's folder / "Track&lt;n&gt;" / Name, n being the track's position plus 1.
		/// </summary>
		[Category("Metadata")]
		[DisplayName("FullPath")]
		[Description("Path of the region's wave file")]
		[XmlIgnore]
		public string FullPath
		{
			get
			{
				DIRECProject project = _Parent.Parent;
				// The folder number is the track's zero-based list position plus 1, so the third
				// track's region resolves to Track3 next to the project file.
				return Path.Combine(Path.GetDirectoryName(project.FileName), "Track" + (project.TrackList.IndexOf(_Parent) + 1), _Name);
			}
		}

		[Browsable(false)]
		[XmlIgnore]
		public WaveFile WaveFile
		{
			get
			{
				// The reading is cached, so later changes on disk are only seen after Refresh
				// replaces it.
				if (ReferenceEquals(_WaveFile, null))
					Refresh();
				return _WaveFile;
			}
		}
		#endregion //Properties
		//----------------------------------------------------------------------------
		#region Methods
		public void Refresh()
		{
			_WaveFile = new WaveFile(FullPath);
		}

		/// <summary>
		/// Sets Length and End to the wave file's real number of sample frames and returns the
		/// change in samples (negative when the region was longer than its file).
		/// </summary>
		public long UpdateLength()
		{
			Refresh();
			// BlockAlign is the byte size of one frame across all channels, so 192000 data bytes
			// of 16-bit stereo (4 bytes per frame) give 48000 frames.
			ulong frames = _WaveFile.DataSize / _WaveFile.FmtChunk.BlockAlign;
			// Both sides are cast to long so that shrinking gives a negative change: a Length of
			// 96000 against 95000 frames returns -1000.
			long change = (long)frames - (long)_Length;
			_Length = frames;
			// End is derived again from the unchanged Start, so only the region's tail moves: a
			// Start of 144000 plus 48000 frames gives an End of 192000.
			_End = _Start + frames;
			return change;
		}

		public override string ToString()
		{
			return _Name;
		}
		#endregion //Methods
	}
}

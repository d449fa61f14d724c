/*
 * Holds the project-wide timing values kept in the DIRECParameters element of the project XML,
 * each read and written as an XML attribute of the same name. The DisplayName and Description
 * attributes feed the property grid, where the project shows this object as an expandable
 * Parameters entry. Positions and lengths are counted in samples and the rate in samples per
 * second.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TmProjector.ImportFormat
{
	[Serializable()]
	public class DIRECParameters
	{
		#region properties
		private ulong _SongPosition;
		[DisplayName("SongPosition")]
		[Description("Cursor position (in samples) when project was last saved")]
		[XmlAttribute(AttributeName = "SongPosition")]
		public ulong SongPosition
		{
			get { return _SongPosition; }
			set { _SongPosition = value; }
		}

		private ulong _SongLength;
		[DisplayName("SongLength")]
		[Description("Length of the song (in samples)")]
		[XmlAttribute(AttributeName = "SongLength")]
		public ulong SongLength
		{
			get { return _SongLength; }
			set { _SongLength = value; }
		}

		private uint _SampleRate;
		[DisplayName("SampleRate")]
		[Description("The samplerate in measurements per second")]
		[XmlAttribute(AttributeName = "SampleRate")]
		public uint SampleRate
		{
			get { return _SampleRate; }
			set { _SampleRate = value; }
		}

		private ulong _LocatePoint;
		[DisplayName("LocatePoint")]
		[Description("Selection starting point (?) (in samples)")]
		[XmlAttribute(AttributeName = "LocatePoint")]
		public ulong LocatePoint
		{
			get { return _LocatePoint; }
			set { _LocatePoint = value; }
		}
		#endregion
		//----------------------------------------------------------------------------
		#region methods
		public override string ToString()
		{
			// The property grid shows this as the collapsed text of Parameters; for SongLength
			// 441000 and SampleRate 44100 it gives "441000 samples @44100Hz".
			return _SongLength + " samples @" + _SampleRate + "Hz";
		}
		#endregion
	}
}

using System.IO;
using System.Text;

namespace TmProjector.ImportFormat
{
	/// <summary>
	/// The header of a RIFF/WAVE file: its format chunk and the size of its data chunk.
	/// </summary>
	public class WaveFile
	{
		#region Fields
		private FmtChunk _FmtChunk;
		private uint _DataSize;
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Constructors
		/// <summary>
		/// Reads the chunks up to the data chunk; the samples themselves are not read.
		/// </summary>
		public WaveFile(string filename)
		{
			using (BinaryReader br = new BinaryReader(File.OpenRead(filename)))
			{
				if (ReadId(br) != "RIFF")
					throw new InvalidDataException(filename + " is not a RIFF file.");
				br.ReadUInt32();
				if (ReadId(br) != "WAVE")
					throw new InvalidDataException(filename + " is not a WAVE file.");

				string id;
				do
				{
					id = ReadId(br);
					uint size = br.ReadUInt32();
					if (id == "fmt ")
					{
						_FmtChunk = new FmtChunk(br, size);
					}
					else if (id == "data")
					{
						_DataSize = size;
					}
					else
					{
						// Chunks are padded to an even size.
						br.BaseStream.Seek(size + (size & 1), SeekOrigin.Current);
					}
				} while (id != "data");
			}
		}
		#endregion //Constructors
		//----------------------------------------------------------------------------
		#region Properties
		public FmtChunk FmtChunk
		{
			get { return _FmtChunk; }
		}

		/// <summary>
		/// Size of the data chunk in bytes.
		/// </summary>
		public uint DataSize
		{
			get { return _DataSize; }
		}
		#endregion //Properties
		//----------------------------------------------------------------------------
		#region Methods
		private static string ReadId(BinaryReader br)
		{
			return Encoding.ASCII.GetString(br.ReadBytes(4));
		}
		#endregion //Methods
	}

	/// <summary>
	/// The "fmt " chunk of a wave file.
	/// </summary>
	public class FmtChunk
	{
		#region Fields
		private uint _SampleRate;
		private ushort _BlockAlign;
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Constructors
		internal FmtChunk(BinaryReader br, uint size)
		{
			br.ReadUInt16();	// format tag
			br.ReadUInt16();	// channels
			_SampleRate = br.ReadUInt32();
			br.ReadUInt32();	// bytes per second
			_BlockAlign = br.ReadUInt16();
			br.BaseStream.Seek(size + (size & 1) - 14, SeekOrigin.Current);
		}
		#endregion //Constructors
		//----------------------------------------------------------------------------
		#region Properties
		/// <summary>
		/// Sample frames per second.
		/// </summary>
		public uint SampleRate
		{
			get { return _SampleRate; }
		}

		/// <summary>
		/// Bytes per sample frame, all channels together.
		/// </summary>
		public ushort BlockAlign
		{
			get { return _BlockAlign; }
		}
		#endregion //Properties
	}
}

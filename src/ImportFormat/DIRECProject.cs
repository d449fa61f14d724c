/*
 * Reads a project XML file in the urn:qsc namespace into a parameters object and a list of tracks,
 * and writes it back as tab-indented UTF-8. Load deserializes, records the path it read from, then
 * points each track's Parent back at this project, because that link is not stored in the XML.
 * Save writes through the nested writer and records the new path only afterwards. Refresh and
 * UpdateLength pass the call on to each track, and UpdateLength adds up what the tracks return.
 */
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace TmProjector.ImportFormat
{
	[System.Serializable()]
	[XmlRoot(Namespace = "urn:qsc")]
	public class DIRECProject
	{
		#region Fields
		private DIRECParameters _Parameters = new DIRECParameters();
		private List<Track> _TrackList = new List<Track>(22);

		private string _FileName; //not serialized!
		/// <summary>
		/// Maps the empty prefix to urn:qsc, so Save writes it as the default namespace and the
		/// elements carry no prefix, matching the XmlRoot namespace.
		/// </summary>
		private XmlSerializerNamespaces _namespaces = new XmlSerializerNamespaces(new [] { new XmlQualifiedName(string.Empty, "urn:qsc") });
		#endregion //Fields

		#region Properties
		[Browsable(true)]
		[Category("Project")]
		[DisplayName("Parameters")]
		[Description("Generic project metadata")]
		[XmlElement(ElementName = "DIRECParameters")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DIRECParameters Parameters
		{
			get { return _Parameters; }
			set { _Parameters = value; }
		}

		[Browsable(false)]
		[Category("Project")]
		[Description("All tracks in the project")]
		[DisplayName("TrackList")]
		[XmlArrayItem("Track")]
		public List<Track> TrackList
		{
			get { return _TrackList; }
			set { _TrackList = value; }
		}

		[Category("Metadata")]
		[DisplayName("FileName")]
		[Description("Filename of this project")]
		[XmlIgnore]
		public string FileName
		{
			get { return _FileName; }
			set { _FileName = value; }
		}

		[Browsable(false)]
		[XmlNamespaceDeclarations]
		public XmlSerializerNamespaces Namespaces { get { return _namespaces; } }
		#endregion //Properties
		//----------------------------------------------------------------------------
		#region Methods
		public static DIRECProject Load(string filename)
		{
			using (FileStream fs = File.OpenRead(filename))
			{
				XmlSerializer ser = new XmlSerializer(typeof(DIRECProject));
				var result = (DIRECProject)ser.Deserialize(fs);
				// Set here because FileName is XmlIgnore'd; Main derives the suggested export
				// folder and name from it.
				result._FileName = filename;
				// Parent is not part of the XML, so the back links from the tracks must be
				// restored after every deserialization.
				result.SetChildrensParents();

				return result;
			}
		}

		private void SetChildrensParents()
		{
			for (int t = _TrackList.Count - 1; t >= 0; t--)
			{
				_TrackList[t].Parent = this;
			}
		}

		public void Save(string filename)
		{
			using (FileStream fs = File.Create(filename))
			{
				XmlSerializer ser = new XmlSerializer(typeof(DIRECProject));
				using (XmlWriter xw = new CustomXmlWriter(fs))
				{
					// Passing Namespaces applies the default-namespace mapping to the output.
					ser.Serialize(xw, this, Namespaces);
				}
			}
			// Reached only when the write succeeded, so a failed save leaves the previous path in
			// place.
			_FileName = filename;
		}

		class CustomXmlWriter : XmlTextWriter
		{
			public CustomXmlWriter(Stream stream)
				: base(stream, Encoding.UTF8)
			{
				this.Formatting = System.Xml.Formatting.Indented;
				this.Indentation = 1;
				this.IndentChar = '\t';
			}
		}

		public void Refresh()
		{
			for (int t = _TrackList.Count - 1; t >= 0; t--)
			{
				_TrackList[t].Refresh();
			}
		}

		/// <summary>
		/// Main reports the absolute value of this sum as the number of samples corrected.
		/// </summary>
		public long UpdateLength()
		{
			long total = 0;
			for (int t = _TrackList.Count - 1; t >= 0; t--)
			{
				total += _TrackList[t].UpdateLength();
			}
			return total;
		}

		public override string ToString()
		{
			return _FileName;
		}
		#endregion //Methods
	}
}

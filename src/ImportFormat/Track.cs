using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace TmProjector.ImportFormat
{
	[Serializable()]
	public class Track
	{
		#region Fields
		private string _Name;
		private Region[] _Regions = new Region[0];
		private DIRECProject _Parent; //not serialized!
		#endregion //Fields
		//----------------------------------------------------------------------------
		#region Properties
		[Category("Track")]
		[DisplayName("Name")]
		[Description("Name of the track")]
		[XmlAttribute(AttributeName = "Name")]
		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		/// <summary>
		/// XmlSerializer sets null for a track without regions; it is kept as an empty array.
		/// </summary>
		[Browsable(false)]
		[XmlElement(ElementName = "Region")]
		public Region[] Regions
		{
			get { return _Regions; }
			set { _Regions = value ?? new Region[0]; }
		}

		[Category("Track")]
		[DisplayName("Count")]
		[Description("Number of regions on this track")]
		[XmlIgnore]
		public int Count
		{
			get { return _Regions.Length; }
		}

		public Region this[int index]
		{
			get { return _Regions[index]; }
		}

		/// <summary>
		/// Set by DIRECProject after loading; it links the regions to this track as well.
		/// </summary>
		[Browsable(false)]
		[XmlIgnore]
		public DIRECProject Parent
		{
			get { return _Parent; }
			set
			{
				_Parent = value;
				for (int r = _Regions.Length - 1; r >= 0; r--)
				{
					_Regions[r].Parent = this;
				}
			}
		}
		#endregion //Properties
		//----------------------------------------------------------------------------
		#region Methods
		public void Refresh()
		{
			for (int r = _Regions.Length - 1; r >= 0; r--)
			{
				_Regions[r].Refresh();
			}
		}

		/// <summary>
		/// Returns the sum of the per-region changes in samples.
		/// </summary>
		public long UpdateLength()
		{
			long total = 0;
			for (int r = _Regions.Length - 1; r >= 0; r--)
			{
				total += _Regions[r].UpdateLength();
			}
			return total;
		}

		public override string ToString()
		{
			return _Name;
		}
		#endregion //Methods
	}
}

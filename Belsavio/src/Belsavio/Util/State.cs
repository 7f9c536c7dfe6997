/*
 * Maps a <state> XML element with symbol and name attributes and repeated <city> children, which
 * are kept in a private list.
 */
using System;

namespace Belsavio.Util
{
	using System.Collections;
	using System.Xml.Serialization;

	[ XmlRoot("state") ]
	public class State
	{
		[ XmlAttribute("symbol") ]
		public String symbol;

		[ XmlAttribute("name") ]
		public String name;

		[ XmlElement("city") ]
		public City[] cities
		{
			get
			{
				// Each get builds a new array, so replacing its entries leaves the stored list
				// unchanged.
				City[] c = new City [cityList.Count];
				cityList.CopyTo(c);
				return c;
			}
			set
			{
				// Assigning null keeps the existing cities instead of clearing them.
				if (value == null) return;
				cityList.Clear();
				foreach (City s in value) cityList.Add(s);
			}
		}


		// City data structure.
		private ArrayList cityList = new ArrayList();
		
		// String representation of a State.
		public override String ToString()
		{
			return this.symbol;
		}
	}
}

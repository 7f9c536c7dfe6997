/*
 * Maps a <city> XML element, filling name from its attribute.
 */
using System;

namespace Belsavio.Util
{
	[System.Xml.Serialization.XmlRoot("city")]
	public class City
	{
		[System.Xml.Serialization.XmlAttribute("name")]
		public String name;
	}
}

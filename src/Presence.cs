/*
 * One From–To interval that can be parsed from a semicolon-separated line, written back in that
 * form, and shown as "From - To".
 */
using System;

namespace DependencyPropertiesDemo
{
	public class Presence
	{
		// fajnovejsie namiasto pola je automaticka property
		public DateTime From
		{
			get;
			set;
		}

		public DateTime To
		{
			get;
			set;
		}

		public Presence()
		{
			From = DateTime.MinValue;
			To = DateTime.MaxValue;
		}

		public Presence(String line)
		{
			string[] items = line.Split(';');
			// A line needs exactly one semicolon. No semicolon gives one item and two give three,
			// and both are rejected.
			if (items.Length != 2) throw new DataFormatException("Invalid file format");
			try
			{
				From = DateTime.Parse(items[0]);
				To = DateTime.Parse(items[1]);
			}
			catch (Exception e)
			{
				// Wrapping parse errors lets LoadData catch a single exception type for each line.
				throw new DataFormatException("Unable to parse date or time.", e);
			}
		}

		public override string ToString()
		{
			// fajnovejsie ako pouzitie +
			return string.Format("{0} - {1}", From, To);
		}

		public string CSVFormat()
		{
			return string.Format("{0};{1}", From, To);
		}
	}
}

/*
 * xUnit checks on Presence's semicolon line format: a saved line must reopen with equal From, To
 * and ToString, and malformed lines must throw DataFormatException.
 */
using System;
using Xunit;

namespace DependencyPropertiesDemo
{
	public class PresenceTests
	{
		[Fact]
		public void SavedLineOpensAsTheSamePresence()
		{
			Presence presence = new Presence();
			presence.From = new DateTime(2026, 3, 2, 8, 30, 0);
			presence.To = new DateTime(2026, 3, 6, 16, 45, 0);

			Presence opened = new Presence(presence.CSVFormat());

			Assert.Equal(presence.From, opened.From);
			Assert.Equal(presence.To, opened.To);
			// ToString is expected to join both dates with a spaced hyphen.
			Assert.Equal(presence.From + " - " + presence.To, opened.ToString());
		}

		[Fact]
		public void LineWithoutExactlyOneSeparatorIsInvalid()
		{
			Presence presence = new Presence();
			presence.From = new DateTime(2026, 3, 2);
			presence.To = new DateTime(2026, 3, 6);

			// Zero separators (empty text, a lone date) and two separators (a valid line plus an
			// extra semicolon) must all give the same message.
			foreach (String line in new[] { "", presence.From.ToString(), presence.CSVFormat() + ";" })
			{
				DataFormatException e = Assert.Throws<DataFormatException>(() => new Presence(line));
				Assert.Equal("Invalid file format", e.Message);
			}
		}

		[Fact]
		public void LineWithUnparsableDateKeepsTheParseError()
		{
			DataFormatException e = Assert.Throws<DataFormatException>(() => new Presence("yesterday;tomorrow"));
			Assert.Equal("Unable to parse date or time.", e.Message);
			// The underlying FormatException must stay attached as InnerException.
			Assert.IsType<FormatException>(e.InnerException);
		}
	}
}

/*
 * Part of a partial class, declared IEnumerable, holding a timestamp, column labels and a
 * fixed-size array of Lang rows.
 */
using System;
using System.Collections;

namespace DataTypes
{
	public partial class SheetLang : IEnumerable
	{
		public DateTime updated = new DateTime (2019, 6, 27, 10, 38, 17);
		/// <summary>
		/// Each label pairs a type word with a column name.
		/// </summary>
		public readonly string[] labels = new string[]{ "string id", "string value", "string en", "string de" };
		/// <summary>
		/// The length stays 1233 for the array's lifetime.
		/// </summary>
		Lang[] _rows = new Lang[1233];
	}
}

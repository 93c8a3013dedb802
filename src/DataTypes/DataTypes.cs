/*
 * Holds fixed game data tables in memory, each a Sheet class that owns an array of row objects.
 * Each Sheet starts with an array of empty slots sized to its row count. Init replaces that array
 * with the filled rows, so Init must run before any lookup that reads a row's fields. Rows are
 * then read in several ways: by position through properties tied to Init's order, by a linear id
 * search where ids are strings, by a random pick, or by foreach. The foreach enumerator reads the
 * sheet's live array. labels lists the column headers in the same order as each row constructor's
 * parameters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace DataTypes
{
	/// <summary>
	/// Single-row table of Letters. Before Init, its one slot is null, so _50001 returns null and
	/// the string lookups throw NullReferenceException when they read .id on that null slot.
	/// </summary>
	public class SheetLetters : System.Collections.IEnumerable
	{
		/// <summary>
		/// Set per instance at construction; no member of this class reads it.
		/// </summary>
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 23);

		/// <summary>
		/// Column headers with a type prefix, in the same order as the Letters constructor
		/// arguments used in Init. readonly fixes only the array reference, so entries can still be
		/// overwritten.
		/// </summary>
		public readonly string[] labels = {
			"string id",
			"string open",
			"string close",
			"string trigger",
			"string activate",
		};

		/// <summary>
		/// The placeholder has one slot, matching the single row Init supplies, so Length is 1 both
		/// before and after Init.
		/// </summary>
		Letters[] _rows = new Letters[1];

		public SheetLetters() {
		}

		/// <summary>
		/// Init replaces the whole array rather than filling its slots. An array obtained earlier
		/// through ToArray keeps pointing at the old placeholder, and each call to Init creates new
		/// Letters objects.
		/// </summary>
		public void Init() {
			// The fifth argument is stored as one raw string; nothing in this class splits or
			// parses it.
			_rows = new Letters[] {
				new Letters( "50001", "scroll", "scrollclose", "gamestart", "diary,dialog:40001" ),
			};
		}

		/// <summary>
		/// Returns a new enumerator on each call, so nested or repeated foreach loops keep separate
		/// positions. The enumerator is non-generic, so foreach receives object and casts it to the
		/// loop variable's type.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return new SheetEnumerator( this );
		}

		/// <summary>
		/// Walks rows by index and reads t._rows on every step instead of keeping the array. If
		/// Init runs mid-iteration, the remaining steps read the new array.
		/// </summary>
		private class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetLetters t;
			/// <summary>
			/// -1 means before the first row. Reading Current at this position throws
			/// IndexOutOfRangeException.
			/// </summary>
			int idx = -1;

			public SheetEnumerator( SheetLetters t ) {
				this.t = t;
			}

			/// <summary>
			/// Advances only while another row exists. With one row, the first call turns -1 into 0
			/// and returns true; the next call finds 0 &lt; 0 false. idx stays on the last index,
			/// so Current keeps returning the last row. An empty array gives -1 &lt; -1, which is
			/// false, so nothing is yielded.
			/// </summary>
			public bool MoveNext() {
				if ( idx < (t._rows.Length - 1) ) {
					idx++;
					return true;
				}
				return false;
			}

			/// <summary>
			/// Rewinds to before the first row so the same enumerator can walk the sheet again.
			/// </summary>
			public void Reset() {
				idx = -1;
			}

			/// <summary>
			/// Bounds are checked only by the array itself, as described for idx above.
			/// </summary>
			public object Current {
				get {
					return t._rows[idx];
				}
			}

		}

		/// <summary>
		/// Reports the array's size, which counts null placeholder slots before Init.
		/// </summary>
		public int Length { 
			get {
				return _rows.Length;
			}
		}

		/// <summary>
		/// No range check of its own; an index outside 0 to Length-1 throws from the array access.
		/// </summary>
		public Letters this[ int index ] => _rows[index];

		/// <summary>
		/// Linear scan using string ==, which is an ordinal, case-sensitive comparison. The first
		/// matching row wins, and null is returned when no row matches.
		/// </summary>
		public Letters this[ string id ] {
			get {
				for( int i = 0 ; i < _rows.Length ; i++ ) if ( _rows[i].id == id ) {
					return _rows[i];
				}
				return null;
			}
		}

		/// <summary>
		/// Uses the same scan as the string indexer, so after Init ContainsKey(x) is true exactly
		/// when this[x] is non-null.
		/// </summary>
		public bool ContainsKey( string key ) {
			for( int i = 0 ; i < _rows.Length ; i++ ) if ( _rows[i].id == key ) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the internal array itself, not a copy. Writing into it changes what every
		/// accessor sees until the next Init.
		/// </summary>
		public Letters[] ToArray() {
			return _rows;
		}
		/// <summary>
		/// Unity's integer Random.Range excludes its upper bound, so the index falls in 0 to
		/// Length-1. With one row, this always returns row 0.
		/// </summary>
		public Letters Random() {
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}
		/// <summary>
		/// Fixed index 0, not a search by id. Reordering the rows in Init would make it return a
		/// different row.
		/// </summary>
		public Letters _50001 => _rows[0];

	}
}

namespace DataTypes
{
	/// <summary>
	/// Plain mutable row. The parameterless constructor leaves the strings null and time at 0.
	/// </summary>
	public class Items
	{
		public string id;
		public string btn;
		public string fnc;
		/// <summary>
		/// Shown in labels as "params". Every value in SheetItems is text, and the talismanuse rows
		/// have an empty string here.
		/// </summary>
		public string _params;
		/// <summary>
		/// In SheetItems this is 0 for energyuse and openchest rows and nonzero for every
		/// talismanuse row.
		/// </summary>
		public int time;

		public Items() {
		}
		public Items(string id, string btn, string fnc, string _params, int time) {
			this.id = id;
			this.btn = btn;
			this.fnc = fnc;
			this._params = _params;
			this.time = time;
		}
	}
}

namespace DataTypes
{
	/// <summary>
	/// A 35-row table laid out in Init's order, not id order: six 5000xx rows, then twelve 7000xx,
	/// fourteen 3000xx and three 7100xx.
	/// </summary>
	public class SheetItems : System.Collections.IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 24);

		/// <summary>
		/// Same order as the Items constructor (id, btn, fnc, params, time); the header says params
		/// where the field is _params.
		/// </summary>
		public readonly string[] labels = {
			"string id",
			"string btn",
			"string fnc",
			"string params",
			"int time",
		};

		/// <summary>
		/// The 35 slots match the 35 rows in Init, so every positional property stays in range.
		/// Before Init they return null, and afterwards they return the real rows.
		/// </summary>
		Items[] _rows = new Items[35];

		public SheetItems() {
		}

		/// <summary>
		/// The energyuse amounts are stored as text such as "30", not as numbers. Any caller that
		/// needs a number must convert it.
		/// </summary>
		public void Init() {
			_rows = new Items[] {
				new Items( "500001", "energyuse", "useEnergy", @"30", 0),
				new Items( "500002", "energyuse", "useEnergy", @"60", 0),
				new Items( "500003", "energyuse", "useEnergy", @"150", 0),
				new Items( "500004", "energyuse", "useEnergy", @"250", 0),
				new Items( "500005", "energyuse", "useEnergy", @"400", 0),
				new Items( "500006", "energyuse", "useEnergy", @"600", 0),
				new Items( "700001", "talismanuse", "useTalisman", @"", 60),
				new Items( "700002", "talismanuse", "useTalisman", @"", 60),
				new Items( "700003", "talismanuse", "useTalisman", @"", 60),
				new Items( "700004", "talismanuse", "useTalisman", @"", 60),
				new Items( "700005", "talismanuse", "useTalisman", @"", 60),
				new Items( "700006", "talismanuse", "useTalisman", @"", 60),
				new Items( "700007", "talismanuse", "useTalisman", @"", 60),
				new Items( "700008", "talismanuse", "useTalisman", @"", 60),
				new Items( "700009", "talismanuse", "useTalisman", @"", 30),
				new Items( "700010", "talismanuse", "useTalisman", @"", 60),
				new Items( "700011", "talismanuse", "useTalisman", @"", 60),
				new Items( "700012", "talismanuse", "useTalisman", @"", 60),
				new Items( "300001", "openchest", "openChest", @"chest1", 0),
				new Items( "300002", "openchest", "openChest", @"chest2", 0),
				new Items( "300003", "openchest", "openChest", @"chest3", 0),
				new Items( "300004", "openchest", "openChest", @"chest4", 0),
				new Items( "300005", "openchest", "openChest", @"chest5", 0),
				new Items( "300006", "openchest", "openChest", @"chest6", 0),
				new Items( "300007", "openchest", "openChest", @"chest7", 0),
				new Items( "300008", "openchest", "openChest", @"chest8", 0),
				new Items( "300009", "openchest", "openChest", @"chest9", 0),
				new Items( "300010", "openchest", "openChest", @"chest10", 0),
				new Items( "300011", "openchest", "openChest", @"chest11", 0),
				new Items( "300012", "openchest", "openChest", @"chest12", 0),
				new Items( "300013", "openchest", "openChest", @"chest13", 0),
				new Items( "300014", "openchest", "openChest", @"chest14", 0),
				new Items( "710001", "talismanuse", "useTalisman", @"", 10080),
				new Items( "710002", "talismanuse", "useTalisman", @"", 10080),
				new Items( "710003", "talismanuse", "useTalisman", @"", 10080),
			};
		}

		/// <summary>
		/// A new enumerator over this sheet on each call.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return new SheetEnumerator( this );
		}

		/// <summary>
		/// Same walk as the Letters enumerator. With 35 rows, MoveNext returns true 35 times and
		/// then leaves idx at 34.
		/// </summary>
		private class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetItems t;
			int idx = -1;

			public SheetEnumerator( SheetItems t ) {
				this.t = t;
			}

			public bool MoveNext() {
				if ( idx < (t._rows.Length - 1) ) {
					idx++;
					return true;
				}
				return false;
			}

			public void Reset() {
				idx = -1;
			}

			public object Current {
				get {
					return t._rows[idx];
				}
			}

		}

		/// <summary>
		/// 35 both before and after Init, because the placeholder has the same size.
		/// </summary>
		public int Length { 
			get {
				return _rows.Length;
			}
		}

		public Items this[ int index ] => _rows[index];

		/// <summary>
		/// Ids are unique in this table's data, so the first match is the only match. For example,
		/// this["300001"] scans 19 rows and returns index 18.
		/// </summary>
		public Items this[ string id ] {
			get {
				for( int i = 0 ; i < _rows.Length ; i++ ) if ( _rows[i].id == id ) {
					return _rows[i];
				}
				return null;
			}
		}

		/// <summary>
		/// Before Init, the first slot is null and reading its id throws, so call Init first.
		/// </summary>
		public bool ContainsKey( string key ) {
			for( int i = 0 ; i < _rows.Length ; i++ ) if ( _rows[i].id == key ) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the live array; changes to it show up in the positional properties too.
		/// </summary>
		public Items[] ToArray() {
			return _rows;
		}
		/// <summary>
		/// The pick is uniform per row, so each group is weighted by its row count: talismanuse
		/// rows make up 15 of the 35.
		/// </summary>
		public Items Random() {
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}
		/// <summary>
		/// Each name maps to a hard-coded index that follows Init's order. For example, _300001 is
		/// index 18 because it comes after the six 5000xx and twelve 7000xx rows.
		/// </summary>
		public Items _500001 => _rows[0];
		public Items _500002 => _rows[1];
		public Items _500003 => _rows[2];
		public Items _500004 => _rows[3];
		public Items _500005 => _rows[4];
		public Items _500006 => _rows[5];
		public Items _700001 => _rows[6];
		public Items _700002 => _rows[7];
		public Items _700003 => _rows[8];
		public Items _700004 => _rows[9];
		public Items _700005 => _rows[10];
		public Items _700006 => _rows[11];
		public Items _700007 => _rows[12];
		public Items _700008 => _rows[13];
		public Items _700009 => _rows[14];
		public Items _700010 => _rows[15];
		public Items _700011 => _rows[16];
		public Items _700012 => _rows[17];
		public Items _300001 => _rows[18];
		public Items _300002 => _rows[19];
		public Items _300003 => _rows[20];
		public Items _300004 => _rows[21];
		public Items _300005 => _rows[22];
		public Items _300006 => _rows[23];
		public Items _300007 => _rows[24];
		public Items _300008 => _rows[25];
		public Items _300009 => _rows[26];
		public Items _300010 => _rows[27];
		public Items _300011 => _rows[28];
		public Items _300012 => _rows[29];
		public Items _300013 => _rows[30];
		public Items _300014 => _rows[31];
		/// <summary>
		/// These are the last three indices. Appending rows in Init leaves them valid, but
		/// inserting rows earlier shifts every later mapping.
		/// </summary>
		public Items _710001 => _rows[32];
		public Items _710002 => _rows[33];
		public Items _710003 => _rows[34];

	}
}

namespace DataTypes
{
	/// <summary>
	/// Plain row. In SheetStore several rows share one id and differ in count and discount.
	/// </summary>
	public class Store
	{
		public string id;
		/// <summary>
		/// In every SheetStore row, type equals the first digit of id.
		/// </summary>
		public int type;
		public int count;
		public int crystals;
		/// <summary>
		/// In SheetStore's tiered ids, discount is 0 with count 1, 1 with count 5 and 3 with count
		/// 10.
		/// </summary>
		public int discount;
		/// <summary>
		/// In SheetStore, type 7 and 9 rows have crystals 0, and coins is nonzero except in rows
		/// 710001 to 710003, where both are 0.
		/// </summary>
		public int coins;

		public Store() {
		}
		public Store(string id, int type, int count, int crystals, int discount, int coins) {
			this.id = id;
			this.type = type;
			this.count = count;
			this.crystals = crystals;
			this.discount = discount;
			this.coins = coins;
		}
	}
}

namespace DataTypes
{
	/// <summary>
	/// A 121-row table where most ids appear three times in a row. The string lookup reaches only
	/// the first row of each id; the other two are reachable only by index, positional property or
	/// enumeration.
	/// </summary>
	public class SheetStore : System.Collections.IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 25);

		/// <summary>
		/// Only id carries a type prefix here.
		/// </summary>
		public readonly string[] labels = {
			"string id",
			"type",
			"count",
			"crystals",
			"discount",
			"coins",
		};

		/// <summary>
		/// The 121 slots equal the number of rows written by Init.
		/// </summary>
		Store[] _rows = new Store[121];

		public SheetStore() {
		}

		/// <summary>
		/// The groups, in order: 18 rows of 5000xx, 14 of 3000xx, 15 of 4000xx (in the order 4, 1,
		/// 3, 2, 5), 11 of 7000xx in non-numeric order, 21 of 6000xx, 12 of 9000xx, 27 of 8000xx
		/// and 3 of 7100xx. Together they make 121.
		/// </summary>
		public void Init() {
			_rows = new Store[] {
				new Store( "500001", 5, 1, 5, 0 , 0 ),
				new Store( "500001", 5, 5, 5, 1 , 0 ),
				new Store( "500001", 5, 10, 5, 3 , 0 ),
				new Store( "500002", 5, 1, 7, 0 , 0 ),
				new Store( "500002", 5, 5, 7, 1 , 0 ),
				new Store( "500002", 5, 10, 7, 3 , 0 ),
				new Store( "500003", 5, 1, 20, 0 , 0 ),
				new Store( "500003", 5, 5, 20, 1 , 0 ),
				new Store( "500003", 5, 10, 20, 3 , 0 ),
				new Store( "500004", 5, 1, 40, 0 , 0 ),
				new Store( "500004", 5, 5, 40, 1 , 0 ),
				new Store( "500004", 5, 10, 40, 3 , 0 ),
				new Store( "500005", 5, 1, 60, 0 , 0 ),
				new Store( "500005", 5, 5, 60, 1 , 0 ),
				new Store( "500005", 5, 10, 60, 3 , 0 ),
				new Store( "500006", 5, 1, 80, 0 , 0 ),
				new Store( "500006", 5, 5, 80, 1 , 0 ),
				new Store( "500006", 5, 10, 80, 3 , 0 ),
				new Store( "300001", 3, 1, 100, 0 , 0 ),
				new Store( "300002", 3, 1, 200, 0 , 0 ),
				new Store( "300003", 3, 1, 200, 0 , 0 ),
				new Store( "300004", 3, 1, 150, 0 , 0 ),
				new Store( "300005", 3, 1, 150, 0 , 0 ),
				new Store( "300006", 3, 1, 150, 0 , 0 ),
				new Store( "300007", 3, 1, 150, 0 , 0 ),
				new Store( "300008", 3, 1, 180, 0 , 0 ),
				new Store( "300009", 3, 1, 360, 0 , 0 ),
				new Store( "300010", 3, 1, 200, 0 , 0 ),
				new Store( "300011", 3, 1, 100, 0 , 0 ),
				new Store( "300012", 3, 1, 80, 0 , 0 ),
				new Store( "300013", 3, 1, 80, 0 , 0 ),
				new Store( "300014", 3, 1, 300, 0 , 0 ),
				new Store( "400004", 4, 1, 2, 0 , 0 ),
				new Store( "400004", 4, 5, 2, 1 , 0 ),
				new Store( "400004", 4, 10, 2, 3 , 0 ),
				new Store( "400001", 4, 1, 2, 0 , 0 ),
				new Store( "400001", 4, 5, 2, 1 , 0 ),
				new Store( "400001", 4, 10, 2, 3 , 0 ),
				new Store( "400003", 4, 1, 2, 0 , 0 ),
				new Store( "400003", 4, 5, 2, 1 , 0 ),
				new Store( "400003", 4, 10, 2, 3 , 0 ),
				new Store( "400002", 4, 1, 2, 0 , 0 ),
				new Store( "400002", 4, 5, 2, 1 , 0 ),
				new Store( "400002", 4, 10, 2, 3 , 0 ),
				new Store( "400005", 4, 1, 2, 0 , 0 ),
				new Store( "400005", 4, 5, 2, 1 , 0 ),
				new Store( "400005", 4, 10, 2, 3 , 0 ),
				new Store( "700002", 7, 1, 0, 0 , 2500 ),
				new Store( "700010", 7, 1, 0, 0 , 4000 ),
				new Store( "700001", 7, 1, 0, 0 , 2500 ),
				new Store( "700004", 7, 1, 0, 0 , 3000 ),
				new Store( "700005", 7, 1, 0, 0 , 3000 ),
				new Store( "700006", 7, 1, 0, 0 , 3000 ),
				new Store( "700007", 7, 1, 0, 0 , 4000 ),
				new Store( "700009", 7, 1, 0, 0 , 4000 ),
				new Store( "700008", 7, 1, 0, 0 , 5000 ),
				new Store( "700012", 7, 1, 0, 0 , 3000 ),
				new Store( "700011", 7, 1, 0, 0 , 3000 ),
				new Store( "600001", 6, 1, 10, 0 , 0 ),
				new Store( "600001", 6, 5, 10, 1 , 0 ),
				new Store( "600001", 6, 10, 10, 3 , 0 ),
				new Store( "600002", 6, 1, 10, 0 , 0 ),
				new Store( "600002", 6, 5, 10, 1 , 0 ),
				new Store( "600002", 6, 10, 10, 3 , 0 ),
				new Store( "600003", 6, 1, 10, 0 , 0 ),
				new Store( "600003", 6, 5, 10, 1 , 0 ),
				new Store( "600003", 6, 10, 10, 3 , 0 ),
				new Store( "600004", 6, 1, 10, 0 , 0 ),
				new Store( "600004", 6, 5, 10, 1 , 0 ),
				new Store( "600004", 6, 10, 10, 3 , 0 ),
				new Store( "600005", 6, 1, 10, 0 , 0 ),
				new Store( "600005", 6, 5, 10, 1 , 0 ),
				new Store( "600005", 6, 10, 10, 3 , 0 ),
				new Store( "600006", 6, 1, 10, 0 , 0 ),
				new Store( "600006", 6, 5, 10, 1 , 0 ),
				new Store( "600006", 6, 10, 10, 3 , 0 ),
				new Store( "600007", 6, 1, 10, 0 , 0 ),
				new Store( "600007", 6, 5, 10, 1 , 0 ),
				new Store( "600007", 6, 10, 10, 3 , 0 ),
				new Store( "900001", 9, 1, 0, 0 , 10 ),
				new Store( "900001", 9, 5, 0, 1 , 10 ),
				new Store( "900001", 9, 10, 0, 3 , 10 ),
				new Store( "900002", 9, 1, 0, 0 , 30 ),
				new Store( "900002", 9, 5, 0, 1 , 30 ),
				new Store( "900002", 9, 10, 0, 3 , 30 ),
				new Store( "900003", 9, 1, 0, 0 , 30 ),
				new Store( "900003", 9, 5, 0, 1 , 30 ),
				new Store( "900003", 9, 10, 0, 3 , 30 ),
				new Store( "900004", 9, 1, 0, 0 , 30 ),
				new Store( "900004", 9, 5, 0, 1 , 30 ),
				new Store( "900004", 9, 10, 0, 3 , 30 ),
				new Store( "800001", 8, 1, 10, 0 , 0 ),
				new Store( "800001", 8, 5, 10, 1 , 0 ),
				new Store( "800001", 8, 10, 10, 3 , 0 ),
				new Store( "800002", 8, 1, 10, 0 , 0 ),
				new Store( "800002", 8, 5, 10, 1 , 0 ),
				new Store( "800002", 8, 10, 10, 3 , 0 ),
				new Store( "800003", 8, 1, 10, 0 , 0 ),
				new Store( "800003", 8, 5, 10, 1 , 0 ),
				new Store( "800003", 8, 10, 10, 3 , 0 ),
				new Store( "800004", 8, 1, 10, 0 , 0 ),
				new Store( "800004", 8, 5, 10, 1 , 0 ),
				new Store( "800004", 8, 10, 10, 3 , 0 ),
				new Store( "800005", 8, 1, 10, 0 , 0 ),
				new Store( "800005", 8, 5, 10, 1 , 0 ),
				new Store( "800005", 8, 10, 10, 3 , 0 ),
				new Store( "800006", 8, 1, 10, 0 , 0 ),
				new Store( "800006", 8, 5, 10, 1 , 0 ),
				new Store( "800006", 8, 10, 10, 3 , 0 ),
				new Store( "800007", 8, 1, 10, 0 , 0 ),
				new Store( "800007", 8, 5, 10, 1 , 0 ),
				new Store( "800007", 8, 10, 10, 3 , 0 ),
				new Store( "800008", 8, 1, 10, 0 , 0 ),
				new Store( "800008", 8, 5, 10, 1 , 0 ),
				new Store( "800008", 8, 10, 10, 3 , 0 ),
				new Store( "800009", 8, 1, 10, 0 , 0 ),
				new Store( "800009", 8, 5, 10, 1 , 0 ),
				new Store( "800009", 8, 10, 10, 3 , 0 ),
				new Store( "710001", 7, 1, 0, 0 , 0 ),
				new Store( "710002", 7, 1, 0, 0 , 0 ),
				new Store( "710003", 7, 1, 0, 0 , 0 ),
			};
		}

		/// <summary>
		/// Enumeration yields all 121 rows, including each repeated id three times.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return new SheetEnumerator( this );
		}

		private class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetStore t;
			int idx = -1;

			public SheetEnumerator( SheetStore t ) {
				this.t = t;
			}

			public bool MoveNext() {
				if ( idx < (t._rows.Length - 1) ) {
					idx++;
					return true;
				}
				return false;
			}

			public void Reset() {
				idx = -1;
			}

			public object Current {
				get {
					return t._rows[idx];
				}
			}

		}

		/// <summary>
		/// 121 before and after Init.
		/// </summary>
		public int Length { 
			get {
				return _rows.Length;
			}
		}

		public Store this[ int index ] => _rows[index];

		/// <summary>
		/// For a tiered id this returns the count 1, discount 0 row. For example, this["500001"]
		/// returns index 0, never 1 or 2, and this["400001"] returns index 35.
		/// </summary>
		public Store this[ string id ] {
			get {
				for( int i = 0 ; i < _rows.Length ; i++ ) if ( _rows[i].id == id ) {
					return _rows[i];
				}
				return null;
			}
		}

		/// <summary>
		/// True for any listed id, whether it has one row or three.
		/// </summary>
		public bool ContainsKey( string key ) {
			for( int i = 0 ; i < _rows.Length ; i++ ) if ( _rows[i].id == key ) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// The returned array is live and still contains the repeated ids.
		/// </summary>
		public Store[] ToArray() {
			return _rows;
		}
		/// <summary>
		/// Each row is equally likely, so an id with three rows is three times as likely as an id
		/// with one.
		/// </summary>
		public Store Random() {
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}
		/// <summary>
		/// The base name gives the first row of an id, and the 01 and 02 names give the next two.
		/// For example, _50000101 is index 1 (count 5, discount 1) and _50000102 is index 2 (count
		/// 10, discount 3).
		/// </summary>
		public Store _500001 => _rows[0];
		public Store _50000101 => _rows[1];
		public Store _50000102 => _rows[2];
		public Store _500002 => _rows[3];
		public Store _50000201 => _rows[4];
		public Store _50000202 => _rows[5];
		public Store _500003 => _rows[6];
		public Store _50000301 => _rows[7];
		public Store _50000302 => _rows[8];
		public Store _500004 => _rows[9];
		public Store _50000401 => _rows[10];
		public Store _50000402 => _rows[11];
		public Store _500005 => _rows[12];
		public Store _50000501 => _rows[13];
		public Store _50000502 => _rows[14];
		public Store _500006 => _rows[15];
		public Store _50000601 => _rows[16];
		public Store _50000602 => _rows[17];
		public Store _300001 => _rows[18];
		public Store _300002 => _rows[19];
		public Store _300003 => _rows[20];
		public Store _300004 => _rows[21];
		public Store _300005 => _rows[22];
		public Store _300006 => _rows[23];
		public Store _300007 => _rows[24];
		public Store _300008 => _rows[25];
		public Store _300009 => _rows[26];
		public Store _300010 => _rows[27];
		public Store _300011 => _rows[28];
		public Store _300012 => _rows[29];
		public Store _300013 => _rows[30];
		public Store _300014 => _rows[31];
		/// <summary>
		/// _400004 at index 32 comes before _400001 at index 35, following Init's order rather than
		/// numeric order.
		/// </summary>
		public Store _400004 => _rows[32];
		public Store _40000401 => _rows[33];
		public Store _40000402 => _rows[34];
		public Store _400001 => _rows[35];
		public Store _40000101 => _rows[36];
		public Store _40000102 => _rows[37];
		public Store _400003 => _rows[38];
		public Store _40000301 => _rows[39];
		public Store _40000302 => _rows[40];
		public Store _400002 => _rows[41];
		public Store _40000201 => _rows[42];
		public Store _40000202 => _rows[43];
		public Store _400005 => _rows[44];
		public Store _40000501 => _rows[45];
		public Store _40000502 => _rows[46];
		/// <summary>
		/// These follow Init's order, not numeric order: _700002 is index 47, _700010 is 48 and
		/// _700001 is 49.
		/// </summary>
		public Store _700002 => _rows[47];
		public Store _700010 => _rows[48];
		public Store _700001 => _rows[49];
		public Store _700004 => _rows[50];
		public Store _700005 => _rows[51];
		public Store _700006 => _rows[52];
		public Store _700007 => _rows[53];
		public Store _700009 => _rows[54];
		public Store _700008 => _rows[55];
		public Store _700012 => _rows[56];
		public Store _700011 => _rows[57];
		public Store _600001 => _rows[58];
		public Store _60000101 => _rows[59];
		public Store _60000102 => _rows[60];
		public Store _600002 => _rows[61];
		public Store _60000201 => _rows[62];
		public Store _60000202 => _rows[63];
		public Store _600003 => _rows[64];
		public Store _60000301 => _rows[65];
		public Store _60000302 => _rows[66];
		public Store _600004 => _rows[67];
		public Store _60000401 => _rows[68];
		public Store _60000402 => _rows[69];
		public Store _600005 => _rows[70];
		public Store _60000501 => _rows[71];
		public Store _60000502 => _rows[72];
		public Store _600006 => _rows[73];
		public Store _60000601 => _rows[74];
		public Store _60000602 => _rows[75];
		public Store _600007 => _rows[76];
		public Store _60000701 => _rows[77];
		public Store _60000702 => _rows[78];
		public Store _900001 => _rows[79];
		public Store _90000101 => _rows[80];
		public Store _90000102 => _rows[81];
		public Store _900002 => _rows[82];
		public Store _90000201 => _rows[83];
		public Store _90000202 => _rows[84];
		public Store _900003 => _rows[85];
		public Store _90000301 => _rows[86];
		public Store _90000302 => _rows[87];
		public Store _900004 => _rows[88];
		public Store _90000401 => _rows[89];
		public Store _90000402 => _rows[90];
		public Store _800001 => _rows[91];
		public Store _80000101 => _rows[92];
		public Store _80000102 => _rows[93];
		public Store _800002 => _rows[94];
		public Store _80000201 => _rows[95];
		public Store _80000202 => _rows[96];
		public Store _800003 => _rows[97];
		public Store _80000301 => _rows[98];
		public Store _80000302 => _rows[99];
		public Store _800004 => _rows[100];
		public Store _80000401 => _rows[101];
		public Store _80000402 => _rows[102];
		public Store _800005 => _rows[103];
		public Store _80000501 => _rows[104];
		public Store _80000502 => _rows[105];
		public Store _800006 => _rows[106];
		public Store _80000601 => _rows[107];
		public Store _80000602 => _rows[108];
		public Store _800007 => _rows[109];
		public Store _80000701 => _rows[110];
		public Store _80000702 => _rows[111];
		public Store _800008 => _rows[112];
		public Store _80000801 => _rows[113];
		public Store _80000802 => _rows[114];
		public Store _800009 => _rows[115];
		public Store _80000901 => _rows[116];
		public Store _80000902 => _rows[117];
		/// <summary>
		/// These are the final three slots, 118 to 120; the rows before them fix their positions.
		/// </summary>
		public Store _710001 => _rows[118];
		public Store _710002 => _rows[119];
		public Store _710003 => _rows[120];

	}
}

namespace DataTypes
{
	/// <summary>
	/// Plain row with an int id, unlike the string ids of the other tables.
	/// </summary>
	public class Bank
	{
		public int id;
		public int type;
		public int count;
		public int free;
		/// <summary>
		/// Stored as a float, so values such as 1.99f are binary approximations, not exact
		/// decimals.
		/// </summary>
		public float price;
		public string ios;
		/// <summary>
		/// An empty string in every SheetBank row.
		/// </summary>
		public string android;

		public Bank() {
		}
		public Bank(int id, int type, int count, int free, float price, string ios, string android) {
			this.id = id;
			this.type = type;
			this.count = count;
			this.free = free;
			this.price = price;
			this.ios = ios;
			this.android = android;
		}
	}
}

namespace DataTypes
{
	/// <summary>
	/// A 12-row table. Because id is an int, there is no string indexer or ContainsKey; rows are
	/// reached by position, or by scanning ToArray for an id.
	/// </summary>
	public class SheetBank : System.Collections.IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 26);

		public readonly string[] labels = {
			"id",
			"type",
			"count",
			"free",
			"price",
			"ios",
			"android",
		};

		/// <summary>
		/// The 12 slots match Init's 12 rows.
		/// </summary>
		Bank[] _rows = new Bank[12];

		public SheetBank() {
		}

		/// <summary>
		/// The six type 2 rows come first, then the six type 1 rows. Ids are not sorted: 2999 sits
		/// at index 2, between 2002 and 2003. The two rows priced 0f share the same ios string, so
		/// ios is not unique.
		/// </summary>
		public void Init() {
			_rows = new Bank[] {
				new Bank( 2001, 2, 25, 5, 1.99f, @"com.rensato.crystals1", @""),
				new Bank( 2002, 2, 60, 20, 3.99f, @"com.rensato.crystals2", @""),
				new Bank( 2999, 2, 2, 0, 0f, @"rewardad", @""),
				new Bank( 2003, 2, 150, 45, 7.99f, @"com.rensato.crystals3", @""),
				new Bank( 2004, 2, 400, 150, 15.99f, @"com.rensato.crystals4", @""),
				new Bank( 2005, 2, 1000, 400, 31.99f, @"com.rensato.crystals5", @""),
				new Bank( 1001, 1, 500, 400, 1.99f, @"com.rensato.coins1", @""),
				new Bank( 1002, 1, 1200, 1000, 3.99f, @"com.rensato.coins2", @""),
				new Bank( 1999, 1, 100, 0, 0f, @"rewardad", @""),
				new Bank( 1003, 1, 3000, 1500, 7.99f, @"com.rensato.coins3", @""),
				new Bank( 1004, 1, 8000, 3000, 15.99f, @"com.rensato.coins4", @""),
				new Bank( 1005, 1, 20000, 8000, 31.99f, @"com.rensato.coins5", @""),
			};
		}

		/// <summary>
		/// A new enumerator per call, walking the 12 rows in Init's order.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() {
			return new SheetEnumerator( this );
		}

		private class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetBank t;
			int idx = -1;

			public SheetEnumerator( SheetBank t ) {
				this.t = t;
			}

			public bool MoveNext() {
				if ( idx < (t._rows.Length - 1) ) {
					idx++;
					return true;
				}
				return false;
			}

			public void Reset() {
				idx = -1;
			}

			public object Current {
				get {
					return t._rows[idx];
				}
			}

		}

		/// <summary>
		/// 12 before and after Init.
		/// </summary>
		public int Length { 
			get {
				return _rows.Length;
			}
		}

		/// <summary>
		/// The index follows Init's order, so this[2] is id 2999 and this[8] is id 1999.
		/// </summary>
		public Bank this[ int index ] => _rows[index];

		/// <summary>
		/// Returns the live array, not a copy.
		/// </summary>
		public Bank[] ToArray() {
			return _rows;
		}
		/// <summary>
		/// A uniform pick over all 12 rows, including the two rows priced 0f.
		/// </summary>
		public Bank Random() {
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

	}
}

namespace DataTypes
{
	/// <summary>
	/// Plain row. time is a float, while clicks and punishtime are ints.
	/// </summary>
	public class Punish
	{
		public int id;
		public int clicks;
		public float time;
		public int punishtime;

		public Punish() {
		}
		public Punish(int id, int clicks, float time, int punishtime) {
			this.id = id;
			this.clicks = clicks;
			this.time = time;
			this.punishtime = punishtime;
		}
	}
}

namespace DataTypes
{
	/// <summary>
	/// A five-row table whose ids 1 to 5 sit at indices 0 to 4. clicks is 5 in every row, only id 1
	/// has time 1.2f, and punishtime rises from 10 to 10000.
	/// </summary>
	public class SheetPunish : System.Collections.IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 27);

		public readonly string[] labels = {
			"id",
			"clicks",
			"time",
			"punishtime",
		};

		/// <summary>
		/// The five slots match Init's rows.
		/// </summary>
		Punish[] _rows = new Punish[5];

		public SheetPunish() {
		}

		/// <summary>
		/// Row order matters because this sheet is read only by position.
		/// </summary>
		public void Init() {
			_rows = new Punish[] {
				new Punish( 1, 5, 1.2f, 10),
				new Punish( 2, 5, 1f, 30),
				new Punish( 3, 5, 1f, 60),
				new Punish( 4, 5, 1f, 120),
				new Punish( 5, 5, 1f, 10000),
			};
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return new SheetEnumerator( this );
		}

		private class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetPunish t;
			int idx = -1;

			public SheetEnumerator( SheetPunish t ) {
				this.t = t;
			}

			public bool MoveNext() {
				if ( idx < (t._rows.Length - 1) ) {
					idx++;
					return true;
				}
				return false;
			}

			public void Reset() {
				idx = -1;
			}

			public object Current {
				get {
					return t._rows[idx];
				}
			}

		}

		public int Length { 
			get {
				return _rows.Length;
			}
		}

		/// <summary>
		/// With the current data, the index equals id minus 1. For example, this[3] is id 4 with
		/// punishtime 120.
		/// </summary>
		public Punish this[ int index ] => _rows[index];

		public Punish[] ToArray() {
			return _rows;
		}
		/// <summary>
		/// A uniform pick over the five rows, so any punishtime value can come back, not just the
		/// next one in the sequence.
		/// </summary>
		public Punish Random() {
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

	}
}

namespace DataTypes
{
	/// <summary>
	/// Plain row holding an id and an int chance. The parameterless constructor leaves id null and
	/// chance at 0.
	/// </summary>
	public class Wheel
	{
		public string id;
		public int chance;

		public Wheel() {
		}
		public Wheel(string id, int chance) {
			this.id = id;
			this.chance = chance;
		}
	}
}

/*
 * Holds a fixed table of Loots rows, each an id, an int type and an items string. It offers the
 * same lookups as the other sheets: by position, by id, by enumeration, at random and by named
 * property. Init must run first; before it, _rows has 25 null slots, so id lookups throw and
 * positional reads return null. Id lookups compare ordinally and are case-sensitive, which matters
 * for the two rows whose property names differ in case from their ids.
 */
using System;
using System.Collections;
using UnityEngine;
namespace DataTypes
{
	/// <summary>
	/// Loots class
	/// </summary>
	public class Loots
	{
		public string id;
		public int type;
		public string items;
		public Loots() {}
		public Loots(string id, int type, string items)
		{
			this.id = id;
			this.type = type;
			this.items = items;
		}
	}
	/// <summary>
	/// SheetLoots class
	/// </summary>
	public class SheetLoots : IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 20);
		/// <summary>
		/// Column types and names in constructor order; only the second column is an int.
		/// </summary>
		public readonly string[] labels = new string[] { "string id", "int type", "string items" };
		/// <summary>
		/// Array of Loots type
		/// </summary>
		private Loots[] _rows = new Loots[25];
		/// <summary>
		/// Leaves _rows as 25 null slots until Init runs.
		/// </summary>
		public SheetLoots() {}
		/// <summary>
		/// Builds 25 rows in a new array. Positions 0 to 24 are what the named properties below
		/// read, so any change to the literal order also changes those properties.
		/// </summary>
		public void Init()
		{
			_rows = new Loots[] {
				new Loots("loot_default_fixer", 8, "800001,800002,800003,800004,800005,800006,800007,800008,800009"),
				new Loots("random_item", 0, ""),
				new Loots("loot_default_potion", 6, "600001,600002,600003,600004,600005,600006,600007"),
				new Loots("loot_default_access", 4, "400001,400002,400003,400004,400005"),
				new Loots("loot_talismans", 7, "700001,700002,700004,700005,700006,700007,700008,700009,700010,700011,700012"),
				new Loots("loot_tools", 9, "900001,900002,900003,900004"),
				new Loots("startercheap", 100, "crystal:150,coin:3000,900001:25,900002:10,900003:5,900004:5,500004:1"),
				new Loots("starterexpensive", 100, "crystal:350,coin:7000,900001:50,900002:20,900003:10,900004:10,500004:2,500005:2"),
				new Loots("splendid", 100, "900001:50"),
				new Loots("chest1", 3, "900001:10,900002:10,900003:10,900004:10"),
				new Loots("chest2", 3, "900001:80,900002:20,900003:20,900004:20"),
				new Loots("chest3", 3, "500001:3,500002:2,500003:1,500004:1,500005:1,500006:1"),
				new Loots("chest4", 3, "400001:100"),
				new Loots("chest5", 3, "400004:100"),
				new Loots("chest6", 3, "400003:100"),
				new Loots("chest7", 3, "400002:100"),
				new Loots("chest8", 7, "random:5"),
				new Loots("chest9", 0, "collections:5"),
				new Loots("chest10", 0, "collections:10"),
				new Loots("chest11", 8, "random:10"),
				new Loots("chest12", 6, "600005:4,600006:4,600007:4"),
				new Loots("chest13", 6, "600001:3,600002:3,600003:3,600004:3"),
				new Loots("chest14", 0, "potions:5"),
				new Loots("FREE50", 1000, "crystal:50"),
				new Loots("FREE20", 1000, "crystal:20"),
			};
		}
		//
		// for each
		///
		private class SheetEnumerator : IEnumerator
		{
			/// <summary>
			/// Holds the sheet and re-reads t._rows on each call, so an Init during enumeration
			/// moves it onto the new array.
			/// </summary>
			SheetLoots t;
			int idx = -1;
			public SheetEnumerator(SheetLoots t)
			{
				this.t = t;
			}
			public bool MoveNext()
			{
				// With 25 rows it returns true 25 times, idx going 0 to 24, then false from then
				// on with idx left at 24.
				if (idx < t._rows.Length - 1)
				{
					idx++;
					return true;
				}
				else
				{
					return false;
				}
			}
			public void Reset()
			{
				idx = -1;
			}
			public object Current
			{
				get { return t._rows[idx]; }
			}
		}
		/// <summary>
		/// A fresh cursor per call, so separate loops never interfere.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return new SheetEnumerator(this);
		}

		//
		// member functions
		///

		/// <summary>
		/// Gets the number of rows.
		/// </summary>
		/// <value>The length.</value>
		public Int32 Length => _rows.Length;

		/// <summary>
		/// Returns a row at a particular index
		/// </summary>
		/// <param name="index"></param>
		/// <returns></returns>
		public Loots this[Int32 index]
		{
			get { return _rows[index]; }
		}

		/// <summary>
		/// Returns a row where the specified field matches the specified string
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Loots this[string id]
		{
			get
			{
				// The first row with an equal id wins. The comparison is ordinal and
				// case-sensitive, so this["FREE50"] finds index 23 while this["free50"] and
				// this["fREE50"] return null.
				for (Int32 i = 0; i < _rows.Length; i++)
				{
					if (_rows[i].id == id)
						return _rows[i];
				}
				return null;
			}
		}

		/// <summary>
		/// Determines whether this container contains an element with specified key or not
		/// </summary>
		/// <param name="key"></param>
		/// <returns></returns>
		public bool ContainsKey(string key)
		{
			// True exactly when the string indexer would return a row.
			for (Int32 i = 0; i < _rows.Length; i++)
			{
				if (_rows[i].id == key)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Converts the sheet to an array
		/// </summary>
		/// <returns></returns>
		public Loots[] ToArray()
		{
			// Returns the live array, so a caller's element writes show through every accessor of
			// this sheet.
			return _rows;
		}

		public Loots Random()
		{
			// Range excludes its upper bound, giving an index from 0 to 24 with 25 rows.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        //
        // accessor after index
        ///
        
        public Loots loot_default_fixer
        {
            get
            {
                // Named properties read fixed positions: loot_default_fixer is index 0 and chest1
                // is index 9.
                return _rows[0];
            }
        }

        public Loots random_item
        {
            get
            {
                return _rows[1];
            }
        }

        public Loots loot_default_potion
        {
            get
            {
                return _rows[2];
            }
        }

        public Loots loot_default_access
        {
            get
            {
                return _rows[3];
            }
        }

        public Loots loot_talismans
        {
            get
            {
                return _rows[4];
            }
        }

        public Loots loot_tools
        {
            get
            {
                return _rows[5];
            }
        }

        public Loots startercheap
        {
            get
            {
                return _rows[6];
            }
        }

        public Loots starterexpensive
        {
            get
            {
                return _rows[7];
            }
        }

        public Loots splendid
        {
            get
            {
                return _rows[8];
            }
        }

        public Loots chest1
        {
            get
            {
                return _rows[9];
            }
        }

        public Loots chest2
        {
            get
            {
                return _rows[10];
            }
        }

        public Loots chest3
        {
            get
            {
                return _rows[11];
            }
        }

        public Loots chest4
        {
            get
            {
                return _rows[12];
            }
        }

        public Loots chest5
        {
            get
            {
                return _rows[13];
            }
        }

        public Loots chest6
        {
            get
            {
                return _rows[14];
            }
        }

        public Loots chest7
        {
            get
            {
                return _rows[15];
            }
        }

        public Loots chest8
        {
            get
            {
                return _rows[16];
            }
        }

        public Loots chest9
        {
            get
            {
                return _rows[17];
            }
        }

        public Loots chest10
        {
            get
            {
                return _rows[18];
            }
        }

        public Loots chest11
        {
            get
            {
                return _rows[19];
            }
        }

        public Loots chest12
        {
            get
            {
                return _rows[20];
            }
        }

        public Loots chest13
        {
            get
            {
                return _rows[21];
            }
        }

        public Loots chest14
        {
            get
            {
                return _rows[22];
            }
        }

        /// <summary>
        /// The property name starts with a lower-case f while the row id is "FREE50"; the property
        /// ignores the id and reads index 23 directly.
        /// </summary>
        public Loots fREE50
        {
            get
            {
                return _rows[23];
            }
        }

        public Loots fREE20
        {
            get
            {
                return _rows[24];
            }
        }
    }
}

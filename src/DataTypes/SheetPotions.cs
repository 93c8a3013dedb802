/*
 * Holds eight Potions rows built by Init and exposes them by position, by id, by enumeration, at
 * random and through properties _60001 to _60008. Potions has the same five text fields as
 * Collections. All lookups share one _rows array, which holds eight null slots until Init runs, so
 * id lookups before Init throw a NullReferenceException.
 */
using System;
using System.Collections;
using UnityEngine;
namespace DataTypes
{
	/// <summary>
	/// Potions class
	/// </summary>
	public class Potions
	{
		public string id;
		public string fixers;
		public string items;
		public string mainitem;
		public string award;
		/// <summary>
		/// Leaves every field null; Init uses only the five-argument constructor.
		/// </summary>
		public Potions() {}
		public Potions(string id, string fixers, string items, string mainitem, string award)
		{
			this.id = id;
			this.fixers = fixers;
			this.items = items;
			this.mainitem = mainitem;
			this.award = award;
		}
	}
	/// <summary>
	/// SheetPotions class
	/// </summary>
	public class SheetPotions : IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 20);
		/// <summary>
		/// Column types and names, in the same order as the constructor parameters.
		/// </summary>
		public readonly string[] labels = new string[] { "string id", "string fixers", "string items", "string mainitem", "string award" };
		/// <summary>
		/// Array of Potions type
		/// </summary>
		private Potions[] _rows = new Potions[8];
		/// <summary>
		/// Construction leaves eight null slots; Init supplies the rows.
		/// </summary>
		public SheetPotions() {}
		public void Init()
		{
			// Ids run 60001 to 60008 in order, so each _6000n property reads index n - 1, and
			// this["60007"] returns the same row as this[6].
			_rows = new Potions[] {
				new Potions("60001", "600003,600004,600006,600007", "100060,100061,1000611,1000612,100062", "260002", "700011"),
				new Potions("60002", "600002,600003,600005", "100074,100075,100076,100077,100078", "260001", "700002"),
				new Potions("60003", "600003,600004,600006,600007", "100079,100080,100081,100082,100084", "260003", "700004"),
				new Potions("60004", "600001,600002,600004,600006", "100216,100217,100218,100219,100220", "260004", "700005"),
				new Potions("60005", "600001,600004,600003,600007", "100222,100223,100224,100225,100226", "260005", "700006"),
				new Potions("60006", "600002,600001,600005,600006", "100228,100229,100230,100231,100232", "260006", "700007"),
				new Potions("60007", "600003,600004,600006,600007", "100276,100277,100278,100279,100280", "200045", "710001"),
				new Potions("60008", "600002,600003,600005", "100281,100282,100283,100284,100285", "200046", "710002"),
			};
		}
		//
		// for each
		///
		private class SheetEnumerator : IEnumerator
		{
			SheetPotions t;
			int idx = -1;
			public SheetEnumerator(SheetPotions t)
			{
				this.t = t;
			}
			public bool MoveNext()
			{
				// With eight rows it returns true eight times, idx going 0 to 7, then false with
				// idx left at 7.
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
		public Potions this[Int32 index]
		{
			get { return _rows[index]; }
		}

		/// <summary>
		/// Returns a row where the specified field matches the specified string
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Potions this[string id]
		{
			get
			{
				// Linear ordinal scan where the first match wins; null or an unknown id returns
				// null.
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
		public Potions[] ToArray()
		{
			// Returns the live array rather than a copy.
			return _rows;
		}

		public Potions Random()
		{
			// Upper bound excluded, so the index is 0 to 7.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        //
        // accessor after index
        ///
        
        public Potions _60001
        {
            get
            {
                return _rows[0];
            }
        }

        public Potions _60002
        {
            get
            {
                return _rows[1];
            }
        }

        public Potions _60003
        {
            get
            {
                return _rows[2];
            }
        }

        public Potions _60004
        {
            get
            {
                return _rows[3];
            }
        }

        public Potions _60005
        {
            get
            {
                return _rows[4];
            }
        }

        public Potions _60006
        {
            get
            {
                return _rows[5];
            }
        }

        public Potions _60007
        {
            get
            {
                return _rows[6];
            }
        }

        public Potions _60008
        {
            get
            {
                // Index 7, the last valid position.
                return _rows[7];
            }
        }
    }
}

/*
 * Holds twenty Scenes rows and exposes them by position, by uid, by enumeration, at random and
 * through properties _1 to _20. Unlike the other sheets, the key field is uid, and the keys are
 * the strings "1" to "20", so position and key are easy to confuse. For example, this["1"] and _1
 * return index 0, while this[1] returns the row with uid "2". Init must run before any lookup by
 * uid, because _rows holds twenty null slots until then.
 */
using System;
using System.Collections;
using UnityEngine;
namespace DataTypes
{
	/// <summary>
	/// Scenes class
	/// </summary>
	public class Scenes
	{
		/// <summary>
		/// Key used by the string indexer and ContainsKey. It is compared as text, so "01" does not
		/// match "1".
		/// </summary>
		public string uid;
		public string name;
		/// <summary>
		/// Plain int copied from the row data; the rows use 1 and -1, and this class gives neither
		/// value a meaning.
		/// </summary>
		public int unlock;
		/// <summary>
		/// Comma-separated name:number entries whose names equal ids in SheetLoots, such as
		/// loot_default_fixer. Repeated entries stay as separate text; uid "1" lists
		/// loot_default_fixer:50 twice.
		/// </summary>
		public string loot;
		public string access;
		/// <summary>
		/// Comma-separated word list, empty in every row except uid "14".
		/// </summary>
		public string priority;
		/// <summary>
		/// Int kept as given; the rows use 0, 4 and 5.
		/// </summary>
		public int mode;
		public Scenes() {}
		public Scenes(string uid, string name, int unlock, string loot, string access, string priority, int mode)
		{
			this.uid = uid;
			this.name = name;
			this.unlock = unlock;
			this.loot = loot;
			this.access = access;
			this.priority = priority;
			this.mode = mode;
		}
	}
	/// <summary>
	/// SheetScenes class
	/// </summary>
	public class SheetScenes : IEnumerable
	{
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 19);
		/// <summary>
		/// One column description per field, in constructor order.
		/// </summary>
		public readonly string[] labels = new string[] { "string uid", "string name", "unlock", "string loot", "string access", "string priority", "int mode" };
		/// <summary>
		/// Array of Scenes type
		/// </summary>
		private Scenes[] _rows = new Scenes[20];
		/// <summary>
		/// Construction leaves twenty null slots; Init supplies the rows.
		/// </summary>
		public SheetScenes() {}
		/// <summary>
		/// Rows appear in uid order 1 to 20, so each row's index is its uid minus one, and the
		/// named properties rely on that order.
		/// </summary>
		public void Init()
		{
			_rows = new Scenes[] {
				new Scenes("1", "scene.tent", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("2", "scene.alcove", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("3", "scene.library", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("4", "scene.market", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("5", "scene.mage", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("6", "scene.mill", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("7", "scene.tower", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("8", "scene.ship", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("9", "scene.forge", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("10", "scene.observatory", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("11", "scene.hunterhouse", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("12", "scene.lair", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("13", "scene.square", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("14", "scene.castle", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "anchor,mandolin,handfan,piratehat,carrots,rake,scissors,ladder,gargoyle,lizard,scroll,panflute,flower,trumpet,book", 0),
				new Scenes("15", "scene.treasure", 1, "loot_default_potion:50,loot_default_potion:50,loot_default_potion:50,loot_default_potion:50,loot_default_potion:50,loot_default_access:50,loot_tools:20", "", "", 5),
				new Scenes("16", "scene.cards", 1, "loot_default_potion:50,loot_default_potion:50,loot_default_potion:50,loot_default_potion:50,loot_default_potion:50,loot_default_access:50,loot_tools:20", "", "", 4),
				new Scenes("17", "scene.house", 1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("18", "scene.tavern", -1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("19", "scene.temple", -1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
				new Scenes("20", "scene.hightower", -1, "loot_default_fixer:50,loot_default_fixer:50,loot_default_access:30,loot_tools:10", "", "", 0),
			};
		}
		//
		// for each
		///
		private class SheetEnumerator : IEnumerator
		{
			/// <summary>
			/// Keeps the sheet and re-reads t._rows on each call.
			/// </summary>
			SheetScenes t;
			int idx = -1;
			public SheetEnumerator(SheetScenes t)
			{
				this.t = t;
			}
			public bool MoveNext()
			{
				// With 20 rows it returns true 20 times, idx going 0 to 19, then false with idx
				// left at 19, so Current keeps returning the last row.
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
		public Scenes this[Int32 index]
		{
			get { return _rows[index]; }
		}

		/// <summary>
		/// Returns a row where the specified field matches the specified string
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Scenes this[string id]
		{
			get
			{
				// Compares uid, and the argument must be the exact text: this["5"] finds index 4,
				// but this[" 5"] returns null.
				for (Int32 i = 0; i < _rows.Length; i++)
				{
					if (_rows[i].uid == id)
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
				// Scans uid the same way the string indexer does, so it agrees with that indexer
				// on every key.
				if (_rows[i].uid == key)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Converts the sheet to an array
		/// </summary>
		/// <returns></returns>
		public Scenes[] ToArray()
		{
			// Returns the live array, so element writes by a caller change every later lookup.
			return _rows;
		}

		public Scenes Random()
		{
			// Upper bound excluded, giving an index from 0 to 19.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        //
        // accessor after index
        ///
        
        public Scenes _1
        {
            get
            {
                // The number in the name is the uid, not the index: _1 reads index 0 and _20 reads
                // index 19.
                return _rows[0];
            }
        }

        public Scenes _2
        {
            get
            {
                return _rows[1];
            }
        }

        public Scenes _3
        {
            get
            {
                return _rows[2];
            }
        }

        public Scenes _4
        {
            get
            {
                return _rows[3];
            }
        }

        public Scenes _5
        {
            get
            {
                return _rows[4];
            }
        }

        public Scenes _6
        {
            get
            {
                return _rows[5];
            }
        }

        public Scenes _7
        {
            get
            {
                return _rows[6];
            }
        }

        public Scenes _8
        {
            get
            {
                return _rows[7];
            }
        }

        public Scenes _9
        {
            get
            {
                return _rows[8];
            }
        }

        public Scenes _10
        {
            get
            {
                return _rows[9];
            }
        }

        public Scenes _11
        {
            get
            {
                return _rows[10];
            }
        }

        public Scenes _12
        {
            get
            {
                return _rows[11];
            }
        }

        public Scenes _13
        {
            get
            {
                return _rows[12];
            }
        }

        public Scenes _14
        {
            get
            {
                return _rows[13];
            }
        }

        public Scenes _15
        {
            get
            {
                return _rows[14];
            }
        }

        public Scenes _16
        {
            get
            {
                return _rows[15];
            }
        }

        public Scenes _17
        {
            get
            {
                return _rows[16];
            }
        }

        public Scenes _18
        {
            get
            {
                // _18 to _20 read the rows whose unlock is -1; the property returns them like any
                // other row.
                return _rows[17];
            }
        }

        public Scenes _19
        {
            get
            {
                return _rows[18];
            }
        }

        public Scenes _20
        {
            get
            {
                // Index 19, the last valid position in the twenty-row table.
                return _rows[19];
            }
        }
    }
}

/*
 * Holds a fixed table of Collections rows and lets callers read it by position, by id string, by
 * enumeration, at random, or through one named property per row. Init replaces the placeholder
 * array with the literal rows, so it must run before any lookup. Until then _rows holds 43 nulls:
 * the string indexer and ContainsKey throw a NullReferenceException on the first row, and the
 * positional accessors return null. Every reader goes through the same _rows field, so a later
 * Init call swaps the rows under running enumerators and all later reads.
 */
using System;
using System.Collections;
using UnityEngine;
namespace DataTypes
{
	/// <summary>
	/// Collections class
	/// </summary>
	public class Collections
	{
		public string id;
		public string fixers;
		public string items;
		public string mainitem;
		public string award;
		/// <summary>
		/// Leaves all five fields null; Init builds its rows only through the five-argument
		/// constructor.
		/// </summary>
		public Collections() {}
		public Collections(string id, string fixers, string items, string mainitem, string award)
		{
			this.id = id;
			this.fixers = fixers;
			this.items = items;
			this.mainitem = mainitem;
			this.award = award;
		}
	}
	/// <summary>
	/// SheetCollections class
	/// </summary>
	public class SheetCollections : IEnumerable
	{
		/// <summary>
		/// Fixed timestamp set when the sheet is constructed; nothing in the class reads or changes
		/// it.
		/// </summary>
		public DateTime updated = new DateTime(2019, 6, 27, 10, 38, 18);
		/// <summary>
		/// Type and name of each column, in the same order as the Collections constructor
		/// parameters. readonly stops the field being reassigned, but its five entries can still be
		/// overwritten.
		/// </summary>
		public readonly string[] labels = new string[] { "string id", "string fixers", "string items", "string mainitem", "string award" };
		/// <summary>
		/// Array of Collections type
		/// </summary>
		private Collections[] _rows = new Collections[43];
		/// <summary>
		/// Construction does not fill the table; _rows stays as 43 null slots until Init runs.
		/// </summary>
		public SheetCollections() {}
		/// <summary>
		/// Assigns a brand-new array, so calling it again discards any element changes made through
		/// ToArray. The 43 rows carry ids 50001 to 50013 and 50015 to 50044. Row order matters:
		/// each named accessor below reads a fixed position, so inserting, removing or reordering a
		/// literal changes what those accessors return.
		/// </summary>
		public void Init()
		{
			_rows = new Collections[] {
				new Collections("50001", "800004,800005,800006", "100001,100002,100003,100004,100005", "200001", "900001"),
				new Collections("50002", "800009,800002,800003:2,800004", "100006,100007,100008,100009,100010", "200002", "900002"),
				new Collections("50003", "800006:2,800008:2,800009", "100011,100012,100013,100014,100016", "200003", "900003"),
				new Collections("50004", "800007:2,800009:2,800005", "100017,100018,100019,100020,100021", "200004", "900004"),
				new Collections("50005", "800008:2,800002,800005,800006", "100022,100023,100024,100025,100026", "200005", "900001"),
				new Collections("50006", "800009,800003:3,800007", "100027,100030,100031,100032,100033", "200006", "900002"),
				new Collections("50007", "800004,800005:2,800001:2,800007", "100034,100035,100036,100037,100038", "200007", "900001"),
				new Collections("50008", "800001,800003:3,800004:2,800002:2", "100040,100041,100042,100043,100044", "200008", "900001"),
				new Collections("50009", "800005:2,800006:2,800007,800009", "100045,100046,100047,100048,100049", "200009", "900004"),
				new Collections("50010", "800009,800002,800003:2,800004", "100050,100051,100052,100054,100055", "200010", "900001"),
				new Collections("50011", "800001,800003:3,800004:2,800002:2", "100056,1000561,100057,100058,100059", "200011", "900002"),
				new Collections("50012", "800007:2,800009:2,800005", "100063,100064,100065,100066,100068", "200012", "900004"),
				new Collections("50013", "800009,800003:3,800007", "100069,100070,100071,100072,100073", "200013", "900004"),
				new Collections("50015", "800007:2,800009:2,800005", "100085,100086,100087,100088,100089", "200015", "900002"),
				new Collections("50016", "800001,800003:3,800004:2,800002:2", "100090,100091,100092,100093,100094", "200016", "900002"),
				new Collections("50017", "800005:2,800006:2,800007,800009", "100095,100096,100097,100098,100099", "200017", "900001"),
				new Collections("50018", "800007:2,800009:2,800005", "100100,100101,100102,100103,100104", "200018", "900003"),
				new Collections("50019", "800004,800005:2,800001:2,800007", "100106,100107,100108,100109,100110", "200019", "900004"),
				new Collections("50020", "800001,800003:3,800004:2,800002:2", "100111,100112,100113,100114,100115", "200020", "900003"),
				new Collections("50021", "800009,800002,800003:2,800004", "100116,100117,100118,100119,100120", "200021", "900002"),
				new Collections("50022", "800007:2,800009:2,800005", "100121,100122,100123,100124,100125", "200022", "900001"),
				new Collections("50023", "800006:2,800008:2,800009", "100126,100127,100128,100129,100130", "200023", "900003"),
				new Collections("50024", "800004,800005:2,800001:2,800007", "100131,100132,100133,100134,100135", "200024", "900003"),
				new Collections("50025", "800009,800003:3,800007", "100136,100137,100138,100139,100140", "200025", "900002"),
				new Collections("50026", "800001,800003:3,800004:2,800002:2", "100141,100142,100143,100144,100145", "200026", "900002"),
				new Collections("50027", "800004,800005:2,800001:2,800007", "100146,100147,100148,100149,100150", "200027", "900004"),
				new Collections("50028", "800001,800003:3,800004:2,800002:2", "100151,100152,100153,100154,100155", "200028", "900001"),
				new Collections("50029", "800009,800002,800003:2,800004", "100156,100157,100158,100159,100160", "200029", "900002"),
				new Collections("50030", "800005:2,800006:2,800007,800009", "100161,100162,100163,100164,100165", "200030", "900003"),
				new Collections("50031", "800009,800003:3,800007", "100166,100167,100168,100169,100170", "200031", "900002"),
				new Collections("50032", "800006:2,800008:2,800009", "100171,100172,100173,100174,100175", "200032", "900001"),
				new Collections("50033", "800001,800003:3,800004:2,800002:2", "100176,100177,100178,100179,100180", "200033", "900004"),
				new Collections("50034", "800004:3,800005,800006", "100181,100182,100183,100184,100185", "200034", "900003"),
				new Collections("50035", "800004,800005:2,800001:2,800007", "100186,100187,100188,100189,100190", "200035", "900001"),
				new Collections("50036", "800005:2,800006:2,800007,800009", "100191,100192,100193,100194,100195", "200036", "900002"),
				new Collections("50037", "800006:2,800008:2,800009", "100196,100197,100198,100199,100200", "200037", "900003"),
				new Collections("50038", "800001,800003:3,800004:2,800002:2", "100201,100202,100203,100204,100205", "200038", "900001"),
				new Collections("50039", "800009,800002,800003:2,800004", "100206,100207,100208,100209,100210", "200039", "900004"),
				new Collections("50040", "800006:2,800008:2,800009", "100211,100212,100213,100214,100215", "200040", "900002"),
				new Collections("50041", "800006:2,800008:2,800009", "100256,100257,100258,100259,100260", "200041", "900003"),
				new Collections("50042", "800009,800003:3,800007", "100261,100262,100263,100264,100265", "200042", "900001"),
				new Collections("50043", "800001,800003:3,800004:2,800002:2", "100266,100267,100268,100269,100270", "200043", "900004"),
				new Collections("50044", "800009,800002,800003:2,800004", "100271,100272,100273,100274,100275", "200044", "900002"),
			};
		}
		//
		// for each
		///
		private class SheetEnumerator : IEnumerator
		{
			/// <summary>
			/// Keeps the sheet rather than the array and reads t._rows on every call, so it always
			/// sees whatever array is in place at that moment.
			/// </summary>
			SheetCollections t;
			/// <summary>
			/// -1 puts the cursor before the first row. Reading Current at this point indexes -1
			/// and throws IndexOutOfRangeException.
			/// </summary>
			int idx = -1;
			public SheetEnumerator(SheetCollections t)
			{
				this.t = t;
			}
			/// <summary>
			/// Advances only while a next row exists. With 43 rows it returns true 43 times, moving
			/// idx from 0 to 42, then returns false. After that idx stays at 42, so Current keeps
			/// returning the last row instead of throwing.
			/// </summary>
			public bool MoveNext()
			{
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
			/// <summary>
			/// Puts the cursor back before the first row so the same enumerator can walk the sheet
			/// again.
			/// </summary>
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
		/// Each call returns a fresh enumerator starting before the first row, so nested or
		/// repeated foreach loops never share a cursor. foreach yields object values, which a loop
		/// variable declared as Collections casts back.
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
		public Collections this[Int32 index]
		{
			// Plain array access: valid indexes run from 0 to Length - 1, and anything outside
			// throws IndexOutOfRangeException. The index is the row's position, not its id, so
			// this[13] is the row with id 50015.
			get { return _rows[index]; }
		}

		/// <summary>
		/// Returns a row where the specified field matches the specified string
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public Collections this[string id]
		{
			// Linear scan in row order with ordinal string equality, where the first row whose id
			// matches wins. An unknown id, or null, gives null once Init has run; for example
			// this["50015"] returns _rows[13].
			get
			{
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
			// Runs the same scan as the string indexer, so ContainsKey(k) is true exactly when
			// this[k] is not null.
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
		public Collections[] ToArray()
		{
			// Returns the internal array itself, not a copy. Writing an element changes what every
			// indexer, named property and enumerator of this sheet returns until Init runs again.
			return _rows;
		}

		public Collections Random()
		{
			// UnityEngine.Random.Range with int arguments excludes its upper bound, so the index
			// runs from 0 to Length - 1 and each of the 43 rows is equally likely.
			return _rows[UnityEngine.Random.Range(0, _rows.Length)];
		}

        //
        // accessor after index
        ///
        
        public Collections _50001
        {
            get
            {
                // Named properties read a fixed position instead of searching by id; a property's
                // name matches its row's id only while Init keeps its row order.
                return _rows[0];
            }
        }

        public Collections _50002
        {
            get
            {
                return _rows[1];
            }
        }

        public Collections _50003
        {
            get
            {
                return _rows[2];
            }
        }

        public Collections _50004
        {
            get
            {
                return _rows[3];
            }
        }

        public Collections _50005
        {
            get
            {
                return _rows[4];
            }
        }

        public Collections _50006
        {
            get
            {
                return _rows[5];
            }
        }

        public Collections _50007
        {
            get
            {
                return _rows[6];
            }
        }

        public Collections _50008
        {
            get
            {
                return _rows[7];
            }
        }

        public Collections _50009
        {
            get
            {
                return _rows[8];
            }
        }

        public Collections _50010
        {
            get
            {
                return _rows[9];
            }
        }

        public Collections _50011
        {
            get
            {
                return _rows[10];
            }
        }

        public Collections _50012
        {
            get
            {
                return _rows[11];
            }
        }

        public Collections _50013
        {
            get
            {
                return _rows[12];
            }
        }

        public Collections _50015
        {
            get
            {
                // No row has id 50014, so the mapping shifts here. Up to _50013 the index is the
                // id minus 50001; from _50015 on it is the id minus 50002. So _50015 reads index
                // 13 and _50044 reads index 42.
                return _rows[13];
            }
        }

        public Collections _50016
        {
            get
            {
                return _rows[14];
            }
        }

        public Collections _50017
        {
            get
            {
                return _rows[15];
            }
        }

        public Collections _50018
        {
            get
            {
                return _rows[16];
            }
        }

        public Collections _50019
        {
            get
            {
                return _rows[17];
            }
        }

        public Collections _50020
        {
            get
            {
                return _rows[18];
            }
        }

        public Collections _50021
        {
            get
            {
                return _rows[19];
            }
        }

        public Collections _50022
        {
            get
            {
                return _rows[20];
            }
        }

        public Collections _50023
        {
            get
            {
                return _rows[21];
            }
        }

        public Collections _50024
        {
            get
            {
                return _rows[22];
            }
        }

        public Collections _50025
        {
            get
            {
                return _rows[23];
            }
        }

        public Collections _50026
        {
            get
            {
                return _rows[24];
            }
        }

        public Collections _50027
        {
            get
            {
                return _rows[25];
            }
        }

        public Collections _50028
        {
            get
            {
                return _rows[26];
            }
        }

        public Collections _50029
        {
            get
            {
                return _rows[27];
            }
        }

        public Collections _50030
        {
            get
            {
                return _rows[28];
            }
        }

        public Collections _50031
        {
            get
            {
                return _rows[29];
            }
        }

        public Collections _50032
        {
            get
            {
                return _rows[30];
            }
        }

        public Collections _50033
        {
            get
            {
                return _rows[31];
            }
        }

        public Collections _50034
        {
            get
            {
                return _rows[32];
            }
        }

        public Collections _50035
        {
            get
            {
                return _rows[33];
            }
        }

        public Collections _50036
        {
            get
            {
                return _rows[34];
            }
        }

        public Collections _50037
        {
            get
            {
                return _rows[35];
            }
        }

        public Collections _50038
        {
            get
            {
                return _rows[36];
            }
        }

        public Collections _50039
        {
            get
            {
                return _rows[37];
            }
        }

        public Collections _50040
        {
            get
            {
                return _rows[38];
            }
        }

        public Collections _50041
        {
            get
            {
                return _rows[39];
            }
        }

        public Collections _50042
        {
            get
            {
                return _rows[40];
            }
        }

        public Collections _50043
        {
            get
            {
                return _rows[41];
            }
        }

        public Collections _50044
        {
            get
            {
                // Reads index 42, the last valid position in the 43-row table.
                return _rows[42];
            }
        }
    }
}

/*
 * Holds a fixed table of dialog rows and offers lookups by position, by id string, by a named
 * property per row, through enumeration or by random pick. Init must run before any id lookup,
 * because until then the array holds 16 null slots. Init replaces them with 16 rows in a fixed
 * order, and the index-based properties at the end depend on that order. Enumeration and ToArray
 * both read the live internal array.
 */
namespace DataTypes
{
	public class Dialogs
	{
		public string id;
		public string type;
		public string avatar;
		public string dependency;
		public string activate;

		public Dialogs() { }

		public Dialogs(string id, string type, string avatar, string dependency, string activate) {
			this.id = id;
			this.type = type;
			this.avatar = avatar;
			this.dependency = dependency;
			this.activate = activate;
		}
	}

	public class SheetDialogs : System.Collections.IEnumerable
	{
		public System.DateTime updated = new System.DateTime(2019, 6, 27, 10, 38, 23);

		/// <summary>
		/// Column labels, each prefixed with its field type, in the same order as the Dialogs
		/// constructor parameters.
		/// </summary>
		public readonly string[] labels = { "string id", "string type", "string avatar", "string dependency", "string activate" };

		/// <summary>
		/// Sized to match Init's 16 rows, so Length reports 16 both before and after Init.
		/// </summary>
		private Dialogs[] _rows = new Dialogs[16];

		public void Init()
		{
			// Only the first row has an activate value: quest: followed by 10001, a uid that
			// exists in SheetQuests. Every type and dependency value is empty.
			_rows = new Dialogs[]
			{
				new Dialogs("40001", string.Empty, "watchman", string.Empty, "quest:10001"),
				new Dialogs("101", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("102", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("103", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("104", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("105", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("106", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("107", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("108", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("109", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("110", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("111", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("112", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("113", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("114", string.Empty, "watchman", string.Empty, string.Empty),
				new Dialogs("115", string.Empty, "watchman", string.Empty, string.Empty)
			};
		}

		public System.Collections.IEnumerator GetEnumerator() { return new SheetEnumerator(this); }

		public int Length { get { return _rows.Length; } }

		public Dialogs this[int index]
		{
			get { return _rows[index]; }
		}

		/// <summary>
		/// Linear scan with exact, case-sensitive string comparison; returns the first row whose id
		/// matches, or null when none does.
		/// </summary>
		public Dialogs this[string id]
		{
			get
			{
				for(int i=0; i<_rows.Length; i++)
					if(_rows[i].id == id)
						return _rows[i];
				return null;
			}
		}

		public bool ContainsKey(string key)
		{
			for(int i=0; i<_rows.Length; i++)
				if(_rows[i].id == key)
					return true;
			return false;
		}

		/// <summary>
		/// Returns the internal array itself, so writes through it change what every accessor sees.
		/// </summary>
		public Dialogs[] ToArray() { return _rows; }

		/// <summary>
		/// UnityEngine.Random.Range with int arguments excludes the upper bound, giving an index
		/// from 0 to 15.
		/// </summary>
		public Dialogs Random() { return _rows[UnityEngine.Random.Range(0, _rows.Length)]; }

		class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetDialogs t;
			int idx = -1;

			public SheetEnumerator(SheetDialogs t) { this.t = t; }

			/// <summary>
			/// With 16 rows this returns true 16 times, leaving idx at 15, then false. Reading
			/// Current before the first MoveNext would index -1.
			/// </summary>
			public bool MoveNext()
			{
				if(idx < t._rows.Length-1)
				{
					idx++;
					return true;
				}
				return false;
			}

			public void Reset() { idx = -1; }

			public object Current { get { return t._rows[idx]; } }
		}

		/// <summary>
		/// Each property reads a fixed position, so reordering or inserting rows in Init must be
		/// mirrored here.
		/// </summary>
		public Dialogs _40001 { get { return _rows[0]; } }
		public Dialogs _101 { get { return _rows[1]; } }
		public Dialogs _102 { get { return _rows[2]; } }
		public Dialogs _103 { get { return _rows[3]; } }
		public Dialogs _104 { get { return _rows[4]; } }
		public Dialogs _105 { get { return _rows[5]; } }
		public Dialogs _106 { get { return _rows[6]; } }
		public Dialogs _107 { get { return _rows[7]; } }
		public Dialogs _108 { get { return _rows[8]; } }
		public Dialogs _109 { get { return _rows[9]; } }
		public Dialogs _110 { get { return _rows[10]; } }
		public Dialogs _111 { get { return _rows[11]; } }
		public Dialogs _112 { get { return _rows[12]; } }
		public Dialogs _113 { get { return _rows[13]; } }
		public Dialogs _114 { get { return _rows[14]; } }
		public Dialogs _115 { get { return _rows[15]; } }
	}
}

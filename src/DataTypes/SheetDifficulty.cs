/*
 * Holds a fixed table of nine difficulty rows, reachable by position, as an array, through
 * enumeration or by uniform random pick. Rows exist only after Init; before it, the array holds
 * nine null slots. Unlike the dialog and quest sheets, there is no lookup by id.
 */
namespace DataTypes
{
	public class Difficulty
	{
		public int id;
		public string type;
		public int anomaly;
		public int time;
		public int energy;
		public int count;
		public int money;
		public int exp;
		public int list;
		public int offset;
		public int chance;

		public Difficulty() { }

		public Difficulty(int id, string type, int anomaly, int time, int energy, int count, int money, int exp, int list, int offset, int chance) {
			this.id = id;
			this.type = type;
			this.anomaly = anomaly;
			this.time = time;
			this.energy = energy;
			this.count = count;
			this.money = money;
			this.exp = exp;
			this.list = list;
			this.offset = offset;
			this.chance = chance;
		}
	}

	public class SheetDifficulty : System.Collections.IEnumerable
	{
		public System.DateTime updated = new System.DateTime(2019, 6, 27, 10, 38, 22);

		/// <summary>
		/// Only the type label carries a string prefix; the unprefixed labels match the int fields.
		/// </summary>
		public readonly string[] labels = { "id", "string type", "anomaly", "time", "energy", "count", "money", "exp", "list", "offset", "chance" };

		private Difficulty[] _rows = new Difficulty[9];

		public void Init()
		{
			// Ids run 1, 4, 6, 7, 10, 11, 12, 14, 15, with gaps, and every row has time 180.
			_rows = new Difficulty[]
			{
				new Difficulty(1, "abc", 0, 180, 10, 6, 15, 15, 1, 0, 100),
				new Difficulty(4, "sil", 0, 180, 16, 8, 16, 23, 4, 10, 90),
				new Difficulty(6, "abc", 1, 180, 20, 14, 17, 30, 1, 18, 80),
				new Difficulty(7, "bca", 0, 180, 22, 8, 18, 35, 2, 100, 70),
				new Difficulty(10, "abc", 3, 180, 28, 12, 19, 25, 5, 100, 60),
				new Difficulty(11, "abc", 2, 180, 30, 8, 20, 35, 1, 100, 50),
				new Difficulty(12, "abc", 1, 180, 32, 12, 21, 30, 2, 100, 50),
				new Difficulty(14, "bca", 2, 180, 35, 10, 22, 35, 4, 100, 50),
				new Difficulty(15, "bca", 1, 180, 40, 14, 23, 30, 5, 100, 50)
			};
		}

		public System.Collections.IEnumerator GetEnumerator() { return new SheetEnumerator(this); }

		public int Length { get { return _rows.Length; } }

		/// <summary>
		/// Takes the array position, not the id: this[1] returns the row with id 4.
		/// </summary>
		public Difficulty this[int index]
		{
			get { return _rows[index]; }
		}

		public Difficulty[] ToArray() { return _rows; }

		/// <summary>
		/// Range(0, 9) yields 0 to 8, so each of the nine rows is equally likely.
		/// </summary>
		public Difficulty Random() { return _rows[UnityEngine.Random.Range(0, _rows.Length)]; }

		class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetDifficulty t;
			int idx = -1;

			public SheetEnumerator(SheetDifficulty t) { this.t = t; }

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
	}
}

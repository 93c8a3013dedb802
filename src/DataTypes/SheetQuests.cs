/*
 * Holds the quest table as 93 rows of twelve string columns, reachable by array position, by uid
 * string, by a named property per row, through enumeration or by random pick. Init must run before
 * any uid lookup, because until then the array holds 93 null slots. The rows link through their
 * dependency column. Each one names another row's uid, except the first row, which names
 * gamestart. The three banish rows at the end depend on chain rows and are themselves named by two
 * chain rows. The named properties at the bottom are tied to Init's row order.
 */
namespace DataTypes
{
	public class SheetQuests : System.Collections.IEnumerable
	{
		/// <summary>
		/// Fixed timestamp set at construction; nothing in this class reads or changes it.
		/// </summary>
		public System.DateTime updated = new System.DateTime(2019, 6, 27, 10, 38, 21);

		/// <summary>
		/// Twelve column labels, each prefixed string, in the same order as each row's constructor
		/// arguments in Init. The first column is the uid that the string indexer and ContainsKey
		/// compare against.
		/// </summary>
		public readonly string[] labels = { "string uid", "string avatar", "string hint", "string dependency", "string type", "string find", "string lookin", "string difficulty", "string diary", "string event", "string loot", "string deactivate" };

		/// <summary>
		/// 93 slots hold 90 find rows and 3 banish rows, matching the count Init supplies and the
		/// highest named index, 92.
		/// </summary>
		private Quests[] _rows = new Quests[93];

		/// <summary>
		/// Builds a new array and new row objects on every call. Rows handed out earlier by ToArray
		/// or the indexers keep pointing at the old objects, while later reads see the new ones.
		/// </summary>
		public void Init()
		{
			// Row order groups quests by avatar, not by dependency: 10040 at index 36 depends on
			// 100491 at index 47. Every dependency other than gamestart on the first row matches a
			// uid in this array. The type column is find on the first 90 rows and banish on the
			// last three. Only the banish rows carry loot_tools, and they use their own uid as
			// lookin. Difficulty is 1 except on 100621 and 100781, where it is empty. Diary is set
			// on nine rows, and event and deactivate are empty throughout.
			_rows = new Quests[]
			{
				new Quests("10001", "watchman", "quest_10001_hint", "gamestart", "find", "100001", "14", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10002", "watchman", "quest_10002_hint", "10001", "find", "100002", "3", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10003", "watchman", "quest_10003_hint", "10002", "find", "100003", "14", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10004", "watchman", "quest_10004_hint", "10003", "find", "100004", "3", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10005", "watchman", "quest_10005_hint", "10004", "find", "100005", "14", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100051", "watchman", "quest_100051_hint", "10005", "find", "200001", "15", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10006", "watchman", "quest_10006_hint", "100051", "find", "100006", "2", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10007", "watchman", "quest_10007_hint", "10006", "find", "100007", "2", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10008", "watchman", "quest_10008_hint", "10007", "find", "100008", "13", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10009", "watchman", "quest_10009_hint", "10008", "find", "100009", "2", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10010", "watchman", "quest_10010_hint", "10009", "find", "100010", "6", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100101", "watchman", "quest_100101_hint", "10010", "find", "200002", "16", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10011", "fortuneteller", "quest_10011_hint", "100051", "find", "100011", "1", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10012", "fortuneteller", "quest_10012_hint", "10011", "find", "100012", "1", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10013", "fortuneteller", "quest_10013_hint", "10012", "find", "100013", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10014", "fortuneteller", "quest_10014_hint", "10013", "find", "100014", "13", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10016", "fortuneteller", "quest_10016_hint", "10014", "find", "100016", "1", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100161", "fortuneteller", "quest_100161_hint", "10016", "find", "200003", "15", "1", "2", string.Empty, string.Empty, string.Empty),
				new Quests("10017", "miller", "quest_10017_hint", "100101", "find", "100017", "6", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10018", "miller", "quest_10018_hint", "10017", "find", "100018", "4", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10019", "miller", "quest_10019_hint", "10018", "find", "100019", "9", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10020", "miller", "quest_10020_hint", "10019", "find", "100020", "8", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10021", "miller", "quest_10021_hint", "10020", "find", "100021", "17", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100211", "miller", "quest_100211_hint", "10021", "find", "200004", "16", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10027", "fortuneteller", "quest_10027_hint", "100211", "find", "100027", "3", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10030", "fortuneteller", "quest_10030_hint", "10027", "find", "100030", "12", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10031", "fortuneteller", "quest_10031_hint", "10030", "find", "100031", "17", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10032", "fortuneteller", "quest_10032_hint", "10031", "find", "100032", "2", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10033", "fortuneteller", "quest_10033_hint", "10032", "find", "100033", "2", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100331", "fortuneteller", "quest_100331_hint", "10033", "find", "200006", "16", "1", "4", string.Empty, string.Empty, string.Empty),
				new Quests("10034", "tommen", "quest_10034_hint", "100331", "find", "100034", "3", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10035", "tommen", "quest_10035_hint", "10034", "find", "100035", "3", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10036", "tommen", "quest_10036_hint", "10035", "find", "100036", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10037", "tommen", "quest_10037_hint", "10036", "find", "100037", "17", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10038", "tommen", "quest_10038_hint", "10037", "find", "100038", "4", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100381", "tommen", "quest_100381_hint", "10038", "find", "200007", "15", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10040", "tommen", "quest_10040_hint", "100491", "find", "100040", "7", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10041", "tommen", "quest_10041_hint", "10040", "find", "100041", "11", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10042", "tommen", "quest_10042_hint", "10041", "find", "100042", "12", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10043", "tommen", "quest_10043_hint", "10042", "find", "100043", "8", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10044", "tommen", "quest_10044_hint", "10043", "find", "100044", "14", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100441", "tommen", "quest_100441_hint", "10044", "find", "200008", "16", "1", "5", string.Empty, string.Empty, string.Empty),
				new Quests("10045", "fortuneteller", "quest_10045_hint", "100381", "find", "100045", "7", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10046", "fortuneteller", "quest_10046_hint", "10045", "find", "100046", "14", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10047", "fortuneteller", "quest_10047_hint", "10046", "find", "100047", "17", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10048", "fortuneteller", "quest_10048_hint", "10047", "find", "100048", "8", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10049", "fortuneteller", "quest_10049_hint", "10048", "find", "100049", "13", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100491", "fortuneteller", "quest_100491_hint", "10049", "find", "200009", "15", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10050", "mage", "quest_10050_hint", "100491", "find", "100050", "12", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10051", "mage", "quest_10051_hint", "10050", "find", "100051", "11", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10052", "mage", "quest_10052_hint", "10051", "find", "100052", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10054", "mage", "quest_10054_hint", "10052", "find", "100054", "12", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10055", "mage", "quest_10055_hint", "10054", "find", "100055", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100551", "mage", "quest_100551_hint", "10055", "find", "200010", "16", "1", "6", string.Empty, string.Empty, string.Empty),
				new Quests("10056", "mage", "quest_10056_hint", "100551", "find", "100056", "3", "1", "7", string.Empty, string.Empty, string.Empty),
				new Quests("100561", "mage", "quest_100561_hint", "10056", "find", "1000561", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10057", "mage", "quest_10057_hint", "100561", "find", "100057", "17", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10058", "mage", "quest_10058_hint", "10057", "find", "100058", "8", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10059", "mage", "quest_10059_hint", "10058", "find", "100059", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100591", "mage", "quest_100591_hint", "10059", "find", "200011", "15", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10060", "mage", "quest_10060_hint", "100591", "find", "100060", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10061", "mage", "quest_10061_hint", "10060", "find", "100061", "12", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100611", "tommen", "quest_100611_hint1", "10061", "find", "1000611", "3", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100612", "mage", "quest_100612_hint", "100611", "find", "1000612", "7", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10062", "mage", "quest_10062_hint", "100612", "find", "100062", "6", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100621", "mage", "quest_100621_hint", "10062", "find", "260002", "15", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10063", "boy", "quest_10063_hint", "firegolem", "find", "100063", "10", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10064", "boy", "quest_10064_hint", "10063", "find", "100064", "10", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10065", "boy", "quest_10065_hint", "10064", "find", "100065", "12", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10066", "boy", "quest_10066_hint", "10065", "find", "100066", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10068", "boy", "quest_10068_hint", "10066", "find", "100068", "9", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100681", "boy", "quest_100681_hint", "10068", "find", "200012", "16", "1", "9", string.Empty, string.Empty, string.Empty),
				new Quests("10069", "tommen", "quest_10069_hint", "100681", "find", "100069", "1", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10070", "tommen", "quest_10070_hint", "10069", "find", "100070", "4", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10071", "tommen", "quest_10071_hint", "10070", "find", "100071", "6", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10072", "tommen", "quest_10072_hint", "10071", "find", "100072", "11", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10073", "tommen", "quest_10073_hint", "10072", "find", "100073", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100731", "tommen", "quest_100731_hint", "10073", "find", "200013", "15", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10074", "mage", "quest_10074_hint", "100731", "find", "100074", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10075", "mage", "quest_10075_hint", "10074", "find", "100075", "10", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10076", "mage", "quest_10076_hint", "10075", "find", "100076", "6", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10077", "mage", "quest_10077_hint", "10076", "find", "100077", "1", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10078", "mage", "quest_10078_hint", "10077", "find", "100078", "5", "1", "10", string.Empty, string.Empty, string.Empty),
				new Quests("100781", "mage", "quest_100781_hint", "10078", "find", "260001", "16", string.Empty, string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10079", "mage", "quest_10079_hint", "undead", "find", "100079", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10080", "mage", "quest_10080_hint", "10079", "find", "100080", "14", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10081", "mage", "quest_10081_hint", "10080", "find", "100081", "10", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10082", "mage", "quest_10082_hint", "10081", "find", "100082", "7", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("10084", "mage", "quest_10084_hint", "10082", "find", "100084", "5", "1", string.Empty, string.Empty, string.Empty, string.Empty),
				new Quests("100841", "mage", "quest_100841_hint", "10084", "find", "260003", "15", "1", string.Empty, string.Empty, string.Empty, string.Empty),

				new Quests("undead", "undead", "quest_undead_hint", "10073", "banish", "260001", "undead", "1", string.Empty, string.Empty, "loot_tools", string.Empty),
				new Quests("morgana", "morgana", "quest_morgana_hint", "10082", "banish", "260003", "morgana", "1", "11", string.Empty, "loot_tools", string.Empty),
				new Quests("firegolem", "firegolem", "quest_firegolem_hint", "10059", "banish", "260002", "firegolem", "1", "8", string.Empty, "loot_tools", string.Empty)
			};
		}

		/// <summary>
		/// Each call builds a new enumerator positioned before the first row, so nested or repeated
		/// foreach loops do not share position.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator() { return new SheetEnumerator(this); }

		/// <summary>
		/// Reports 93 even before Init, since the array created at construction already has 93
		/// slots.
		/// </summary>
		public int Length { get { return _rows.Length; } }

		/// <summary>
		/// Position-based: this[5] is 100051, not a row with uid 5; an index outside 0 to 92
		/// throws.
		/// </summary>
		public Quests this[int index]
		{
			get { return _rows[index]; }
		}

		/// <summary>
		/// Walks rows in array order and returns the first whose uid equals id under exact,
		/// case-sensitive string comparison, or null if none does. For example, this["100051"]
		/// stops at index 5 after six comparisons, while this["10015"] scans all 93 rows and
		/// returns null, since that uid is absent from the table.
		/// </summary>
		public Quests this[string id]
		{
			get
			{
				for(int i=0; i<_rows.Length; i++)
					if(_rows[i].uid == id)
						return _rows[i];
				return null;
			}
		}

		/// <summary>
		/// Same scan and comparison as the string indexer, returning true at the first match. A
		/// caller that then uses the indexer scans twice.
		/// </summary>
		public bool ContainsKey(string key)
		{
			for(int i=0; i<_rows.Length; i++)
				if(_rows[i].uid == key)
					return true;
			return false;
		}

		/// <summary>
		/// Hands out the internal array itself: writing a slot through it changes what the
		/// indexers, named properties and enumerator return.
		/// </summary>
		public Quests[] ToArray() { return _rows; }

		/// <summary>
		/// Range with int bounds excludes the upper one, so the index is 0 to 92, and the banish
		/// rows can be drawn like any other.
		/// </summary>
		public Quests Random() { return _rows[UnityEngine.Random.Range(0, _rows.Length)]; }

		class SheetEnumerator : System.Collections.IEnumerator
		{
			SheetQuests t;
			/// <summary>
			/// -1 means positioned before the first row; Reset returns to that state.
			/// </summary>
			int idx = -1;

			public SheetEnumerator(SheetQuests t) { this.t = t; }

			/// <summary>
			/// Returns true 93 times, moving idx from -1 to 92, then false on every later call
			/// until Reset. The bound is read from the live array on each call.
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

			/// <summary>
			/// Reads through the live array, so a call to Init during enumeration switches Current
			/// to the new rows. Before the first MoveNext it indexes -1 and throws; after the end
			/// it keeps returning the last row.
			/// </summary>
			public object Current { get { return t._rows[idx]; } }
		}

		/// <summary>
		/// Each named property returns a hard-coded position. Inserting, removing or reordering a
		/// row in Init without shifting these makes a name return another quest.
		/// </summary>
		public Quests _10001 { get { return _rows[0]; } }
		public Quests _10002 { get { return _rows[1]; } }
		public Quests _10003 { get { return _rows[2]; } }
		public Quests _10004 { get { return _rows[3]; } }
		public Quests _10005 { get { return _rows[4]; } }
		/// <summary>
		/// uid 100051 sits between 10005 and 10006 because rows follow chain order. It depends on
		/// 10005 and is the prerequisite of both 10006 and 10011, so two chains branch from it.
		/// </summary>
		public Quests _100051 { get { return _rows[5]; } }
		public Quests _10006 { get { return _rows[6]; } }
		public Quests _10007 { get { return _rows[7]; } }
		public Quests _10008 { get { return _rows[8]; } }
		public Quests _10009 { get { return _rows[9]; } }
		public Quests _10010 { get { return _rows[10]; } }
		/// <summary>
		/// _100101 closes the watchman rows; the miller chain at 10017 depends on it.
		/// </summary>
		public Quests _100101 { get { return _rows[11]; } }
		public Quests _10011 { get { return _rows[12]; } }
		public Quests _10012 { get { return _rows[13]; } }
		public Quests _10013 { get { return _rows[14]; } }
		public Quests _10014 { get { return _rows[15]; } }
		public Quests _10016 { get { return _rows[16]; } }
		/// <summary>
		/// _100161 carries the first diary value; no row names it as a dependency.
		/// </summary>
		public Quests _100161 { get { return _rows[17]; } }
		public Quests _10017 { get { return _rows[18]; } }
		public Quests _10018 { get { return _rows[19]; } }
		public Quests _10019 { get { return _rows[20]; } }
		public Quests _10020 { get { return _rows[21]; } }
		public Quests _10021 { get { return _rows[22]; } }
		public Quests _100211 { get { return _rows[23]; } }
		/// <summary>
		/// _10027 resumes the fortuneteller rows but depends on 100211, the end of the miller
		/// chain, not on the earlier fortuneteller row 100161.
		/// </summary>
		public Quests _10027 { get { return _rows[24]; } }
		public Quests _10030 { get { return _rows[25]; } }
		public Quests _10031 { get { return _rows[26]; } }
		public Quests _10032 { get { return _rows[27]; } }
		public Quests _10033 { get { return _rows[28]; } }
		public Quests _100331 { get { return _rows[29]; } }
		public Quests _10034 { get { return _rows[30]; } }
		public Quests _10035 { get { return _rows[31]; } }
		public Quests _10036 { get { return _rows[32]; } }
		public Quests _10037 { get { return _rows[33]; } }
		public Quests _10038 { get { return _rows[34]; } }
		public Quests _100381 { get { return _rows[35]; } }
		/// <summary>
		/// _10040 depends on 100491, which sits later at index 47. A loop that walks the array
		/// expecting prerequisites to come first meets this row before its prerequisite.
		/// </summary>
		public Quests _10040 { get { return _rows[36]; } }
		public Quests _10041 { get { return _rows[37]; } }
		public Quests _10042 { get { return _rows[38]; } }
		public Quests _10043 { get { return _rows[39]; } }
		public Quests _10044 { get { return _rows[40]; } }
		/// <summary>
		/// _100441 ends these tommen rows with diary 5; no row depends on it.
		/// </summary>
		public Quests _100441 { get { return _rows[41]; } }
		/// <summary>
		/// _10045 returns to fortuneteller rows after 100381, the end of the first tommen chain.
		/// </summary>
		public Quests _10045 { get { return _rows[42]; } }
		public Quests _10046 { get { return _rows[43]; } }
		public Quests _10047 { get { return _rows[44]; } }
		public Quests _10048 { get { return _rows[45]; } }
		public Quests _10049 { get { return _rows[46]; } }
		/// <summary>
		/// _100491 is named as a dependency by two rows: 10040 at index 36 and 10050 at index 48.
		/// </summary>
		public Quests _100491 { get { return _rows[47]; } }
		public Quests _10050 { get { return _rows[48]; } }
		public Quests _10051 { get { return _rows[49]; } }
		public Quests _10052 { get { return _rows[50]; } }
		public Quests _10054 { get { return _rows[51]; } }
		public Quests _10055 { get { return _rows[52]; } }
		public Quests _100551 { get { return _rows[53]; } }
		public Quests _10056 { get { return _rows[54]; } }
		/// <summary>
		/// _100561 uses a seven-digit find value, 1000561, unlike the six-digit values on most
		/// rows.
		/// </summary>
		public Quests _100561 { get { return _rows[55]; } }
		public Quests _10057 { get { return _rows[56]; } }
		public Quests _10058 { get { return _rows[57]; } }
		/// <summary>
		/// _10059 is also the dependency of the firegolem banish row at index 92, alongside 100591
		/// at index 59.
		/// </summary>
		public Quests _10059 { get { return _rows[58]; } }
		public Quests _100591 { get { return _rows[59]; } }
		public Quests _10060 { get { return _rows[60]; } }
		public Quests _10061 { get { return _rows[61]; } }
		/// <summary>
		/// _100611 is the only row whose hint key, quest_100611_hint1, does not follow the
		/// quest_&lt;uid&gt;_hint pattern, so hint keys cannot be rebuilt from uid. It is also a
		/// tommen row inside the mage rows.
		/// </summary>
		public Quests _100611 { get { return _rows[62]; } }
		public Quests _100612 { get { return _rows[63]; } }
		public Quests _10062 { get { return _rows[64]; } }
		/// <summary>
		/// _100621 has an empty difficulty and shares find 260002 with the firegolem row, so find
		/// values are not unique keys. No row names it as a dependency.
		/// </summary>
		public Quests _100621 { get { return _rows[65]; } }
		/// <summary>
		/// _10063 starts the boy rows and depends on firegolem, the banish row at index 92, so this
		/// chain hangs off a banish row rather than a find row.
		/// </summary>
		public Quests _10063 { get { return _rows[66]; } }
		public Quests _10064 { get { return _rows[67]; } }
		public Quests _10065 { get { return _rows[68]; } }
		public Quests _10066 { get { return _rows[69]; } }
		public Quests _10068 { get { return _rows[70]; } }
		public Quests _100681 { get { return _rows[71]; } }
		public Quests _10069 { get { return _rows[72]; } }
		public Quests _10070 { get { return _rows[73]; } }
		public Quests _10071 { get { return _rows[74]; } }
		public Quests _10072 { get { return _rows[75]; } }
		/// <summary>
		/// _10073 is named by two rows: 100731 at index 77 and the undead banish row at index 90.
		/// </summary>
		public Quests _10073 { get { return _rows[76]; } }
		public Quests _100731 { get { return _rows[77]; } }
		public Quests _10074 { get { return _rows[78]; } }
		public Quests _10075 { get { return _rows[79]; } }
		public Quests _10076 { get { return _rows[80]; } }
		public Quests _10077 { get { return _rows[81]; } }
		public Quests _10078 { get { return _rows[82]; } }
		/// <summary>
		/// _100781 has an empty difficulty and the same find, 260001, as the undead row. Every row
		/// whose find starts with 2 has lookin 15 or 16; here it is 16.
		/// </summary>
		public Quests _100781 { get { return _rows[83]; } }
		/// <summary>
		/// _10079 depends on undead, so this last mage chain follows a banish row, just as the boy
		/// chain at 10063 follows firegolem.
		/// </summary>
		public Quests _10079 { get { return _rows[84]; } }
		public Quests _10080 { get { return _rows[85]; } }
		public Quests _10081 { get { return _rows[86]; } }
		/// <summary>
		/// _10082 is named by 10084 and by the morgana banish row.
		/// </summary>
		public Quests _10082 { get { return _rows[87]; } }
		public Quests _10084 { get { return _rows[88]; } }
		/// <summary>
		/// _100841 is the last find row; like 100781, no row depends on it.
		/// </summary>
		public Quests _100841 { get { return _rows[89]; } }
		/// <summary>
		/// The last three properties use plain uids instead of underscore-digit names. undead
		/// depends on 10073, uses its own uid as lookin and carries loot_tools.
		/// </summary>
		public Quests undead { get { return _rows[90]; } }
		/// <summary>
		/// morgana depends on 10082 and, unlike the other two banish rows, is named as a dependency
		/// by no row.
		/// </summary>
		public Quests morgana { get { return _rows[91]; } }
		/// <summary>
		/// firegolem depends on 10059 and is the prerequisite of 10063; its find, 260002, repeats
		/// that of 100621.
		/// </summary>
		public Quests firegolem { get { return _rows[92]; } }
	}
}

namespace DataTypes
{
	/// <summary>
	/// One timed game event: the event id quests name, the text key shown when it is over, and the
	/// level it needs.
	/// </summary>
	public class Events
	{
		public string _event;
		public string over;
		public int minLvl;
	}

	/// <summary>
	/// No quest names an event, so the table has no rows.
	/// </summary>
	public class SheetEvents : System.Collections.IEnumerable
	{
		Events[] _rows = new Events[0];

		public void Init() {
			_rows = new Events[] {
			};
		}

		public System.Collections.IEnumerator GetEnumerator() {
			return _rows.GetEnumerator();
		}
	}
}

/*
 * Plain record of five public string fields, with an empty constructor and one that assigns all
 * five in parameter order.
 */
namespace DataTypes
{
	public class Letters
	{
		public string id;
		public string open;
		public string close;
		public string trigger;
		public string activate;

		public Letters() { }

		public Letters(string id, string open, string close, string trigger, string activate) {
			this.id = id;
			this.open = open;
			this.close = close;
			this.trigger = trigger;
			this.activate = activate;
		}
	}
}

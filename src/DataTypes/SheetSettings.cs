using System;

namespace DataTypes
{
	/// <summary>
	/// One data setting: its id and its value as text.
	/// </summary>
	public class Settings
	{
		public string id;
		public string _value;

		public Settings() {
		}
		public Settings(string id, string _value) {
			this.id = id;
			this._value = _value;
		}
	}

	public class SheetSettings
	{
		Settings[] _rows = new Settings[1];

		/// <summary>
		/// The data version is compared with the remote one in "major.minor.patch" form.
		/// </summary>
		public void Init() {
			_rows = new Settings[] {
				new Settings( "version", "1.0.0" ),
			};
		}

		public Settings version => _rows[0];
	}
}

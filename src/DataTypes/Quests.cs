/*
 * Holds one quest record as twelve public string fields. The full constructor copies its arguments
 * into them in parameter order, and the parameterless constructor leaves every field null.
 */
using UnityEngine;
namespace DataTypes
{
	/// <summary>
	/// Quests class
	/// </summary>
	public class Quests
	{
		public string uid;
		public string avatar;
		public string hint;
		public string dependency;
		public string type;
		public string find;
		public string lookin;
		public string difficulty;
		public string diary;
		/// <summary>
		/// The leading underscore is there because event is a C# keyword and cannot name a field
		/// without it.
		/// </summary>
		public string _event;
		public string loot;
		public string deactivate;
		public Quests() {}
		public Quests(string uid, string avatar, string hint, string dependency, string type, string find, string lookin, string difficulty, string diary, string _event, string loot, string deactivate)
		{
			this.uid = uid;
			this.avatar = avatar;
			this.hint = hint;
			this.dependency = dependency;
			this.type = type;
			this.find = find;
			this.lookin = lookin;
			this.difficulty = difficulty;
			this.diary = diary;
			this._event = _event;
			this.loot = loot;
			this.deactivate = deactivate;
		}
	}
}

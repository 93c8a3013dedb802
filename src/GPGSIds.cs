/// <summary>
/// Holds achievement identifier strings as public constants, one per achievement, each named
/// achievement_ followed by the achievement's name, so callers refer to an achievement by field
/// rather than by literal. The class is static and has only const fields, so it has no state and
/// needs no setup or call order. Because these are const, their values are compiled into any code
/// that reads them, so after changing a value every dependent assembly must be rebuilt to pick it
/// up. GPGSIds1 also declares achievement_researcher with a different value, so a caller reaching
/// that achievement must name the class it means.
/// </summary>
public static class GPGSIds
{
	public const string achievement_new_energy = "YOUR_ACHIEVEMENT_ID_NEW_ENERGY";

	public const string achievement_amateur = "YOUR_ACHIEVEMENT_ID_AMATEUR";

	public const string achievement_mercy = "YOUR_ACHIEVEMENT_ID_MERCY";

	public const string achievement_great_collector = "YOUR_ACHIEVEMENT_ID_GREAT_COLLECTOR";

	public const string achievement_communication_is_power = "YOUR_ACHIEVEMENT_ID_COMMUNICATION_IS_POWER";

	public const string achievement_friendly_greeting = "YOUR_ACHIEVEMENT_ID_FRIENDLY_GREETING";

	public const string achievement_jackofalltrades = "YOUR_ACHIEVEMENT_ID_JACKOFALLTRADES";

	public const string achievement_professional = "YOUR_ACHIEVEMENT_ID_PROFESSIONAL";

	public const string achievement_town_crier = "YOUR_ACHIEVEMENT_ID_TOWN_CRIER";

	public const string achievement_new_beginning = "YOUR_ACHIEVEMENT_ID_NEW_BEGINNING";

	public const string achievement_never_look_back = "YOUR_ACHIEVEMENT_ID_NEVER_LOOK_BACK";

	public const string achievement_power_in_spells = "YOUR_ACHIEVEMENT_ID_POWER_IN_SPELLS";

	public const string achievement_researcher = "YOUR_ACHIEVEMENT_ID_RESEARCHER";

	public const string achievement_light_in_the_night = "YOUR_ACHIEVEMENT_ID_LIGHT_IN_THE_NIGHT";

	public const string achievement_sharp_eye = "YOUR_ACHIEVEMENT_ID_SHARP_EYE";

	public const string achievement_great_magician = "YOUR_ACHIEVEMENT_ID_GREAT_MAGICIAN";

	public const string achievement_night_vision = "YOUR_ACHIEVEMENT_ID_NIGHT_VISION";

	public const string achievement_collector = "YOUR_ACHIEVEMENT_ID_COLLECTOR";

	public const string achievement_timekeeper = "YOUR_ACHIEVEMENT_ID_TIMEKEEPER";

	public const string achievement_brilliant_eye = "YOUR_ACHIEVEMENT_ID_BRILLIANT_EYE";

	public const string achievement_wardog = "YOUR_ACHIEVEMENT_ID_WARDOG";

	public const string achievement_master = "YOUR_ACHIEVEMENT_ID_MASTER";

	public const string achievement_searching_the_truth = "YOUR_ACHIEVEMENT_ID_SEARCHING_THE_TRUTH";

	public const string achievement_generous_hand = "YOUR_ACHIEVEMENT_ID_GENEROUS_HAND";

	public const string achievement_facebook = "YOUR_ACHIEVEMENT_ID_FACEBOOK";

	public const string achievement_strong_gaze = "YOUR_ACHIEVEMENT_ID_STRONG_GAZE";

	public const string achievement_complex_cipher = "YOUR_ACHIEVEMENT_ID_COMPLEX_CIPHER";

	public const string achievement_apprentice_of_the_wizard = "YOUR_ACHIEVEMENT_ID_APPRENTICE_OF_THE_WIZARD";

	public const string achievement_magic_forest = "YOUR_ACHIEVEMENT_ID_MAGIC_FOREST";

	public const string achievement_people_person = "YOUR_ACHIEVEMENT_ID_PEOPLE_PERSON";
}

/*
 * Exposes one named read-only property for each row position from 803 through 1187 of the class's
 * _rows store, so callers write a name instead of a bare number. Each getter reads the _rows field
 * again on every access and returns whatever entry sits at its fixed index. Nothing is cached
 * here, so if _rows is reassigned or refilled, every property reflects the new contents at the
 * same positions. The link between a name and its entry is only the number written in its getter,
 * so the names stay correct only while the rows keep their order. The System.Collections import
 * supplies the non-generic IEnumerable that the class declares.
 */
using System.Collections;
namespace DataTypes {
	public partial class SheetLang: IEnumerable {

		/// <summary>
		/// Indices run without a gap from 803 on this line to 1187 on the last property, one index
		/// per property, so 385 properties cover 385 consecutive positions. If a row is inserted
		/// into or removed from the middle of the source order, every later getter here must be
		/// renumbered by the same amount or the names will return neighbouring rows. Adding a
		/// property means choosing a position no other getter here already returns.
		/// </summary>
		public Lang ho_13_mallet { get { return _rows[803]; } }
		public Lang ho_13_padlock { get { return _rows[804]; } }
		public Lang ho_13_plate { get { return _rows[805]; } }
		public Lang ho_13_pretzel { get { return _rows[806]; } }
		public Lang ho_13_saber { get { return _rows[807]; } }
		public Lang ho_13_saw { get { return _rows[808]; } }
		public Lang ho_13_scorpion { get { return _rows[809]; } }
		public Lang ho_13_sheild { get { return _rows[810]; } }
		public Lang ho_13_spoolthread { get { return _rows[811]; } }
		public Lang ho_13_swan { get { return _rows[812]; } }
		public Lang ho_13_tambourine { get { return _rows[813]; } }
		public Lang ho_13_teddybear { get { return _rows[814]; } }
		/// <summary>
		/// The ho_9 run takes 20 positions, 815 through 834. It starts at 815 because the twelve
		/// ho_13 properties above fill 803 through 814. For example, ho_9_crow is the sixth entry
		/// of the run, so it reads 815 + 5 = 820.
		/// </summary>
		public Lang ho_9_bat { get { return _rows[815]; } }
		public Lang ho_9_boot { get { return _rows[816]; } }
		public Lang ho_9_bugle { get { return _rows[817]; } }
		public Lang ho_9_coffeegrinder { get { return _rows[818]; } }
		public Lang ho_9_coilofrope { get { return _rows[819]; } }
		public Lang ho_9_crow { get { return _rows[820]; } }
		public Lang ho_9_fetters { get { return _rows[821]; } }
		public Lang ho_9_iron { get { return _rows[822]; } }
		public Lang ho_9_jug { get { return _rows[823]; } }
		public Lang ho_9_nest { get { return _rows[824]; } }
		public Lang ho_9_padlock { get { return _rows[825]; } }
		public Lang ho_9_rake { get { return _rows[826]; } }
		public Lang ho_9_scarf { get { return _rows[827]; } }
		public Lang ho_9_hedgehog { get { return _rows[828]; } }
		public Lang ho_9_sunflower { get { return _rows[829]; } }
		public Lang ho_9_tricorne { get { return _rows[830]; } }
		public Lang ho_9_wateringcan { get { return _rows[831]; } }
		public Lang ho_9_weight { get { return _rows[832]; } }
		public Lang ho_9_spade { get { return _rows[833]; } }
		public Lang ho_9_bone { get { return _rows[834]; } }
		/// <summary>
		/// This ho_4 run covers 835 through 856, which is 22 rows. A second ho_4 run appears much
		/// later at 1042, so the rows sharing a prefix are not stored together. Code that wants
		/// every ho_4 entry can't take one contiguous slice of _rows.
		/// </summary>
		public Lang ho_4_abacus { get { return _rows[835]; } }
		public Lang ho_4_axe { get { return _rows[836]; } }
		public Lang ho_4_bellows { get { return _rows[837]; } }
		public Lang ho_4_bird { get { return _rows[838]; } }
		public Lang ho_4_comb { get { return _rows[839]; } }
		public Lang ho_4_crystallball { get { return _rows[840]; } }
		public Lang ho_4_frenchbaguette { get { return _rows[841]; } }
		public Lang ho_4_handfan { get { return _rows[842]; } }
		public Lang ho_4_handkerchief { get { return _rows[843]; } }
		public Lang ho_4_hat { get { return _rows[844]; } }
		public Lang ho_4_horseshoe { get { return _rows[845]; } }
		public Lang ho_4_iron { get { return _rows[846]; } }
		public Lang ho_4_keys { get { return _rows[847]; } }
		public Lang ho_4_lion { get { return _rows[848]; } }
		public Lang ho_4_magnet { get { return _rows[849]; } }
		public Lang ho_4_mallet { get { return _rows[850]; } }
		public Lang ho_4_mask { get { return _rows[851]; } }
		public Lang ho_4_playingcard { get { return _rows[852]; } }
		public Lang ho_4_scissors { get { return _rows[853]; } }
		public Lang ho_4_shoe { get { return _rows[854]; } }
		public Lang ho_4_sundial { get { return _rows[855]; } }
		public Lang ho_4_candlestick { get { return _rows[856]; } }
		/// <summary>
		/// The ho_10 run is the longest block here, with 27 rows from 857 through 883.
		/// ho_10_crystalball at 862 and ho_10_crystal at 863 are separate rows even though one name
		/// contains the other.
		/// </summary>
		public Lang ho_10_broom { get { return _rows[857]; } }
		public Lang ho_10_brush { get { return _rows[858]; } }
		public Lang ho_10_chessboard { get { return _rows[859]; } }
		public Lang ho_10_chesspiece { get { return _rows[860]; } }
		public Lang ho_10_cogwheel { get { return _rows[861]; } }
		public Lang ho_10_crystalball { get { return _rows[862]; } }
		public Lang ho_10_crystal { get { return _rows[863]; } }
		public Lang ho_10_dragon { get { return _rows[864]; } }
		public Lang ho_10_feather { get { return _rows[865]; } }
		public Lang ho_10_flask { get { return _rows[866]; } }
		public Lang ho_10_glasses { get { return _rows[867]; } }
		public Lang ho_10_grapes { get { return _rows[868]; } }
		public Lang ho_10_magnifyingglass { get { return _rows[869]; } }
		public Lang ho_10_mallet { get { return _rows[870]; } }
		public Lang ho_10_mask { get { return _rows[871]; } }
		public Lang ho_10_mirror { get { return _rows[872]; } }
		public Lang ho_10_ring { get { return _rows[873]; } }
		public Lang ho_10_sextant { get { return _rows[874]; } }
		public Lang ho_10_shackles { get { return _rows[875]; } }
		public Lang ho_10_skull { get { return _rows[876]; } }
		public Lang ho_10_spoon { get { return _rows[877]; } }
		public Lang ho_10_spyglass { get { return _rows[878]; } }
		public Lang ho_10_sun { get { return _rows[879]; } }
		public Lang ho_10_sundial { get { return _rows[880]; } }
		public Lang ho_10_tunefork { get { return _rows[881]; } }
		public Lang ho_10_watch { get { return _rows[882]; } }
		public Lang ho_10_crescent { get { return _rows[883]; } }
		/// <summary>
		/// The ho_7 run covers 884 through 902, which is 19 rows. Names such as ho_7_iron at 893
		/// repeat a word used under other prefixes, for example ho_4_iron at 846 and ho_9_iron at
		/// 822. Each is a distinct row, so the prefix is part of the identity and can't be dropped.
		/// </summary>
		public Lang ho_7_bird { get { return _rows[884]; } }
		public Lang ho_7_beetle { get { return _rows[885]; } }
		public Lang ho_7_chilipper { get { return _rows[886]; } }
		public Lang ho_7_comb { get { return _rows[887]; } }
		public Lang ho_7_dog { get { return _rows[888]; } }
		public Lang ho_7_fabergeegg { get { return _rows[889]; } }
		public Lang ho_7_fleurdelis { get { return _rows[890]; } }
		public Lang ho_7_goldencupid { get { return _rows[891]; } }
		public Lang ho_7_inkwell { get { return _rows[892]; } }
		public Lang ho_7_iron { get { return _rows[893]; } }
		public Lang ho_7_keys { get { return _rows[894]; } }
		public Lang ho_7_mirror { get { return _rows[895]; } }
		public Lang ho_7_mortar { get { return _rows[896]; } }
		public Lang ho_7_pickaxe { get { return _rows[897]; } }
		public Lang ho_7_scorpion { get { return _rows[898]; } }
		public Lang ho_7_seashell { get { return _rows[899]; } }
		public Lang ho_7_slingshot { get { return _rows[900]; } }
		public Lang ho_7_tambourine { get { return _rows[901]; } }
		public Lang ho_7_trident { get { return _rows[902]; } }
		/// <summary>
		/// The ho_12 run covers 903 through 923, which is 21 rows, with ho_12_apple closing it at
		/// 923.
		/// </summary>
		public Lang ho_12_bone { get { return _rows[903]; } }
		public Lang ho_12_chamomile { get { return _rows[904]; } }
		public Lang ho_12_dragonfly { get { return _rows[905]; } }
		public Lang ho_12_belt { get { return _rows[906]; } }
		public Lang ho_12_fryingpan { get { return _rows[907]; } }
		public Lang ho_12_horn { get { return _rows[908]; } }
		public Lang ho_12_knife { get { return _rows[909]; } }
		public Lang ho_12_ladle { get { return _rows[910]; } }
		public Lang ho_12_lion { get { return _rows[911]; } }
		public Lang ho_12_lizard { get { return _rows[912]; } }
		public Lang ho_12_palette { get { return _rows[913]; } }
		public Lang ho_12_pyramid { get { return _rows[914]; } }
		public Lang ho_12_scorpion { get { return _rows[915]; } }
		public Lang ho_12_scroll { get { return _rows[916]; } }
		public Lang ho_12_spider { get { return _rows[917]; } }
		public Lang ho_12_strawdoll { get { return _rows[918]; } }
		public Lang ho_12_toad { get { return _rows[919]; } }
		public Lang ho_12_trap { get { return _rows[920]; } }
		public Lang ho_12_witchhat { get { return _rows[921]; } }
		public Lang ho_12_horseshoe { get { return _rows[922]; } }
		public Lang ho_12_apple { get { return _rows[923]; } }
		/// <summary>
		/// The first ho_6 run covers 924 through 945, which is 22 rows. The block at 1052 continues
		/// the same prefix with ten more rows.
		/// </summary>
		public Lang ho_6_axe { get { return _rows[924]; } }
		public Lang ho_6_bag { get { return _rows[925]; } }
		public Lang ho_6_baguet { get { return _rows[926]; } }
		public Lang ho_6_basket { get { return _rows[927]; } }
		public Lang ho_6_bell { get { return _rows[928]; } }
		public Lang ho_6_butterfly { get { return _rows[929]; } }
		public Lang ho_6_cat { get { return _rows[930]; } }
		public Lang ho_6_chili { get { return _rows[931]; } }
		public Lang ho_6_fish { get { return _rows[932]; } }
		public Lang ho_6_fryingpan { get { return _rows[933]; } }
		public Lang ho_6_grapes { get { return _rows[934]; } }
		public Lang ho_6_keys { get { return _rows[935]; } }
		public Lang ho_6_owl { get { return _rows[936]; } }
		public Lang ho_6_panflute { get { return _rows[937]; } }
		public Lang ho_6_pretzel { get { return _rows[938]; } }
		public Lang ho_6_rope { get { return _rows[939]; } }
		public Lang ho_6_saw { get { return _rows[940]; } }
		public Lang ho_6_squirell { get { return _rows[941]; } }
		public Lang ho_6_strawhat { get { return _rows[942]; } }
		public Lang ho_6_wateringcan { get { return _rows[943]; } }
		public Lang ho_6_mushrooms { get { return _rows[944]; } }
		public Lang ho_6_feather { get { return _rows[945]; } }
		/// <summary>
		/// The ho_11 run covers 946 through 964, which is 19 rows. A further ten ho_11 rows start
		/// at 1117.
		/// </summary>
		public Lang ho_11_belt { get { return _rows[946]; } }
		public Lang ho_11_bell { get { return _rows[947]; } }
		public Lang ho_11_broom { get { return _rows[948]; } }
		public Lang ho_11_cannonball { get { return _rows[949]; } }
		public Lang ho_11_goblet { get { return _rows[950]; } }
		public Lang ho_11_horn { get { return _rows[951]; } }
		public Lang ho_11_horseshoe { get { return _rows[952]; } }
		public Lang ho_11_hourglass { get { return _rows[953]; } }
		public Lang ho_11_keys { get { return _rows[954]; } }
		public Lang ho_11_knife { get { return _rows[955]; } }
		public Lang ho_11_moth { get { return _rows[956]; } }
		public Lang ho_11_mouse { get { return _rows[957]; } }
		public Lang ho_11_mushrooms { get { return _rows[958]; } }
		public Lang ho_11_necklace { get { return _rows[959]; } }
		public Lang ho_11_pawprint { get { return _rows[960]; } }
		public Lang ho_11_quiver { get { return _rows[961]; } }
		public Lang ho_11_saw { get { return _rows[962]; } }
		public Lang ho_11_teapot { get { return _rows[963]; } }
		public Lang ho_11_tricorn { get { return _rows[964]; } }
		/// <summary>
		/// The ho_8 run covers 965 through 983, which is 19 rows. ho_8_feather at 983 is the last
		/// ho_ row before the avatar names take over at 984.
		/// </summary>
		public Lang ho_8_seashell { get { return _rows[965]; } }
		public Lang ho_8_cogwheel { get { return _rows[966]; } }
		public Lang ho_8_horse { get { return _rows[967]; } }
		public Lang ho_8_cinnamon { get { return _rows[968]; } }
		public Lang ho_8_shackles { get { return _rows[969]; } }
		public Lang ho_8_oiler { get { return _rows[970]; } }
		public Lang ho_8_coffeegrinder { get { return _rows[971]; } }
		public Lang ho_8_astrolabe { get { return _rows[972]; } }
		public Lang ho_8_metronome { get { return _rows[973]; } }
		public Lang ho_8_paddle { get { return _rows[974]; } }
		public Lang ho_8_birdcage { get { return _rows[975]; } }
		public Lang ho_8_pumpkin { get { return _rows[976]; } }
		public Lang ho_8_garlic { get { return _rows[977]; } }
		public Lang ho_8_jug { get { return _rows[978]; } }
		public Lang ho_8_hook { get { return _rows[979]; } }
		public Lang ho_8_broom { get { return _rows[980]; } }
		public Lang ho_8_pickaxe { get { return _rows[981]; } }
		public Lang ho_8_chili { get { return _rows[982]; } }
		public Lang ho_8_feather { get { return _rows[983]; } }
		/// <summary>
		/// Twelve avatar name rows occupy 984 through 995. avatar_firegolem_name at 991 and
		/// avatar_undead_name at 989 have separate rows with the 01 suffix at 1099 and 1106. Code
		/// picking between the plain and suffixed forms must use the property itself, not derive
		/// one index from the other.
		/// </summary>
		public Lang avatar_fortuneteller_name { get { return _rows[984]; } }
		public Lang avatar_tommen_name { get { return _rows[985]; } }
		public Lang avatar_watchman_name { get { return _rows[986]; } }
		public Lang avatar_miller_name { get { return _rows[987]; } }
		public Lang avatar_mage_name { get { return _rows[988]; } }
		public Lang avatar_undead_name { get { return _rows[989]; } }
		public Lang avatar_halfling_name { get { return _rows[990]; } }
		public Lang avatar_firegolem_name { get { return _rows[991]; } }
		public Lang avatar_boy_name { get { return _rows[992]; } }
		public Lang avatar_garnol_name { get { return _rows[993]; } }
		public Lang avatar_prince_name { get { return _rows[994]; } }
		public Lang avatar_governor_name { get { return _rows[995]; } }
		/// <summary>
		/// The five item_1020xx_name rows map to 996 through 1000 in the order of their numeric
		/// part. Within this run, index = 996 + (id − 102001), so item_102004_name gives 996 + 3 =
		/// 999.
		/// </summary>
		public Lang item_102001_name { get { return _rows[996]; } }
		public Lang item_102002_name { get { return _rows[997]; } }
		public Lang item_102003_name { get { return _rows[998]; } }
		public Lang item_102004_name { get { return _rows[999]; } }
		public Lang item_102005_name { get { return _rows[1000]; } }
		/// <summary>
		/// item_102001_name01 shares the numeric id of the row at 996 but sits at 1001, after the
		/// whole five-row run. The formula above does not reach it.
		/// </summary>
		public Lang item_102001_name01 { get { return _rows[1001]; } }
		/// <summary>
		/// The rows from quitheader at 1002 through relaxed at 1009 are single named entries with
		/// no shared prefix. Each one is reached only through its own property.
		/// </summary>
		public Lang quitheader { get { return _rows[1002]; } }
		public Lang quittext { get { return _rows[1003]; } }
		public Lang gamecomplete { get { return _rows[1004]; } }
		public Lang mainmenu01 { get { return _rows[1005]; } }
		public Lang difficulty { get { return _rows[1006]; } }
		public Lang selectdifficulty { get { return _rows[1007]; } }
		public Lang timed { get { return _rows[1008]; } }
		public Lang relaxed { get { return _rows[1009]; } }
		/// <summary>
		/// potion_260001_name at 1010 and item_260001_name at 1011 carry the same numeric id but
		/// are two separate rows. fixers follows at 1012.
		/// </summary>
		public Lang potion_260001_name { get { return _rows[1010]; } }
		public Lang item_260001_name { get { return _rows[1011]; } }
		public Lang fixers { get { return _rows[1012]; } }
		/// <summary>
		/// From here to 284, the ho_ prefixes appear in short blocks. ho_2 has nine rows at 1013 to
		/// 1021. ho_1, ho_3, ho_4, ho_6, ho_5 and ho_7 then have ten rows each, ending at 1081.
		/// </summary>
		public Lang ho_2_strawhat { get { return _rows[1013]; } }
		public Lang ho_2_gardenscissors { get { return _rows[1014]; } }
		public Lang ho_2_scissors { get { return _rows[1015]; } }
		public Lang ho_2_slingshot { get { return _rows[1016]; } }
		public Lang ho_2_pillow { get { return _rows[1017]; } }
		public Lang ho_2_mask { get { return _rows[1018]; } }
		public Lang ho_2_sundial { get { return _rows[1019]; } }
		public Lang ho_2_comb { get { return _rows[1020]; } }
		public Lang ho_2_watermelon { get { return _rows[1021]; } }
		public Lang ho_1_padlock { get { return _rows[1022]; } }
		public Lang ho_1_violin { get { return _rows[1023]; } }
		public Lang ho_1_glove { get { return _rows[1024]; } }
		public Lang ho_1_goblet { get { return _rows[1025]; } }
		public Lang ho_1_harp { get { return _rows[1026]; } }
		public Lang ho_1_jug { get { return _rows[1027]; } }
		public Lang ho_1_teapot { get { return _rows[1028]; } }
		public Lang ho_1_seashell { get { return _rows[1029]; } }
		public Lang ho_1_axe { get { return _rows[1030]; } }
		public Lang ho_1_comb { get { return _rows[1031]; } }
		public Lang ho_3_helmet { get { return _rows[1032]; } }
		public Lang ho_3_goblet { get { return _rows[1033]; } }
		public Lang ho_3_medal { get { return _rows[1034]; } }
		public Lang ho_3_fan { get { return _rows[1035]; } }
		public Lang ho_3_decanter { get { return _rows[1036]; } }
		public Lang ho_3_magnifyglass { get { return _rows[1037]; } }
		public Lang ho_3_ruller { get { return _rows[1038]; } }
		public Lang ho_3_pincenez { get { return _rows[1039]; } }
		public Lang ho_3_paintpalette { get { return _rows[1040]; } }
		public Lang ho_3_spyglass { get { return _rows[1041]; } }
		/// <summary>
		/// This second ho_4 block, 1042 through 1051, continues a prefix first used at 835 to 856.
		/// Code that collects ho_4 rows must combine both ranges.
		/// </summary>
		public Lang ho_4_umbrella { get { return _rows[1042]; } }
		public Lang ho_4_beartrap { get { return _rows[1043]; } }
		public Lang ho_4_scales { get { return _rows[1044]; } }
		public Lang ho_4_goblet { get { return _rows[1045]; } }
		public Lang ho_4_wateringcan { get { return _rows[1046]; } }
		public Lang ho_4_flask { get { return _rows[1047]; } }
		public Lang ho_4_croissant { get { return _rows[1048]; } }
		public Lang ho_4_broom { get { return _rows[1049]; } }
		public Lang ho_4_bow { get { return _rows[1050]; } }
		public Lang ho_4_cactus { get { return _rows[1051]; } }
		/// <summary>
		/// The second ho_6 block covers 1052 through 1061. ho_6_sundial at 1053 and ho_4_sundial at
		/// 855 are different rows despite sharing the trailing word.
		/// </summary>
		public Lang ho_6_gardenshears { get { return _rows[1052]; } }
		public Lang ho_6_sundial { get { return _rows[1053]; } }
		public Lang ho_6_padlock { get { return _rows[1054]; } }
		public Lang ho_6_pinecone { get { return _rows[1055]; } }
		public Lang ho_6_coffeegrinder { get { return _rows[1056]; } }
		public Lang ho_6_pie { get { return _rows[1057]; } }
		public Lang ho_6_shovel { get { return _rows[1058]; } }
		public Lang ho_6_lantern { get { return _rows[1059]; } }
		public Lang ho_6_jug { get { return _rows[1060]; } }
		public Lang ho_6_trap { get { return _rows[1061]; } }
		/// <summary>
		/// The ho_5 prefix appears only in this ten-row block, 1062 through 1071.
		/// </summary>
		public Lang ho_5_gear { get { return _rows[1062]; } }
		public Lang ho_5_harp { get { return _rows[1063]; } }
		public Lang ho_5_seastar { get { return _rows[1064]; } }
		public Lang ho_5_signalhorn { get { return _rows[1065]; } }
		public Lang ho_5_sun { get { return _rows[1066]; } }
		public Lang ho_5_moth { get { return _rows[1067]; } }
		public Lang ho_5_knife { get { return _rows[1068]; } }
		public Lang ho_5_coffeegrinder { get { return _rows[1069]; } }
		public Lang ho_5_windrose { get { return _rows[1070]; } }
		public Lang ho_5_shackles { get { return _rows[1071]; } }
		/// <summary>
		/// The second ho_7 block covers 1072 through 1081. It adds to the nineteen ho_7 rows at 884
		/// to 902.
		/// </summary>
		public Lang ho_7_flask { get { return _rows[1072]; } }
		public Lang ho_7_spyglass { get { return _rows[1073]; } }
		public Lang ho_7_oiler { get { return _rows[1074]; } }
		public Lang ho_7_signalhorn { get { return _rows[1075]; } }
		public Lang ho_7_bottle { get { return _rows[1076]; } }
		public Lang ho_7_scroll { get { return _rows[1077]; } }
		public Lang ho_7_hourglass { get { return _rows[1078]; } }
		public Lang ho_7_pouch { get { return _rows[1079]; } }
		public Lang ho_7_mug { get { return _rows[1080]; } }
		public Lang ho_7_piratehat { get { return _rows[1081]; } }
		/// <summary>
		/// The four emailsupport rows occupy 1082 through 1085 and are the only rows here with that
		/// prefix.
		/// </summary>
		public Lang emailsupportsubject { get { return _rows[1082]; } }
		public Lang emailsupportdevice { get { return _rows[1083]; } }
		public Lang emailsupportplayerid { get { return _rows[1084]; } }
		public Lang emailsupportproblem { get { return _rows[1085]; } }
		/// <summary>
		/// This ho_8 block has nine rows, 1086 through 1094. Added to the run at 965, that makes 28
		/// ho_8 positions in this range.
		/// </summary>
		public Lang ho_8_hourglass { get { return _rows[1086]; } }
		public Lang ho_8_trident { get { return _rows[1087]; } }
		public Lang ho_8_drum { get { return _rows[1088]; } }
		public Lang ho_8_megaphone { get { return _rows[1089]; } }
		public Lang ho_8_knife { get { return _rows[1090]; } }
		public Lang ho_8_violin { get { return _rows[1091]; } }
		public Lang ho_8_goblet { get { return _rows[1092]; } }
		public Lang ho_8_tophat { get { return _rows[1093]; } }
		public Lang ho_8_keys { get { return _rows[1094]; } }
		/// <summary>
		/// The quest rows follow a name, text, complete pattern of three consecutive indices.
		/// morgana uses 1095 to 1097, firegolem uses 1100 to 1102 and undead uses 1103 to 1105. The
		/// pattern is broken by the avatar rows placed between the groups, so the position of one
		/// quest's rows can't be computed from another's.
		/// </summary>
		public Lang quest_morgana_name { get { return _rows[1095]; } }
		public Lang quest_morgana_text { get { return _rows[1096]; } }
		public Lang quest_morgana_complete { get { return _rows[1097]; } }
		public Lang avatar_morgana_name { get { return _rows[1098]; } }
		/// <summary>
		/// avatar_firegolem_name01 sits at 1099, directly before its quest rows, and not next to
		/// avatar_firegolem_name at 991.
		/// </summary>
		public Lang avatar_firegolem_name01 { get { return _rows[1099]; } }
		public Lang quest_firegolem_name { get { return _rows[1100]; } }
		public Lang quest_firegolem_text { get { return _rows[1101]; } }
		public Lang quest_firegolem_complete { get { return _rows[1102]; } }
		public Lang quest_undead_name { get { return _rows[1103]; } }
		public Lang quest_undead_text { get { return _rows[1104]; } }
		public Lang quest_undead_complete { get { return _rows[1105]; } }
		/// <summary>
		/// avatar_undead_name01 at 1106 comes after the undead quest rows, while
		/// avatar_morgana_name at 1098 comes after the morgana quest rows. The avatar row keeps the
		/// same relative spot after its quest group in both cases.
		/// </summary>
		public Lang avatar_undead_name01 { get { return _rows[1106]; } }
		/// <summary>
		/// The blocks from here to 349 hold ten rows each: ho_9 from 1107, ho_11 from 1117, ho_10
		/// from 1127 and ho_13 from 1137. Each extends a prefix already used earlier in this range.
		/// </summary>
		public Lang ho_9_oiler { get { return _rows[1107]; } }
		public Lang ho_9_grapes { get { return _rows[1108]; } }
		public Lang ho_9_teapot { get { return _rows[1109]; } }
		public Lang ho_9_helmet { get { return _rows[1110]; } }
		public Lang ho_9_scales { get { return _rows[1111]; } }
		public Lang ho_9_flask { get { return _rows[1112]; } }
		public Lang ho_9_goblet { get { return _rows[1113]; } }
		public Lang ho_9_apron { get { return _rows[1114]; } }
		public Lang ho_9_pouch { get { return _rows[1115]; } }
		public Lang ho_9_pestlemortar { get { return _rows[1116]; } }
		public Lang ho_11_coffeepot { get { return _rows[1117]; } }
		public Lang ho_11_shackles { get { return _rows[1118]; } }
		public Lang ho_11_inkwell { get { return _rows[1119]; } }
		public Lang ho_11_comb { get { return _rows[1120]; } }
		public Lang ho_11_scissors { get { return _rows[1121]; } }
		public Lang ho_11_poker { get { return _rows[1122]; } }
		public Lang ho_11_pinecone { get { return _rows[1123]; } }
		public Lang ho_11_sickle { get { return _rows[1124]; } }
		public Lang ho_11_iron { get { return _rows[1125]; } }
		public Lang ho_11_fryingpan { get { return _rows[1126]; } }
		public Lang ho_10_pyramid { get { return _rows[1127]; } }
		public Lang ho_10_oiler { get { return _rows[1128]; } }
		public Lang ho_10_scales { get { return _rows[1129]; } }
		public Lang ho_10_inkwell { get { return _rows[1130]; } }
		public Lang ho_10_seastar { get { return _rows[1131]; } }
		public Lang ho_10_glodennote { get { return _rows[1132]; } }
		public Lang ho_10_shavingbrush { get { return _rows[1133]; } }
		public Lang ho_10_panpipe { get { return _rows[1134]; } }
		public Lang ho_10_bat { get { return _rows[1135]; } }
		public Lang ho_10_keys { get { return _rows[1136]; } }
		/// <summary>
		/// The ho_13 block at 1137 through 1146 adds to the ho_13 rows at 803 to 814.
		/// ho_13_fabergeegg at 1143 and ho_7_fabergeegg at 889 are separate rows.
		/// </summary>
		public Lang ho_13_fork { get { return _rows[1137]; } }
		public Lang ho_13_elephantfigurine { get { return _rows[1138]; } }
		public Lang ho_13_fan { get { return _rows[1139]; } }
		public Lang ho_13_slingshot { get { return _rows[1140]; } }
		public Lang ho_13_tophat { get { return _rows[1141]; } }
		public Lang ho_13_sundial { get { return _rows[1142]; } }
		public Lang ho_13_fabergeegg { get { return _rows[1143]; } }
		public Lang ho_13_clownhat { get { return _rows[1144]; } }
		public Lang ho_13_cradle { get { return _rows[1145]; } }
		public Lang ho_13_wateringcan { get { return _rows[1146]; } }
		/// <summary>
		/// The four time-unit rows are stored as seconds, days, hours, minutes at 1147 to 1150,
		/// which is not in order of unit size. Code that steps through units by index would pass
		/// them in this stored order.
		/// </summary>
		public Lang seconds { get { return _rows[1147]; } }
		public Lang days { get { return _rows[1148]; } }
		public Lang hours { get { return _rows[1149]; } }
		public Lang minutes { get { return _rows[1150]; } }
		/// <summary>
		/// The dialog rows come in pairs, with text at the odd index and button at the next even
		/// one. For 101 through 108, text = 1151 + 2 × (n − 101), so dialog_104_text gives 1151 + 6
		/// = 1157 and its button 1158.
		/// </summary>
		public Lang dialog_101_text { get { return _rows[1151]; } }
		public Lang dialog_101_button { get { return _rows[1152]; } }
		public Lang dialog_102_text { get { return _rows[1153]; } }
		public Lang dialog_102_button { get { return _rows[1154]; } }
		public Lang dialog_103_text { get { return _rows[1155]; } }
		public Lang dialog_103_button { get { return _rows[1156]; } }
		public Lang dialog_104_text { get { return _rows[1157]; } }
		public Lang dialog_104_button { get { return _rows[1158]; } }
		public Lang dialog_105_text { get { return _rows[1159]; } }
		public Lang dialog_105_button { get { return _rows[1160]; } }
		public Lang dialog_106_text { get { return _rows[1161]; } }
		public Lang dialog_106_button { get { return _rows[1162]; } }
		public Lang dialog_107_text { get { return _rows[1163]; } }
		public Lang dialog_107_button { get { return _rows[1164]; } }
		public Lang dialog_108_text { get { return _rows[1165]; } }
		public Lang dialog_108_button { get { return _rows[1166]; } }
		/// <summary>
		/// The name number jumps from 108 to 110 while the indices keep going without a break. The
		/// formula for this second part therefore restarts as text = 1167 + 2 × (n − 110), so
		/// dialog_113_text gives 1167 + 6 = 1173.
		/// </summary>
		public Lang dialog_110_text { get { return _rows[1167]; } }
		public Lang dialog_110_button { get { return _rows[1168]; } }
		public Lang dialog_111_text { get { return _rows[1169]; } }
		public Lang dialog_111_button { get { return _rows[1170]; } }
		public Lang dialog_112_text { get { return _rows[1171]; } }
		public Lang dialog_112_button { get { return _rows[1172]; } }
		public Lang dialog_113_text { get { return _rows[1173]; } }
		public Lang dialog_113_button { get { return _rows[1174]; } }
		public Lang dialog_114_text { get { return _rows[1175]; } }
		public Lang dialog_114_button { get { return _rows[1176]; } }
		public Lang dialog_115_text { get { return _rows[1177]; } }
		public Lang dialog_115_button { get { return _rows[1178]; } }
		/// <summary>
		/// The wrongversion body text is at 1179, ahead of wrongversionheader at 1180 and
		/// wrongversionbtn at 1181. Code laying these out must use the properties and not rely on
		/// index order.
		/// </summary>
		public Lang wrongversion { get { return _rows[1179]; } }
		public Lang wrongversionheader { get { return _rows[1180]; } }
		public Lang wrongversionbtn { get { return _rows[1181]; } }
		/// <summary>
		/// quest_chestinfo_complete at 1182 stands without name or text rows beside it in this
		/// range, unlike the three-row quest groups above.
		/// </summary>
		public Lang quest_chestinfo_complete { get { return _rows[1182]; } }
		public Lang scenetreasure { get { return _rows[1183]; } }
		public Lang scenecards { get { return _rows[1184]; } }
		public Lang pairsleft { get { return _rows[1185]; } }
		public Lang wrongname { get { return _rows[1186]; } }
		/// <summary>
		/// tilesleft returns index 1187, the highest position any property in this range reads.
		/// Every getter here needs _rows to be able to supply an entry for that position.
		/// </summary>
		public Lang tilesleft { get { return _rows[1187]; } }
	}
}

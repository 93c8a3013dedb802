/*
 * Gives named, read-only access to the rows of a language sheet: each property returns the Lang
 * element of _rows at one fixed position. The positions run from 0 to 391 in the order the
 * properties are declared, so a property name is only a label for a position. Nothing is copied or
 * cached, and each call reads whatever _rows holds at that slot at that moment. _rows belongs to
 * the rest of the partial class, which must fill it in this same order, with at least 392 entries,
 * before any getter is used. The System.Collections import supplies the non-generic IEnumerable
 * the class declares.
 */
using System.Collections;
namespace DataTypes { 
				public partial class SheetLang : IEnumerable
					{
						/// <summary>
						/// Every getter hard-codes its index, so the row order in _rows is part of
						/// the contract. If a row is inserted or removed in the data that fills
						/// _rows without regenerating these indexes, every later property silently
						/// returns a neighbouring row instead of failing. For example, one extra
						/// row before position 0 would make quest_10001_name return what
						/// quest_10001_text returns now.
						/// </summary>
						public Lang quest_10001_name { get{ return _rows[0]; } }
						public Lang quest_10001_text { get{ return _rows[1]; } }
						public Lang quest_10001_hint { get{ return _rows[2]; } }
						public Lang quest_10002_name { get{ return _rows[3]; } }
						public Lang quest_10002_text { get{ return _rows[4]; } }
						public Lang quest_10002_hint { get{ return _rows[5]; } }
						public Lang quest_10003_name { get{ return _rows[6]; } }
						public Lang quest_10003_text { get{ return _rows[7]; } }
						public Lang quest_10003_hint { get{ return _rows[8]; } }
						/// <summary>
						/// A quest's name, text and hint normally take three consecutive slots.
						/// quest_10005 adds a fourth slot, its diary, at 15, after its hint at 14.
						/// Because of that extra slot, the next quest group starts at 16 rather
						/// than 15, so quest indexes cannot be computed as three times the quest's
						/// position.
						/// </summary>
						public Lang quest_10004_name { get{ return _rows[9]; } }
						public Lang quest_10004_text { get{ return _rows[10]; } }
						public Lang quest_10004_hint { get{ return _rows[11]; } }
						public Lang quest_10005_name { get{ return _rows[12]; } }
						public Lang quest_10005_text { get{ return _rows[13]; } }
						public Lang quest_10005_hint { get{ return _rows[14]; } }
						public Lang quest_10005_diary { get{ return _rows[15]; } }
						/// <summary>
						/// The six-digit key 100051 sits directly after quest_10005's rows, not
						/// after all the five-digit keys. This shows that the order follows the
						/// sheet's row order, not the numeric order of the names. Anyone looking up
						/// a row by its numeric key would have to go through these properties,
						/// because the number in the name is never used to compute the index.
						/// </summary>
						public Lang quest_100051_name { get{ return _rows[16]; } }
						public Lang quest_100051_text { get{ return _rows[17]; } }
						public Lang quest_100051_hint { get{ return _rows[18]; } }
						public Lang quest_10006_name { get{ return _rows[19]; } }
						public Lang quest_10006_text { get{ return _rows[20]; } }
						public Lang quest_10006_hint { get{ return _rows[21]; } }
						public Lang quest_10007_name { get{ return _rows[22]; } }
						public Lang quest_10007_text { get{ return _rows[23]; } }
						public Lang quest_10007_hint { get{ return _rows[24]; } }
						public Lang quest_10008_name { get{ return _rows[25]; } }
						public Lang quest_10008_text { get{ return _rows[26]; } }
						public Lang quest_10008_hint { get{ return _rows[27]; } }
						public Lang quest_10009_name { get{ return _rows[28]; } }
						public Lang quest_10009_text { get{ return _rows[29]; } }
						public Lang quest_10009_hint { get{ return _rows[30]; } }
						public Lang quest_10010_name { get{ return _rows[31]; } }
						public Lang quest_10010_text { get{ return _rows[32]; } }
						public Lang quest_10010_hint { get{ return _rows[33]; } }
						public Lang quest_100101_name { get{ return _rows[34]; } }
						public Lang quest_100101_text { get{ return _rows[35]; } }
						/// <summary>
						/// This group ends with a button row instead of a hint, so not every quest
						/// group has the same three kinds of row. Code that builds a property name
						/// from a quest key plus a suffix such as _hint would find no such property
						/// for quest_100101.
						/// </summary>
						public Lang quest_100101_button { get{ return _rows[36]; } }
						public Lang quest_10011_name { get{ return _rows[37]; } }
						public Lang quest_10011_text { get{ return _rows[38]; } }
						public Lang quest_10011_hint { get{ return _rows[39]; } }
						public Lang quest_10012_name { get{ return _rows[40]; } }
						public Lang quest_10012_text { get{ return _rows[41]; } }
						public Lang quest_10012_hint { get{ return _rows[42]; } }
						public Lang quest_10013_name { get{ return _rows[43]; } }
						public Lang quest_10013_text { get{ return _rows[44]; } }
						public Lang quest_10013_hint { get{ return _rows[45]; } }
						public Lang quest_10014_name { get{ return _rows[46]; } }
						public Lang quest_10014_text { get{ return _rows[47]; } }
						public Lang quest_10014_hint { get{ return _rows[48]; } }
						/// <summary>
						/// The names jump from quest_10014 to quest_10016, yet the index goes
						/// straight on from 48 to 49. Gaps in the numeric keys therefore leave no
						/// empty slots in _rows, and the row count cannot be worked out from the
						/// highest key.
						/// </summary>
						public Lang quest_10016_name { get{ return _rows[49]; } }
						public Lang quest_10016_text { get{ return _rows[50]; } }
						public Lang quest_10016_hint { get{ return _rows[51]; } }
						public Lang quest_100161_name { get{ return _rows[52]; } }
						public Lang quest_100161_text { get{ return _rows[53]; } }
						public Lang quest_100161_button { get{ return _rows[54]; } }
						/// <summary>
						/// quest_10016_diary comes after the quest_100161 rows at 52 to 54, not
						/// right after quest_10016_hint at 51. A quest's rows are therefore not
						/// always next to each other. Its diary can follow a sub-entry, so walking
						/// a quest's rows as one contiguous block would be wrong here.
						/// </summary>
						public Lang quest_10016_diary { get{ return _rows[55]; } }
						public Lang quest_10017_name { get{ return _rows[56]; } }
						public Lang quest_10017_text { get{ return _rows[57]; } }
						public Lang quest_10017_hint { get{ return _rows[58]; } }
						public Lang quest_10018_name { get{ return _rows[59]; } }
						public Lang quest_10018_text { get{ return _rows[60]; } }
						public Lang quest_10018_hint { get{ return _rows[61]; } }
						public Lang quest_10019_name { get{ return _rows[62]; } }
						public Lang quest_10019_text { get{ return _rows[63]; } }
						public Lang quest_10019_hint { get{ return _rows[64]; } }
						public Lang quest_10020_name { get{ return _rows[65]; } }
						public Lang quest_10020_text { get{ return _rows[66]; } }
						public Lang quest_10020_hint { get{ return _rows[67]; } }
						public Lang quest_10021_name { get{ return _rows[68]; } }
						public Lang quest_10021_text { get{ return _rows[69]; } }
						public Lang quest_10021_hint { get{ return _rows[70]; } }
						public Lang quest_100211_name { get{ return _rows[71]; } }
						public Lang quest_100211_text { get{ return _rows[72]; } }
						public Lang quest_100211_button { get{ return _rows[73]; } }
						public Lang quest_10027_name { get{ return _rows[74]; } }
						public Lang quest_10027_text { get{ return _rows[75]; } }
						public Lang quest_10027_hint { get{ return _rows[76]; } }
						public Lang quest_10030_name { get{ return _rows[77]; } }
						public Lang quest_10030_text { get{ return _rows[78]; } }
						public Lang quest_10030_hint { get{ return _rows[79]; } }
						public Lang quest_10031_name { get{ return _rows[80]; } }
						public Lang quest_10031_text { get{ return _rows[81]; } }
						public Lang quest_10031_hint { get{ return _rows[82]; } }
						public Lang quest_10032_name { get{ return _rows[83]; } }
						public Lang quest_10032_text { get{ return _rows[84]; } }
						public Lang quest_10032_hint { get{ return _rows[85]; } }
						public Lang quest_10033_name { get{ return _rows[86]; } }
						public Lang quest_10033_text { get{ return _rows[87]; } }
						public Lang quest_10033_hint { get{ return _rows[88]; } }
						public Lang quest_100331_name { get{ return _rows[89]; } }
						public Lang quest_100331_text { get{ return _rows[90]; } }
						public Lang quest_100331_button { get{ return _rows[91]; } }
						/// <summary>
						/// The pattern is the same as for quest_10016: hint at 88, the sub-entry
						/// 100331 at 89 to 91, then the diary at 92. Each diary slot moves every
						/// later index up by one compared with a layout that has no diaries.
						/// </summary>
						public Lang quest_10033_diary { get{ return _rows[92]; } }
						public Lang quest_10034_name { get{ return _rows[93]; } }
						public Lang quest_10034_text { get{ return _rows[94]; } }
						public Lang quest_10034_hint { get{ return _rows[95]; } }
						public Lang quest_10035_name { get{ return _rows[96]; } }
						public Lang quest_10035_text { get{ return _rows[97]; } }
						public Lang quest_10035_hint { get{ return _rows[98]; } }
						public Lang quest_10036_name { get{ return _rows[99]; } }
						public Lang quest_10036_text { get{ return _rows[100]; } }
						public Lang quest_10036_hint { get{ return _rows[101]; } }
						public Lang quest_10037_name { get{ return _rows[102]; } }
						public Lang quest_10037_text { get{ return _rows[103]; } }
						public Lang quest_10037_hint { get{ return _rows[104]; } }
						public Lang quest_10038_name { get{ return _rows[105]; } }
						public Lang quest_10038_text { get{ return _rows[106]; } }
						public Lang quest_10038_hint { get{ return _rows[107]; } }
						public Lang quest_100381_name { get{ return _rows[108]; } }
						public Lang quest_100381_text { get{ return _rows[109]; } }
						public Lang quest_100381_button { get{ return _rows[110]; } }
						public Lang quest_10040_name { get{ return _rows[111]; } }
						public Lang quest_10040_text { get{ return _rows[112]; } }
						public Lang quest_10040_hint { get{ return _rows[113]; } }
						public Lang quest_10041_name { get{ return _rows[114]; } }
						public Lang quest_10041_text { get{ return _rows[115]; } }
						public Lang quest_10041_hint { get{ return _rows[116]; } }
						public Lang quest_10042_name { get{ return _rows[117]; } }
						public Lang quest_10042_text { get{ return _rows[118]; } }
						public Lang quest_10042_hint { get{ return _rows[119]; } }
						public Lang quest_10043_name { get{ return _rows[120]; } }
						public Lang quest_10043_text { get{ return _rows[121]; } }
						public Lang quest_10043_hint { get{ return _rows[122]; } }
						public Lang quest_10044_name { get{ return _rows[123]; } }
						public Lang quest_10044_text { get{ return _rows[124]; } }
						public Lang quest_10044_hint { get{ return _rows[125]; } }
						public Lang quest_100441_name { get{ return _rows[126]; } }
						public Lang quest_100441_text { get{ return _rows[127]; } }
						public Lang quest_100441_button { get{ return _rows[128]; } }
						public Lang quest_10044_diary { get{ return _rows[129]; } }
						public Lang quest_10045_name { get{ return _rows[130]; } }
						public Lang quest_10045_text { get{ return _rows[131]; } }
						public Lang quest_10045_hint { get{ return _rows[132]; } }
						public Lang quest_10046_name { get{ return _rows[133]; } }
						public Lang quest_10046_text { get{ return _rows[134]; } }
						public Lang quest_10046_hint { get{ return _rows[135]; } }
						public Lang quest_10047_name { get{ return _rows[136]; } }
						public Lang quest_10047_text { get{ return _rows[137]; } }
						public Lang quest_10047_hint { get{ return _rows[138]; } }
						public Lang quest_10048_name { get{ return _rows[139]; } }
						public Lang quest_10048_text { get{ return _rows[140]; } }
						public Lang quest_10048_hint { get{ return _rows[141]; } }
						public Lang quest_10049_name { get{ return _rows[142]; } }
						public Lang quest_10049_text { get{ return _rows[143]; } }
						public Lang quest_10049_hint { get{ return _rows[144]; } }
						public Lang quest_100491_name { get{ return _rows[145]; } }
						public Lang quest_100491_text { get{ return _rows[146]; } }
						public Lang quest_100491_button { get{ return _rows[147]; } }
						public Lang quest_10050_name { get{ return _rows[148]; } }
						public Lang quest_10050_text { get{ return _rows[149]; } }
						public Lang quest_10050_hint { get{ return _rows[150]; } }
						public Lang quest_10051_name { get{ return _rows[151]; } }
						public Lang quest_10051_text { get{ return _rows[152]; } }
						public Lang quest_10051_hint { get{ return _rows[153]; } }
						public Lang quest_10052_name { get{ return _rows[154]; } }
						public Lang quest_10052_text { get{ return _rows[155]; } }
						public Lang quest_10052_hint { get{ return _rows[156]; } }
						public Lang quest_10054_name { get{ return _rows[157]; } }
						public Lang quest_10054_text { get{ return _rows[158]; } }
						public Lang quest_10054_hint { get{ return _rows[159]; } }
						public Lang quest_10055_name { get{ return _rows[160]; } }
						public Lang quest_10055_text { get{ return _rows[161]; } }
						public Lang quest_10055_hint { get{ return _rows[162]; } }
						public Lang quest_100551_name { get{ return _rows[163]; } }
						public Lang quest_100551_text { get{ return _rows[164]; } }
						public Lang quest_100551_button { get{ return _rows[165]; } }
						public Lang quest_10055_diary { get{ return _rows[166]; } }
						public Lang quest_10056_name { get{ return _rows[167]; } }
						public Lang quest_10056_text { get{ return _rows[168]; } }
						public Lang quest_10056_hint { get{ return _rows[169]; } }
						/// <summary>
						/// For quest_10056 the diary at 170 comes straight after its hint at 169,
						/// before the sub-entry 100561. So diary placement varies within the sheet,
						/// and only these hard-coded indexes say where each diary row sits.
						/// </summary>
						public Lang quest_10056_diary { get{ return _rows[170]; } }
						/// <summary>
						/// This sub-entry has a hint row at 173 where other sub-entries have a
						/// button row, so a sub-entry's third row can be either kind.
						/// </summary>
						public Lang quest_100561_name { get{ return _rows[171]; } }
						public Lang quest_100561_text { get{ return _rows[172]; } }
						public Lang quest_100561_hint { get{ return _rows[173]; } }
						public Lang quest_10057_name { get{ return _rows[174]; } }
						public Lang quest_10057_text { get{ return _rows[175]; } }
						public Lang quest_10057_hint { get{ return _rows[176]; } }
						public Lang quest_10058_name { get{ return _rows[177]; } }
						public Lang quest_10058_text { get{ return _rows[178]; } }
						public Lang quest_10058_hint { get{ return _rows[179]; } }
						public Lang quest_10059_name { get{ return _rows[180]; } }
						public Lang quest_10059_text { get{ return _rows[181]; } }
						public Lang quest_10059_hint { get{ return _rows[182]; } }
						public Lang quest_100591_name { get{ return _rows[183]; } }
						public Lang quest_100591_text { get{ return _rows[184]; } }
						public Lang quest_100591_button { get{ return _rows[185]; } }
						public Lang quest_10060_name { get{ return _rows[186]; } }
						public Lang quest_10060_text { get{ return _rows[187]; } }
						public Lang quest_10060_hint { get{ return _rows[188]; } }
						public Lang quest_10061_name { get{ return _rows[189]; } }
						public Lang quest_10061_text { get{ return _rows[190]; } }
						public Lang quest_10061_hint { get{ return _rows[191]; } }
						public Lang quest_100611_name { get{ return _rows[192]; } }
						public Lang quest_100611_text { get{ return _rows[193]; } }
						public Lang quest_100611_hint { get{ return _rows[194]; } }
						/// <summary>
						/// quest_10061 has two sub-entries in a row, 100611 at 192 to 194 and
						/// 100612 at 195 to 197, both using hint rows. quest_10062 then starts at
						/// 198.
						/// </summary>
						public Lang quest_100612_name { get{ return _rows[195]; } }
						public Lang quest_100612_text { get{ return _rows[196]; } }
						public Lang quest_100612_hint { get{ return _rows[197]; } }
						public Lang quest_10062_name { get{ return _rows[198]; } }
						public Lang quest_10062_text { get{ return _rows[199]; } }
						public Lang quest_10062_hint { get{ return _rows[200]; } }
						public Lang quest_100621_name { get{ return _rows[201]; } }
						public Lang quest_100621_text { get{ return _rows[202]; } }
						public Lang quest_100621_button { get{ return _rows[203]; } }
						public Lang quest_10062_diary { get{ return _rows[204]; } }
						public Lang quest_10063_name { get{ return _rows[205]; } }
						public Lang quest_10063_text { get{ return _rows[206]; } }
						public Lang quest_10063_hint { get{ return _rows[207]; } }
						public Lang quest_10064_name { get{ return _rows[208]; } }
						public Lang quest_10064_text { get{ return _rows[209]; } }
						public Lang quest_10064_hint { get{ return _rows[210]; } }
						public Lang quest_10065_name { get{ return _rows[211]; } }
						public Lang quest_10065_text { get{ return _rows[212]; } }
						public Lang quest_10065_hint { get{ return _rows[213]; } }
						public Lang quest_10066_name { get{ return _rows[214]; } }
						public Lang quest_10066_text { get{ return _rows[215]; } }
						public Lang quest_10066_hint { get{ return _rows[216]; } }
						public Lang quest_10068_name { get{ return _rows[217]; } }
						public Lang quest_10068_text { get{ return _rows[218]; } }
						public Lang quest_10068_hint { get{ return _rows[219]; } }
						public Lang quest_100681_name { get{ return _rows[220]; } }
						public Lang quest_100681_text { get{ return _rows[221]; } }
						public Lang quest_100681_button { get{ return _rows[222]; } }
						public Lang quest_10068_diary { get{ return _rows[223]; } }
						public Lang quest_10069_name { get{ return _rows[224]; } }
						public Lang quest_10069_text { get{ return _rows[225]; } }
						public Lang quest_10069_hint { get{ return _rows[226]; } }
						public Lang quest_10070_name { get{ return _rows[227]; } }
						public Lang quest_10070_text { get{ return _rows[228]; } }
						public Lang quest_10070_hint { get{ return _rows[229]; } }
						public Lang quest_10071_name { get{ return _rows[230]; } }
						public Lang quest_10071_text { get{ return _rows[231]; } }
						public Lang quest_10071_hint { get{ return _rows[232]; } }
						public Lang quest_10072_name { get{ return _rows[233]; } }
						public Lang quest_10072_text { get{ return _rows[234]; } }
						public Lang quest_10072_hint { get{ return _rows[235]; } }
						public Lang quest_10073_name { get{ return _rows[236]; } }
						public Lang quest_10073_text { get{ return _rows[237]; } }
						public Lang quest_10073_hint { get{ return _rows[238]; } }
						public Lang quest_100731_name { get{ return _rows[239]; } }
						public Lang quest_100731_text { get{ return _rows[240]; } }
						public Lang quest_100731_button { get{ return _rows[241]; } }
						public Lang quest_10074_name { get{ return _rows[242]; } }
						public Lang quest_10074_text { get{ return _rows[243]; } }
						public Lang quest_10074_hint { get{ return _rows[244]; } }
						public Lang quest_10075_name { get{ return _rows[245]; } }
						public Lang quest_10075_text { get{ return _rows[246]; } }
						public Lang quest_10075_hint { get{ return _rows[247]; } }
						public Lang quest_10076_name { get{ return _rows[248]; } }
						public Lang quest_10076_text { get{ return _rows[249]; } }
						public Lang quest_10076_hint { get{ return _rows[250]; } }
						public Lang quest_10077_name { get{ return _rows[251]; } }
						public Lang quest_10077_text { get{ return _rows[252]; } }
						public Lang quest_10077_hint { get{ return _rows[253]; } }
						public Lang quest_10078_name { get{ return _rows[254]; } }
						public Lang quest_10078_text { get{ return _rows[255]; } }
						public Lang quest_10078_hint { get{ return _rows[256]; } }
						public Lang quest_100781_name { get{ return _rows[257]; } }
						public Lang quest_100781_text { get{ return _rows[258]; } }
						public Lang quest_100781_button { get{ return _rows[259]; } }
						public Lang quest_10078_diary { get{ return _rows[260]; } }
						public Lang quest_10079_name { get{ return _rows[261]; } }
						public Lang quest_10079_text { get{ return _rows[262]; } }
						public Lang quest_10079_hint { get{ return _rows[263]; } }
						public Lang quest_10080_name { get{ return _rows[264]; } }
						public Lang quest_10080_text { get{ return _rows[265]; } }
						public Lang quest_10080_hint { get{ return _rows[266]; } }
						public Lang quest_10081_name { get{ return _rows[267]; } }
						public Lang quest_10081_text { get{ return _rows[268]; } }
						public Lang quest_10081_hint { get{ return _rows[269]; } }
						public Lang quest_10082_name { get{ return _rows[270]; } }
						public Lang quest_10082_text { get{ return _rows[271]; } }
						public Lang quest_10082_hint { get{ return _rows[272]; } }
						public Lang quest_10084_name { get{ return _rows[273]; } }
						public Lang quest_10084_text { get{ return _rows[274]; } }
						public Lang quest_10084_hint { get{ return _rows[275]; } }
						public Lang quest_100841_name { get{ return _rows[276]; } }
						public Lang quest_100841_text { get{ return _rows[277]; } }
						public Lang quest_100841_button { get{ return _rows[278]; } }
						public Lang quest_10084_diary { get{ return _rows[279]; } }
						/// <summary>
						/// After the last quest diary at 279, the sheet switches to rows that do
						/// not follow the quest key pattern. Two single rows sit at 280 and 281,
						/// and each has no name, text or hint companions.
						/// </summary>
						public Lang quest_look { get{ return _rows[280]; } }
						public Lang quest_lookin { get{ return _rows[281]; } }
						/// <summary>
						/// inv1 to inv7 take the seven slots from 282 to 288 with no gaps. Any loop
						/// that relies on them being contiguous depends on no row ever being
						/// inserted between them in the data.
						/// </summary>
						public Lang inv1 { get{ return _rows[282]; } }
						public Lang inv2 { get{ return _rows[283]; } }
						public Lang inv3 { get{ return _rows[284]; } }
						public Lang inv4 { get{ return _rows[285]; } }
						public Lang inv5 { get{ return _rows[286]; } }
						public Lang inv6 { get{ return _rows[287]; } }
						public Lang inv7 { get{ return _rows[288]; } }
						/// <summary>
						/// These single rows, 289 for the letter and 290 and 291 for the dialog
						/// text and button, sit between the inv rows and the item rows. They shift
						/// every item index that follows, so the item block begins at 292.
						/// </summary>
						public Lang letter_50001_text { get{ return _rows[289]; } }
						public Lang dialog_40001_text { get{ return _rows[290]; } }
						public Lang dialog_40001_button { get{ return _rows[291]; } }
						/// <summary>
						/// The item section starts here. Most of it repeats a cycle: five item
						/// rows, then an item row and a collection row that share a 2000xx key. The
						/// first cycle runs from 292 to 298: items 100001 to 100005 at 292 to 296,
						/// item_200001 at 297, and collection_200001 at 298.
						/// </summary>
						public Lang item_100001_name { get{ return _rows[292]; } }
						public Lang item_100002_name { get{ return _rows[293]; } }
						public Lang item_100003_name { get{ return _rows[294]; } }
						public Lang item_100004_name { get{ return _rows[295]; } }
						public Lang item_100005_name { get{ return _rows[296]; } }
						/// <summary>
						/// item_200001_name and collection_200001_name share the key 200001 but are
						/// separate slots, 297 and 298. They are two distinct rows and can hold
						/// different entries.
						/// </summary>
						public Lang item_200001_name { get{ return _rows[297]; } }
						public Lang collection_200001_name { get{ return _rows[298]; } }
						public Lang item_100006_name { get{ return _rows[299]; } }
						public Lang item_100007_name { get{ return _rows[300]; } }
						public Lang item_100008_name { get{ return _rows[301]; } }
						public Lang item_100009_name { get{ return _rows[302]; } }
						public Lang item_100010_name { get{ return _rows[303]; } }
						/// <summary>
						/// Second cycle: items 100006 to 100010 at 299 to 303, then item_200002 at
						/// 304 and collection_200002 at 305. Each full cycle has seven rows, so
						/// cycle k (counting from 0) starts at 292 + 7k. For k = 1 that gives 299.
						/// </summary>
						public Lang item_200002_name { get{ return _rows[304]; } }
						public Lang collection_200002_name { get{ return _rows[305]; } }
						public Lang item_100011_name { get{ return _rows[306]; } }
						public Lang item_100012_name { get{ return _rows[307]; } }
						public Lang item_100013_name { get{ return _rows[308]; } }
						public Lang item_100014_name { get{ return _rows[309]; } }
						/// <summary>
						/// The item keys go from 100014 to 100016 without 100015, yet the index
						/// moves on from 309 to 310. As with the quest rows, a missing key leaves
						/// no slot behind.
						/// </summary>
						public Lang item_100016_name { get{ return _rows[310]; } }
						public Lang item_200003_name { get{ return _rows[311]; } }
						public Lang collection_200003_name { get{ return _rows[312]; } }
						public Lang item_100017_name { get{ return _rows[313]; } }
						public Lang item_100018_name { get{ return _rows[314]; } }
						public Lang item_100019_name { get{ return _rows[315]; } }
						public Lang item_100020_name { get{ return _rows[316]; } }
						public Lang item_100021_name { get{ return _rows[317]; } }
						public Lang item_200004_name { get{ return _rows[318]; } }
						public Lang collection_200004_name { get{ return _rows[319]; } }
						public Lang item_100022_name { get{ return _rows[320]; } }
						public Lang item_100023_name { get{ return _rows[321]; } }
						public Lang item_100024_name { get{ return _rows[322]; } }
						public Lang item_100025_name { get{ return _rows[323]; } }
						public Lang item_100026_name { get{ return _rows[324]; } }
						public Lang item_200005_name { get{ return _rows[325]; } }
						public Lang collection_200005_name { get{ return _rows[326]; } }
						public Lang item_100027_name { get{ return _rows[327]; } }
						public Lang item_100030_name { get{ return _rows[328]; } }
						public Lang item_100031_name { get{ return _rows[329]; } }
						public Lang item_100032_name { get{ return _rows[330]; } }
						public Lang item_100033_name { get{ return _rows[331]; } }
						public Lang item_200006_name { get{ return _rows[332]; } }
						public Lang collection_200006_name { get{ return _rows[333]; } }
						public Lang item_100034_name { get{ return _rows[334]; } }
						public Lang item_100035_name { get{ return _rows[335]; } }
						public Lang item_100036_name { get{ return _rows[336]; } }
						public Lang item_100037_name { get{ return _rows[337]; } }
						public Lang item_100038_name { get{ return _rows[338]; } }
						public Lang item_200007_name { get{ return _rows[339]; } }
						public Lang collection_200007_name { get{ return _rows[340]; } }
						public Lang item_100040_name { get{ return _rows[341]; } }
						public Lang item_100041_name { get{ return _rows[342]; } }
						public Lang item_100042_name { get{ return _rows[343]; } }
						public Lang item_100043_name { get{ return _rows[344]; } }
						public Lang item_100044_name { get{ return _rows[345]; } }
						public Lang item_200008_name { get{ return _rows[346]; } }
						public Lang collection_200008_name { get{ return _rows[347]; } }
						public Lang item_100045_name { get{ return _rows[348]; } }
						public Lang item_100046_name { get{ return _rows[349]; } }
						public Lang item_100047_name { get{ return _rows[350]; } }
						public Lang item_100048_name { get{ return _rows[351]; } }
						public Lang item_100049_name { get{ return _rows[352]; } }
						public Lang item_200009_name { get{ return _rows[353]; } }
						public Lang collection_200009_name { get{ return _rows[354]; } }
						public Lang item_100050_name { get{ return _rows[355]; } }
						public Lang item_100051_name { get{ return _rows[356]; } }
						/// <summary>
						/// item_1000561 is a seven-digit key inserted after item_100056, at 363. It
						/// breaks the seven-row cycle, so the 292 + 7k rule stops holding from this
						/// cycle on. This cycle has six plain item rows before item_200011 at 367,
						/// which puts collection_200011 at 368.
						/// </summary>
						public Lang item_100052_name { get{ return _rows[357]; } }
						public Lang item_100054_name { get{ return _rows[358]; } }
						public Lang item_100055_name { get{ return _rows[359]; } }
						public Lang item_200010_name { get{ return _rows[360]; } }
						public Lang collection_200010_name { get{ return _rows[361]; } }
						public Lang item_100056_name { get{ return _rows[362]; } }
						public Lang item_1000561_name { get{ return _rows[363]; } }
						public Lang item_100057_name { get{ return _rows[364]; } }
						public Lang item_100058_name { get{ return _rows[365]; } }
						public Lang item_100059_name { get{ return _rows[366]; } }
						public Lang item_200011_name { get{ return _rows[367]; } }
						public Lang collection_200011_name { get{ return _rows[368]; } }
						public Lang item_100060_name { get{ return _rows[369]; } }
						public Lang item_100061_name { get{ return _rows[370]; } }
						/// <summary>
						/// Two extra keys, 1000611 and 1000612, follow item_100061. Together with
						/// the potion rows just below, they make this stretch of the item block
						/// much longer than a regular cycle.
						/// </summary>
						public Lang item_1000611_name { get{ return _rows[371]; } }
						public Lang item_1000612_name { get{ return _rows[372]; } }
						public Lang item_100062_name { get{ return _rows[373]; } }
						/// <summary>
						/// potion_260002 at 374 and item_260002 at 375 share the key 260002 and
						/// interrupt the item run, which then continues with item_100063 at 376.
						/// Collection_200012 does not appear until 382, so this group has no fixed
						/// length.
						/// </summary>
						public Lang potion_260002_name { get{ return _rows[374]; } }
						public Lang item_260002_name { get{ return _rows[375]; } }
						public Lang item_100063_name { get{ return _rows[376]; } }
						public Lang item_100064_name { get{ return _rows[377]; } }
						public Lang item_100065_name { get{ return _rows[378]; } }
						public Lang item_100066_name { get{ return _rows[379]; } }
						public Lang item_100068_name { get{ return _rows[380]; } }
						/// <summary>
						/// item_200012 at 381 and collection_200012 at 382 close the group that
						/// began after collection_200011 at 368, with thirteen rows in between.
						/// </summary>
						public Lang item_200012_name { get{ return _rows[381]; } }
						public Lang collection_200012_name { get{ return _rows[382]; } }
						public Lang item_100069_name { get{ return _rows[383]; } }
						public Lang item_100070_name { get{ return _rows[384]; } }
						public Lang item_100071_name { get{ return _rows[385]; } }
						public Lang item_100072_name { get{ return _rows[386]; } }
						public Lang item_100073_name { get{ return _rows[387]; } }
						/// <summary>
						/// The regular seven-row cycle returns here: items 100069 to 100073 at 383
						/// to 387, then item_200013 at 388 and collection_200013 at 389.
						/// </summary>
						public Lang item_200013_name { get{ return _rows[388]; } }
						public Lang collection_200013_name { get{ return _rows[389]; } }
						public Lang item_100074_name { get{ return _rows[390]; } }
						/// <summary>
						/// item_100075_name reads _rows[391], the highest index used by these
						/// getters. So a _rows with fewer than 392 entries makes at least this
						/// getter throw its indexer's out-of-range exception, and getters with
						/// lower indexes keep working. No bounds check or fallback value is applied
						/// here.
						/// </summary>
						public Lang item_100075_name { get{ return _rows[391]; } }
					}
				}

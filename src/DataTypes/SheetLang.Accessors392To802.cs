/*
 * Maps rows 392 through 802 of the shared _rows store to named, read-only Lang properties, so
 * callers ask for a text by name instead of by position. Each getter indexes _rows with a constant
 * and returns that element, with no caching, checks or fallback, and no getter depends on any
 * other. The constants rise by one per property in declaration order with no gaps, so the property
 * name is the only link between a caller and a row position. The rows fall into runs: numbered
 * item and potion names, scene labels, interface texts, rank and numbered item name/description
 * pairs, hidden-object entries keyed by ho_ and a number, and twenty seven-row collection groups.
 * The System.Collections import supplies the non-generic IEnumerable that the class declares.
 */
using System.Collections;
using System.Collections.Generic;
namespace DataTypes
{
    public partial class SheetLang: IEnumerable
    {
        /// <summary>
        /// Row 392 opens the span. Because indices follow declaration order exactly, the k-th
        /// property in this file reads row 392 + k - 1. For example, item_100078_name is the third,
        /// so it reads 392 + 2 = 394. Moving a property up or down in the file does not change its
        /// row, because each index is written out by hand.
        /// </summary>
        public Lang item_100076_name
        {
            // Only a get accessor is declared, so callers can read the row but cannot assign the
            // property. The element is fetched from _rows on every read rather than stored, so if
            // _rows itself is replaced or its entry at this position changes, the next read
            // returns the new element.
            get
            {
                // The index is a literal, so nothing ties it to the meaning of the row. If the
                // order of entries in _rows ever shifts, this property and every one after it
                // would return a different text with no compile error. Nothing in this getter
                // checks that _rows has more than 392 entries, so that must already hold when it
                // is read.
                return _rows[392];
            }
        }
        public Lang item_100077_name
        {
            get
            {
                return _rows[393];
            }
        }
        public Lang item_100078_name
        {
            get
            {
                return _rows[394];
            }
        }
        /// <summary>
        /// item_200014_name (395) and potion_200014_name (396) share the number 200014 but read two
        /// separate rows. The prefix, not the number, decides which text comes back, so a caller
        /// must not assume one can stand in for the other.
        /// </summary>
        public Lang item_200014_name
        {
            get
            {
                return _rows[395];
            }
        }
        public Lang potion_200014_name
        {
            get
            {
                return _rows[396];
            }
        }
        /// <summary>
        /// item_100079_name reads 397, while item_100078_name reads 394. The number in the name
        /// rises by one, but the index jumps by three because the two 200014 rows sit in between.
        /// So an index cannot be computed from the item number, and the named property must be
        /// used.
        /// </summary>
        public Lang item_100079_name
        {
            get
            {
                return _rows[397];
            }
        }
        public Lang item_100080_name
        {
            get
            {
                return _rows[398];
            }
        }
        public Lang item_100081_name
        {
            get
            {
                return _rows[399];
            }
        }
        public Lang item_100082_name
        {
            get
            {
                return _rows[400];
            }
        }
        /// <summary>
        /// After item_100082_name at 400, this property reads 401 even though the name skips from
        /// 100082 to 100084. No property for 100083 exists in this range, so the gap in the names
        /// leaves no gap in the indices.
        /// </summary>
        public Lang item_100084_name
        {
            get
            {
                return _rows[401];
            }
        }
        /// <summary>
        /// item_260003_name (402) and potion_260003_name (403) repeat the item-then-potion pairing
        /// seen at 395 and 396. The potion row always comes directly after the item row with the
        /// same number, and these two pairs are the only potion_ properties here.
        /// </summary>
        public Lang item_260003_name
        {
            get
            {
                return _rows[402];
            }
        }
        public Lang potion_260003_name
        {
            get
            {
                return _rows[403];
            }
        }
        /// <summary>
        /// The scene run covers rows 404 through 423, twenty properties in a row, each named scene
        /// plus a word. A scene label's row is 404 plus its place in the run counted from zero. For
        /// example, sceneforge is ninth, so it reads 404 + 8 = 412.
        /// </summary>
        public Lang scenetent
        {
            get
            {
                return _rows[404];
            }
        }
        public Lang scenealcove
        {
            get
            {
                return _rows[405];
            }
        }
        public Lang scenelibrary
        {
            get
            {
                return _rows[406];
            }
        }
        public Lang scenemarket
        {
            get
            {
                return _rows[407];
            }
        }
        public Lang scenemage
        {
            get
            {
                return _rows[408];
            }
        }
        public Lang scenemill
        {
            get
            {
                return _rows[409];
            }
        }
        public Lang scenetower
        {
            get
            {
                return _rows[410];
            }
        }
        public Lang sceneship
        {
            get
            {
                return _rows[411];
            }
        }
        public Lang sceneforge
        {
            get
            {
                return _rows[412];
            }
        }
        public Lang sceneobservatory
        {
            get
            {
                return _rows[413];
            }
        }
        public Lang scenehunterhouse
        {
            get
            {
                return _rows[414];
            }
        }
        public Lang scenelair
        {
            get
            {
                return _rows[415];
            }
        }
        public Lang scenesquare
        {
            get
            {
                return _rows[416];
            }
        }
        public Lang scenecastle
        {
            get
            {
                return _rows[417];
            }
        }
        public Lang scenerunes
        {
            get
            {
                return _rows[418];
            }
        }
        public Lang scenechest
        {
            get
            {
                return _rows[419];
            }
        }
        public Lang scenehouse
        {
            get
            {
                return _rows[420];
            }
        }
        public Lang scenetavern
        {
            get
            {
                return _rows[421];
            }
        }
        public Lang scenetemple
        {
            get
            {
                return _rows[422];
            }
        }
        /// <summary>
        /// scenehightower (423) closes the scene run. It is a separate row from scenetower (410),
        /// so the two names return different entries even though one name contains the other.
        /// </summary>
        public Lang scenehightower
        {
            get
            {
                return _rows[423];
            }
        }
        /// <summary>
        /// placeholder is an ordinary row like the rest. Reading it returns the element stored at
        /// _rows[424], not a default or empty Lang made on the spot.
        /// </summary>
        public Lang placeholder
        {
            get
            {
                return _rows[424];
            }
        }
        public Lang areyousure
        {
            get
            {
                return _rows[425];
            }
        }
        public Lang shopsmall
        {
            get
            {
                return _rows[426];
            }
        }
        public Lang inventory
        {
            get
            {
                return _rows[427];
            }
        }
        /// <summary>
        /// shopsmallok (428) starts a cluster of ok-style texts: ok 429, questok 430, profileok
        /// 431, msgboxok 432 and msgboxokcenter 433. Each one is its own row, so choosing a variant
        /// made for another context returns that context's text, not a shared one.
        /// </summary>
        public Lang shopsmallok
        {
            get
            {
                return _rows[428];
            }
        }
        public Lang ok
        {
            get
            {
                return _rows[429];
            }
        }
        public Lang questok
        {
            get
            {
                return _rows[430];
            }
        }
        public Lang profileok
        {
            get
            {
                return _rows[431];
            }
        }
        public Lang msgboxok
        {
            get
            {
                return _rows[432];
            }
        }
        public Lang msgboxokcenter
        {
            get
            {
                return _rows[433];
            }
        }
        public Lang options
        {
            get
            {
                return _rows[434];
            }
        }
        public Lang profiles
        {
            get
            {
                return _rows[435];
            }
        }
        public Lang changeprofile
        {
            get
            {
                return _rows[436];
            }
        }
        public Lang soundvolume
        {
            get
            {
                return _rows[437];
            }
        }
        public Lang ambientvolume
        {
            get
            {
                return _rows[438];
            }
        }
        public Lang musicvolume
        {
            get
            {
                return _rows[439];
            }
        }
        public Lang fullscreen
        {
            get
            {
                return _rows[440];
            }
        }
        public Lang customcursor
        {
            get
            {
                return _rows[441];
            }
        }
        /// <summary>
        /// profiles01 reads row 442 and profiles reads 435. The suffix marks a separate entry, not
        /// a copy, so the two can hold different texts and are not interchangeable.
        /// </summary>
        public Lang profiles01
        {
            get
            {
                return _rows[442];
            }
        }
        /// <summary>
        /// new is a reserved C# keyword and cannot be used as a plain identifier, so this property
        /// is spelled with a leading underscore. Callers must write _new to reach row 443.
        /// </summary>
        public Lang _new
        {
            get
            {
                return _rows[443];
            }
        }
        /// <summary>
        /// delete is not a C# keyword, so it is declared as is at row 444, unlike its neighbours
        /// _new and _select, which carry the underscore.
        /// </summary>
        public Lang delete
        {
            get
            {
                return _rows[444];
            }
        }
        /// <summary>
        /// The property is spelled _select, with the underscore, and callers must use that exact
        /// spelling to read row 445.
        /// </summary>
        public Lang _select
        {
            get
            {
                return _rows[445];
            }
        }
        /// <summary>
        /// time reads row 446. The entries timeleft (525) and the timeout run (480 to 487) are
        /// separate rows, so none of them returns this text.
        /// </summary>
        public Lang time
        {
            get
            {
                return _rows[446];
            }
        }
        /// <summary>
        /// welcome (447) and welcome01 (460) are two separate rows. Code that shows a greeting must
        /// pick the property that matches the text it wants, since the suffix does not mean a
        /// fallback.
        /// </summary>
        public Lang welcome
        {
            get
            {
                return _rows[447];
            }
        }
        public Lang clickhereifnotyou
        {
            get
            {
                return _rows[448];
            }
        }
        /// <summary>
        /// A property named name sits beside the many *_name properties but is its own row, 449. It
        /// does not look up, combine or depend on any of them.
        /// </summary>
        public Lang name
        {
            get
            {
                return _rows[449];
            }
        }
        public Lang deleteprofile
        {
            get
            {
                return _rows[450];
            }
        }
        public Lang enterprofile
        {
            get
            {
                return _rows[451];
            }
        }
        /// <summary>
        /// msgboxcancel reads 452 and msgboxcancel01 reads 468. msgboxok, msgboxyes and msgboxno
        /// are further separate rows, so each button label is fetched on its own.
        /// </summary>
        public Lang msgboxcancel
        {
            get
            {
                return _rows[452];
            }
        }
        public Lang toomanyprofiles
        {
            get
            {
                return _rows[453];
            }
        }
        /// <summary>
        /// continue is a reserved C# keyword, so this property carries a leading underscore.
        /// _continue reads row 454, and the separate _continue01 reads 488.
        /// </summary>
        public Lang _continue
        {
            get
            {
                return _rows[454];
            }
        }
        public Lang moreoptions
        {
            get
            {
                return _rows[455];
            }
        }
        /// <summary>
        /// scoreprofile (456) and score (457) are adjacent but separate rows. Reading score never
        /// returns the scoreprofile text.
        /// </summary>
        public Lang scoreprofile
        {
            get
            {
                return _rows[456];
            }
        }
        public Lang score
        {
            get
            {
                return _rows[457];
            }
        }
        public Lang defaultplayer
        {
            get
            {
                return _rows[458];
            }
        }
        public Lang mainmenu
        {
            get
            {
                return _rows[459];
            }
        }
        /// <summary>
        /// welcome01 reads row 460, thirteen rows after welcome at 447. The 01 suffix is part of
        /// the name, not a version number the code checks anywhere.
        /// </summary>
        public Lang welcome01
        {
            get
            {
                return _rows[460];
            }
        }
        public Lang quit
        {
            get
            {
                return _rows[461];
            }
        }
        public Lang newlevelok
        {
            get
            {
                return _rows[462];
            }
        }
        public Lang unlocked
        {
            get
            {
                return _rows[463];
            }
        }
        public Lang profile
        {
            get
            {
                return _rows[464];
            }
        }
        /// <summary>
        /// loexplore (465) and locexplore (520) differ by one letter and read rows 55 apart. A typo
        /// between them still compiles and silently returns the other text.
        /// </summary>
        public Lang loexplore
        {
            get
            {
                return _rows[465];
            }
        }
        public Lang enteryourname
        {
            get
            {
                return _rows[466];
            }
        }
        public Lang chooseavatar
        {
            get
            {
                return _rows[467];
            }
        }
        /// <summary>
        /// msgboxcancel01 reads row 468. This is the second cancel text in this range, after
        /// msgboxcancel at 452.
        /// </summary>
        public Lang msgboxcancel01
        {
            get
            {
                return _rows[468];
            }
        }
        /// <summary>
        /// notenoughfunds (469) is one of several notenough rows: notenoughpotion 504,
        /// notenoughcollectionelements 505 and notenoughcollection 506. Each reads its own entry.
        /// </summary>
        public Lang notenoughfunds
        {
            get
            {
                return _rows[469];
            }
        }
        public Lang buymoreinbankcoins
        {
            get
            {
                return _rows[470];
            }
        }
        public Lang openlock
        {
            get
            {
                return _rows[471];
            }
        }
        public Lang closewindow
        {
            get
            {
                return _rows[472];
            }
        }
        public Lang congratulations
        {
            get
            {
                return _rows[473];
            }
        }
        public Lang yourreward
        {
            get
            {
                return _rows[474];
            }
        }
        public Lang energyrestored
        {
            get
            {
                return _rows[475];
            }
        }
        public Lang plusmaxenergy
        {
            get
            {
                return _rows[476];
            }
        }
        public Lang plusruby
        {
            get
            {
                return _rows[477];
            }
        }
        public Lang bank
        {
            get
            {
                return _rows[478];
            }
        }
        public Lang fullenergy
        {
            get
            {
                return _rows[479];
            }
        }
        /// <summary>
        /// The timeout run takes rows 480 through 487 in this order: timeoutlostlive,
        /// timeoutheader, timeout, timeoutgotoshop, timeoutusetime, timeoutuse, timeoutquit,
        /// timeoutbuy. Because the rows are consecutive, inserting one entry into _rows in the
        /// middle of this run would shift every later text by one.
        /// </summary>
        public Lang timeoutlostlive
        {
            get
            {
                return _rows[480];
            }
        }
        public Lang timeoutheader
        {
            get
            {
                return _rows[481];
            }
        }
        public Lang timeout
        {
            get
            {
                return _rows[482];
            }
        }
        public Lang timeoutgotoshop
        {
            get
            {
                return _rows[483];
            }
        }
        public Lang timeoutusetime
        {
            get
            {
                return _rows[484];
            }
        }
        public Lang timeoutuse
        {
            get
            {
                return _rows[485];
            }
        }
        public Lang timeoutquit
        {
            get
            {
                return _rows[486];
            }
        }
        public Lang timeoutbuy
        {
            get
            {
                return _rows[487];
            }
        }
        /// <summary>
        /// _continue01 reads row 488, a separate entry from _continue at 454. It needs the
        /// underscore for the same keyword reason.
        /// </summary>
        public Lang _continue01
        {
            get
            {
                return _rows[488];
            }
        }
        public Lang energyuse
        {
            get
            {
                return _rows[489];
            }
        }
        public Lang create
        {
            get
            {
                return _rows[490];
            }
        }
        public Lang hint
        {
            get
            {
                return _rows[491];
            }
        }
        public Lang youcanrecieve
        {
            get
            {
                return _rows[492];
            }
        }
        public Lang youcanfind
        {
            get
            {
                return _rows[493];
            }
        }
        public Lang yourcost
        {
            get
            {
                return _rows[494];
            }
        }
        public Lang youhave
        {
            get
            {
                return _rows[495];
            }
        }
        public Lang canfind
        {
            get
            {
                return _rows[496];
            }
        }
        /// <summary>
        /// craftok (497) joins the ok family with itemok (510) and winok (511). All are separate
        /// from ok at 429.
        /// </summary>
        public Lang craftok
        {
            get
            {
                return _rows[497];
            }
        }
        /// <summary>
        /// potions (498) and collections (499) are single rows. They are unrelated by index to the
        /// potion_ and collection_ properties, which carry a number and read rows elsewhere.
        /// </summary>
        public Lang potions
        {
            get
            {
                return _rows[498];
            }
        }
        public Lang collections
        {
            get
            {
                return _rows[499];
            }
        }
        public Lang sellinshop
        {
            get
            {
                return _rows[500];
            }
        }
        public Lang finalcollection
        {
            get
            {
                return _rows[501];
            }
        }
        public Lang finalpotion
        {
            get
            {
                return _rows[502];
            }
        }
        public Lang sorry
        {
            get
            {
                return _rows[503];
            }
        }
        public Lang notenoughpotion
        {
            get
            {
                return _rows[504];
            }
        }
        public Lang notenoughcollectionelements
        {
            get
            {
                return _rows[505];
            }
        }
        public Lang notenoughcollection
        {
            get
            {
                return _rows[506];
            }
        }
        public Lang partofcollection
        {
            get
            {
                return _rows[507];
            }
        }
        public Lang partofpotion
        {
            get
            {
                return _rows[508];
            }
        }
        public Lang canbuy
        {
            get
            {
                return _rows[509];
            }
        }
        public Lang itemok
        {
            get
            {
                return _rows[510];
            }
        }
        public Lang winok
        {
            get
            {
                return _rows[511];
            }
        }
        public Lang youfound
        {
            get
            {
                return _rows[512];
            }
        }
        public Lang youwin
        {
            get
            {
                return _rows[513];
            }
        }
        public Lang doublereward
        {
            get
            {
                return _rows[514];
            }
        }
        /// <summary>
        /// yourreward01 reads row 515 and yourreward reads 474. doublereward sits just before at
        /// 514, and reward, at 526, is yet another separate row.
        /// </summary>
        public Lang yourreward01
        {
            get
            {
                return _rows[515];
            }
        }
        /// <summary>
        /// The rank properties occupy rows 516 through 519, so rank_N reads 515 + N. For example,
        /// rank_3 reads 518. No rank_0 or rank_5 exists here, so a rank outside 1 to 4 has no named
        /// accessor in this range.
        /// </summary>
        public Lang rank_1
        {
            get
            {
                return _rows[516];
            }
        }
        public Lang rank_2
        {
            get
            {
                return _rows[517];
            }
        }
        public Lang rank_3
        {
            get
            {
                return _rows[518];
            }
        }
        public Lang rank_4
        {
            get
            {
                return _rows[519];
            }
        }
        /// <summary>
        /// locexplore (520) and locfind (521) are adjacent rows. loexplore at 465 is not part of
        /// this pair.
        /// </summary>
        public Lang locexplore
        {
            get
            {
                return _rows[520];
            }
        }
        public Lang locfind
        {
            get
            {
                return _rows[521];
            }
        }
        public Lang excellent
        {
            get
            {
                return _rows[522];
            }
        }
        public Lang taphere
        {
            get
            {
                return _rows[523];
            }
        }
        public Lang help_header
        {
            get
            {
                return _rows[524];
            }
        }
        public Lang timeleft
        {
            get
            {
                return _rows[525];
            }
        }
        public Lang reward
        {
            get
            {
                return _rows[526];
            }
        }
        public Lang locked
        {
            get
            {
                return _rows[527];
            }
        }
        /// <summary>
        /// The 9000xx entries come in name/description pairs at rows 528 to 535. For item 90000k,
        /// the name reads 526 + 2k and the description reads 527 + 2k. For example, item_900003
        /// gives 532 and 533. These are the only _desc properties in this range.
        /// </summary>
        public Lang item_900001_name
        {
            get
            {
                return _rows[528];
            }
        }
        public Lang item_900001_desc
        {
            get
            {
                return _rows[529];
            }
        }
        public Lang item_900002_name
        {
            get
            {
                return _rows[530];
            }
        }
        public Lang item_900002_desc
        {
            get
            {
                return _rows[531];
            }
        }
        public Lang item_900003_name
        {
            get
            {
                return _rows[532];
            }
        }
        public Lang item_900003_desc
        {
            get
            {
                return _rows[533];
            }
        }
        public Lang item_900004_name
        {
            get
            {
                return _rows[534];
            }
        }
        public Lang item_900004_desc
        {
            get
            {
                return _rows[535];
            }
        }
        public Lang buyfixer
        {
            get
            {
                return _rows[536];
            }
        }
        /// <summary>
        /// msgboxyes (537) and msgboxno (538) sit next to each other but are separate rows from
        /// msgboxok (432) and both cancel rows. A yes/no dialog reads these two.
        /// </summary>
        public Lang msgboxyes
        {
            get
            {
                return _rows[537];
            }
        }
        public Lang msgboxno
        {
            get
            {
                return _rows[538];
            }
        }
        public Lang questbanish
        {
            get
            {
                return _rows[539];
            }
        }
        public Lang questhelp
        {
            get
            {
                return _rows[540];
            }
        }
        public Lang banishcomplete
        {
            get
            {
                return _rows[541];
            }
        }
        public Lang warning
        {
            get
            {
                return _rows[542];
            }
        }
        public Lang warningpunish
        {
            get
            {
                return _rows[543];
            }
        }
        /// <summary>
        /// quest_chest_complete (544) is the last row before the hidden-object entries begin at
        /// 545. It is its own entry, separate from banishcomplete at 541.
        /// </summary>
        public Lang quest_chest_complete
        {
            get
            {
                return _rows[544];
            }
        }
        /// <summary>
        /// Hidden-object entries are named ho_, then a group number, then a word. The ho_14 group
        /// takes rows 545 through 575, thirty-one properties, and appears before ho_1 in this file.
        /// So row order does not follow the group number.
        /// </summary>
        public Lang ho_14_carrots
        {
            get
            {
                return _rows[545];
            }
        }
        public Lang ho_14_belt
        {
            get
            {
                return _rows[546];
            }
        }
        public Lang ho_14_lizard
        {
            get
            {
                return _rows[547];
            }
        }
        public Lang ho_14_flower
        {
            get
            {
                return _rows[548];
            }
        }
        public Lang ho_14_scepter
        {
            get
            {
                return _rows[549];
            }
        }
        public Lang ho_14_vodoo
        {
            get
            {
                return _rows[550];
            }
        }
        public Lang ho_14_anchor
        {
            get
            {
                return _rows[551];
            }
        }
        public Lang ho_14_rake
        {
            get
            {
                return _rows[552];
            }
        }
        public Lang ho_14_corkscrew
        {
            get
            {
                return _rows[553];
            }
        }
        public Lang ho_14_ladder
        {
            get
            {
                return _rows[554];
            }
        }
        public Lang ho_14_basket
        {
            get
            {
                return _rows[555];
            }
        }
        public Lang ho_14_balletdancer
        {
            get
            {
                return _rows[556];
            }
        }
        public Lang ho_14_skull
        {
            get
            {
                return _rows[557];
            }
        }
        /// <summary>
        /// ho_14_trumpet reads 558 and ho_3_trumpet reads 627. The same word in different ho_
        /// groups always means different rows, so the group number in the name must match the group
        /// being shown.
        /// </summary>
        public Lang ho_14_trumpet
        {
            get
            {
                return _rows[558];
            }
        }
        public Lang ho_14_hourglass
        {
            get
            {
                return _rows[559];
            }
        }
        public Lang ho_14_panflute
        {
            get
            {
                return _rows[560];
            }
        }
        public Lang ho_14_mandolin
        {
            get
            {
                return _rows[561];
            }
        }
        public Lang ho_14_tray
        {
            get
            {
                return _rows[562];
            }
        }
        public Lang ho_14_gargoyle
        {
            get
            {
                return _rows[563];
            }
        }
        public Lang ho_14_bird
        {
            get
            {
                return _rows[564];
            }
        }
        public Lang ho_14_goldencupid
        {
            get
            {
                return _rows[565];
            }
        }
        public Lang ho_14_goblet
        {
            get
            {
                return _rows[566];
            }
        }
        public Lang ho_14_comb
        {
            get
            {
                return _rows[567];
            }
        }
        public Lang ho_14_tassel
        {
            get
            {
                return _rows[568];
            }
        }
        public Lang ho_14_ballofthread
        {
            get
            {
                return _rows[569];
            }
        }
        public Lang ho_14_book
        {
            get
            {
                return _rows[570];
            }
        }
        public Lang ho_14_handfan
        {
            get
            {
                return _rows[571];
            }
        }
        public Lang ho_14_scissors
        {
            get
            {
                return _rows[572];
            }
        }
        public Lang ho_14_fabergeegg
        {
            get
            {
                return _rows[573];
            }
        }
        public Lang ho_14_scroll
        {
            get
            {
                return _rows[574];
            }
        }
        public Lang ho_14_piratehat
        {
            get
            {
                return _rows[575];
            }
        }
        /// <summary>
        /// The ho_1 group takes rows 576 through 595, twenty properties, directly after ho_14.
        /// Several of its words also appear in ho_14, for example scissors (577 here, 572 there)
        /// and handfan (587 here, 571 there).
        /// </summary>
        public Lang ho_1_crown
        {
            get
            {
                return _rows[576];
            }
        }
        public Lang ho_1_scissors
        {
            get
            {
                return _rows[577];
            }
        }
        public Lang ho_1_pumpkin
        {
            get
            {
                return _rows[578];
            }
        }
        public Lang ho_1_waffles
        {
            get
            {
                return _rows[579];
            }
        }
        public Lang ho_1_cushion
        {
            get
            {
                return _rows[580];
            }
        }
        public Lang ho_1_owl
        {
            get
            {
                return _rows[581];
            }
        }
        public Lang ho_1_cupid
        {
            get
            {
                return _rows[582];
            }
        }
        public Lang ho_1_oillamp
        {
            get
            {
                return _rows[583];
            }
        }
        public Lang ho_1_letter
        {
            get
            {
                return _rows[584];
            }
        }
        public Lang ho_1_mask
        {
            get
            {
                return _rows[585];
            }
        }
        public Lang ho_1_orchid
        {
            get
            {
                return _rows[586];
            }
        }
        public Lang ho_1_handfan
        {
            get
            {
                return _rows[587];
            }
        }
        public Lang ho_1_voodoodoll
        {
            get
            {
                return _rows[588];
            }
        }
        public Lang ho_1_cameo
        {
            get
            {
                return _rows[589];
            }
        }
        public Lang ho_1_crescent
        {
            get
            {
                return _rows[590];
            }
        }
        public Lang ho_1_prism
        {
            get
            {
                return _rows[591];
            }
        }
        public Lang ho_1_coffeegrinder
        {
            get
            {
                return _rows[592];
            }
        }
        public Lang ho_1_orange
        {
            get
            {
                return _rows[593];
            }
        }
        public Lang ho_1_coinspurse
        {
            get
            {
                return _rows[594];
            }
        }
        public Lang ho_1_carafe
        {
            get
            {
                return _rows[595];
            }
        }
        /// <summary>
        /// The ho_2 group takes rows 596 through 616, twenty-one properties. basket and goblet here
        /// (605, 609) are different rows from ho_14_basket (555) and ho_14_goblet (566).
        /// </summary>
        public Lang ho_2_rabbit
        {
            get
            {
                return _rows[596];
            }
        }
        public Lang ho_2_honeydipper
        {
            get
            {
                return _rows[597];
            }
        }
        public Lang ho_2_padlock
        {
            get
            {
                return _rows[598];
            }
        }
        public Lang ho_2_eggplant
        {
            get
            {
                return _rows[599];
            }
        }
        public Lang ho_2_tophat
        {
            get
            {
                return _rows[600];
            }
        }
        public Lang ho_2_butterfly
        {
            get
            {
                return _rows[601];
            }
        }
        public Lang ho_2_lantern
        {
            get
            {
                return _rows[602];
            }
        }
        public Lang ho_2_handbell
        {
            get
            {
                return _rows[603];
            }
        }
        public Lang ho_2_shoe
        {
            get
            {
                return _rows[604];
            }
        }
        public Lang ho_2_basket
        {
            get
            {
                return _rows[605];
            }
        }
        public Lang ho_2_gardengnome
        {
            get
            {
                return _rows[606];
            }
        }
        public Lang ho_2_halberd
        {
            get
            {
                return _rows[607];
            }
        }
        public Lang ho_2_stepladder
        {
            get
            {
                return _rows[608];
            }
        }
        public Lang ho_2_goblet
        {
            get
            {
                return _rows[609];
            }
        }
        public Lang ho_2_fleurdelice
        {
            get
            {
                return _rows[610];
            }
        }
        public Lang ho_2_snail
        {
            get
            {
                return _rows[611];
            }
        }
        public Lang ho_2_book
        {
            get
            {
                return _rows[612];
            }
        }
        public Lang ho_2_palette
        {
            get
            {
                return _rows[613];
            }
        }
        public Lang ho_2_weathervane
        {
            get
            {
                return _rows[614];
            }
        }
        public Lang ho_2_bow
        {
            get
            {
                return _rows[615];
            }
        }
        public Lang ho_2_key
        {
            get
            {
                return _rows[616];
            }
        }
        /// <summary>
        /// The ho_3 group takes rows 617 through 636, twenty properties. The next row, 637,
        /// switches to the collection groups rather than another ho_ group.
        /// </summary>
        public Lang ho_3_ballofthread
        {
            get
            {
                return _rows[617];
            }
        }
        public Lang ho_3_cat
        {
            get
            {
                return _rows[618];
            }
        }
        public Lang ho_3_letteropeningknife
        {
            get
            {
                return _rows[619];
            }
        }
        public Lang ho_3_bell
        {
            get
            {
                return _rows[620];
            }
        }
        public Lang ho_3_hammer
        {
            get
            {
                return _rows[621];
            }
        }
        public Lang ho_3_butterfly
        {
            get
            {
                return _rows[622];
            }
        }
        public Lang ho_3_brush
        {
            get
            {
                return _rows[623];
            }
        }
        public Lang ho_3_apple
        {
            get
            {
                return _rows[624];
            }
        }
        public Lang ho_3_teapot
        {
            get
            {
                return _rows[625];
            }
        }
        public Lang ho_3_windchime
        {
            get
            {
                return _rows[626];
            }
        }
        public Lang ho_3_trumpet
        {
            get
            {
                return _rows[627];
            }
        }
        public Lang ho_3_horn
        {
            get
            {
                return _rows[628];
            }
        }
        public Lang ho_3_padlock
        {
            get
            {
                return _rows[629];
            }
        }
        public Lang ho_3_crystallball
        {
            get
            {
                return _rows[630];
            }
        }
        public Lang ho_3_sundial
        {
            get
            {
                return _rows[631];
            }
        }
        public Lang ho_3_gloves
        {
            get
            {
                return _rows[632];
            }
        }
        public Lang ho_3_tophat
        {
            get
            {
                return _rows[633];
            }
        }
        public Lang ho_3_purse
        {
            get
            {
                return _rows[634];
            }
        }
        public Lang ho_3_umbrella
        {
            get
            {
                return _rows[635];
            }
        }
        public Lang ho_3_muffin
        {
            get
            {
                return _rows[636];
            }
        }
        /// <summary>
        /// From row 637 to 776 the entries repeat in groups of seven: five item names, then
        /// item_2000xx_name, then collection_2000xx_name. For group g counted from zero, the
        /// collection id is 200021 + g and the first row is 637 + 7g. Its items are numbered 100116
        /// + 5g onward. For example, the first group is items 100116 to 100120 at 637 to 641,
        /// item_200021 at 642 and collection_200021 at 643.
        /// </summary>
        public Lang item_100116_name
        {
            get
            {
                return _rows[637];
            }
        }
        public Lang item_100117_name
        {
            get
            {
                return _rows[638];
            }
        }
        public Lang item_100118_name
        {
            get
            {
                return _rows[639];
            }
        }
        public Lang item_100119_name
        {
            get
            {
                return _rows[640];
            }
        }
        public Lang item_100120_name
        {
            get
            {
                return _rows[641];
            }
        }
        /// <summary>
        /// item_200021_name (642) and collection_200021_name (643) share an id but read two rows.
        /// Each 2000xx id in the collection run has exactly this pair, with the item row first.
        /// </summary>
        public Lang item_200021_name
        {
            get
            {
                return _rows[642];
            }
        }
        public Lang collection_200021_name
        {
            get
            {
                return _rows[643];
            }
        }
        public Lang item_100121_name
        {
            get
            {
                return _rows[644];
            }
        }
        public Lang item_100122_name
        {
            get
            {
                return _rows[645];
            }
        }
        public Lang item_100123_name
        {
            get
            {
                return _rows[646];
            }
        }
        public Lang item_100124_name
        {
            get
            {
                return _rows[647];
            }
        }
        public Lang item_100125_name
        {
            get
            {
                return _rows[648];
            }
        }
        public Lang item_200022_name
        {
            get
            {
                return _rows[649];
            }
        }
        public Lang collection_200022_name
        {
            get
            {
                return _rows[650];
            }
        }
        public Lang item_100126_name
        {
            get
            {
                return _rows[651];
            }
        }
        public Lang item_100127_name
        {
            get
            {
                return _rows[652];
            }
        }
        public Lang item_100128_name
        {
            get
            {
                return _rows[653];
            }
        }
        public Lang item_100129_name
        {
            get
            {
                return _rows[654];
            }
        }
        public Lang item_100130_name
        {
            get
            {
                return _rows[655];
            }
        }
        public Lang item_200023_name
        {
            get
            {
                return _rows[656];
            }
        }
        public Lang collection_200023_name
        {
            get
            {
                return _rows[657];
            }
        }
        public Lang item_100131_name
        {
            get
            {
                return _rows[658];
            }
        }
        public Lang item_100132_name
        {
            get
            {
                return _rows[659];
            }
        }
        public Lang item_100133_name
        {
            get
            {
                return _rows[660];
            }
        }
        public Lang item_100134_name
        {
            get
            {
                return _rows[661];
            }
        }
        public Lang item_100135_name
        {
            get
            {
                return _rows[662];
            }
        }
        public Lang item_200024_name
        {
            get
            {
                return _rows[663];
            }
        }
        public Lang collection_200024_name
        {
            get
            {
                return _rows[664];
            }
        }
        public Lang item_100136_name
        {
            get
            {
                return _rows[665];
            }
        }
        public Lang item_100137_name
        {
            get
            {
                return _rows[666];
            }
        }
        public Lang item_100138_name
        {
            get
            {
                return _rows[667];
            }
        }
        public Lang item_100139_name
        {
            get
            {
                return _rows[668];
            }
        }
        public Lang item_100140_name
        {
            get
            {
                return _rows[669];
            }
        }
        public Lang item_200025_name
        {
            get
            {
                return _rows[670];
            }
        }
        public Lang collection_200025_name
        {
            get
            {
                return _rows[671];
            }
        }
        public Lang item_100141_name
        {
            get
            {
                return _rows[672];
            }
        }
        public Lang item_100142_name
        {
            get
            {
                return _rows[673];
            }
        }
        public Lang item_100143_name
        {
            get
            {
                return _rows[674];
            }
        }
        public Lang item_100144_name
        {
            get
            {
                return _rows[675];
            }
        }
        public Lang item_100145_name
        {
            get
            {
                return _rows[676];
            }
        }
        public Lang item_200026_name
        {
            get
            {
                return _rows[677];
            }
        }
        public Lang collection_200026_name
        {
            get
            {
                return _rows[678];
            }
        }
        public Lang item_100146_name
        {
            get
            {
                return _rows[679];
            }
        }
        public Lang item_100147_name
        {
            get
            {
                return _rows[680];
            }
        }
        public Lang item_100148_name
        {
            get
            {
                return _rows[681];
            }
        }
        public Lang item_100149_name
        {
            get
            {
                return _rows[682];
            }
        }
        public Lang item_100150_name
        {
            get
            {
                return _rows[683];
            }
        }
        public Lang item_200027_name
        {
            get
            {
                return _rows[684];
            }
        }
        public Lang collection_200027_name
        {
            get
            {
                return _rows[685];
            }
        }
        public Lang item_100151_name
        {
            get
            {
                return _rows[686];
            }
        }
        public Lang item_100152_name
        {
            get
            {
                return _rows[687];
            }
        }
        public Lang item_100153_name
        {
            get
            {
                return _rows[688];
            }
        }
        public Lang item_100154_name
        {
            get
            {
                return _rows[689];
            }
        }
        public Lang item_100155_name
        {
            get
            {
                return _rows[690];
            }
        }
        public Lang item_200028_name
        {
            get
            {
                return _rows[691];
            }
        }
        public Lang collection_200028_name
        {
            get
            {
                return _rows[692];
            }
        }
        public Lang item_100156_name
        {
            get
            {
                return _rows[693];
            }
        }
        public Lang item_100157_name
        {
            get
            {
                return _rows[694];
            }
        }
        public Lang item_100158_name
        {
            get
            {
                return _rows[695];
            }
        }
        public Lang item_100159_name
        {
            get
            {
                return _rows[696];
            }
        }
        public Lang item_100160_name
        {
            get
            {
                return _rows[697];
            }
        }
        public Lang item_200029_name
        {
            get
            {
                return _rows[698];
            }
        }
        public Lang collection_200029_name
        {
            get
            {
                return _rows[699];
            }
        }
        public Lang item_100161_name
        {
            get
            {
                return _rows[700];
            }
        }
        public Lang item_100162_name
        {
            get
            {
                return _rows[701];
            }
        }
        public Lang item_100163_name
        {
            get
            {
                return _rows[702];
            }
        }
        public Lang item_100164_name
        {
            get
            {
                return _rows[703];
            }
        }
        public Lang item_100165_name
        {
            get
            {
                return _rows[704];
            }
        }
        public Lang item_200030_name
        {
            get
            {
                return _rows[705];
            }
        }
        /// <summary>
        /// As a worked case, group g = 9 gives collection id 200030 and first row 637 + 63 = 700.
        /// Items 100161 to 100165 read 700 to 704, item_200030_name reads 705, and this property
        /// reads 706, matching the formula.
        /// </summary>
        public Lang collection_200030_name
        {
            get
            {
                return _rows[706];
            }
        }
        public Lang item_100166_name
        {
            get
            {
                return _rows[707];
            }
        }
        public Lang item_100167_name
        {
            get
            {
                return _rows[708];
            }
        }
        public Lang item_100168_name
        {
            get
            {
                return _rows[709];
            }
        }
        public Lang item_100169_name
        {
            get
            {
                return _rows[710];
            }
        }
        public Lang item_100170_name
        {
            get
            {
                return _rows[711];
            }
        }
        public Lang item_200031_name
        {
            get
            {
                return _rows[712];
            }
        }
        public Lang collection_200031_name
        {
            get
            {
                return _rows[713];
            }
        }
        public Lang item_100171_name
        {
            get
            {
                return _rows[714];
            }
        }
        public Lang item_100172_name
        {
            get
            {
                return _rows[715];
            }
        }
        public Lang item_100173_name
        {
            get
            {
                return _rows[716];
            }
        }
        public Lang item_100174_name
        {
            get
            {
                return _rows[717];
            }
        }
        public Lang item_100175_name
        {
            get
            {
                return _rows[718];
            }
        }
        public Lang item_200032_name
        {
            get
            {
                return _rows[719];
            }
        }
        public Lang collection_200032_name
        {
            get
            {
                return _rows[720];
            }
        }
        public Lang item_100176_name
        {
            get
            {
                return _rows[721];
            }
        }
        public Lang item_100177_name
        {
            get
            {
                return _rows[722];
            }
        }
        public Lang item_100178_name
        {
            get
            {
                return _rows[723];
            }
        }
        public Lang item_100179_name
        {
            get
            {
                return _rows[724];
            }
        }
        public Lang item_100180_name
        {
            get
            {
                return _rows[725];
            }
        }
        public Lang item_200033_name
        {
            get
            {
                return _rows[726];
            }
        }
        public Lang collection_200033_name
        {
            get
            {
                return _rows[727];
            }
        }
        public Lang item_100181_name
        {
            get
            {
                return _rows[728];
            }
        }
        public Lang item_100182_name
        {
            get
            {
                return _rows[729];
            }
        }
        public Lang item_100183_name
        {
            get
            {
                return _rows[730];
            }
        }
        public Lang item_100184_name
        {
            get
            {
                return _rows[731];
            }
        }
        public Lang item_100185_name
        {
            get
            {
                return _rows[732];
            }
        }
        public Lang item_200034_name
        {
            get
            {
                return _rows[733];
            }
        }
        public Lang collection_200034_name
        {
            get
            {
                return _rows[734];
            }
        }
        public Lang item_100186_name
        {
            get
            {
                return _rows[735];
            }
        }
        public Lang item_100187_name
        {
            get
            {
                return _rows[736];
            }
        }
        public Lang item_100188_name
        {
            get
            {
                return _rows[737];
            }
        }
        public Lang item_100189_name
        {
            get
            {
                return _rows[738];
            }
        }
        public Lang item_100190_name
        {
            get
            {
                return _rows[739];
            }
        }
        public Lang item_200035_name
        {
            get
            {
                return _rows[740];
            }
        }
        public Lang collection_200035_name
        {
            get
            {
                return _rows[741];
            }
        }
        public Lang item_100191_name
        {
            get
            {
                return _rows[742];
            }
        }
        public Lang item_100192_name
        {
            get
            {
                return _rows[743];
            }
        }
        public Lang item_100193_name
        {
            get
            {
                return _rows[744];
            }
        }
        public Lang item_100194_name
        {
            get
            {
                return _rows[745];
            }
        }
        public Lang item_100195_name
        {
            get
            {
                return _rows[746];
            }
        }
        public Lang item_200036_name
        {
            get
            {
                return _rows[747];
            }
        }
        public Lang collection_200036_name
        {
            get
            {
                return _rows[748];
            }
        }
        public Lang item_100196_name
        {
            get
            {
                return _rows[749];
            }
        }
        public Lang item_100197_name
        {
            get
            {
                return _rows[750];
            }
        }
        public Lang item_100198_name
        {
            get
            {
                return _rows[751];
            }
        }
        public Lang item_100199_name
        {
            get
            {
                return _rows[752];
            }
        }
        public Lang item_100200_name
        {
            get
            {
                return _rows[753];
            }
        }
        public Lang item_200037_name
        {
            get
            {
                return _rows[754];
            }
        }
        public Lang collection_200037_name
        {
            get
            {
                return _rows[755];
            }
        }
        public Lang item_100201_name
        {
            get
            {
                return _rows[756];
            }
        }
        public Lang item_100202_name
        {
            get
            {
                return _rows[757];
            }
        }
        public Lang item_100203_name
        {
            get
            {
                return _rows[758];
            }
        }
        public Lang item_100204_name
        {
            get
            {
                return _rows[759];
            }
        }
        public Lang item_100205_name
        {
            get
            {
                return _rows[760];
            }
        }
        public Lang item_200038_name
        {
            get
            {
                return _rows[761];
            }
        }
        public Lang collection_200038_name
        {
            get
            {
                return _rows[762];
            }
        }
        public Lang item_100206_name
        {
            get
            {
                return _rows[763];
            }
        }
        public Lang item_100207_name
        {
            get
            {
                return _rows[764];
            }
        }
        public Lang item_100208_name
        {
            get
            {
                return _rows[765];
            }
        }
        public Lang item_100209_name
        {
            get
            {
                return _rows[766];
            }
        }
        public Lang item_100210_name
        {
            get
            {
                return _rows[767];
            }
        }
        public Lang item_200039_name
        {
            get
            {
                return _rows[768];
            }
        }
        public Lang collection_200039_name
        {
            get
            {
                return _rows[769];
            }
        }
        public Lang item_100211_name
        {
            get
            {
                return _rows[770];
            }
        }
        public Lang item_100212_name
        {
            get
            {
                return _rows[771];
            }
        }
        public Lang item_100213_name
        {
            get
            {
                return _rows[772];
            }
        }
        public Lang item_100214_name
        {
            get
            {
                return _rows[773];
            }
        }
        public Lang item_100215_name
        {
            get
            {
                return _rows[774];
            }
        }
        /// <summary>
        /// item_200040_name (775) and collection_200040_name (776) close the last of twenty
        /// collection groups. Check with g = 19: 637 + 133 = 770 is the first row, so these two
        /// land at 770 + 5 and 770 + 6.
        /// </summary>
        public Lang item_200040_name
        {
            get
            {
                return _rows[775];
            }
        }
        public Lang collection_200040_name
        {
            get
            {
                return _rows[776];
            }
        }
        /// <summary>
        /// The ho_5 group takes rows 777 through 794, eighteen properties, right after the last
        /// collection row. No ho_4 properties appear between ho_3 and ho_5 in this range.
        /// </summary>
        public Lang ho_5_scales
        {
            get
            {
                return _rows[777];
            }
        }
        public Lang ho_5_carafe
        {
            get
            {
                return _rows[778];
            }
        }
        public Lang ho_5_chessboard
        {
            get
            {
                return _rows[779];
            }
        }
        public Lang ho_5_coffepot
        {
            get
            {
                return _rows[780];
            }
        }
        public Lang ho_5_coin
        {
            get
            {
                return _rows[781];
            }
        }
        public Lang ho_5_compass
        {
            get
            {
                return _rows[782];
            }
        }
        public Lang ho_5_horseshoe
        {
            get
            {
                return _rows[783];
            }
        }
        public Lang ho_5_keys
        {
            get
            {
                return _rows[784];
            }
        }
        public Lang ho_5_lizard
        {
            get
            {
                return _rows[785];
            }
        }
        public Lang ho_5_magiclamp
        {
            get
            {
                return _rows[786];
            }
        }
        public Lang ho_5_mousetrap
        {
            get
            {
                return _rows[787];
            }
        }
        public Lang ho_5_sextant
        {
            get
            {
                return _rows[788];
            }
        }
        public Lang ho_5_unicornfigure
        {
            get
            {
                return _rows[789];
            }
        }
        public Lang ho_5_magicstaff
        {
            get
            {
                return _rows[790];
            }
        }
        public Lang ho_5_pestlemortar
        {
            get
            {
                return _rows[791];
            }
        }
        public Lang ho_5_ladle
        {
            get
            {
                return _rows[792];
            }
        }
        public Lang ho_5_medallion
        {
            get
            {
                return _rows[793];
            }
        }
        public Lang ho_5_pincenez
        {
            get
            {
                return _rows[794];
            }
        }
        /// <summary>
        /// The ho_13 group starts at row 795 and runs to the end of this span at 802, eight
        /// properties.
        /// </summary>
        public Lang ho_13_accordion
        {
            get
            {
                return _rows[795];
            }
        }
        public Lang ho_13_boot
        {
            get
            {
                return _rows[796];
            }
        }
        public Lang ho_13_brush
        {
            get
            {
                return _rows[797];
            }
        }
        public Lang ho_13_drum
        {
            get
            {
                return _rows[798];
            }
        }
        public Lang ho_13_fish
        {
            get
            {
                return _rows[799];
            }
        }
        /// <summary>
        /// ho_13_goblet reads 800. It is the third goblet row here, after ho_14_goblet (566) and
        /// ho_2_goblet (609), and each returns its own entry.
        /// </summary>
        public Lang ho_13_goblet
        {
            get
            {
                return _rows[800];
            }
        }
        public Lang ho_13_kettle
        {
            get
            {
                return _rows[801];
            }
        }
        public Lang ho_13_knife
        {
            // 802 is the highest index read in this span. A _rows holding at least 803 entries
            // lets every getter above reach its row.
            get
            {
                return _rows[802];
            }
        }
    }

}

/*
 * Adds named properties to SheetLang, each returning the Lang element at one fixed position of
 * _rows. They run from index 1188 for nomorematches to index 1232 for ho_17_oldshoe, with no gaps,
 * so 45 properties cover 45 consecutive positions. No property searches by key or compares its
 * name with row data; only the index decides the result. Inserting or removing an element anywhere
 * before position 1233 therefore changes what these properties return.
 */
using System;
using System.Collections;
namespace DataTypes
{
	/// <summary>
	/// SheetLang class
	/// </summary>
	public partial class SheetLang : IEnumerable
	{		
        //
        // accessor after index
        ///

        public Lang nomorematches
        {
            get
            {
                // First position read by these properties. Any of them needs _rows to exist and
                // hold at least as many elements as its index plus one, or the read fails.
                return _rows[1188];
            }
        }

        public Lang unkown
        {
            get
            {
                return _rows[1189];
            }
        }

        public Lang optionsheader
        {
            get
            {
                return _rows[1190];
            }
        }

        /// <summary>
        /// optionssound at index 1191 and optionssounds at index 1197 are separate properties that
        /// read different elements.
        /// </summary>
        public Lang optionssound
        {
            get
            {
                return _rows[1191];
            }
        }

        public Lang optionssupport
        {
            get
            {
                return _rows[1192];
            }
        }

        public Lang optionsfb
        {
            get
            {
                return _rows[1193];
            }
        }

        public Lang contactus
        {
            get
            {
                return _rows[1194];
            }
        }

        public Lang couponcode
        {
            get
            {
                return _rows[1195];
            }
        }

        public Lang couponapply
        {
            get
            {
                return _rows[1196];
            }
        }

        /// <summary>
        /// Six positions after optionssound, which reads index 1191.
        /// </summary>
        public Lang optionssounds
        {
            get
            {
                return _rows[1197];
            }
        }

        public Lang optionsmusic
        {
            get
            {
                return _rows[1198];
            }
        }

        public Lang optionsnot
        {
            get
            {
                return _rows[1199];
            }
        }

        public Lang menuplay
        {
            get
            {
                return _rows[1200];
            }
        }

        public Lang craftcollection
        {
            get
            {
                return _rows[1201];
            }
        }

        public Lang craftpotion
        {
            get
            {
                return _rows[1202];
            }
        }

        /// <summary>
        /// From ho_17_carrot at 1203 through ho_17_oldshoe at 1232, 30 consecutive positions share
        /// the ho_17_ prefix and follow the order they are declared in.
        /// </summary>
        public Lang ho_17_carrot
        {
            get
            {
                return _rows[1203];
            }
        }

        public Lang ho_17_bag
        {
            get
            {
                return _rows[1204];
            }
        }

        public Lang ho_17_keys
        {
            get
            {
                return _rows[1205];
            }
        }

        public Lang ho_17_corn
        {
            get
            {
                return _rows[1206];
            }
        }

        public Lang ho_17_mug
        {
            get
            {
                return _rows[1207];
            }
        }

        public Lang ho_17_gardenshears
        {
            get
            {
                return _rows[1208];
            }
        }

        public Lang ho_17_ship
        {
            get
            {
                return _rows[1209];
            }
        }

        public Lang ho_17_sickle
        {
            get
            {
                return _rows[1210];
            }
        }

        public Lang ho_17_ladle
        {
            get
            {
                return _rows[1211];
            }
        }

        public Lang ho_17_mirror
        {
            get
            {
                return _rows[1212];
            }
        }

        public Lang ho_17_padlock
        {
            get
            {
                return _rows[1213];
            }
        }

        public Lang ho_17_axe
        {
            get
            {
                return _rows[1214];
            }
        }

        public Lang ho_17_goblet
        {
            get
            {
                return _rows[1215];
            }
        }

        public Lang ho_17_weight
        {
            get
            {
                return _rows[1216];
            }
        }

        public Lang ho_17_handfan
        {
            get
            {
                return _rows[1217];
            }
        }

        public Lang ho_17_nest
        {
            get
            {
                return _rows[1218];
            }
        }

        public Lang ho_17_panflute
        {
            get
            {
                return _rows[1219];
            }
        }

        public Lang ho_17_oiler
        {
            get
            {
                return _rows[1220];
            }
        }

        public Lang ho_17_hedgehog
        {
            get
            {
                return _rows[1221];
            }
        }

        public Lang ho_17_toyhorse
        {
            get
            {
                return _rows[1222];
            }
        }

        public Lang ho_17_rake
        {
            get
            {
                return _rows[1223];
            }
        }

        public Lang ho_17_wateringcan
        {
            get
            {
                return _rows[1224];
            }
        }

        public Lang ho_17_basket
        {
            get
            {
                return _rows[1225];
            }
        }

        public Lang ho_17_jug
        {
            get
            {
                return _rows[1226];
            }
        }

        public Lang ho_17_bell
        {
            get
            {
                return _rows[1227];
            }
        }

        public Lang ho_17_gnome
        {
            get
            {
                return _rows[1228];
            }
        }

        public Lang ho_17_shovel
        {
            get
            {
                return _rows[1229];
            }
        }

        public Lang ho_17_iron
        {
            get
            {
                return _rows[1230];
            }
        }

        public Lang ho_17_cat
        {
            get
            {
                return _rows[1231];
            }
        }

        public Lang ho_17_oldshoe
        {
            get
            {
                // Highest index read by these properties: with exactly 1232 elements only this
                // property would throw IndexOutOfRangeException, while the lower ones would still
                // return rows.
                return _rows[1232];
            }
        }
	}
}

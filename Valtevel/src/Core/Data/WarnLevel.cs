/*
 * Defines a fixed set of warning levels, each with an id, a numeric severity level and a colour
 * index into four parallel colour tables for enabled and disabled display. Every call to the
 * three-argument constructor registers the instance in Cache by level, and in CacheById when the
 * id is positive; GetById reads CacheById. Create makes a tooltip-carrying copy with id -1, which
 * takes over its level's entry in Cache.
 */
using System.Collections.Generic;
using System.Drawing;
namespace Valtevel.Core.Data {
    public class WarnLevel {
        /// <summary>
        /// The four tables are parallel, with 13 entries each, indexed by ColorIndex 0 to 12. They
        /// must stay above the static instances, because static initializers run in text order and
        /// the constructor reads these tables.
        /// </summary>
        public static Color[] s_WarnLevelsBackColorsEnabled = new Color[] {
            Color.FromArgb(0xff, 0x00, 0x00),
            Color.FromArgb(0xc8, 0xc8, 0xc8),
            Color.FromArgb(0xe1, 0xe1, 0xff),
            Color.FromArgb(0xff, 0xff, 0xff),
            Color.FromArgb(0xdc, 0xff, 0xdc),
            Color.FromArgb(0xff, 0xff, 0xdc),
            Color.FromArgb(0xbb, 0xde, 0xfb),
            Color.FromArgb(0xff, 0xf5, 0x9b),
            Color.FromArgb(0xff, 0x8c, 0x00),
            Color.FromArgb(0xff, 0x64, 0x64),
            Color.FromArgb(0xff, 0x4b, 0x4b),
            Color.FromArgb(0xff, 0x23, 0x23),
            Color.FromArgb(0xff, 0xff, 0xff)
        };
        public static Color[] s_WarnLevelsForeColorsEnabled = new Color[] {
            Color.FromArgb(0xff, 255, 255),
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(0x32, 0x32, 0x32),
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(0, 0, 0),
            Color.FromArgb(0xff, 255, 255),
            Color.FromArgb(0xff, 255, 255),
            Color.FromArgb(0xff, 255, 255),
            Color.FromArgb(0xff, 255, 255),
            Color.FromArgb(0, 0, 0)
        };
        public static Color[] s_WarnLevelsBackColorsDisabled = new Color[] {
            Color.FromArgb(0xff, 0x00, 0x00),
            Color.FromArgb(0xb9, 0xb9, 0xb9),
            Color.FromArgb(0xe1, 0xe1, 0xff),
            Color.FromArgb(0xf5, 0xf5, 0xf5),
            Color.FromArgb(0xc8, 0xf6, 0xc8),
            Color.FromArgb(0xff, 0xf6, 0xc8),
            Color.FromArgb(0xbb, 0xde, 0xfb),
            Color.FromArgb(0xff, 0xeb, 0x7d),
            Color.FromArgb(0xff, 0xa5, 0x00),
            Color.FromArgb(0xff, 0x81, 0x5b),
            Color.FromArgb(0xff, 0x46, 0x46),
            Color.FromArgb(0xff, 0x00, 0x00),
            Color.FromArgb(0xeb, 0xf0, 0xeb)
        };
        public static Color[] s_WarnLevelsForeColorsDisabled = new Color[] {
            Color.FromArgb(0xe1, 0xe1, 0xe1),
            Color.FromArgb(0x28, 0x28, 0x28),
            Color.FromArgb(0x4b, 0x4b, 0x4b),
            Color.FromArgb(0x28, 0x28, 0x28),
            Color.FromArgb(120, 120, 120),
            Color.FromArgb(120, 120, 120),
            Color.FromArgb(0x28, 0x28, 0x28),
            Color.FromArgb(120, 120, 120),
            Color.FromArgb(0xe1, 0xe1, 0xe1),
            Color.FromArgb(0xe1, 0xe1, 0xe1),
            Color.FromArgb(0xe1, 0xe1, 0xe1),
            Color.FromArgb(0xe1, 0xe1, 0xe1),
            Color.FromArgb(0x3c, 0x3c, 0x3c)
        };

        // these values need to synchronized with the core database!
        public static Dictionary<int, WarnLevel> Cache = new Dictionary<int, WarnLevel>();
        /// <summary>
        /// Keyed by id. Both dictionaries must be initialized before the instances below register
        /// themselves.
        /// </summary>
        private static Dictionary<int, WarnLevel> CacheById = new Dictionary<int, WarnLevel>();

        /// <summary>
        /// Instances that share a level overwrite each other in Cache: Unknown replaces Ignored at
        /// -10 and Done replaces Okay at 0, while CacheById keeps all 14 ids.
        /// </summary>
        public static WarnLevel Deleted = new WarnLevel(1, -50, 0);
        public static WarnLevel Disabled = new WarnLevel(2, -30, 1);
        public static WarnLevel Ignored = new WarnLevel(3, -10, 2);
        public static WarnLevel Okay = new WarnLevel(4, 0, 3);
        public static WarnLevel Green = new WarnLevel(5, 10, 4);
        public static WarnLevel Caution = new WarnLevel(6, 20, 5);
        public static WarnLevel Highlight = new WarnLevel(7, 30, 6);
        public static WarnLevel Warning = new WarnLevel(8, 40, 7);
        public static WarnLevel Orange = new WarnLevel(9, 50, 8);
        public static WarnLevel Error = new WarnLevel(10, 60, 9);
        public static WarnLevel Critical = new WarnLevel(11, 70, 10);
        public static WarnLevel Alert = new WarnLevel(12, 80, 11);
        public static WarnLevel Unknown = new WarnLevel(13, -10, 2); // same as ignored
        public static WarnLevel Done = new WarnLevel(14, 0, 12);
        /// <summary>Names of another version: Normal is Okay, Note is Ignored (greyed).</summary>
        public static WarnLevel Normal => Okay;
        public static WarnLevel Note => Ignored;

        /// <summary>
        /// A null id gives Okay and an unregistered id gives Unknown: GetById(8) is Warning,
        /// GetById(99) is Unknown.
        /// </summary>
        public static WarnLevel GetById(int? id) {
            if(id == null) {
                return Okay;
            }
            return CacheById.ContainsKey(id.Value) ? CacheById[id.Value] : Unknown;
        }

        public int Id {
            get; set;
        }
        public int Level {
            get; set;
        }
        public int ColorIndex {
            get; set;
        }
        public string ToolTip {
            get; set;
        }
        public Color ForeColorEnabled {
            get; set;
        }
        public Color BackColorEnabled {
            get; set;
        }
        public Color ForeColorDisabled {
            get; set;
        }
        public Color BackColorDisabled {
            get; set;
        }
        /// <summary>
        /// Parameterless instances are not cached and keep the default colours.
        /// </summary>
        public WarnLevel() {
        }
        /// <summary>
        /// colorIndex must be between 0 and 12, or the table lookups throw
        /// IndexOutOfRangeException.
        /// </summary>
        public WarnLevel(int id, int level, int colorIndex) {
            Id = id;
            Level = level;
            ColorIndex = colorIndex;
            Cache[level] = this;
            if(id > 0) {
                CacheById[id] = this;
            }
            ForeColorEnabled = s_WarnLevelsForeColorsEnabled[ColorIndex];
            BackColorEnabled = s_WarnLevelsBackColorsEnabled[ColorIndex];
            ForeColorDisabled = s_WarnLevelsForeColorsDisabled[ColorIndex];
            BackColorDisabled = s_WarnLevelsBackColorsDisabled[ColorIndex];
        }

        /// <summary>
        /// The copy's id of -1 leaves CacheById untouched, but Cache[Level] then points to the
        /// copy: Warning.Create("x") replaces Cache[40].
        /// </summary>
        public WarnLevel Create(string tooltip) {
            return new WarnLevel(-1, Level, ColorIndex) {
                ToolTip = tooltip
            };
        }
    }
}

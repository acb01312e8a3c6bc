using System.Drawing;
using System.Linq;
using Valtevel.Core.Data;

namespace Telveren.TMS.Desktop.Model
{
    /// <summary>
    /// A warn level of the state lights: 1 green, 2 yellow, 3 red; its name and its colour (stored as "R,G,B").
    /// </summary>
    [DbTable(Name = "ColorWarnLevelLookup")]
    public class ColorWarnLevelLookup : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public long Id { get; set; }

        [DbColumn]
        public string ColorWarnLevel { get; set; }

        [DbColumn(Name = "RGBColor")]
        private string _RGBColor { get; set; }

        public Color RGBColor
        {
            get
            {
                var rgb = (_RGBColor ?? "").Split(',').Select(p => int.TryParse(p.Trim(), out var v) ? v : 0).Concat(new[] { 0, 0, 0 }).ToArray();
                return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
            }
        }
    }
}

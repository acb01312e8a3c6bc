/*
 * Maps a warning rule to the RuleSet table: a MaxValue threshold for one Property, a direction
 * flag Asc and a colour warn level. Setting MaxValue compares the new threshold with every rule
 * set of the same Property, loaded through Program.DataManager, and keeps the old value if the new
 * one would cross a neighbouring level. GetOrCreateRuleset looks rules up by their string key
 * parts. It checks a nested dictionary held by the instance first, then the database through
 * this.DataManager, and can create and save a missing record.
 */
using Valtevel.Core.Data;
using static Valtevel.Globals;
using Valtevel.Gui.Forms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Telveren.TMS.Desktop.Model
{
    [DbTable(Name = "RuleSet")]
    public class RuleSet : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public long Id { get; set; }

        [DbReference]
        public Property Property { get; set; }

        [DbColumn(Name = "MaxValue")]
        private double? _MaxValue { get; set; }

        public double? MaxValue {

            get { return _MaxValue; }
            set
            {

                // The list includes this rule set when its Property matches, but its own level Id
                // is neither greater nor smaller, so it never raises an error. After a refusal,
                // value is reset and the remaining siblings are checked against the old value.
                foreach (RuleSet ruleSet in Program.DataManager.GetAll<RuleSet>().Where(e => e.Property == this.Property))
                {
                    // Descending example: this level has Id 2 and a sibling has level Id 3 with
                    // MaxValue 50; setting 60 gives 60 >= 50 and 3 > 2, so the input is refused.
                    // With Asc the inequalities flip, so setting 40 is refused. Comparisons
                    // involving null are false, so a null value passes unchecked.
                    if (!ruleSet.Asc && value >= ruleSet.MaxValue && ruleSet.ColorWarnLevel.Id > this.ColorWarnLevel.Id)
                    {
                        ErrorForm.ShowError(Translator.Translate("Die Eingabe ist größer/gleich, als das nächste WarnLevel"));
                        value = this._MaxValue;
                    }
                    else if (!ruleSet.Asc && value <= ruleSet.MaxValue && ruleSet.ColorWarnLevel.Id < this.ColorWarnLevel.Id)
                    {
                        ErrorForm.ShowError(Translator.Translate("Die Eingabe ist kleiner/gleich, als das untere WarnLevel"));
                        value = this._MaxValue;
                    }
                    else if (ruleSet.Asc && value <= ruleSet.MaxValue && ruleSet.ColorWarnLevel.Id > this.ColorWarnLevel.Id)
                    {
                        ErrorForm.ShowError(Translator.Translate("Die Eingabe ist kleiner/gleich, als das nächste WarnLevel"));
                        value = this._MaxValue;
                    }
                    else if (ruleSet.Asc && value >= ruleSet.MaxValue && ruleSet.ColorWarnLevel.Id < this.ColorWarnLevel.Id)
                    {
                        ErrorForm.ShowError(Translator.Translate("Die Eingabe ist größer/gleich, als das obere WarnLevel"));
                        value = this._MaxValue;
                    }
                }

                // After a refusal this stores the previous value, so the only visible effect is
                // the error dialog.
                this._MaxValue = value;
            }
        }

        [DbColumn]
        public bool Asc { get; set; }

        [DbReference]
        public ColorWarnLevelLookup ColorWarnLevel { get; set; }

        [DbReference]
        public RuleSetGroup RuleSetGroup { get; set; }

        /// <summary>
        /// all Properties are here in the perposed structure
        /// </summary>
        Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, RuleSet>>>>> Properties = new Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, RuleSet>>>>>();


        /// <summary>
        /// get or check from cache
        /// </summary>
        public RuleSet GetOrCreateRuleset(string propertyId, string MaxValue, string Asc, string ColorWarnLevelId, string ruleSetGroupId, bool autoCreate)
        {
            RuleSet ruleSet = null;

            // Each missing level of the nested cache is created on the way down, even when nothing
            // ends up cached. Keys are exact strings, so "1" and "1.0" are different entries.
            if (!this.Properties.ContainsKey(propertyId))
            {
                this.Properties[propertyId] = new Dictionary<string, Dictionary<string, Dictionary<string, Dictionary<string, RuleSet>>>>();
            }
            if (!this.Properties[propertyId].ContainsKey(MaxValue))
            {
                this.Properties[propertyId][MaxValue] = new Dictionary<string, Dictionary<string, Dictionary<string, RuleSet>>>();

            }
            if (!this.Properties[propertyId][MaxValue].ContainsKey(Asc))
            {
                this.Properties[propertyId][MaxValue][Asc] = new Dictionary<string, Dictionary<string, RuleSet>>();
            }
            if (!this.Properties[propertyId][MaxValue][Asc].ContainsKey(ColorWarnLevelId))
            {
                this.Properties[propertyId][MaxValue][Asc][ColorWarnLevelId] = new Dictionary<string, RuleSet>();
            }
            if (!this.Properties[propertyId][MaxValue][Asc][ColorWarnLevelId].ContainsKey(ruleSetGroupId))
            {
                // SqlEscape doubles single quotes, so each value stays inside its quoted literal.
                ruleSet = this.DataManager.GetEntityWhere<RuleSet>("propertyId = '" + SqlEscape(propertyId) + "' AND maxValue = '" + SqlEscape(MaxValue) + "' AND Asc = '" + SqlEscape(Asc) + "' AND ColorWarnLevelId = '" + SqlEscape(ColorWarnLevelId) + "' AND ruleSetGroupId = '" + SqlEscape(ruleSetGroupId) + "'");
                if (ruleSet == null && autoCreate)
                {
                    ruleSet = this.DataManager.Create<RuleSet>();

                    // Takes the last Property whose Id equals propertyId read as a double, or null
                    // if none matches.
                    ruleSet.Property = Program.DataManager.GetAll<Property>().Where(x => x.Id == Convert.ToDouble(propertyId)).LastOrDefault();
                    ruleSet.Asc = Convert.ToBoolean(Asc);
                    ruleSet.ColorWarnLevel = new ColorWarnLevelLookup();
                    ruleSet.ColorWarnLevel.Id = Convert.ToInt64(ColorWarnLevelId);
                    // Property and ColorWarnLevel are assigned first because the setter filters on
                    // Property and reads ColorWarnLevel.Id. Because _MaxValue is still null here,
                    // a refused value leaves MaxValue null on the saved record.
                    ruleSet.MaxValue = Convert.ToDouble(MaxValue);
                    ruleSet.RuleSetGroup = new RuleSetGroup();
                    ruleSet.RuleSetGroup.Id = Convert.ToInt64(ruleSetGroupId);

                    ruleSet.Save();
                }
                // Results are cached only with autoCreate; without it, every call queries the
                // database again.
                if (autoCreate)
                {
                    this.Properties[propertyId][MaxValue][Asc][ColorWarnLevelId][ruleSetGroupId] = ruleSet;
                }
            }
            else
            {
                ruleSet = this.Properties[propertyId][MaxValue][Asc][ColorWarnLevelId][ruleSetGroupId];
            }
            return ruleSet;


        }

        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

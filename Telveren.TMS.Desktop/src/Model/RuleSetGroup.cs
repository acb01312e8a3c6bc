/*
 * Persists named groups of rule sets and derives one color warn level for each group from the
 * current values of the group's properties. GroupWarnLevel gathers marks for each property and
 * then folds those marks into one level. A property gets a mark from the first rule set whose
 * limit its value does not exceed. It also gets marks at level 3 or 1 when its value passes the
 * limit of its last rule set. Both GroupWarnLevel and RuleSetGroupList read through
 * Program.DataManager on every access.
 */
using Valtevel.Core.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telveren.TMS.Desktop.Model
{
    [DbTable(Name = "RuleSetGroup")]
    public class RuleSetGroup : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public long Id { get; set; }

        [DbColumn]
        public string Name { get; set; }


        [DbColumn]
        public String GermanName { get; set; }



        /// <summary>
        /// Null when GermanName is unset.
        /// </summary>
        public override string ToString()
        {
            return GermanName;
        }

        /// <summary>
        /// Falls back to level 1 when no marks are collected for the group.
        /// </summary>
        public ColorWarnLevelLookup GroupWarnLevel
        {
            get
            {
                ColorWarnLevelLookup MIN = Program.DataManager.Get<ColorWarnLevelLookup>(1);

                // Matches the group by Name, not by Id.
                List<RuleSet> Rulesets = Program.DataManager.GetAll<RuleSet>().Where(e => e.RuleSetGroup.Name == this.Name).ToList();
                List<RuleSet> changemarks = new List<RuleSet>();
                // lastruleset holds the latest mark, so once a property has a mark, its later rule
                // sets are skipped until a rule set of another property is reached.
                RuleSet lastruleset = null;
                foreach (RuleSet ruleSet in Rulesets)
                {
                    List<RuleSet> sameProperty = Rulesets.Where(e => e.Property == ruleSet.Property).ToList();
                    foreach (RuleSet item in sameProperty)
                    {
                        // Example: a property has rule sets at 10, 20 and 30 in list order, and
                        // its value is 15. The 10 rule set fails the test, the 20 rule set is
                        // marked, and the 30 rule set is skipped because its property matches
                        // lastruleset.
                        if (lastruleset == null || ruleSet.Property != lastruleset.Property)
                        {
                            // A null Property.Value or MaxValue makes the comparison false, so no
                            // mark is added for that rule set.
                            if (!ruleSet.Asc && ruleSet.Property.Value <= ruleSet.MaxValue)
                            {
                                changemarks.Add(ruleSet);
                                lastruleset = ruleSet;

                            }

                            if (ruleSet.Asc && ruleSet.Property.Value <= ruleSet.MaxValue)
                            {
                                changemarks.Add(ruleSet);
                                lastruleset = ruleSet;
                            }
                        }
                    }
                    //letztes anhängen wenn zu gering/hoch
                    if (!sameProperty.Last().Asc && sameProperty.Last().Property.Value > sameProperty.Last().MaxValue)
                    {
                        // These checks run once for every rule set of the property, and Last()
                        // means the last in list order. So a property with three rule sets whose
                        // value passes that limit adds three marks.
                        RuleSet no = new RuleSet();
                        no.ColorWarnLevel = Program.DataManager.Get<ColorWarnLevelLookup>(3);
                        changemarks.Add(no);
                    }
                    if (sameProperty.Last().Asc && sameProperty.Last().Property.Value > sameProperty.Last().MaxValue)
                    {
                        // The new mark keeps Asc false, so the final fold treats this level 1 mark
                        // as raising the result, not lowering it.
                        RuleSet no = new RuleSet();
                        no.ColorWarnLevel = Program.DataManager.Get<ColorWarnLevelLookup>(1);
                        changemarks.Add(no);
                    }
                }

                // Replaces the level 1 seed fetched above.
                if (changemarks.Count > 0)
                    MIN = changemarks[0].ColorWarnLevel;



                // Marks without Asc raise the result to the highest level Id, and marks with Asc
                // lower it to the lowest. Marks without a level are skipped.
                foreach (RuleSet item in changemarks)
                {
                    if (item.ColorWarnLevel != null)
                    {
                        if (!item.Asc && MIN.Id <= item.ColorWarnLevel.Id)
                        {
                            MIN = item.ColorWarnLevel;
                        }
                        if (item.Asc && MIN.Id >= item.ColorWarnLevel.Id)
                        {
                            MIN = item.ColorWarnLevel;
                        }
                    }
                }


                return MIN;
            }
        }



        /// <summary>
        /// Queries anew on every get, with no caching.
        /// </summary>
        public static List<RuleSetGroup> RuleSetGroupList
        {
            get
            {
                return Program.DataManager.GetAll<RuleSetGroup>();
            }
        }

    }
}

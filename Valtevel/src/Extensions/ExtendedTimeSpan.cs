/*
 * Turns a TimeSpan into a short German phrase, built from the largest unit that fits, and passes
 * it through Translate. ToCommonSince uses dative forms such as "Tagen" and "einem Jahr", while
 * ToCommon uses nominative forms such as "Tage" and "ein Jahr". Both use the same thresholds and
 * arithmetic. A year counts as 365 days, a month as 30 days and a week as 7 days. Counts are whole
 * numbers, and the dictionary key in each call matches the ${...} placeholder in that call's
 * translation key.
 */
using System;
using System.Collections.Generic;

namespace Valtevel.Extensions {
    public static class ExtendedTimeSpan {
        public static string ToCommonSince(this TimeSpan ts) {
            var outputString = "";

            // Each total is truncated toward zero, so 1.9 days gives 1 and 47 hours gives 47. A
            // negative span makes every value zero or less, so it ends in "jetzt".
            var days = (int)ts.TotalDays;
            var hours = (int)ts.TotalHours;
            var minutes = (int)ts.TotalMinutes;
            var seconds = (int)ts.TotalSeconds;

            // Years: 800 days gives 800 / 365 = 2, which produces "${years} Jahren" with years =
            // 2. Any span from 365 to 729 days gives 1 and the singular phrase.
            if (days >= 365) {
                if ((days / 365) > 1) {
                    outputString = "${years} Jahren".Translate(new Dictionary<string, object> {
                            { "years", (days / 365) }
                        });
                }
                else {
                    outputString = "einem Jahr".Translate();
                }
            }
            else if (days >= 30) {
                if ((days / 30) > 1) {
                    outputString = "${months} Monaten".Translate(new Dictionary<string, object> {
                            { "months", (days / 30) }
                        });
                }
                else {
                    outputString = "einem Monat".Translate();
                }
            }
            else if (days >= 7) {
                if ((days / 7) > 1) {
                    outputString = "${weeks} Wochen".Translate(new Dictionary<string, object> {
                            { "weeks", (days / 7) }
                        });
                }
                else {
                    outputString = "einer Woche".Translate();
                }
            }
            else if (days >= 1) {
                if (days > 1) {
                    outputString = "${days} Tagen".Translate(new Dictionary<string, object> {
                        {
                            "days", days
                        }
                    });
                }
                else {
                    outputString = "einem Tag".Translate();
                }
            }
            else if (hours >= 1) {
                if (hours > 1) {
                    outputString = "${hours} Stunden".Translate(new Dictionary<string, object> {
                            { "hours", hours }
                        });
                }
                else {
                    outputString = "einer Stunde".Translate();
                }
            }
            else if (minutes >= 1) {
                if (minutes > 1) {
                    outputString = "${minutes} Minuten".Translate(new Dictionary<string, object> {
                            { "minutes", minutes }
                        });
                }
                else {
                    outputString = "einer Minute".Translate();
                }
            }
            else if (seconds >= 1) {
                if (seconds > 1) {
                    outputString = "${seconds} Sekunden".Translate(new Dictionary<string, object> {
                            { "seconds", seconds }
                        });
                }
                else {
                    outputString = "einer Sekunde".Translate();
                }
            }
            else {
                outputString = "jetzt".Translate();
            }

            return outputString;
        }

        /// <summary>
        /// Mirrors ToCommonSince step for step. For example, 3 days gives "${days} Tage" here and
        /// "${days} Tagen" there, and 1 year gives "ein Jahr" instead of "einem Jahr".
        /// </summary>
        public static string ToCommon(this TimeSpan ts) {
            var outputString = "";

            var days = (int)ts.TotalDays;
            var hours = (int)ts.TotalHours;
            var minutes = (int)ts.TotalMinutes;
            var seconds = (int)ts.TotalSeconds;

            if (days >= 365) {
                if ((days / 365) > 1) {
                    outputString = "${years} Jahre".Translate(new Dictionary<string, object> {
                            { "years", (days / 365) }
                        });
                }
                else {
                    outputString = "ein Jahr".Translate();
                }
            }
            else if (days >= 30) {
                if ((days / 30) > 1) {
                    outputString = "${months} Monate".Translate(new Dictionary<string, object> {
                            { "months", (days / 30) }
                        });
                }
                else {
                    outputString = "ein Monat".Translate();
                }
            }
            else if (days >= 7) {
                if ((days / 7) > 1) {
                    outputString = "${weeks} Wochen".Translate(new Dictionary<string, object> {
                            { "weeks", (days / 7) }
                        });
                }
                else {
                    outputString = "eine Woche".Translate();
                }
            }
            else if (days >= 1) {
                if (days > 1) {
                    outputString = "${days} Tage".Translate(new Dictionary<string, object> {
                        {
                            "days", days
                        }
                    });
                }
                else {
                    outputString = "ein Tag".Translate();
                }
            }
            else if (hours >= 1) {
                if (hours > 1) {
                    outputString = "${hours} Stunden".Translate(new Dictionary<string, object> {
                            { "hours", hours }
                        });
                }
                else {
                    outputString = "eine Stunde".Translate();
                }
            }
            else if (minutes >= 1) {
                if (minutes > 1) {
                    outputString = "${minutes} Minuten".Translate(new Dictionary<string, object> {
                            { "minutes", minutes }
                        });
                }
                else {
                    outputString = "eine Minute".Translate();
                }
            }
            else if (seconds >= 1) {
                if (seconds > 1) {
                    outputString = "${seconds} Sekunden".Translate(new Dictionary<string, object> {
                            { "seconds", seconds }
                        });
                }
                else {
                    outputString = "eine Sekunde".Translate();
                }
            }
            else {
                outputString = "jetzt".Translate();
            }

            return outputString;
        }
    }
}

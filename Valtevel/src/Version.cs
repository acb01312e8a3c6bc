/*
 * Holds a three-part version number (master, major, minor) with an optional title, and orders
 * versions by master, then major, then minor. Values are built from integers or parsed from
 * strings such as "1.2.3" or "Beta - 1.2.3", and convert implicitly to and from string. Equality,
 * ordering and hashing all ignore Title. ToString, FileSuffix and SortStr give three text forms of
 * the same numbers.
 */
using System;

namespace Valtevel
{
    [Serializable]
    public class Version
    {
        /// <summary>
        /// Compares part by part, so a higher part outranks any lower ones: 1.9.9 &lt; 2.0.0
        /// because master 1 &lt; 2 settles it.
        /// </summary>
        public static bool operator <(Version v1, Version v2)
        {
            return v1.MasterRelease < v2.MasterRelease || (v1.MasterRelease == v2.MasterRelease && v1.MajorRelease < v2.MajorRelease) ||
                  (v1.MasterRelease == v2.MasterRelease && v1.MajorRelease == v2.MajorRelease && v1.MinorRelease < v2.MinorRelease);
        }

        public static bool operator >(Version v1, Version v2)
        {
            return v1.MasterRelease > v2.MasterRelease || (v1.MasterRelease == v2.MasterRelease && v1.MajorRelease > v2.MajorRelease) ||
                  (v1.MasterRelease == v2.MasterRelease && v1.MajorRelease == v2.MajorRelease && v1.MinorRelease > v2.MinorRelease);
        }

        /// <summary>
        /// Two nulls are equal and one null is unequal. Title is not compared, so "A - 1.2.3" ==
        /// "1.2.3".
        /// </summary>
        public static bool operator ==(Version v1, Version v2)
        {
            if (ReferenceEquals(v1, v2))
            {
                return true;
            }

            if (ReferenceEquals(v1, null))
            {
                return false;
            }

            if (ReferenceEquals(v2, null))
            {
                return false;
            }

            return v1.MasterRelease == v2.MasterRelease && v1.MajorRelease == v2.MajorRelease && v1.MinorRelease == v2.MinorRelease;
        }

        public static bool operator <=(Version v1, Version v2) => v1 < v2 || v1 == v2;

        public static bool operator >=(Version v1, Version v2) => v1 > v2 || v1 == v2;

        public static bool operator !=(Version v1, Version v2) => !(v1 == v2);

        public static implicit operator string(Version v) => v.ToString();
        /// <summary>
        /// Parses through the string constructor, so assigning a malformed string throws at the
        /// point of conversion.
        /// </summary>
        public static implicit operator Version(string str) => new Version(str);

        //major release, database and settings Changes
        public int MasterRelease { get; set; }

        //minor release, database and settings Changes
        public int MajorRelease { get; set; }

        //minor release, any substantive changes to sourceCode
        public int MinorRelease { get; set; }

        public string Title { get; set; }

        public Version(int master = 0, int major = 0, int minor = 0, string title = null)
        {
            this.MasterRelease = master;
            this.MajorRelease = major;
            this.MinorRelease = minor;
            this.Title = title;
        }

        /// <summary>
        /// Only a string with exactly one hyphen is read as title plus number. "Beta - 2.1.0" gives
        /// Title "Beta" and 2, 1, 0. Any other string is split on dots whole. Fewer than three
        /// parts makes indexing throw, and parts after the third are ignored.
        /// </summary>
        public Version(string version)
        {
            string[] title = version.Split('-');
            if (title.Length == 2)
            {
                string[] splits = title[1].Trim().Split('.');
                Title = title[0].Trim();

                this.MasterRelease = int.Parse(splits[0]);
                this.MajorRelease = int.Parse(splits[1]);
                this.MinorRelease = int.Parse(splits[2]);

            }
            else
            {
                string[] splits = version.Split('.');

                this.MasterRelease = int.Parse(splits[0]);
                this.MajorRelease = int.Parse(splits[1]);
                this.MinorRelease = int.Parse(splits[2]);
            }
        }

        /// <summary>
        /// Printing any 0.0.0 version, even a titled one, gives "Unversioned", because equality
        /// ignores Title.
        /// </summary>
        public static readonly Version Unversioned = new Version(major: 0, minor: 0, master: 0);

        /// <summary>
        /// Gives "1_2_3" for 1.2.3.
        /// </summary>
        public string FileSuffix => this.MasterRelease + "_"
                                                       + this.MajorRelease + "_"
                                                       + this.MinorRelease;

        /// <summary>
        /// Pads each part to four digits, so 1.2.3 gives "0001.0002.0003". Ordinal string order
        /// then matches version order while every part stays within 0 to 9999.
        /// </summary>
        public string SortStr => this.MasterRelease.ToString("0000") + "."
                                                                     + this.MajorRelease.ToString("0000") + "."
                                                                     + this.MinorRelease.ToString("0000");

        public override string ToString()
        {
            if (this == Unversioned)
            {
                return "Unversioned";
            }
            else
            {
                return string.Format("{0}{1}.{2}.{3}",
                    String.IsNullOrEmpty(Title) ? "" : Title + " - ",
                    MasterRelease,
                    MajorRelease,
                    MinorRelease);
            }
        }

        public override int GetHashCode()
        {
            // Uses only the three numbers, so versions equal under == get equal hashes. For 1.2.3
            // this is 65025 + 510 + 3 = 65538.
            return MasterRelease * 255 * 255 + MajorRelease * 255 + MinorRelease;
        }

        /// <summary>
        /// Version arguments go through ==. Other objects fall back to object.Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is Version)
            {
                return this == (Version)obj;
            }
            return base.Equals(obj);
        }

    }
}

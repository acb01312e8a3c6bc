using Valtevel.Extensions;
using System;
using System.Collections.Generic;

namespace Valtevel.Core.Uri
{
    public class UriObjectCreator
    {
        private static char innerSplitter { get; set; } = '~';

        public static char Splitter1 { get; set; } = '!';
        public static char Splitter2 { get; set; } = '&';
        public static char Splitter3 { get; set; } = '$';
        public static char Splitter4 { get; set; } = '+';
        public static char Splitter5 { get; set; } = '-';
        public static char Splitter6 { get; set; } = ';';
        public static char Splitter7 { get; set; } = '=';
        private static object Sync = new object();


        public string Prefix { get; set; }
        public Func<string,object> Creator { get; set; }
        public Func<object,bool> CanRepresent { get; set; }
        public Func<object,string> RepresentObj { get; set; }
        private static Dictionary<string,UriObjectCreator> Creators { get; set; } = new Dictionary<string, UriObjectCreator>();

        static UriObjectCreator()
        {

            Register(new UriObjectCreator()
            {
                CanRepresent = (obj) => obj == null,
                RepresentObj = (obj) => { if (obj != null) throw new Exception("Can only represent NULL"); return "NULL"; },
                Prefix = "N",
                Creator = (str) => { if (str != "NULL") throw new Exception("Cannot represent"); return null; },
            });

            Register(new UriObjectCreator()
            {
                CanRepresent = (obj) => obj is string,
                RepresentObj = (obj) => { var str = obj as string; if (str == null) throw new Exception("Can only represent String"); return str; },
                Prefix = "S",
                Creator = (str) => str,
            });

            Register(new UriObjectCreator()
            {
                CanRepresent = (obj) => obj is int,
                RepresentObj = (obj) => { int intObj; if (obj is int) intObj = (int)obj; else throw new Exception("Can only represent int"); return intObj.ToString(); },
                Prefix = "I",
                Creator = (str) => int.Parse(str),
            });
        }


        public static object Create(string uriRepresentation)
        {
            lock (Sync)
            {
                // Only the prefix is taken from the split; the parser receives everything after
                // the first '~', so "S~a~b" yields the string "a~b" and "I~42" yields 42.
                var parts = uriRepresentation.Split(UriObjectCreator.innerSplitter);
                var creator = Creators.TryGetValueOrDefault(parts[0]);
                return creator.Creator(uriRepresentation.Substring(parts[0].Length + 1));
            }
        }

        public static string Represent(object obj)
        {
            string result = null;
            lock (Sync)
            {
                bool found = false;
                // The built-in tests never accept the same value, so their order does not matter;
                // with added creators the first match in dictionary enumeration order wins.
                foreach (var creator in Creators.Values)
                {
                    if (creator.CanRepresent(obj))
                    {
                        found = true;
                        result = creator.Prefix + UriObjectCreator.innerSplitter + creator.RepresentObj(obj);
                        break;
                    }
                }
                // A value no creator accepts, such as a double when only the built-ins are
                // registered, throws instead of producing text.
                if (!found) throw new Exception("Cannot represent");
            }
            return result;
        }

        public static void Register(UriObjectCreator creator)
        {
            lock (Sync)
            {
                // A creator with an already registered prefix replaces the earlier one.
                Creators[creator.Prefix] = creator;
            }
        }
    }
}

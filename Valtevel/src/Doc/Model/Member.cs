/*
 * Documentation entry from the Members table with its Type, its Parent and lists loaded by the
 * data layer: SeeAlso through the similarities table, Parameters by methodId and Children by
 * parentId. Derived properties parse the parenthesized type list in Name, walk Parent up to the
 * assembly, flatten the child tree and decide whether the member can be invoked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Valtevel.Core.Data;
using Valtevel.Tools;

namespace Valtevel.Doc.Model {
    [DbTable(Name = "Members")]
    public class Member : PersistentObject {
        // Properties

        [DbPrimaryKey] 
        public int Id { get; set; }
        [DbColumn] 
        public string Name { get; set; }
        public string FormattedName {
            get {
                var result = Name.Replace("System.", "");
                result = result.Replace(",", ", ");

                return result;
            }
        }
        public string RawName {
            get {
                // Drops each parenthesized part and the assembly's name prefix, e.g.
                // MyLib.Util.Add(System.Int32) in assembly MyLib gives Util.Add; this needs a
                // Parent chain that reaches the assembly member.
                return Regex.Replace(Name, @"\((.*?)\)", "").Replace(Assembly.Name + ".", "");
            }
        }
        [DbColumn] 
        public string Summary { get; set; }
        [DbColumn] 
        public string Returns { get; set; }
        [DbColumn] 
        public string Example { get; set; }
        [DbColumn] 
        public string Remarks { get; set; }
        [DbReference] 
        public Type Type { get; set; }
        [DbReference] 
        public Member Parent { get; set; }
        [DbList(MyField = "id", OverTo = "similarToId", ToField = "id", Over = "similarities", 
                OverFrom = "memberId", AutoResolve = true)]
        public List<Member> SeeAlso { get; set; }
        [DbList(MyField = "id", ToField = "methodId")] 
        public List<Parameter> Parameters { get; set; }
        public List<string> ParameterTypes {
            get {
                // Reads only the first non-empty parenthesized group, so
                // Add(System.Int32,System.String) gives Int32 and String, while Now() yields an
                // empty list.
                var types = Regex.Match(this.Name, @"\((.+?)\)").Groups[1].Value.Replace("System.", "").Split(new char[]{','});
                return types.Where(p => string.IsNullOrWhiteSpace(p) == false).ToList();
            }
        }
        [DbList(MyField = "id", ToField = "parentId")] 
        public List<Member> Children { get; set; }
        public List<Member> AllChildren {
            get {
                return this.GetAllChildren(this);
            }
        }
        public Member Assembly {
            get {
                return (Type == Model.Type.Assembly) ? this : Parent.Assembly;
            }
        }
        
        /// <summary>
        /// Depth-first, each child followed by its own descendants: children B and C with D under B
        /// give B, D, C, and the root itself is left out.
        /// </summary>
        public List<Member> GetAllChildren(Member root) {
            var result = new List<Member>();

            if(root.Children.Any()) {
                foreach(var child in root.Children) {
                    result.Add(child);
                    result.AddRange(this.GetAllChildren(child));
                }
            }

            return result;
        }

        public string Prefix {
            get {
                return (Type == Model.Type.Method) ? "M" : (Type == Model.Type.Property) ? "P" : "";
            }
        }
        [DbColumn] 
        public bool Invokable { get; set; } = true;
        public bool IsInvokable {
            get {
                // Needs the Invokable flag, a property or a method with at least one parameter,
                // and every parameter type containing Int, String, Char or DateTime but not List;
                // so Add(System.Int32) passes and Now() fails.
                return (ParameterTypes.All(p => (p.Contains("Int") || p.Contains("String") || p.Contains("Char") || p.Contains("DateTime")) && !p.Contains("List")) &&
                        Invokable == true &&
                        ((Type == Model.Type.Property) || ParameterTypes.Any()) &&
                        (Type == Model.Type.Property || Type == Model.Type.Method));                
            }
        }
    }
}

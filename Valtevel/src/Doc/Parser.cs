/*
 * Loads an XML documentation file into the documentation database in two passes. The first pass
 * clears the members, parameters and similarities tables, then stores assemblies and each member
 * as a class, method or property, along with its detail text and param entries. The second pass
 * looks methods up again by name and links each one to members with related names and to its
 * seealso targets. The class, method and current variables hold the most recently created
 * entities, so members are attached to whichever class came before them in document order.
 */
using System.Linq;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

using Valtevel.Core.Data;
using Valtevel.Tools.Xml;
using Valtevel.Tools;
using Valtevel.Doc.Model;

namespace Valtevel.Doc {
    public class Parser {

        // Properties

        public DataManager DataManager { get; set; }

        // Methods

        public Parser(DataManager dataManager) {
            DataManager = dataManager;
        }

        private static string Escape(string value) {
            // Doubles backslashes and single quotes so that a name can sit inside the
            // single-quoted literals of the queries below.
            return value.Replace("\\", "\\\\").Replace("'", "''");
        }

        public void ParseXml(string path) {
            Xml xml = new Xml(path, System.Text.Encoding.UTF8);

            Assembly assembly = null;
            Class cls = null;
            Method method = null;
            Member current = null;

            // Truncating first means each run replaces all earlier members, parameters and
            // similarities instead of adding to them.
            DataManager.Db.ExecuteStatement("TRUNCATE TABLE members");
            DataManager.Db.ExecuteStatement("TRUNCATE TABLE parameters");
            DataManager.Db.ExecuteStatement("TRUNCATE TABLE similarities");

            foreach(var child in xml.Root.ChildNodes.OfType<XmlElement>()) {
                if(child.Name == "assembly") {
                    assembly = DataManager.Create<Assembly>(true);
                    assembly.Type = Model.Type.Assembly;
                    assembly.Name = child.FirstChild.InnerText;
                    assembly.Save();
                }
                else if(child.Name == "members") {
                    // Iterate through members
                    foreach(var member in child.ChildNodes.OfType<XmlElement>()) {
                        // The first attribute carries the prefixed member name, for example
                        // M:Ns.Cls.Go(System.Int32).
                        var name = member.Attributes[0].InnerText;

                        // Only the first letter is checked: T makes a class, M a method, and any
                        // other prefix a property with P:, F: or E: removed.
                        if(name.StartsWith("T")) {
                            cls = DataManager.Create<Class>(true);
                            cls.Type = Model.Type.Class;
                            cls.Name = name.Replace("T:", "");
                            cls.Parent = assembly;
                            cls.Save();
                            current = cls;
                        }
                        else if(name.StartsWith("M")) {
                            method = DataManager.Create<Method>(true);
                            method.Type = Model.Type.Method;
                            method.Name = name.Replace("M:", "");
                            method.Parent = cls;
                            method.Save();
                            current = method;
                        }
                        else {
                            Property property = DataManager.Create<Property>(true);
                            property.Type = Model.Type.Property;
                            property.Name = name.Replace("P:", "").Replace("F:", "").Replace("E:", "");
                            property.Parent = cls;
                            property.Save();
                            current = property;
                        }

                        foreach(var details in member.ChildNodes.OfType<XmlElement>()) {
                            // Other child elements, such as summary, are title-cased and set as
                            // the matching property of the current entity, so summary becomes
                            // Summary. Seealso elements are handled in the second pass.
                            if(details.Name.Contains("param") == false && details.Name != "seealso") {
                                ClassTools.SetProperty(current,
                                        System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(details.Name.ToLower()), 
                                        details.InnerText.Trim());
                                current.Save();
                            }
                            else if(details.Name.Contains("param")) {
                                Parameter param = DataManager.Create<Parameter>(true);
                                param.Name = details.Attributes[0].InnerText;
                                param.Description = details.InnerText;
                                // Parameters attach to the latest method, even when the current
                                // member is a class or a property.
                                param.Method = method;
                                param.Save();
                            }
                        }
                    }
                }
            }

            // This list is read once, after all members are saved, and is reused for every root.
            var all = DataManager.GetWhere<Member>("typeId = 3 OR typeId = 4");

            foreach(var child in xml.Root.ChildNodes.OfType<XmlElement>()) {
                if(child.Name == "members") {
                    foreach(var member in child.ChildNodes.OfType<XmlElement>()) {
                        Member root = null;
                        var name = member.Attributes[0].InnerText;
                        List<Member> similarities = new List<Member>();

                        if(name.StartsWith("M") || name.StartsWith("P")) { 
                            // Both M: and P: names are looked up as Method entities. A name that
                            // is not found leaves root null, and the member is skipped.
                            root = DataManager.GetEntityWhere<Method>("name = '" + Escape(name.Replace("M:", "").Replace("P:", "")) + "'");
                        }

                        if(root != null) {
                            // Candidates are matched with StringTools.ContainsViceVersa on
                            // RawName, and the root itself is excluded by Id.
                            foreach(var similar in all.Where(m => StringTools.ContainsViceVersa(m.RawName, root.RawName) && m.Id != root.Id)) {
                                similarities.Add(similar);
                            }

                            foreach(var see in member.ChildNodes.OfType<XmlElement>()) {
                                if(see.Name == "seealso") {
                                    var child2 = DataManager.GetEntityWhere<Member>("name = '" + Escape(see.Attributes[0].InnerText.Replace("M:", "").Replace("P:", "").Replace("F:", "").Replace("E:", "")) + "'");

                                    if(child2 != null && !similarities.Contains(child2)) {
                                        similarities.Add(child2);
                                    }
                                }
                            }

                            foreach(var s in similarities) {
                                // The Id check also drops seealso targets that point back at the
                                // root, and the root is saved after each link it gains.
                                if(root.Id != s.Id) {
                                    root.SeeAlso.Add(s);
                                    root.Save();
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}

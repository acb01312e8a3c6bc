/*
 * Describes a persistent type for the search index. It stores the type's assembly and full name,
 * and builds one SearchProperty for each mapped column, reference and list. Create writes the
 * class row and then its properties. Reference and list properties copy their SQL type from the
 * matching property of a class already listed in the job's class settings, or fall back to INT.
 * GetClass finds a stored description by type and assembly, and GetPropertyInfo maps a stored
 * property back to the reflected member.
 */
using Valtevel.Core.Data;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Valtevel.Core.Search
{
    [DbTable(Name = "searchclasses")]
    public class SearchClass : PersistentObject
    {
        [DbColumn(IsPrimaryKey = true, IsGeneratedKey = true, ReadOnly = true)]
        public int Id { get; set; }

        [DbColumn]
        public string Name { get; set; }

        [DbColumn]
        public string TypeName { get; set; }

        [DbColumn]
        public string AssemblyName { get; set; }

        [DbList(MyField = "id", ToField = "searchClassId")]
        public List<SearchProperty> Properties { get; set; }

        /// <summary>
        /// Loads the assembly and resolves the type on every read, then takes the table name from
        /// the persistence metadata.
        /// </summary>
        public string SqlTableName => GetPersistentType(Assembly.Load(AssemblyName).GetType(TypeName)).DbTable.Name;

        public static SearchClass Create(Type type, SearchJob job)
        {
            DataManager Db = DataManager.GetInstance("PAN");

            SearchClass searchClass = Db.Create<SearchClass>(true);
            PersistentType t = GetPersistentType(type);

            searchClass.AssemblyName = type.Assembly.GetName().Name;
            searchClass.TypeName = type.FullName;
            searchClass.Name = type.Name;
            // The class is saved before its properties, which point back to it through
            // searchClassId.
            searchClass.Save(0);

            foreach (KeyValuePair<PropertyInfo, DbColumn> prop in t.DbColumns)
            {
                PropertyInfo info = prop.Key;
                DbColumn column = prop.Value;
                SearchProperty searchProperty = Db.Create<SearchProperty>(true);
                SqlType sType = Db.MapType2Sql(info.PropertyType);

                searchProperty.SearchClass = searchClass;
                // Uses the column's explicit name when one is set, otherwise the property name.
                searchProperty.Name = column.Name != null ? column.Name : info.Name;
                searchProperty.PanType = "DbColumn";
                searchProperty.SqlType = sType.Name;
                searchProperty.IsPrimaryKey = column.IsPrimaryKey;
                searchProperty.Save(0);

                searchClass.Properties.Add(searchProperty);
            }
            foreach (KeyValuePair<PropertyInfo, DbReference> reference in t.DbReferences)
            {
                PropertyInfo info = reference.Key;
                DbReference dbReference = reference.Value;
                SearchProperty searchProperty = Db.Create<SearchProperty>(true);


                SearchProperty sProp = null;
                SqlType sType = Db.MapType2Sql(info.PropertyType);

                searchProperty.SearchClass = searchClass;
                // For a reference, the property is named after the local foreign-key field
                // (MyField), not the C# property.
                searchProperty.Name = dbReference.MyField;
                searchProperty.PanType = "DbReference";
                searchProperty.RefField = dbReference.ToField;
                searchProperty.RefType = info.PropertyType.Name;
                searchProperty.IsPrimaryKey = dbReference.IsPrimaryKey;

                // Looks for the referenced class among the classes already added to the job,
                // comparing simple type names exactly and field names without regard to case. The
                // break only leaves the inner loop, so if several classes match, the last one
                // wins. If the referenced class was added after this one, no match is found.
                foreach (SearchClass sClass in job.ClassSettings.Select(cs => cs.SearchClass))
                {
                    if (sClass.Name == searchProperty.RefType)
                    {
                        foreach (SearchProperty prop in sClass.Properties)
                        {
                            if (prop.Name.ToLower() == searchProperty.RefField.ToLower())
                            {
                                sProp = prop;
                                break;
                            }
                        }
                    }
                }
                // On a match the foreign key takes the referenced column's SQL type, for example
                // its key column's type. With no match it defaults to INT.
                if (sProp != null)
                {
                    searchProperty.SqlType = sProp.SqlType;
                }
                else
                {
                    searchProperty.PanType = "DbReference";
                    searchProperty.SqlType = "INT";
                }

                searchProperty.Save(0);

                searchClass.Properties.Add(searchProperty);
            }
            foreach (KeyValuePair<PropertyInfo, DbList> dbList in t.DbLists)
            {
                PropertyInfo info = dbList.Key;
                DbList dbRef = dbList.Value;
                SearchProperty searchProperty = Db.Create<SearchProperty>(true);

                SearchProperty sProp = null;
                SqlType sType = Db.MapType2Sql(info.PropertyType);

                searchProperty.SearchClass = searchClass;
                searchProperty.Name = dbRef.MyField;
                searchProperty.PanType = "DbList";
                searchProperty.RefField = dbRef.ToField;
                // The element type of the list becomes RefType, so List<SearchKey> gives
                // "SearchKey". A non-generic property type would throw here.
                searchProperty.RefType = info.PropertyType.GetGenericArguments()[0].Name;

                foreach (SearchClass sClass in job.ClassSettings.Select(cs => cs.SearchClass))
                {
                    if (sClass.Name == searchProperty.RefType)
                    {
                        foreach (SearchProperty prop in sClass.Properties)
                        {
                            if (prop.Name.ToLower() == searchProperty.RefField.ToLower())
                            {
                                sProp = prop;
                                break;
                            }
                        }
                    }
                }
                if (sProp != null)
                {
                    searchProperty.SqlType = sProp.SqlType;
                }
                else
                {
                    searchProperty.PanType = "DbList";
                    searchProperty.SqlType = "INT";
                }

                searchProperty.Save(0);

                searchClass.Properties.Add(searchProperty);
            }

            return searchClass;
        }

        public static SearchClass GetClass(string assembly, Type type)
        {
            // Single quotes are doubled so names stay valid inside the literal, and a null name
            // becomes an empty string.
            return DataManager.GetInstance("PAN").GetEntityWhere<SearchClass>("typeName = '" + (type.FullName ?? "").Replace("'", "''") + "' AND assemblyName = '" + (assembly ?? "").Replace("'", "''") + "'");
        }

        /// <summary>
        /// Reverses Create: the stored PanType picks which mapping table is scanned. Columns match
        /// by property or column name, references by MyField and type name, and lists by both
        /// fields and element type. The result is null when nothing matches or PanType is
        /// unrecognised.
        /// </summary>
        public PropertyInfo GetPropertyInfo(SearchProperty prop)
        {
            PropertyInfo res = null;
            Type type = Assembly.Load(AssemblyName).GetType(TypeName);
            PersistentType t = GetPersistentType(Assembly.Load(AssemblyName).GetType(TypeName));
            if (prop.PanType == "DbColumn")
            {
                foreach (KeyValuePair<PropertyInfo, DbColumn> colData in t.DbColumns)
                {
                    if (colData.Key.Name == prop.Name || colData.Value.Name == prop.Name)
                    {
                        res = colData.Key;
                        break;
                    }
                }
            }
            else if (prop.PanType == "DbReference")
            {
                foreach (KeyValuePair<PropertyInfo, DbReference> refData in t.DbReferences)
                {

                    if (refData.Value.MyField == prop.Name && refData.Key.PropertyType.Name == prop.RefType)
                    {
                        res = refData.Key;
                        break;
                    }
                }
            }
            else if (prop.PanType == "DbList")
            {
                foreach (KeyValuePair<PropertyInfo, DbList> listData in t.DbLists)
                {
                    DbList dbList = listData.Value;
                    if (dbList.MyField == prop.Name && dbList.ToField == prop.RefField && ClassTools.GetGenericType(listData.Key.PropertyType).Name == prop.RefType)
                    {
                        res = listData.Key;
                        break;
                    }
                }
            }
            return res;
        }
    }
}

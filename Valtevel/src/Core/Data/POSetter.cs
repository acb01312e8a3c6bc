/*
 * Generates a POSetter subclass at runtime for each persistent type. Its Set copies one DataRow's
 * columns into an object's properties and into its PersistentValues. BuildType defines the
 * subclass in a single shared dynamic module and has BuildSetMethod emit the IL for Set.
 * Properties without a public setter are written through PropertyInfo fields, which are filled
 * once the type exists. Each raw value passes through Transform for the property and
 * ValueTransform for the stored copy.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Threading;
using MySql.Data.Types;
using Valtevel.Extensions;
using Valtevel.Tools.Json;

namespace Valtevel.Core.Data {
    public abstract class POSetter {
        public abstract void Set(PersistentObject obj, DataRow row, string prefix);

        public static AppDomain Domain { get; set; }
        public static AssemblyName AssemblyName { get; set; }
        public static AssemblyBuilder AssemblyBuilder { get; set; }
        public static ModuleBuilder ModuleBuilder { get; set; }

        /// <summary>
        /// Runs once and creates the dynamic assembly and module, with symbol info, that hold every
        /// generated setter type.
        /// </summary>
        static POSetter() {
            Domain = Thread.GetDomain();
            AssemblyName = new AssemblyName { Name = "Valtevel.PE" };
            AssemblyBuilder = Domain.DefineDynamicAssembly(AssemblyName, AssemblyBuilderAccess.RunAndSave);
            ModuleBuilder = AssemblyBuilder.DefineDynamicModule("Valtevel.PE", "Valtevel.PE.dll", true);
        }

        /// <summary>
        /// Appended to each generated type name so names stay distinct when classes share a short
        /// name or a class is built again.
        /// </summary>
        public static int Counter { get; set; } = 0;

        /// <summary>
        /// Prepares the value kept in PersistentValues. Unlike Transform, a database null stays
        /// DBNull, and any other value is returned unchanged whatever castValue is. Dates are
        /// handled as in Transform.
        /// </summary>
        public static object ValueTransform(object value, Type type, bool castValue) {
            object retVal;
            if (value is DBNull) {
                retVal = value;
            } else if (value is MySqlDateTime) {
                if (type == typeof(MySqlDateTime)) {
                    retVal = value;
                } else if (type == typeof(DateTime?)) {
                    try {
                        retVal = ((value == null) || !((MySqlDateTime)value).IsValidDateTime || ((MySqlDateTime)value).IsNull) ? (DateTime?)null : ((MySqlDateTime)value).GetDateTime();
                    } catch (Exception) {
                        retVal = null;
                    }
                } else if (value is MySqlDateTime && type == typeof(DateTime)) {
                    try {
                        retVal = ((value == null) || !((MySqlDateTime)value).IsValidDateTime || ((MySqlDateTime)value).IsNull) ? DateTime.MinValue : ((MySqlDateTime)value).GetDateTime();
                    } catch (Exception) {
                        retVal = DateTime.MinValue;
                    }
                } else {
                    throw new PanException("Unable to init DateTime!");
                }
            } else if (type == typeof(JsonObject)) {
                retVal = JsonObject.ToJsonObject((string)value);
            } else {
                if (!castValue) {
                    retVal = value;
                } else {
                    retVal = value;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Converts a raw row value into what the property takes. DBNull becomes null. A
        /// MySqlDateTime that is not a valid date, or that fails to convert, becomes null for
        /// DateTime? and DateTime.MinValue for DateTime; any other target type throws. With
        /// castValue set, a boxed long 5 for an int? property becomes a boxed int 5.
        /// </summary>
        public static object Transform(object value, Type type, bool castValue) {
            object retVal;
            if (value is DBNull) {
                retVal = null;
            } else if (value is MySqlDateTime) {
                if (type == typeof(MySqlDateTime)) {
                    retVal = value;
                } else if (type == typeof(DateTime?)) {
                    try {
                        retVal = ((value == null) || !((MySqlDateTime)value).IsValidDateTime || ((MySqlDateTime)value).IsNull) ? (DateTime?)null : ((MySqlDateTime)value).GetDateTime();
                    } catch (Exception) {
                        retVal = null;
                    }
                } else if (value is MySqlDateTime && type == typeof(DateTime)) {
                    try {
                        retVal = ((value == null) || !((MySqlDateTime)value).IsValidDateTime || ((MySqlDateTime)value).IsNull) ? DateTime.MinValue : ((MySqlDateTime)value).GetDateTime();
                    } catch (Exception) {
                        retVal = DateTime.MinValue;
                    }
                } else {
                    throw new PanException("Unable to init DateTime!");
                }
            } else if (type == typeof(JsonObject)) {
                retVal = JsonObject.ToJsonObject((string)value);
            } else {
                if (castValue) {
                    var t = Nullable.GetUnderlyingType(type) ?? type;
                    retVal = value == null ? null : Convert.ChangeType(value, t);
                } else {
                    retVal = value;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Searches public and non-public instance properties up the base chain. If no type has the
        /// property, the recursion reaches a null type and throws instead of returning null.
        /// </summary>
        public static PropertyInfo GetInfo(Type t, string name) {
            return t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance) ?? GetInfo(t.BaseType, name);
        }

        /// <summary>
        /// Emits the body of Set, whose arguments are the setter, the object, the row and the
        /// column prefix. Local 0 holds the object cast to t, and local 1 holds the raw value of
        /// the current column. Returns the actions that fill the defined PropertyInfo fields on the
        /// created instance.
        /// </summary>
        public static List<Action<POSetter>> BuildSetMethod(DataManager dm, TypeBuilder tb, ILGenerator il, PersistentType pt, Type t) {

            var idx = 0;
            var doLog = false;
            MethodInfo writeLine = typeof(Debug).GetMethods(BindingFlags.Public | BindingFlags.Static).First(m => m.Name == "WriteLine" && m.GetParameters().Count() == 1 && m.GetParameters()[0].ParameterType == typeof(string));


            var localStoreType = il.DeclareLocal(t);
            localStoreType.SetLocalSymInfo(t.Name.FirstCharToLower());
            var localStoreObject = il.DeclareLocal(typeof(object));
            localStoreObject.SetLocalSymInfo("objStore");

            // The cast throws when the object passed in is not a t.
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Castclass, t);
            il.Emit(OpCodes.Stloc_0);

            if (doLog) {
                il.Emit(OpCodes.Ldstr, t.FullName);
                il.Emit(OpCodes.Call, writeLine);
            }
            var lazyIl = new List<Action<POSetter>>();

            foreach (var info2 in pt.GetDbColumns(t, dm)) {

                PropertyInfo propertyInfo = info2.Key;
                DbColumn col = info2.Value;
                // Only a public setter is used; otherwise the value is written through
                // PropertyInfo.SetValue.
                MethodInfo pi = propertyInfo.GetSetMethod(false);
                var columnName = col.Name ?? propertyInfo.Name;
                if (doLog) {
                    il.Emit(OpCodes.Ldstr, propertyInfo.Name);
                    il.Emit(OpCodes.Call, writeLine);
                }
                // The field is pushed first because it must lie below the object and the value
                // when SetValue is called. A field cannot be given a value while its type is being
                // built, so a returned action stores it later. idx keeps the field names distinct.
                if (pi == null) {
                    var t1 = t;
                    var fdName = string.Format("_propertyInfo_Set{0}", idx++);
                    var fd = tb.DefineField(fdName, typeof(PropertyInfo), FieldAttributes.Public);
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldfld, fd);
                    lazyIl.Add(po => po.GetType().GetField(fdName).SetValue(po, GetInfo(t1, propertyInfo.Name)));
                }
                // Reads row[prefix + columnName], so with prefix "o_" and column Id the value
                // comes from o_Id.
                il.Emit(OpCodes.Ldarg_2);
                il.Emit(OpCodes.Ldarg_3);
                il.Emit(OpCodes.Ldstr, columnName);
                il.Emit(OpCodes.Call, typeof(string).GetMethod("Concat", new[] { typeof(string), typeof(string) }));
                il.Emit(OpCodes.Callvirt, typeof(DataRow).GetMethod("get_Item", new[] { typeof(string) }));
                il.Emit(OpCodes.Stloc_1);
                // For an indexed or primary key column, the object's data manager gets t, the
                // column name, the raw value and the object through CacheRelation; the result is
                // discarded.
                if (col.Indexed || col.IsPrimaryKey) {
                    il.Emit(OpCodes.Ldloc_0);
                    il.Emit(OpCodes.Callvirt, typeof(PersistentObject).GetProperty("DataManager").GetGetMethod());
                    il.Load(t);
                    il.Emit(OpCodes.Ldstr, columnName);
                    il.Emit(OpCodes.Ldloc_1);
                    il.Emit(OpCodes.Ldloc_0);
                    il.Emit(OpCodes.Callvirt, typeof(DataManager).GetMethod("CacheRelation", new[] { typeof(Type), typeof(string), typeof(object), typeof(IPersistent) }));
                    il.Emit(OpCodes.Pop);
                }
                il.Emit(OpCodes.Ldloc_0);
                il.Emit(OpCodes.Ldloc_1);
                il.Load(propertyInfo.PropertyType);
                il.Emit(col.CastValue ? OpCodes.Ldc_I4_1 : OpCodes.Ldc_I4_0);
                il.Emit(OpCodes.Call, typeof(POSetter).GetMethod("Transform"));
                // A value type with exactly one Convert method that takes object and returns that
                // type goes through it. An int property therefore uses Convert.ToInt32 and accepts
                // a long from the row, with null giving 0.
                if (pi != null) {
                    if (propertyInfo.PropertyType.IsValueType) {
                        var cast = typeof(Convert).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name.StartsWith("To") && m.ReturnType == propertyInfo.PropertyType && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(object)).ToArray();
                        if (cast.Length == 1) {
                            il.Emit(OpCodes.Call, cast[0]);
                        } else {
                            // Nullable and other value types without a unique converter are
                            // unboxed directly, so the boxed type must match exactly. A null
                            // value yields the default of the property type.
                            var notNull = il.DefineLabel();
                            var unboxed = il.DefineLabel();
                            // Dup keeps the value for the unbox branch while the copy is tested
                            // for null.
                            il.Emit(OpCodes.Dup);
                            il.Emit(OpCodes.Brtrue, notNull);
                            il.Emit(OpCodes.Pop);
                            // A zeroed local gives the default of the property type; for a
                            // Nullable that default is null.
                            var localDefault = il.DeclareLocal(propertyInfo.PropertyType);
                            il.Emit(OpCodes.Ldloca, localDefault);
                            il.Emit(OpCodes.Initobj, propertyInfo.PropertyType);
                            il.Emit(OpCodes.Ldloc, localDefault);
                            il.Emit(OpCodes.Br, unboxed);
                            il.MarkLabel(notNull);
                            il.Emit(OpCodes.Unbox_Any, propertyInfo.PropertyType);
                            il.MarkLabel(unboxed);
                        }
                    } else {
                        // Null passes the cast unchanged.
                        il.Emit(OpCodes.Castclass, propertyInfo.PropertyType);
                    }
                    il.Emit(OpCodes.Callvirt, pi);
                } else {
                    il.Emit(OpCodes.Callvirt, typeof(PropertyInfo).GetMethod("SetValue", new[] { typeof(object), typeof(object) }));
                }

                // Stores ValueTransform of the raw value under the unprefixed column name. A
                // database null is therefore kept as DBNull here, while the property gets null or
                // a default.
                il.Emit(OpCodes.Ldloc_0);
                il.Emit(OpCodes.Callvirt, typeof(PersistentObject).GetProperty("PersistentValues").GetGetMethod());
                il.Emit(OpCodes.Ldstr, columnName);
                il.Emit(OpCodes.Ldloc_1);
                il.Load(propertyInfo.PropertyType);
                il.Emit(col.CastValue ? OpCodes.Ldc_I4_1 : OpCodes.Ldc_I4_0);
                il.Emit(OpCodes.Call, typeof(POSetter).GetMethod("ValueTransform"));
                il.Emit(OpCodes.Callvirt, typeof(Dictionary<string, object>).GetMethod("set_Item", new[] { typeof(string), typeof(object) }));
            }
            il.Emit(OpCodes.Ret);
            return lazyIl;
        }

        /// <summary>
        /// Defines a public subclass named POSetter_{type name}_{counter}, emits Set and binds it
        /// to POSetter.Set through an explicit override. It then creates the type and one instance.
        /// The actions must run before the instance is returned, because until then each
        /// PropertyInfo field that Set reads is null. Each call builds a new type.
        /// </summary>
        public static POSetter BuildType(DataManager dm, PersistentType pt, Type t) {
            var dynMod = ModuleBuilder;
            var tb = dynMod.DefineType(string.Format("POSetter_{0}_{1}", t.Name, Counter++), TypeAttributes.Public, typeof(POSetter));
            var lazyIl = new List<Action<POSetter>>();
            var pmi = typeof(POSetter).GetMethod("Set");

            var mb = tb.DefineMethod("Set", MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.VtableLayoutMask | MethodAttributes.Public, CallingConventions.HasThis, typeof(void), new[] { typeof(PersistentObject), typeof(DataRow), typeof(string) });
            lazyIl.AddRange(BuildSetMethod(dm, tb, mb.GetILGenerator(), pt, t));
            tb.DefineMethodOverride(mb, pmi);
            var po = (POSetter)(tb.CreateType().CreateInstance());
            foreach (var aic in lazyIl) {
                aic(po);
            }
            return po;
        }
    }
}

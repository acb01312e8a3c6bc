using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using Valtevel.Tools;

namespace Valtevel
{
	/// <summary>
	/// The static helpers of ClassTools, StringTools, DateTools, GraphicTools and ImageTools in
	/// the extension-method form the code calls them in. In namespace Valtevel, so all code in
	/// Valtevel.* sees them without a using directive.
	/// </summary>
	public static class ToolsExtensions
	{
		public static string GetCSharpName(this Type type, bool addNamespace = false) => ClassTools.GetCSharpName(type, addNamespace);
		public static bool IsInstanceOf(this Type objType, Type t) => ClassTools.IsInstanceOf(objType, t);
		public static bool IsInstanceOf(this object instance, Type t) => ClassTools.IsInstanceOf(instance, t);
		public static object Resolve(this object obj, string propertyName) => ClassTools.Resolve(obj, propertyName);
		public static void SetProperty(this object obj, string propertyName, object value) => ClassTools.SetProperty(obj, propertyName, value);
		public static object InvokeMethod(this object obj, string method, params object[] parameters) => ClassTools.InvokeMethod(obj, method, parameters);
		public static List<PropertyInfo> GetAllProperties(this object obj) => ClassTools.GetAllProperties(obj);
		public static List<MethodInfo> GetAllMethods(this object obj) => ClassTools.GetAllMethods(obj);
		public static PropertyInfo ResolveProperty(this Type type, string propertyName) => ClassTools.ResolveProperty(type, propertyName);
		public static object NewInstance(this Type t, params object[] p) => ClassTools.NewInstance(t, p);
		public static Type GetGenericType(this Type t, int index) => ClassTools.GetGenericType(t, index);
		public static object InvokeStaticMethod(this Type t, string method, params object[] parameters) => ClassTools.InvokeStaticMethod(t, method, parameters);
		public static object GenericInvoke(this object obj, string method, Type genericType, params object[] parameters) => ClassTools.GenericInvoke(obj, method, genericType, parameters);
		public static void InvokeEvents(this object obj, string eventName, params object[] eventParams) => Valtevel.Core.Tools.ClassTools.InvokeEvents(obj, eventName, eventParams);
		public static MemberInfo GetMember<T>(this System.Linq.Expressions.Expression<Func<T, object>> ex) => ClassTools.GetMember(ex);

		public static bool IsDecimal(this string str) => StringTools.IsDecimal(str);
		public static string[] SplitFirst(this string str, char separator) => StringTools.SplitFirst(str, separator);
		public static string[] SplitLast(this string str, char separator) => StringTools.SplitLast(str, separator);
		public static bool ContainsViceVersa(this string first, string second) => StringTools.ContainsViceVersa(first, second);
		public static decimal? TryParseDecimal(this string str) => StringTools.TryParseDecimal(str);

		public static string Join<T>(this IEnumerable<T> items, string separator) => string.Join(separator, items);

		public static DateTime FirstDateOfMonth(this DateTime date) => DateTools.FirstDateOfMonth(date);

		public static string ToHex(this Color c) => GraphicTools.ToHex(c);
		public static Color FromHex(this string hex) => GraphicTools.FromHex(hex);
		public static Color GetAvgColor(this Image img) => ImageTools.GetAvgColor(img);
		public static Icon ImageToIcon(this Image image, bool disposeSource = false) => ImageTools.ImageToIcon(image, disposeSource);
		public static string GetDataURL(this Image image, bool dispose = false) => ImageTools.GetDataURL(image, dispose);
	}
}

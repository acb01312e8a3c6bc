/*
 * Converts .NET objects to and from a JSON tree by reflection, and represents one JSON object that
 * keeps its own whitespace. Parse reads the braces, the surrounding whitespace and the
 * comma-separated nodes into Parts, and Build writes them back in the same order, so parsed text
 * reproduces unchanged. Serialize picks a node kind from the runtime type and tags composite
 * values with "$type". Deserialize reads that tag back to create the instance, and uses
 * JsonProperty attributes to choose which properties to fill. The indexer, CreateNode and
 * RemoveNode keep Parts in the whitespace, node, comma pattern that Parse produces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using Valtevel.Tools.Syntax;

namespace Valtevel.Tools.Json
{
	public class JsonObject : JsonBase, IEnumerable
	{
		/// <summary>
		/// Dispatch is by runtime type: null, then bool, then numbers as judged by
		/// ClassTools.IsNumber, then strings, DateTime, byte arrays, Guid, Type and enums. A
		/// collection becomes an object holding "$type" and a "$values" array, and any other object
		/// becomes "$type" plus its JsonProperty-marked properties, each serialized recursively.
		/// </summary>
		public static JsonBase Serialize(object obj, JsonObject.Context context = null)
		{
			JsonBase jb;
			// This stays null only when obj is null, and that case never reaches the branches that
			// read it.
			Type typeOfObj = obj?.GetType();
			switch (obj)
			{
				case null:
					jb = new JsonNull();
					break;
				case bool val_boolean:
					jb = new JsonBool(val_boolean);
					break;
				default:
					if (ClassTools.IsNumber(obj))
					{
						jb = new JsonNumber(obj);
					}
					else
					{
						switch (obj)
						{
							case string val_string:
								jb = new JsonString(val_string);
								break;
							case DateTime val_datetime:
								jb = (JsonBase)val_datetime;
								break;
							case byte[] val_byte_array:
								// Byte arrays are stored as Base64 text, and Deserialize turns
								// them back only when it is asked for byte[].
								jb = (JsonBase)Convert.ToBase64String(val_byte_array);
								break;
							case Guid val_guid:
								jb = (JsonBase)val_guid.ToString();
								break;
							case Type val_type:
								jb = (JsonBase)(new CSharpType(val_type).TypeString);
								break;
							case Enum val_enum:
								// An enum is stored as its numeric value, so a member whose value
								// is 3 becomes the number 3. Enum.ToObject restores it when the
								// target type is that enum.
								jb = new JsonNumber(Convert.ToInt64(val_enum));
								break;
							default:
								if (typeOfObj.IsGenericType && typeOfObj.GetGenericTypeDefinition() == typeof(Dictionary<,>))
								{
									jb = null;
								}
								else if (obj is IEnumerable enumerable)
								{
									// Strings also implement IEnumerable, but the string case
									// above matches them first, so they never take this collection
									// form.
									JsonObject jo = new JsonObject();
									jo["$type"] = new CSharpType(typeOfObj).TypeString;
									JsonArray ja = new JsonArray();
									jo["$values"] = ja;
									foreach (object item in enumerable)
									{
										// JsonArray.New as the index appends the item, and each
										// item goes back through the full type dispatch.
										ja[JsonArray.New] = Serialize(item, context);
									}
									jb = jo;
								}
								else
								{
									JsonObject jo = new JsonObject();
									jo["$type"] = new CSharpType(typeOfObj).TypeString;
									// Only instance properties that carry JsonProperty are
									// written, public or not. Fields are never written.
									IEnumerable<PropertyInfo> jsonProperties = typeOfObj
										.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
										.Where(p => p.GetCustomAttributes(typeof(JsonProperty), false).Any());
									foreach (PropertyInfo pi in jsonProperties)
									{
										jo[pi.Name] = Serialize(pi.GetValue(obj), context);
									}
									jb = jo;
								}
								break;
						}
					}
					break;
			}
			return jb;
		}

		public static object Deserialize(JsonBase jb, JsonObject.Context context = null, Type targetType = null)
		{
			object ob;
			switch (jb)
			{
				case JsonObject jo:
					// An object node must carry "$type". A resolved type that cannot be assigned
					// to targetType fails here with InvalidCastException, before anything is
					// created.
					Type typeOfObj = new CSharpType((string)jo["$type"]).Type;
					if (targetType != null && !targetType.IsAssignableFrom(typeOfObj))
						throw new InvalidCastException($"{typeOfObj} is no {targetType}");
					// Activator.CreateInstance(Type) needs a public parameterless constructor on
					// the resolved type.
					object obj = Activator.CreateInstance(typeOfObj);
					if (jo["$values"].Exists)
					{
						// The element type is the first generic argument, and items go through the
						// type's public Add method. For List<int>, for example, each number is
						// converted to Int32 by the number branch below.
						Type type = typeOfObj.GetGenericArguments()[0];
						MethodInfo addMI = typeOfObj.GetMethod("Add");
						foreach (JsonBase _jb in jo["$values"])
						{
							addMI.Invoke(obj, new object[] { Deserialize(_jb, context, type) });
						}
					}
					else
					{
						IEnumerable<PropertyInfo> jsonProperties = typeOfObj
							.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
							.Where(p => p.GetCustomAttributes(typeof(JsonProperty), false).Any());
						foreach (PropertyInfo pi in jsonProperties)
						{
							// Properties that are absent from the JSON keep whatever value the
							// constructor gave them.
							if (jo[pi.Name].Exists)
							{
								pi.SetValue(obj, Deserialize(jo[pi.Name], context, pi.PropertyType));
							}
						}
					}
					ob = obj;
					break;
				case JsonNull jsonNull:
					ob = null;
					break;
				case JsonBool jsonBool:
					ob = targetType != null && typeof(System.IConvertible).IsAssignableFrom(targetType) ? Convert.ChangeType(jsonBool.Value, targetType) : jsonBool.Value;
					break;
				case JsonNumber jsonNumber:
					// Nullable targets are unwrapped first, so an int? target converts the number
					// to Int32.
					Type numType = targetType != null ? (Nullable.GetUnderlyingType(targetType) ?? targetType) : null;
					if (numType != null && typeof(Enum).IsAssignableFrom(numType))
					{
						// The stored number is cast to long before Enum.ToObject, so a value of 2
						// maps to the enum member with value 2.
						ob = Enum.ToObject(numType, (long)jsonNumber.Number);
					}
					else
					{
						ob = numType != null && typeof(IConvertible).IsAssignableFrom(numType) ? Convert.ChangeType(jsonNumber.Number, numType) : jsonNumber.Number;
					}
					break;
				case JsonString jsonString:
					// DateTime also matches its nullable form. The byte[], Guid and Type checks
					// below match only the exact type, and anything else is returned as the plain
					// string.
					if (targetType != null && (targetType == typeof(DateTime) || Nullable.GetUnderlyingType(targetType) == typeof(DateTime)))
					{
						ob = DateTime.Parse(jsonString.Value);
					}
					else if (targetType == typeof(byte[]))
					{
						ob = Convert.FromBase64String(jsonString.Value);
					}
					else if (targetType == typeof(Guid))
					{
						ob = Guid.Parse(jsonString.Value);
					}
					else if (targetType == typeof(Type))
					{
						ob = new CSharpType(jsonString.Value).Type;
					}
					else
					{
						ob = jsonString.Value;
					}
					break;
				// Any other node kind, such as an array at this level, yields null.
				default:
					ob = null;
					break;
			}
			return ob;
		}

		/// <summary>
		/// Null input returns null. Parse failures do not throw: they return an object holding
		/// "Error", "Exception" and the original "value".
		/// </summary>
		public static JsonObject ToJsonObject(string value)
		{
			JsonObject result = null;

			try
			{
				if (value != null)
				{
					result = new JsonObject(value);
				}
			}
			catch (Exception e)
			{
				JsonObject jo = new JsonObject();
				jo["Error"] = "JsonObject.ToJsonObject";
				jo["Exception"] = e.ToString();
				jo["value"] = value;

				result = jo;
			}

			return result;
		}

		public override object Underlying => Mapping;

		/// <summary>
		/// The four whitespace properties sit before '{', after '{', before '}' and after '}'.
		/// Keeping them lets Build reproduce the parsed text exactly.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace1 { get; set; } = new JsonWhiteSpace();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FixedChar Start { get; set; } = CurlyBracketsStartFC;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpaceIn1 { get; set; } = new JsonWhiteSpace();

		/// <summary>
		/// Parsed order is whitespace, node, then for each comma the comma itself, whitespace and a
		/// node. Only the JsonNode entries count as members.
		/// </summary>
		public List<ISymbol> Parts { get; set; } = new List<ISymbol>();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpaceIn2 { get; set; } = new JsonWhiteSpace();

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public FixedChar End { get; set; } = CurlyBracketsEndFC;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public JsonWhiteSpace WhiteSpace2 { get; set; } = new JsonWhiteSpace();

		public JsonObject() { }

		public JsonObject(BufferedReader sr) : this() => Parse(sr);

		public JsonObject(System.Collections.IDictionary dict) : this()
		{
			foreach (System.Collections.DictionaryEntry entry in dict)
			{
				CreateNode(entry.Key.ToString()).JsonValue = ToJsonBase(entry.Value);
			}
		}

		public JsonObject(string jsonString) : this() => this.JsonString = jsonString;

		/// <summary>
		/// This constructor does not chain to this(), but the property initializers still run.
		/// WebClient downloads the body synchronously.
		/// </summary>
		public JsonObject(System.Uri uri)
		{
			using (System.Net.WebClient wc = new System.Net.WebClient())
			{
				this.JsonString = wc.DownloadString(uri);
			}
		}

		/// <summary>
		/// The walk follows the same order as Build, advancing pos past each piece. Parts that are
		/// not JsonBase, such as commas, are built into a string to measure them.
		/// </summary>
		public override List<TextRange> CreateTextRanges(ref int pos)
		{
			List<TextRange> textRanges = new List<TextRange>();
			textRanges.AddRange(WhiteSpace1.CreateTextRanges(ref pos));
			textRanges.Add(new TextRange(ref pos, Start.ToString()));
			textRanges.AddRange(WhiteSpaceIn1.CreateTextRanges(ref pos));
			foreach (ISymbol val in Parts)
			{
				JsonBase jb = val as JsonBase;
				if (jb != null)
				{
					textRanges.AddRange(jb.CreateTextRanges(ref pos));
				}
				else
				{
					using (System.IO.StringWriter sw = new System.IO.StringWriter())
					{
						val.Build(sw);
						textRanges.Add(new TextRange(ref pos, sw.ToString()));
					}
				}
			}
			textRanges.AddRange(WhiteSpaceIn2.CreateTextRanges(ref pos));
			textRanges.Add(new TextRange(ref pos, End.ToString()));
			textRanges.AddRange(WhiteSpace2.CreateTextRanges(ref pos));
			return textRanges;
		}

		public override void Build(System.IO.TextWriter sw)
		{
			WhiteSpace1.Build(sw);
			Start.Build(sw);
			WhiteSpaceIn1.Build(sw);
			foreach (ISymbol part in Parts)
			{
				part.Build(sw);
			}
			WhiteSpaceIn2.Build(sw);
			End.Build(sw);
			WhiteSpace2.Build(sw);
		}

		public override void Parse(BufferedReader sr)
		{
			WhiteSpace1.Parse(sr);
			Start.Parse(sr);
			WhiteSpaceIn1.Parse(sr);
			// For "{}" Parts stays empty. Otherwise each comma introduces one more
			// whitespace-and-node pair.
			if (sr.ExpectPeek() != JsonBase.CurlyBracketsEndChar)
			{
				Parts.Add(new JsonWhiteSpace(sr));
				Parts.Add(new JsonNode(sr));
				while (sr.ExpectPeek() == JsonBase.CommaChar)
				{
					Parts.Add(JsonBase.CommaFC);
					// The shared CommaFC instance is stored instead of a parsed comma, so the
					// reader is moved past the comma by hand.
					sr.Position++;
					Parts.Add(new JsonWhiteSpace(sr));
					Parts.Add(new JsonNode(sr));
				}
			}
			WhiteSpaceIn2.Parse(sr);
			End.Parse(sr);
			WhiteSpace2.Parse(sr);
		}

		/// <summary>
		/// Removes the first node with the key, together with one adjoining comma: the one before
		/// it if there is one, otherwise the next one. For [ws, A, ",", ws, B], removing B drops
		/// the comma, then the whitespace between A and B, then B, leaving [ws, A].
		/// </summary>
		public void RemoveNode(string key)
		{
			JsonNode jn = BaseElements.FirstOrDefault(elem => elem?.Key.Equals(key) ?? false);
			if (jn != null)
			{
				if (Parts.Count > 1)
				{
					int lastCommaIndex = -1;
					JsonNode prevJn = null;
					int index = 0;
					bool found = false;
					foreach (ISymbol sym in Parts)
					{
						FixedChar fc = sym as FixedChar;
						if (fc != null && fc.Value == CommaChar)
						{
							lastCommaIndex = index;
							if (found)
							{
								break;
							}
						}
						JsonBase _jb = sym as JsonBase;
						if (_jb != null && _jb == jn)
						{
							found = true;
							if (lastCommaIndex != -1)
							{
								break;
							}
						}
						JsonNode _jn = sym as JsonNode;
						if (_jn != null)
						{
							if (!found)
							{
								prevJn = _jn;
							}
						}
						index++;
					}
					if (lastCommaIndex != -1)
					{
						Parts.RemoveAt(lastCommaIndex);
					}
					if (prevJn != null && found)
					{
						RemoveWhiteSpacesBetweenNodes(prevJn, jn);
					}
				}
				Parts.Remove(jn);
			}
		}

		/// <summary>
		/// Collects the indexes of JsonWhiteSpace parts from firstNode up to secondNode, then
		/// removes them. RemoveNode calls this after the comma between the two nodes is gone.
		/// </summary>
		private void RemoveWhiteSpacesBetweenNodes(JsonNode firstNode, JsonNode secondNode)
		{
			int firstIndex = Parts.IndexOf(firstNode);
			int secondIndex = Parts.IndexOf(secondNode);
			List<int> whitespacesIndexes = new List<int>();
			if (firstIndex != -1 && secondIndex != -1)
			{
				for (int i = firstIndex; i < secondIndex; i++)
				{
					if (Parts.ElementAt(i) is JsonWhiteSpace)
					{
						whitespacesIndexes.Add(i);
					}
				}
				foreach (int index in whitespacesIndexes)
				{
					Parts.RemoveAt(index);
				}
			}
		}

		/// <summary>
		/// A comma is added only when the last part is a node, so the first member of an empty
		/// object gets none.
		/// </summary>
		public JsonNode CreateNode(string key)
		{
			ISymbol lastToken = Parts.LastOrDefault();
			if (lastToken is JsonNode)
			{
				Parts.Add(JsonBase.CommaFC);
			}
			Parts.Add(new JsonWhiteSpace());
			JsonNode ret = new JsonNode(key);
			Parts.Add(ret);
			return ret;
		}

		public override JsonBase this[string key]
		{
			get
			{
				// A missing key returns a JsonLateSet tied to this object and key rather than
				// null. The setter updates an existing node or appends a new one, and stores null
				// as JsonNull.
				return BaseElements.FirstOrDefault(n => n.Key == key)?.JsonValue ?? ((JsonBase)new JsonLateSet(this, key));
			}
			set
			{
				(BaseElements.FirstOrDefault(n => n.Key == key) ?? CreateNode(key)).JsonValue = value ?? new JsonNull();
			}
		}

		public override System.Collections.Generic.IEnumerable<string> SubKeys
		{
			get
			{
				return BaseElements.Select(n => n.Key);
			}
		}

		/// <summary>
		/// The Base64 text is the UTF-8 encoding of JsonString.
		/// </summary>
		public string Base64
		{
			get => Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(this.JsonString));
			set => this.JsonString = System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(value));
		}

		public IEnumerable<JsonNode> BaseElements => Parts.OfType<JsonNode>();

		public IEnumerable<object> Elements => BaseElements.Select(p => p.Underlying).ToList();

		/// <summary>
		/// ToDictionary throws ArgumentException if two nodes share a key, and so do Underlying and
		/// enumeration, which both read Mapping.
		/// </summary>
		public Dictionary<String, Object> Mapping => BaseElements.ToDictionary(b => b.Key, b => b.Underlying);

		public override IEnumerator GetEnumerator() => Mapping.GetEnumerator();

		/// <summary>
		/// The value is copied by building it to text and parsing it again, so the new object
		/// shares no nodes with this one.
		/// </summary>
		public override JsonObject CreateObject(string key)
		{
			JsonObject jo = new JsonObject();
			jo[key] = JsonBase.ParseFromString(this[key].Build());
			return jo;
		}

		public override bool Exists => true;

		public override int GetHashCode()
		{
			// Members are hashed in key order, so their order in the text does not matter. A
			// single node with hash h gives 13*7+h = 91+h.
			int hash = 13;
			foreach (JsonNode jn in BaseElements.OrderBy(e => e.Key))
			{
				hash = (hash * 7) + jn.GetHashCode();
			}
			return hash;
		}

		/// <summary>
		/// Compares member counts, then the members paired in key order by key and value, so
		/// whitespace and member order are ignored. Anything that is not a JsonObject is unequal.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool response = true;
			JsonObject o = obj as JsonObject;
			if (o != null)
			{
				if (o.BaseElements.Count() != BaseElements.Count())
				{
					response = false;
				}
				else
				{
					foreach (var p in o.BaseElements.OrderBy(e => e.Key).Zip(BaseElements.OrderBy(e => e.Key), (m, n) => new { me = m, other = n }))
					{
						if (p.me.Key != p.other.Key)
						{
							response = false;
							break;
						}
						if (!p.me.JsonValue.Equals(p.other.JsonValue))
						{
							response = false;
							break;
						}
					}
				}
			}
			else
			{
				response = false;
			}
			return response;
		}

		protected override void Clean() => Parts.Clear();

		/// <summary>
		/// Clears every whitespace part here and in nested nodes, which changes this object, and
		/// returns the built text.
		/// </summary>
		public override string Minify()
		{
			WhiteSpace1.Value = "";
			WhiteSpaceIn1.Value = "";
			foreach (JsonWhiteSpace token in Parts.OfType<JsonWhiteSpace>())
			{
				token.Value = "";
			}
			foreach (JsonNode node in Parts.OfType<JsonNode>())
			{
				node.Minify();
			}
			WhiteSpaceIn2.Value = "";
			WhiteSpace2.Value = "";
			return Build();
		}

		/// <summary>
		/// Each member starts on a new line indented with tab+1 tabs, and '}' goes on its own line
		/// with tab tabs. With tab 0, members get one tab and '}' starts at column 0.
		/// </summary>
		public override string Beautify(int tab = 0)
		{
			WhiteSpace1.Value = "";
			WhiteSpaceIn1.Value = "";
			foreach (JsonWhiteSpace token in Parts.OfType<JsonWhiteSpace>())
			{
				token.Value = Environment.NewLine + new string('\t', tab + 1);
			}
			foreach (JsonNode node in Parts.OfType<JsonNode>())
			{
				node.Beautify(tab + 1);
			}
			WhiteSpaceIn2.Value = Environment.NewLine + new string('\t', tab);
			WhiteSpace2.Value = "";
			return Build();
		}

		public override PhpSerializeBase CreatePhpSerializeObject()
		{
			PhpSerializeHashTable ret = new PhpSerializeHashTable();
			// The table gets alternating key and value elements, each value turned into a
			// PhpSerializeString.
			foreach (JsonNode elem in Parts.OfType<JsonNode>())
			{
				ret.AddElement(new PhpSerializeString(elem.Key));
				ret.AddElement(new PhpSerializeString((string)elem.JsonValue?.CreatePhpSerializeObject()));
			}
			return ret;
		}

		public class Context { }
	}
}

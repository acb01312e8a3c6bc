/*
 * Rewrites WordprocessingML held as XmlTag trees, and compiles expressions written in a Word
 * document into C#. Index joins the text of every w:t element into one string and keeps a parallel
 * list of start offsets, so a regex match on that string can be mapped back to runs. SplitAndMerge
 * then splits runs so the matched text sits alone in a new run, and keeps Positions and Tags in
 * step for later matches on the same Text. MakeStandAlone splits a target element around the
 * branch that leads to a command element. WordCodeScript generates a subclass of itself from the
 * collected expressions, compiles it once per distinct source and binds the instance to the
 * document.
 */
using Valtevel.Tools;
using Valtevel.Tools.Office;
using Valtevel.Tools.Xml;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace Valtevel.Tools.Office
{
	public class Index
	{
		/// <summary>
		/// Positions[i] is the offset in Text where the text of Tags[i] starts; a w:t with no text
		/// shares its offset with the next entry.
		/// </summary>
		public List<int> Positions { get; set; }
		public List<XmlTag> Tags { get; set; }
		public string Text { get; set; }
		public Index(IEnumerable<XmlTag> source)
		{
			var wTags = source.Query("w\\:t").ToList();
			var sb = new StringBuilder();
			var positions = new List<int>();
			var tags = new List<XmlTag>();
			var position = 0;
			foreach(var tag in wTags)
			{
				// The text of a w:t comes from the XmlString content of the tag and of every item
				// in tag.All, joined without duplicates.
				var items = new List<XmlTag> { tag }.Union(tag.All).ToList();
				var itemTxt = string.Join("", items.SelectMany(t => t.Content?.OfType<XmlString>() ?? Enumerable.Empty<XmlString>()).Select(t => t.Value));
				sb.Append(itemTxt);
				positions.Add(position);
				tags.Add(tag);
				position += itemTxt.Length;
			}
			Text = sb.ToString();
			this.Tags = tags;
			this.Positions = positions;
		}
		/// <summary>
		/// Removes every child of the run that comes before its first w:t, except w:rPr, so the run
		/// keeps its formatting.
		/// </summary>
		public static void ClearRTagBefore(XmlTag tag)
		{
			foreach(var tItem in tag.Tags.ToList())
			{
				if(tItem.Name == "w:t")
					break;
				if(tItem.Name == "w:rPr")
					continue;
				tItem.Unlink();
			}
		}
		/// <summary>
		/// Removes every child that follows a w:t, except w:rPr and w:t elements.
		/// </summary>
		public static void ClearRTagAfter(XmlTag tag)
		{
			var start = false;
			foreach(var tItem in tag.Tags.ToList())
			{
				if(tItem.Name == "w:t")
					start = true;
				else if(tItem.Name == "w:rPr")
					continue;
				else if(start)
					tItem.Unlink();
			}
		}


		/// <summary>
		/// Gives the text of match m a run of its own and returns that run's w:t. Example: tags
		/// "Hello", "Wor", "ld!" at 0, 5, 9 with m at index 4 and length 3 give before 4 and cText
		/// "HelloWor", so the runs hold "Hell", "oWo" and "r" in place of the two original runs.
		/// </summary>
		public XmlTag SplitAndMerge(Match m)
		{
			XmlTag text = null;

			var foundIndex = Positions.BinarySearch(m.Index);
			if(foundIndex < 0)
			{
				// A miss returns the complement of the insertion point, so this picks the last tag
				// starting before m.Index: 4 gives ~1, then index 0.
				foundIndex = ~foundIndex - 1;
			}
			while(foundIndex + 1 < Positions.Count && Positions[foundIndex] == Positions[foundIndex + 1]) // go to the last duplicate position
			{
				foundIndex++;
			}

			int start = foundIndex;
			var preTag = Tags[foundIndex];
			var before = m.Index - Positions[foundIndex];
			var removeTags = new List<XmlTag>();
			removeTags.Add(preTag);
			var cText = preTag.Text;
			// Takes in every following tag that starts before the end of the match.
			while(Positions.Count > foundIndex + 1 && Positions[foundIndex + 1] < m.Index + m.Length)
			{
				foundIndex++;
				var t = Tags[foundIndex];
				removeTags.Add(t);
				cText += t.Text;
			}
			var postTag = Tags[foundIndex];
			int inserted = 0;
			// The leading run copies the first run's properties and keeps the text before the
			// match.
			var resultFirst = (XmlTag)preTag.Parent.Clone();
			ClearRTagAfter(resultFirst);
			var textFirst = resultFirst.Tags.Single(t => t.Name == "w:t");
			textFirst.XmlText = cText.Substring(0, before);
			if(string.IsNullOrWhiteSpace(textFirst.Text) || textFirst.Text != textFirst.Text.Trim())
			{
				textFirst["xml:space"] = "preserve";
			}
			// The leading run is dropped only when it would hold no text and no child besides w:t
			// and w:rPr.
			if(before != 0 || resultFirst.Tags.Where(t => t.Name != "w:t" && t.Name != "w:rPr").Any())
			{
				// Inserting at the original run's index puts the new run just before it.
				preTag.ParentTag.ParentTag.Insert(preTag.ParentTag.Index, resultFirst);
				Positions.Insert(start, m.Index - before);
				Tags.Insert(start, textFirst);
				inserted++;
			}


			var result = (XmlTag)preTag.Parent.Clone();
			ClearRTagBefore(result);
			ClearRTagAfter(result);
			text = result.Tags.Single(t => t.Name == "w:t");
			text.XmlText = cText.Substring(before, m.Length);
			// The original run's index has already moved past any leading run, so this run lands
			// between the leading run and the original.
			preTag.ParentTag.ParentTag.Insert(preTag.ParentTag.Index, result);
			Positions.Insert(start + inserted, m.Index);
			Tags.Insert(start + inserted, text);
			inserted++;

			// The trailing run is cloned from the run that holds the end of the match and keeps
			// the rest of cText.
			var resultEnd = (XmlTag)postTag.Parent.Clone();
			ClearRTagBefore(resultEnd);
			var textEnd = resultEnd.Tags.Single(t => t.Name == "w:t");
			textEnd.XmlText = cText.Substring(before + m.Length);
			if(string.IsNullOrWhiteSpace(textEnd.Text) || textEnd.Text != textEnd.Text.Trim())
			{
				textEnd["xml:space"] = "preserve";
			}
			if(before + m.Length != cText.Length || resultEnd.Tags.Where(t => t.Name != "w:t" && t.Name != "w:rPr").Any())
			{
				postTag.ParentTag.ParentTag.Insert(postTag.ParentTag.Index + 1, resultEnd);
				// The last original tag now sits at foundIndex + inserted, so its new partner goes
				// right after it.
				Positions.Insert(foundIndex + inserted + 1, m.Index + m.Length);
				Tags.Insert(foundIndex + inserted + 1, textEnd);
			}
			foreach(var remove in removeTags)
			{
				remove.ParentTag.Unlink();
				// After the insertions the original entries begin at start + inserted, so removing
				// at that one slot drops each original entry in turn. Text stays valid, since the
				// joined text does not change.
				Positions.RemoveAt(start + inserted);
				Tags.RemoveAt(start + inserted);
			}
			return text;
		}

		/// <summary>
		/// Walks the path in indexes one level at a time. Among the children named in the path, it
		/// keeps those whose position i comes before the path and drops those after it. Children
		/// with other names are always kept. It returns true only if some same-named child was
		/// kept, which leaves the content before the command.
		/// </summary>
		public bool ClearAfter(XmlTag tag, List<Tuple<string, int>> indexes, int level)
		{
			var result = false;
			if(level < indexes.Count)
			{
				var found = false;
				var items = new List<XmlBase>();
				var i = 0;
				var current = indexes[level];
				foreach(var item in tag.Content)
				{
					var xTag = item as XmlTag;
					if(xTag != null)
					{
						if(xTag.Name == current.Item1)
						{
							if(i < current.Item2)
							{
								items.Add(item);
								found = true;
							}
							else if(i == current.Item2 && ClearAfter(xTag, indexes, level + 1))
							{
								items.Add(item);
								found = true;
							}
						}
						else
							items.Add(item);
					}
					else
						items.Add(item);
					i++;
				}
				tag.Content = items;
				result = found && tag.Content.Count > 0;
			}
			return result;
		}
		/// <summary>
		/// Mirror of ClearAfter: it keeps the same-named children after the path and so leaves the
		/// content after the command.
		/// </summary>
		public bool ClearBefore(XmlTag tag, List<Tuple<string, int>> indexes, int level)
		{
			var result = false;
			if(level < indexes.Count)
			{
				var found = false;
				var items = new List<XmlBase>();
				var i = 0;
				var current = indexes[level];
				foreach(var item in tag.Content)
				{
					var xTag = item as XmlTag;
					if(xTag != null)
					{
						if(xTag.Name == current.Item1)
						{
							if(i > current.Item2)
							{
								items.Add(item);
								found = true;
							}
							else if(i == current.Item2 && ClearBefore(xTag, indexes, level + 1))
							{
								items.Add(item);
								found = true;
							}
						}
						else
							items.Add(item);
					}
					else
						items.Add(item);
					i++;
				}
				tag.Content = items;
				result = found && tag.Content.Count > 0;
			}
			return result;
		}
		/// <summary>
		/// Keeps only the path child among its same-named siblings, then recurses into it. At the
		/// last level the command's parent is kept whole.
		/// </summary>
		public bool ClearSides(XmlTag tag, List<Tuple<string, int>> indexes, int level)
		{
			var result = false;
			if(level < indexes.Count)
			{
				var items = new List<XmlBase>();
				var i = 0;
				var current = indexes[level];
				foreach(var item in tag.Content)
				{
					var xTag = item as XmlTag;
					if(xTag != null)
					{
						if(xTag.Name == current.Item1)
						{
							if(i == current.Item2)
							{
								items.Add(item);
								ClearSides(xTag, indexes, level + 1);
							}
						}
						else
							items.Add(item);
					}
					else
						items.Add(item);
					i++;
				}
				tag.Content = items;
				result = (tag.Content.Count > 0);
			}
			return result;
		}
		/// <summary>
		/// Records the name and index of each ancestor from the command's parent up to, but not
		/// including, target.
		/// </summary>
		public void MakeStandAlone(XmlTag target, XmlTag command)
		{
			var indexes = new List<Tuple<string, int>>();
			var current = command.ParentTag;
			while(current != target)
			{
				indexes.Add(new Tuple<string, int>(current.Name, current.Index));
				current = current.ParentTag;
			}
			// After reversing, entry 0 is the child of target and the last entry is the command's
			// parent.
			indexes.Reverse();
			var after = (XmlTag)target.Clone();
			after = ClearAfter(after, indexes, 0) ? after : null;
			var before = (XmlTag)target.Clone();
			before = ClearBefore(before, indexes, 0) ? before : null;
			ClearSides(target, indexes, 0);
			// Two copies are made. The one holding the content before the command goes in front of
			// target, and the one holding the content after goes behind it. For a w:tr target, a
			// copy whose w:t text is only whitespace is dropped.
			if(after != null && (target.Name != "w:tr" || String.Join("", after.Query("w\\:t").Select(t => t.Text)).Trim() != ""))
				target.ParentTag.Insert(target.Index, after);
			if(before != null && (target.Name != "w:tr" || String.Join("", before.Query("w\\:t").Select(t => t.Text)).Trim() != ""))
				target.ParentTag.Insert(target.Index + 1, before);


		}
	}
	public class WordCodeScript
	{
		public static int Counter = 0;
		/// <summary>
		/// Compiled types are keyed on the generated variable properties and on the sorted
		/// expression lists. A variable whose value has a different runtime type therefore compiles
		/// a different class.
		/// </summary>
		static ConcurrentDictionary<Tuple<string, string>, Type> WordCodeScriptCache { get; set; } = new ConcurrentDictionary<Tuple<string, string>, Type>();
		public Dictionary<string, SubExpression> Conditions { get; set; }
		public Dictionary<string, SubExpression> Scripts { get; set; }
		public Dictionary<string, SubExpression> Variables { get; set; }
		public static WordCodeScript Compile(List<string> _conditions, List<string> _scripts, List<string> _variables, WordXmlDocument doc)
		{
			WordCodeScript result = null;
			var vars = "";
			// Duplicates are removed first, because ToDictionary throws on a repeated key.
			var conditions = _conditions.Distinct().ToDictionary(k => k, v => new SubExpression(v));
			var scripts = _scripts.Distinct().ToDictionary(k => k, v => new SubExpression(v));
			var variables = _variables.Distinct().ToDictionary(k => k, v => new SubExpression(v));
			foreach(var item in doc.Variables.OrderBy(v => v.Key))
			{
				// A property's type comes from the runtime type of the variable's first value; a
				// null value gives object.
				var varType = item.Value[0] != null ? item.Value[0].GetType().GetCSharpName(false) : "object";
				// A variable named "this" becomes the property this_, since this is a C# keyword;
				// SubExpression rewrites the expressions to match.
				var varName = item.Key == "this" ? "this_" : item.Key;
				vars += "\tpublic " + varType + " " + varName + " { get { return (" + varType + ")this.GetVar(\"" + item.Key + "\"); } } " + Environment.NewLine;
			}


			var sourceKey = vars + Environment.NewLine;
			sourceKey += "#conditions: " + Environment.NewLine + string.Join(Environment.NewLine, conditions.Select(kvp => kvp.Key).OrderBy(s => s)) + Environment.NewLine + "#scripts: " + Environment.NewLine + string.Join(Environment.NewLine, scripts.Select(kvp => kvp.Key).OrderBy(s => s)) + Environment.NewLine + "#classVars: " + Environment.NewLine + string.Join(Environment.NewLine, variables.Select(kvp => kvp.Key).OrderBy(s => s)) + Environment.NewLine;
			// Ids follow sorted key order, conditions first and then scripts. Conditions "a" and
			// "b>1" with script "x()" get ids 0, 1 and 2, so a cached type's method names match.
			var methodId = 0;
			foreach(var condition in conditions.OrderBy(kvp => kvp.Key))
				condition.Value.MethodId = methodId++;
			foreach(var script in scripts.OrderBy(kvp => kvp.Key))
				script.Value.MethodId = methodId++;
			var wordCodeScript = WordCodeScriptCache.GetOrAdd(new Tuple<string, string>(vars, sourceKey), tuple =>
			{
				Type p = null;
				// Counter keeps each generated class name distinct.
				var className = string.Format("WordCodeScript_{0}", Counter++);
				var sb = new StringBuilder();
				sb.AppendLine("using System;");
				sb.AppendLine("using System.Collections.Generic;");
				sb.AppendLine("using System.Linq;");
				sb.AppendLine("using System.Text;");
				sb.AppendLine();
				sb.AppendLine("using Valtevel;");
				sb.AppendLine("using Valtevel.Tools.Office;");
				sb.AppendLine();
				sb.AppendLine("namespace Valtevel.Tools.Office.WordCodeScripts {");
				sb.AppendLine("public class " + className + " : WordCodeScript {");
				sb.AppendLine();
				sb.AppendLine(vars);
				sb.AppendLine();
				sb.AppendLine(string.Join(Environment.NewLine, variables.Select(kvp => kvp.Value.ClearedExpression)));
				sb.AppendLine();
				foreach(var condition in conditions.OrderBy(kvp => kvp.Key))
				{
					sb.AppendLine(condition.Value.ConditionString);
					sb.AppendLine();
				}
				foreach(var condition in scripts.OrderBy(kvp => kvp.Key))
				{
					sb.AppendLine(condition.Value.ScriptString);
					sb.AppendLine();
				}
				sb.AppendLine();
				sb.AppendLine("}");
				sb.AppendLine("}");
				var code = sb.ToString();
				// The source is written to a temporary file for PanCompiler, and the finally block
				// deletes the file even when compilation throws.
				var path = Path.GetTempFileName();
				File.WriteAllText(path, code);
				try
				{
					var asm = PanCompiler.CompileCode(path, code, true);
					p = asm.GetType("Valtevel.Tools.Office.WordCodeScripts." + className);
				}
				finally
				{
					File.Delete(path);
				}
				return p;
			});
			result = (WordCodeScript)Activator.CreateInstance(wordCodeScript);
			result.SetDoc(doc);
			result.Conditions = conditions;
			result.Scripts = scripts;
			result.Variables = variables;
			return result;
		}

		private WordXmlDocument Doc { get; set; }
		public void SetDoc(WordXmlDocument doc)
		{
			Doc = doc;
		}
		public object GetVar(string name)
		{
			// Generated properties call this and cast the first value of the named document
			// variable.
			return Doc.Variables[name][0];
		}

		public class SubExpression
		{
			public string Expression { get; set; }
			public string ClearedExpression { get; set; }
			public int MethodId { get; set; }
			/// <summary>
			/// Replaces each standalone "this" with "this_", so "this.x + thisy" becomes "this_.x +
			/// thisy".
			/// </summary>
			public SubExpression(string expression)
			{
				Expression = expression;
				var index = 0;
				while((index = expression.IndexOf("this", index)) != -1)
				{
					// A match counts only if no letter, digit or underscore stands directly before
					// or after it.
					if((index == 0 || (!Char.IsDigit(expression[index - 1]) && !Char.IsLetter(expression[index - 1]) && expression[index - 1] != '_')) && (index + 4 >= expression.Length || (!Char.IsDigit(expression[index + 4]) && !Char.IsLetter(expression[index + 4]) && expression[index + 4] != '_')))
					{
						expression = expression.Substring(0, index) + "this_" + expression.Substring(index + 4);
					}
					index++;
				}
				ClearedExpression = expression;
			}
			/// <summary>
			/// Conditions compile to bool methods that return the expression. Scripts compile to
			/// void methods whose body is the expression as written.
			/// </summary>
			public string ConditionString { get { return $"public bool Condition{MethodId}() {{ return {ClearedExpression}; }}"; } }
			public string ScriptString { get { return $"public void Script{MethodId}() {{ {ClearedExpression} }}"; } }
		}
	}
}

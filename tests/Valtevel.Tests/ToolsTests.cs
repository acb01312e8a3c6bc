using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using Valtevel.Tools;
using Valtevel.Tools.Excel;
using Valtevel.Tools.HTML;
using Valtevel.Tools.Json;
using Valtevel.Tools.Office;
using Valtevel.Tools.Syntax;
using Valtevel.Tools.Xml;
using Xunit;
using Word = Microsoft.Office.Interop.Word;

namespace Valtevel.Tests
{
    public class ToolsTests
    {
        public class Row
        {
            public string Name { get; set; }
            public decimal Value { get; set; }
        }

        public class Marked
        {
            [JsonProperty] public int? Count { get; set; }
            [JsonProperty] public DayOfWeek? Day { get; set; }
        }

        static string Temp(string ext) => Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);

        [Fact]
        public void Json_ReadsAndWritesBack()
        {
            string text = "{ \"a\": [1, 2.5, -3], \"b\" : {\"c\": \"x\\\"y\\u0041\", \"d\": null, \"e\": true} }\n";
            JsonBase json = JsonBase.ParseFromString(text);
            Assert.Equal(text, json.Build());
            Assert.Equal("x\"yA", (string)json["b"]["c"]);
            Assert.Equal(3, json["a"].Length);
            Assert.False(json["missing"].Exists);
            Assert.Throws<ParseException>(() => JsonBase.ParseFromString("{\"a\": [1, 2"));
            Assert.Throws<ParseException>(() => new JsonObject("{\"a\": 1} x"));
        }

        [Fact]
        public void Json_SetsArrayElementInPlace()
        {
            JsonBase json = JsonBase.ParseFromString("[1, 2, 3]");
            json[1] = new JsonNumber(5);
            Assert.Equal("[1, 5, 3]", json.Build());
        }

        [Fact]
        public void JsonObject_RoundTripsNullableNumbers()
        {
            var back = (Marked)JsonObject.Deserialize(JsonObject.Serialize(new Marked { Count = 3, Day = DayOfWeek.Friday }));
            Assert.Equal(3, back.Count);
            Assert.Equal(DayOfWeek.Friday, back.Day);
        }

        [Fact]
        public void JsonObject_CreatesOnlyTheTypeAskedFor()
        {
            Assert.IsType<Marked>(JsonObject.Deserialize(JsonObject.Serialize(new Marked()), null, typeof(Marked)));
            Assert.Throws<InvalidCastException>(() => JsonObject.Deserialize(JsonObject.Serialize(new Row()), null, typeof(Marked)));
        }

        [Fact]
        public void Html_ReadsAndWritesBack()
        {
            string text = "<!DOCTYPE html><html><body class=\"x y\" id=main><p>Hi <b>there</b><br/>&amp;</p><!-- c --><div data-x='1'>a</div></body></html>";
            HTMLDoc doc = new HTMLDoc(text);
            Assert.Equal(text, doc.ToString());
            Assert.Equal("there", doc.Query("body p b").Single().ContentText);
            Assert.Equal("main", doc.Query(".y").Single().Id);
            Assert.Throws<ParseException>(() => new HTMLTag().Parse(BufferedReader.Create("<a href=\"x>")));
        }

        [Fact]
        public void Html_KeepsScriptTextBeforeFalseEndTag()
        {
            string text = "<script>a = '</script' + b;</script>";
            HTMLDoc doc = new HTMLDoc(text);
            Assert.Equal(text, doc.ToString());
        }

        [Fact]
        public void TextDiff_UnchangedLineShowsBothNumbers()
        {
            var lines = TextDiff.GetDiff(new[] { "a", "b" }, new[] { "a", "c" });
            string html = lines.Single(l => l.Raw == "a").GenerateHTML(1);
            Assert.Contains("original'><input type='text' style='width: 8px;' value='1'", html);
            Assert.Contains("patch'><input type='text' style='width: 8px;' value='1'", html);
        }

        [Fact]
        public void Xml_ReadsAndWritesBack()
        {
            string text = "<?xml version=\"1.0\"?>\n<pkg:package><w:p a=\"1 &amp; 2\"><w:t>Hello</w:t><w:t xml:space='preserve'> W</w:t></w:p><w:br/></pkg:package>";
            XmlDoc doc = new XmlDoc(text);
            Assert.Equal(text, doc.ToString());
            Assert.Equal(new[] { "Hello", " W" }, doc.Query("w\\:p w\\:t").Select(t => t.Text));
            Assert.Equal("1 & 2", doc.Query("w\\:p").Single()["a"]);
            Assert.Throws<ParseException>(() => new XmlDoc("<a><b></a>"));
        }

        [Fact]
        public void Csv_ExportsObjects()
        {
            var csv = new CsvFile(';', '"');
            csv.SetData(new[] { new Row { Name = "A", Value = 1.5m } }, new List<XlsColumnInfo> { new XlsColumnInfo("Name", "N", true), new XlsColumnInfo("Value", "V", "0.00") }, true);
            Assert.Equal("\"N\";\"V\"\r\n=\"A\";\"" + 1.5m.ToString("0.00") + "\"\r\n", csv.CsvString);
        }

        [Fact]
        public void Csv_ExportsCoreColumnInfoWithFormatAndForceText()
        {
            var csv = new CsvFile(';', '"');
            csv.SetData(new[] { new Row { Name = "A", Value = 1.5m } }, new List<XlsColumnInfo> { new Valtevel.Core.Tools.Excel.XlsColumnInfo("Name", "N", true), new Valtevel.Core.Tools.Excel.XlsColumnInfo("Value", "V", "0.00") }, false);
            Assert.Equal("=\"A\";\"" + 1.5m.ToString("0.00") + "\"\r\n", csv.CsvString);
        }

        [Fact]
        public void Csv_ExportsMethodCallColumn()
        {
            var csv = new CsvFile(';', '"');
            csv.SetData(new[] { new Row { Name = "a" } }, new List<XlsColumnInfo> { new XlsColumnInfo("Name.ToUpper()", "N") }, false);
            Assert.Equal("\"A\"\r\n", csv.CsvString);
        }

        [Fact]
        public void Csv_DoublesQuotesInsideFields()
        {
            var csv = new CsvFile(';', '"');
            csv.AddLine("say \"hi\";x");
            Assert.Equal("\"say \"\"hi\"\"\";\"x\"\r\n", csv.CsvString);
            // The clipboard export quotes with a space; the spaces inside a field stay single.
            var clip = new CsvFile('\t', ' ');
            clip.AddLine("a b\tc");
            Assert.Equal(" a b \t c \r\n", clip.CsvString);
        }

        [Fact]
        public void Csv_LoadsFileEndingInNewline()
        {
            string file = Temp(".csv");
            File.WriteAllText(file, "a;b\r\nc;d\r\n");
            var csv = new CsvFile(';', '"');
            csv.Load(file, Encoding.UTF8, Encoding.UTF8, "\r\n");
            File.Delete(file);
            Assert.Equal(new[] { "c", "d" }, csv.Content.Last());
        }

        [Fact]
        public void Retry_ReusedWrapperRetriesOnEveryCall()
        {
            int calls = 0;
            Action flaky = () => { if (++calls % 3 != 0) throw new InvalidOperationException(); };
            Action retried = Valtevel.Extensions.ExtendedAction.Retry(flaky, 2);
            retried();
            retried();
            Assert.Equal(6, calls);
        }

        [Fact]
        public void TryResolvePropertyAccess_ReadsMemberAfterIndexedProperty()
        {
            var holder = new { Items = new Dictionary<string, object> { ["k"] = new Row { Name = "A" }, ["a"] = new Dictionary<string, Row> { ["b"] = new Row { Name = "B" } } } };
            Assert.Equal("A", ClassTools.TryResolvePropertyAccess(holder, "Items[k].Name").Value);
            Assert.Equal("B", ClassTools.TryResolvePropertyAccess(holder, "Items[a][b].Name").Value);
        }

        [Fact]
        public void AutoCreate_GivesValueTypeArgumentsTheirDefault()
        {
            Assert.Equal(Tuple.Create(0, false), Valtevel.Extensions.ExtendedType.AutoCreate(typeof(Tuple<int, bool>)));
        }

        [Fact]
        public void Excel_ExportsObjectsAndReadsThemBack()
        {
            string file = Temp(".xls");
            var excel = new ExcelFile();
            excel.SetData(new[] { new Row { Name = "A", Value = 1.5m }, new Row { Name = "B", Value = 2 } }, new List<XlsColumnInfo> { new XlsColumnInfo("Name", "N"), new XlsColumnInfo("Value", "V") }, true);
            excel.SaveAs(file);
            excel.Close();
            var back = new ExcelFile(file);
            Assert.Equal(3, back.ActiveRowCount);
            Assert.Equal("N", (string)back.ActiveSheet.Range["A1"].Value2);
            Assert.Equal(2.0, (double)back.ActiveSheet.Range["B3"].Value2);
        }

        [Fact]
        public void Excel_SubstitudeKeepsFormulasAndNumbers()
        {
            var excel = new Valtevel.Core.Tools.Excel.ExcelFile();
            excel.ActiveSheet.Range["A1"].Value2 = 2.0;
            excel.ActiveSheet.Range["A2"].Value2 = "=A1*2";
            excel.Substitude("row", new Row());
            Assert.Equal(2.0, (double)excel.ActiveSheet.Range["A1"].Value2);
            Assert.Equal("=A1*2", (string)excel.ActiveSheet.Range["A2"].Formula);
        }

        [Fact]
        public void ExcelDocument_SubstitutesVariableWhoseNameStartsWithAnother()
        {
            var excel = new ExcelDocument(Temp(".xls"));
            excel.RegisterVariable("row", new Row { Name = "A" });
            excel.RegisterVariable("rowLine", new Row { Name = "B" });
            Assert.Equal("A B", excel.SubstituteVariables("${row.Name} ${rowLine.Name}"));
        }

        /// <summary>
        /// Word is not installed here: a proxy stands in for an interop interface and answers
        /// each of its members with what the test gives for the member's name.
        /// </summary>
        class WordFake : System.Runtime.Remoting.Proxies.RealProxy
        {
            readonly Func<string, object> member;
            WordFake(Type type, Func<string, object> member) : base(type) { this.member = member; }
            public static T Of<T>(Func<string, object> member) => (T)new WordFake(typeof(T), member).GetTransparentProxy();
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
                return new System.Runtime.Remoting.Messaging.ReturnMessage(member(call.MethodName), null, 0, call.LogicalCallContext, call);
            }
        }

        [Fact]
        public void WordDocument_ReportsTableRowsItCannotExpand()
        {
            var cell = WordFake.Of<Word.Cell>(m => WordFake.Of<Word.Range>(n => "@foreach(missing as o)\r\a"));
            var row = WordFake.Of<Word.Row>(m => WordFake.Of<Word.Cells>(n => cell));
            var table = WordFake.Of<Word.Table>(m => WordFake.Of<Word.Rows>(n => new[] { row }.GetEnumerator()));
            var word = new WordDocument((Word.Application)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Word.Application)))
            {
                Document = WordFake.Of<Word.Document>(m => WordFake.Of<Word.Tables>(n => new[] { table }.GetEnumerator()))
            };
            Assert.IsType<KeyNotFoundException>(Assert.Throws<Exception>(() => word.SubstituteAllVariables(false)).InnerException);
        }

        [Fact]
        public void PanCompiler_ToFuncCompilesOutsideTheProgramFolder()
        {
            string dir = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Path.GetTempPath();
            try
            {
                Assert.Equal(3, PanCompiler.ToFunc<string, int>("s => s.Length")("abc"));
            }
            finally
            {
                Environment.CurrentDirectory = dir;
            }
        }

        [Fact]
        public void PanCompiler_CompilesCodeThatHasOnlyWarnings()
        {
            Assert.NotNull(PanCompiler.CompileCode("f.cs", "public class Warned { void M() { int unused; } }").GetType("Warned"));
        }

        [Fact]
        public void PanCompilerException_ShowsErrorLineWhenColumnIsJustPastItsEnd()
        {
            var error = new System.CodeDom.Compiler.CompilerError("f.cs", 2, 10, "CS1002", "; expected");
            var ex = new PanCompilerException("f.cs", "int a = 1;\nint b = 2", error);
            Assert.Contains("int b = 2", ex.HTMLDebugInfo);
        }

        [Fact]
        public void IniFile_WritesAndReads()
        {
            string file = Temp(".ini");
            var ini = new IniFile();
            ini["server"]["url"] = "http://x/?a=b";
            ini.Save(file);
            var back = new IniFile(file);
            Assert.Equal("http://x/?a=b", back.GetValue("server", "url"));
            Assert.Equal(7, back.GetInt("server", "port", 7));
        }

        [Fact]
        public void Aes_EncryptsAndDecrypts()
        {
            var aes = new AESCrypt(1000);
            var encrypted = new MemoryStream();
            aes.Encrypt(new MemoryStream(Encoding.UTF8.GetBytes("secret text")), encrypted, "pw");
            var decrypted = new MemoryStream();
            aes.Decrypt(new MemoryStream(encrypted.ToArray()), decrypted, "pw");
            Assert.Equal("secret text", Encoding.UTF8.GetString(decrypted.ToArray()));
            Assert.NotEqual("secret text", Encoding.UTF8.GetString(encrypted.ToArray()));
        }

        /// <summary>
        /// The parser's SQL is MySQL's; SQLite empties a table with DELETE FROM.
        /// </summary>
        class DocDb : Valtevel.Core.Data.SQLiteDb
        {
            public DocDb(string file) : base(file) { }
            public override void ExecuteStatement(string statement) => base.ExecuteStatement(statement.Replace("TRUNCATE TABLE", "DELETE FROM"));
        }

        [Fact]
        public void DocParser_ReadsCommentFile()
        {
            var db = new DocDb(Temp(".db"));
            foreach (string sql in new[] {
                "CREATE TABLE Types (Id INTEGER PRIMARY KEY, Name TEXT)",
                "INSERT INTO Types VALUES (1, 'Assembly'), (2, 'Class'), (3, 'Method'), (4, 'Property')",
                "CREATE TABLE Members (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Summary TEXT, Returns TEXT, Example TEXT, Remarks TEXT, TypeId INTEGER, ParentId INTEGER, Invokable INTEGER)",
                "CREATE TABLE Parameters (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Description TEXT, MethodId INTEGER)",
                "CREATE TABLE similarities (memberId INTEGER, similarToId INTEGER)" })
                db.ExecuteStatement(sql);
            var dm = new Valtevel.Core.Data.DataManager("DOC", db, new Valtevel.Core.Logging.ConsoleLogger());
            string file = Temp(".xml");
            File.WriteAllText(file, "<?xml version=\"1.0\"?><doc><assembly><name>Lib</name></assembly><members>"
                + "<member name=\"T:Lib.Calc\"><summary>Adds numbers.</summary></member>"
                + "<member name=\"M:Lib.Calc.Add(System.Int32)\"><summary>Adds one.</summary><param name=\"x\">The number.</param><returns>x + 1</returns></member>"
                + "<member name=\"F:Lib.Calc.Zero\"><summary>No value.</summary></member>"
                + "</members></doc>");
            new Valtevel.Doc.Parser(dm).ParseXml(file);
            var members = dm.GetAll<Valtevel.Doc.Model.Member>();
            Assert.Equal(new[] { "Lib", "Lib.Calc", "Lib.Calc.Add(System.Int32)", "Lib.Calc.Zero" }, members.Select(m => m.Name));
            Assert.Equal("x + 1", members[2].Returns);
            Assert.Equal("The number.", dm.GetAll<Valtevel.Doc.Model.Parameter>().Single().Description);
        }

        [Fact]
        public void Chronos_FiresJobAndRemovesByName()
        {
            var fired = new ManualResetEventSlim();
            bool removedRan = false;
            Chronos.AddJob(() => fired.Set(), 50, "ToolsTests.fire");
            Chronos.AddJob(() => removedRan = true, 100, "ToolsTests.remove");
            Assert.Equal(1, Chronos.RemoveJob("ToolsTests.remove"));
            Assert.True(fired.Wait(5000));
            Thread.Sleep(300);
            Assert.False(removedRan);
        }

        [Fact]
        public void Chronos_RemovedWeakJobShowsItsType()
        {
            var job = Chronos.Instance.Add(() => { }, 60000, "ToolsTests.typeAfterRemove");
            Assert.Equal(1, Chronos.RemoveJob("ToolsTests.typeAfterRemove"));
            Assert.Equal("Weak - Dead", job.TypeFormatted);
        }

        [Fact]
        public void Tasker_ThreadAbortedAsAtProgramEnd_EndsWithoutErrorForm()
        {
            var tasker = new Valtevel.Tools.Tasker.Tasker("ToolsTests");
            var ran = new ManualResetEventSlim();
            tasker.Add(job => ran.Set());
            Assert.True(ran.Wait(5000));
            var thread = tasker.Thread;
            thread.Abort(); // what Mono does to background threads when the program ends
            Assert.True(thread.Join(5000));
        }
    }
}

/*
 * Serves as the base for pages answered through HttpListener, holding per-request state: session,
 * request, response, parameters, variables and uploaded files. Assigning Request parses the query
 * string and body into Parameters, and into Files for multipart bodies, then calls the
 * OnRequestChanged hook. Typed getters read from Parameters and HTML-encode string values unless a
 * server is set with PreventXSS off. Extend lets a nested page share its owner's collections by
 * reference and, when the owner asks, copy the owner's other properties and public fields.
 * Subclasses supply rendering, the access check and action handling.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.Web;
using System.IO;
using System.Reflection;
using Valtevel.Core.Data;
using Valtevel.Core.Language;
using Valtevel.Tools;
namespace Valtevel.Web {
    public abstract class AbstractWebPage : IWebPage {

        public Session Session { get; set; }

        /// <summary>
        /// Reads through Request, so it throws NullReferenceException until a request has been
        /// assigned or taken over by Extend.
        /// </summary>
        public string Url { get { return Request.Url.ToString(); } }

        public HttpListenerContext Context { get; set; }

        /// <summary>
        /// Backing field for Request; Extend writes it directly, so an extending page never runs
        /// the parsing setter.
        /// </summary>
        private HttpListenerRequest _request = null;

        public HttpListenerResponse Response { get; set; }

        public Dictionary<string, string> Parameters { get; set; }

        public Dictionary<string, object> Variables { get; set; }

        public Dictionary<string, List<FileUpload>> Files { get; set; }

        public virtual DataManager DataManager { get; set; }

        public WebApplication WebApplication { get; set; }

        public PanWebServer Server { get; set; }

        public IWebPage Owner { get; set; }

        /// <summary>
        /// When true on an owner, Extend also copies the owner's own properties and public fields,
        /// and the flag passes on to the extending page.
        /// </summary>
        public bool ExtendProperties { get; set; } = false;

        public string this[string param] { get { return GetParam(param); } set { SetParam(param,value); } }

        /// <summary>
        /// Falls back to Globals.Translator when no session is attached.
        /// </summary>
        public ITranslator Translator { get { return Session == null ? Globals.Translator : Session.Translator; } }

        /// <summary>
        /// Follows Owner links to the top; a page without an owner returns itself.
        /// </summary>
        public IWebPage RootOwner {
            get {
                IWebPage page = this;
                while (page.Owner != null) page = page.Owner;
                return page;
            }
        }

        /// <summary>
        /// Parameters must exist before Request is assigned, because the setter writes into it;
        /// Files stays null until a multipart body is parsed.
        /// </summary>
        public AbstractWebPage() {
            Variables = new Dictionary<string, object>();
            Parameters = new Dictionary<string, string>();
        }

        /// <summary>
        /// Collections are shared, not copied, so a parameter or variable set on this page is also
        /// seen by the owner. The body stream has already been read by the owner, which is why the
        /// request is taken over without parsing.
        /// </summary>
        public void Extend(IWebPage owner) {
            _request = owner.Request;
            this.Owner = owner;
            this.Session = owner.Session;
            _request = owner.Request;
            this.Response = owner.Response;
            this.Parameters = owner.Parameters;
            this.Variables = owner.Variables;
            this.Files = owner.Files;
            this.WebApplication = owner.WebApplication;
            this.Server = owner.Server;
            if(owner.ExtendProperties) {
                this.ExtendProperties = true;
                // Only writable properties declared below TemplatePage and AbstractWebPage are
                // copied, so the plumbing assigned above is not set twice; static ones are skipped
                // at the next check.
                var props = from key in owner.GetType().GetProperties()
                            where key.CanWrite && key.DeclaringType != typeof(TemplatePage) 
                                               && key.DeclaringType != typeof(AbstractWebPage)
                            select key;
                foreach (var prop in props) {
                    if(!(from a in prop.GetAccessors(true) where a.IsStatic select a).Any()) {
                        object value = prop.GetValue(owner, null);
                        ClassTools.SetProperty(this, prop.Name, value);
                    }
                }
                // Every public field of the owner's type is copied, so this page's type must have
                // those fields for FieldInfo.SetValue to accept it.
                var fields = owner.GetType().GetFields();
                foreach (var field in fields) {
                    object value = field.GetValue(owner);
                    field.SetValue(this, value);
                }
            }
        }

        public string RequestBody { get; set; }

        public HttpListenerRequest Request { get { return _request; }
            set {
                try {
                    _request = value;
                    // Keys can be null, and those entries are skipped; single quotes in every
                    // stored value are doubled, e.g. O'Neil becomes O''Neil.
                    foreach (string key in value.QueryString.Keys) {
                        if(key != null) {
                            Parameters[key] = value.QueryString[key].Replace("'", "''");
                        }
                    }
                    System.IO.Stream body = value.InputStream;
                    System.Text.Encoding encoding = value.ContentEncoding;
                    string form_body = null;
                    byte[] bodyBytes;
                    // The body is buffered once so it can be decoded twice: with the declared
                    // encoding here, and again as Latin-1 for multipart data.
                    using (var ms = new System.IO.MemoryStream()) {
                        body.CopyTo(ms);
                        bodyBytes = ms.ToArray();
                    }
                    form_body = encoding.GetString(bodyBytes);
                    RequestBody = form_body;
                    body.Close();
                    // A body starting with dashes is treated as multipart, and its first line,
                    // without a trailing carriage return, is taken as the boundary.
                    if (form_body.StartsWith("-----")) {
                        // Code page 28591 is ISO-8859-1, which maps each byte to exactly one char,
                        // so encoding.GetBytes later gives back the original file bytes.
                        encoding = Encoding.GetEncoding(28591);
                        form_body = encoding.GetString(bodyBytes);
                        string[] splits = form_body.Split('\n');
                        string key = splits[0];
                        Files = new Dictionary<string, List<FileUpload>>();
                        key = key.EndsWith("\r") ? key.Substring(0, key.Length - 1) : key;
                        string[] fields = StringTools.Split(form_body, key);
                        foreach (var @field in fields) {
                            // Skips empty segments and the closing segment, which begins with the
                            // "--" that follows the last boundary.
                            if (@field.Length > 0 && @field[0] != '-' && @field[1] != '-') {
                                Dictionary<string, string> options = new Dictionary<string, string>();
                                StringBuilder content = new StringBuilder();
                                bool parsingMainHeader = true;
                                bool first = true;
                                string fieldText = @field;
                                // Drops the line break that follows each boundary, so the first
                                // line is a header.
                                if (fieldText.StartsWith("\r\n")) {
                                    fieldText = fieldText.Substring(2);
                                } else if(fieldText.StartsWith("\n")) {
                                    fieldText = fieldText.Substring(1);
                                }
                                Dictionary<string, string> valueOptions = new Dictionary<string, string>();
                                // Lines are headers until the first blank line; every later line
                                // is content.
                                foreach (var part in fieldText.Split('\n')) {
                                    string text = part;
                                    if (parsingMainHeader) {
                                        text = text.EndsWith("\r") ? text.Substring(0, text.Length - 1) : text;
                                        if (String.IsNullOrEmpty(text)) {
                                            if (options.ContainsKey("content-disposition")) {
                                                // For example, form-data; name="photo";
                                                // filename="a.png" is split on semicolons,
                                                // respecting quotes, and then on '='. A pair whose
                                                // value itself contains '=' falls back to splitting
                                                // at the first '='.
                                                var keys = StringTools.Split(options["content-disposition"], ';', '"', true, true);
                                                foreach (var optKeyVal in keys) {
                                                    var optKV = StringTools.Split(optKeyVal, '=', '"', true, true);
                                                    if (optKV.Length == 2) {
                                                        valueOptions.Add(optKV[0].Trim(), optKV[1]);
                                                    } else if (optKV.Length > 2) {
                                                        optKV = StringTools.SplitFirst(optKeyVal, '=');
                                                        valueOptions.Add(optKV[0].Trim(), optKV[1]);
                                                    }
                                                }
                                            }
                                            parsingMainHeader = false;
                                        } else {
                                            // Content-Type: image/png is stored as key
                                            // content-type with value " image/png"; the leading
                                            // space is trimmed when the file is recorded.
                                            var option = text.Split(':');
                                            options.Add(option[0].ToLower(), option[1]);
                                        }
                                    } else {
                                        // Lines are rejoined with \n while keeping their own \r,
                                        // so content "data" arrives as lines "data\r" and "" and
                                        // becomes "data\r\n", which the next step trims.
                                        content.Append(first ? "" : "\n");
                                        content.Append(text);
                                        first = false;
                                    }
                                }
                                string fieldValue = content.ToString();
                                fieldValue = fieldValue.EndsWith("\r\n") ? fieldValue.Substring(0, fieldValue.Length - 2) : fieldValue;
                                // A part with its own Content-Type is a file. Its name is
                                // re-decoded from Latin-1 bytes as UTF-8 so non-ASCII file names
                                // come out right, and several files under one name are kept in a
                                // single list.
                                if (options.ContainsKey("content-type")) {
                                    string name = valueOptions["name"];
                                    string fileName = Encoding.UTF8.GetString(encoding.GetBytes(valueOptions["filename"]));
                                    if (!Files.ContainsKey(name)) Files[name] = new List<FileUpload>();
                                    Files[name].Add(new FileUpload(fileName, options["content-type"].Trim(), encoding.GetBytes(fieldValue)));
                                } else if (valueOptions.ContainsKey("name")) {
                                    string name = valueOptions["name"];
                                    if (Parameters.ContainsKey(name)) {
                                        Parameters[name] += "&" + Encoding.UTF8.GetString(encoding.GetBytes(fieldValue.Replace("'", "''")));
                                    } else Parameters[name] = Encoding.UTF8.GetString(encoding.GetBytes(fieldValue.Replace("'", "''")));
                                }
                            }
                        }
                    } else {
                        // URL-encoded body: for example, a=1&a=2&b gives a = "1&2" and b = null. A
                        // plus sign becomes a space before unescaping.
                        foreach (string key in form_body.Split('&')) {
                            string[] values = key.Split('=');
                            string realKey = Uri.UnescapeDataString(values[0]);
                            if (values.Length == 1) Parameters[realKey] = null;
                            else {
                                string realValue = Uri.UnescapeDataString(values[1].Replace('+', ' '));
                                if (Parameters.ContainsKey(realKey)) {
                                    Parameters[realKey] += "&" + realValue.Replace("'", "''");
                                }
                                else Parameters[realKey] = realValue.Replace("'", "''");
                            }
                        }
                    }

                    // Runs only after parsing succeeds, so overrides see the filled Parameters and
                    // Files.
                    OnRequestChanged(value);
                } catch (Exception ex) {
                    // Any parsing error, including one thrown by OnRequestChanged, surfaces as a
                    // WebException with status 500.
                    throw new WebException(500, "Parsing Request failed!", ex);
                }
            }
        }

        public virtual void OnRequestChanged(HttpListenerRequest request) {
        }

        public abstract string Render();

        /// <summary>
        /// A missing key gives default(T); a stored value of another type throws
        /// InvalidCastException.
        /// </summary>
        public T GetVar<T>(string key) {
            return !Variables.ContainsKey(key) ? default(T) : (T)Variables[key];
        }
        public void SetVar(string key, object value) {
            Variables[key] = value;
        }
        public void SetParam(string key, string value) {
            Parameters[key] = value;
        }
        
        /// <summary>
        /// Encodes unless a server is attached and its PreventXSS is off; with no server, values
        /// are always encoded. A missing key gives null.
        /// </summary>
        public string GetParam(string key) {
            if(Parameters.ContainsKey(key)) {
                if (this.Server == null || this.Server.PreventXSS)
                    return HttpUtility.HtmlEncode(Parameters[key]);
                else
                    return Parameters[key];
            }
            return null;
        }

        public T GetObject<T>(string idKey) where T : PersistentObject {
            return DataManager.Get<T>(GetIntParam(idKey));
        }

        public T GetObject<T>(DataManager dm, string idKey) where T : PersistentObject {
            return dm.Get<T>(GetIntParam(idKey));
        }

        /// <summary>
        /// A missing or empty value gives defaultValue; non-numeric text throws FormatException
        /// from int.Parse.
        /// </summary>
        public int? GetIntParam(string key, int? defaultValue = null) {
            return Parameters.ContainsKey(key) && Parameters[key] != "" ? (int?)int.Parse(Parameters[key]) : defaultValue;
        }
        /// <summary>
        /// Missing gives null; "1", "true" and "on", in any case, give true, and any other value
        /// gives false.
        /// </summary>
        public bool? GetBoolParam(string key) {
            return !Parameters.ContainsKey(key)
                ? (bool?)null
                : (Parameters[key] == "1" || Parameters[key].ToLower() == "true" || Parameters[key].ToLower() == "on");
        }
        /// <summary>
        /// Plus signs and surrounding spaces are removed, so "+12.5 " yields 12.5; parsing uses the
        /// current culture.
        /// </summary>
        public decimal? GetDecimalParam(string key) {
            decimal? res = null;
            if (Parameters.ContainsKey(key) && !String.IsNullOrEmpty(Parameters[key])) {
                string val = Parameters[key].Replace("+", "").Trim();
                if (!string.IsNullOrEmpty(val)) {
                    res = decimal.Parse(val.Replace("+", ""));
                }
            }
            return res;
        }
        /// <summary>
        /// Plus and ampersand characters are stripped before parsing; a missing or blank value
        /// gives null.
        /// </summary>
        public DateTime? GetDateParam(string key) {
            string value = (Parameters.ContainsKey(key) ? Parameters[key] : "").Replace("+", "").Replace("&", "").Trim();
            if (value != "") {
                return DateTime.Parse(value);
            }
            return null;
        }

        /// <summary>
        /// The date and time values are joined with a space and parsed together; without a time,
        /// only the date is parsed, and without a date, the result is null.
        /// </summary>
        public DateTime? GetDateTimeParam(string dateStr, string timeStr) {
            string dateVal = (Parameters.ContainsKey(dateStr) ? Parameters[dateStr] : "").Replace("+", "").Trim();
            string timeVal = (Parameters.ContainsKey(timeStr) ? Parameters[timeStr] : "").Replace("+", "").Trim();
            if (!string.IsNullOrEmpty(dateVal)) {
                if(string.IsNullOrEmpty(timeVal))
                    return DateTime.Parse(dateVal);
                return DateTime.Parse(dateVal + " " + timeVal);
            }
            return null;
        }
        /// <summary>
        /// Reverses the '&amp;' joining of repeated parameters, encoding each item under the same
        /// rule as GetParam; a missing key gives an empty list.
        /// </summary>
        public List<string> GetArray(string key) {
            var result = new List<string>();
            var values = Parameters.ContainsKey(key) ? Parameters[key] : null;
            if (values != null) {
                foreach (var value in values.Split('&')) {
                    result.Add(this.Server == null || this.Server.PreventXSS ? HttpUtility.HtmlEncode(value) : value);
                }
            }
            return result;
        }

        public void Redirect(string url) {
            Response.Redirect(url);
        }

        public abstract bool HasAccess { get; }

        public abstract void HandleActions();

        /// <summary>
        /// Has an empty default, so subclasses override it only when they need setup.
        /// </summary>
        public virtual void Prepare() { }
    }
}

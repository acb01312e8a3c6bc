using Microsoft.Win32;
using Valtevel.Extensions;
using Valtevel.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;

using System.Windows.Forms;

namespace Valtevel.Core.Uri
{
    public class UriArgument
    {
        public static string Scheme { get; } = "pan";

        public static object Execute(params object[] args)
        {
            var uri = new UriArgument(args);
            return uri.Execute();
        }

        public static T Execute<T>(params object[] args)
        {
            var uri = new UriArgument(args);
            return uri.Execute<T>();
        }

        public static bool RegisterProtocol(string pathToExe, bool overwrite = false)
        {
            var result = false;

            // Writes the Windows URL-protocol entries under HKEY_CLASSES_ROOT: the scheme key with
            // its "URL Protocol" marker, an icon pointing at the executable, and an open command
            // that passes the URI and up to eight more quoted arguments. The result is true only
            // when the keys were written, that is when the scheme was missing or overwrite was
            // set.
            using (RegistryKey cu = Registry.ClassesRoot)
            {
                var key = cu.OpenSubKey(UriArgument.Scheme);
                if (key == null || overwrite)
                {
                    using (var sec = cu.CreateSubKey(UriArgument.Scheme))
                    {
                        sec.SetValue("", "URL:" + UriArgument.Scheme);
                        sec.SetValue("URL Protocol", "");

                        using (var oDefaultIcon = sec.CreateSubKey("DefaultIcon"))
                            oDefaultIcon.SetValue("", "\"" + pathToExe + "\"");

                        using (var shell = sec.CreateSubKey("shell"))
                        using (var open = shell.CreateSubKey("open"))
                        using (var command = open.CreateSubKey("command"))
                            command.SetValue("", "\"" + pathToExe + "\" \"%1\" \"%2\" \"%3\" \"%4\" \"%5\" \"%6\" \"%7\" \"%8\" \"%9\"");
                    }
                    result = true;
                }
                // The existing key is opened only to test whether the scheme exists, and is
                // released here whether or not it was rewritten.
                key?.Dispose();
            }

            return result;
        }

        public static string Build(params object[] args)
        {
            return new UriArgument(args).UriRepresentation;
        }

        public List<object> Args { get; set; } = null;

        
        public UriArgument(params object[] args)
        {
            object[] oArgs;
            // A single object array is unpacked, so passing the argument array as one element
            // gives the same Args as passing its items.
            if (args.Length == 1 && (oArgs = args[0] as object[]) != null)
            {
                args = oArgs;
            }

            System.Uri createdUri;
            if (args.Length == 1 && (createdUri = args[0] as System.Uri) != null)
            {
                if(createdUri.Host != UriRegister.GlobalHandlerName) 
                    Handler = UriRegister.GetHandler(createdUri.Host) ?? throw new Exception("Unknown handler");
                else
                    Handler = null;
                Args = createdUri.Segments.Take(2).Select(i => i.Replace("/", "")).Cast<object>().ToList();
                foreach (string str in createdUri.Segments.Skip(2).Select(i => i.Replace("/", "")))
                {
                    Args.Add(UriObjectCreator.Create(WebUtility.UrlDecode(str)));
                }
            }
            else if (args[0] == null)
            {
                Handler = null;
            }
            else
            {
                string str;
                if ((str = args[0] as string) != null)
                {
                    if (str != UriRegister.GlobalHandlerName)
                        Handler = UriRegister.GetHandler(str) ?? throw new Exception("Unknown handler '" + str + "'");
                    else
                        Handler = null;
                }
                else
                {
                    IUriHandler handler;
                    if ((handler = args[0] as IUriHandler) != null)
                    {
                        Handler = handler;
                    }
                    else
                    {
                        throw new Exception("Unknown Type");
                    }
                }
            }
            // Outside the URI case Args is the given list unchanged, so index 0 still holds the
            // handler name, handler object or null.
            Args = Args ?? args.ToList();
        }

        public UriArgument CopyHandler(IUriHandler handler)
        {
            var result = new UriArgument(handler);
            // Concat keeps every value, so repeated parameter values stay in the copy.
            result.Args = handler.AsList().Concat(Args.Skip(1)).ToList();
            return result;
        }

        public IUriHandler Handler { get; set; }

        public string MethodName => Args[1] as string;

        public List<object> MethodParam => Args.Skip(2).ToList();

        public string UriRepresentation
        {
            get
            {
                var result = Scheme + "://";
                result += Handler?.UriHandlerName ?? UriRegister.GlobalHandlerName;
                result += "/" + MethodName;
                foreach (object obj in this.MethodParam)
                {
                    result += "/" + WebUtility.UrlEncode(UriObjectCreator.Represent(obj));
                }
                return result;
            }
        }

        public void CopyToClipboard()
        {
            Clipboard.SetText(UriRepresentation);
        }

        public void CreateShortcut(string path, string name)
        {
            // A separator is added only when the path does not already end in one, so "C:\x" with
            // name "a" gives "C:\x\a.url"; an existing file is left untouched and a warning is
            // shown instead.
            var separator = path == null || path.EndsWith("\\") || path.EndsWith("/") ? "" : "\\";
            var str = path + separator + name + ".url";
            if (!File.Exists(str))
            {
                using (var streamWriter = new StreamWriter(str))
                {
                    streamWriter.WriteLine("[InternetShortcut]");
                    streamWriter.WriteLine("URL=" + '"' + UriRepresentation + '"');
                    streamWriter.WriteLine("IconIndex=0");
                }
            }
            else
            {
                Globals.Warn("Die Verknüpfung existiert bereits!".Translate());
            }
        }

        public void CreateDesktopShortcut(string name)
        {
            CreateShortcut(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory), name);
        }

        public object Execute()
        {
            return UriRegister.Route(Handler ?? UriRegister.GetHandler(this), this);
        }

        public T Execute<T>()
        {
            return UriRegister.Route<T>(Handler ?? UriRegister.GetHandler(this), this);
        }

        public List<T> ExecuteAll<T>(Func<UriArgument,bool> func = null)
        {
            var list = new List<T>();
            // Runs each argument UriRegister reports as valid for this one, filtered by func when
            // given, and returns their results in that order.
            foreach (var a in UriRegister.GetValidArguments(this).Where(arg => func == null || func(arg)))
            {
                list.Add(a.Execute<T>());
            }
            return list;
        }

        public override string ToString()
        {
            // Args is null only when it was set to null after construction, since every
            // constructor path assigns it.
            return Args == null ? "#NotAssigned#" : UriRepresentation;
        }

        public static bool CanParse(string aspirant)
        {
            System.Uri res;
            // The text must be an absolute URI and start with the exact scheme prefix, compared
            // case-sensitively.
            return aspirant != null && System.Uri.TryCreate(aspirant, UriKind.Absolute, out res) && aspirant.StartsWith(Scheme + "://");
        }

        public static string GenerateGetMember<T>(System.Linq.Expressions.Expression<Func<T, object>> ex)
        {
            var handlerName = UriRegister.GetName(typeof(T));
            if (handlerName == null) throw new Exception("No handler registered with type '"+typeof(T).Name+"'");
            var uri = UriArgument.Scheme + "://";
            var memberInfo = ex.GetMember();
            // A member without a UriRoute attribute makes GetCustomAttribute return null, and the
            // member name is used instead.
            var method = memberInfo.GetCustomAttribute<UriRoute>()?.Name ?? memberInfo.Name;
            uri += UriRegister.GetName(typeof(T));
            uri += "/"+UriRegister.MemberInfoPrefix + method;
            return uri;
        }

        public static string GenerateSetMember<T>(System.Linq.Expressions.Expression<Func<T, object>> ex, object obj)
        {
            var uri = GenerateGetMember(ex);
            uri += "/" + WebUtility.UrlEncode(UriObjectCreator.Represent(obj));
            return uri;
        }
    }
}

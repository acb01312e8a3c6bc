/*
 * Implements a line-based text command protocol on top of an ISocket. Every frame is a RemoteBase:
 * the command name in UTF-8, an optional payload, then a space, CR and LF. Payloads are nested
 * MessageObjects that wrap a name and a brace-delimited body holding a list, key=value pairs or
 * Base64 data. Protocol keeps one instance per known message, sends requests through Talk or
 * SendCommand, and waits on a ManualResetEvent that is set when the expected response's OnReceive
 * fires.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace Telveren.TMS.Core.ST760
{
    /// <summary>
    /// Payload of the form Name{base64}; Data holds the decoded bytes and is encoded afresh each
    /// time the body is read.
    /// </summary>
    public class Base64Message : Message.MessageObject
    {
        byte[] _Name { get; set; }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] Name
        {
            get => _Name;
            // Assigned bytes are only checked, never stored: the expected name must be found at
            // position 0, otherwise parsing fails with an exception.
            set
            {
                if (Base64Message.SearchBytes(value, Name) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong name"));
            }
        }

        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] QuotePrefix
        {
            get => RemoteBase.ToBytes("{");
            set
            {
                if (Base64Message.SearchBytes(value, QuotePrefix) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong prefix"));
            }
        }
        [Telveren.TMS.Core.Message.MsgPart(CalcSizeMeth = "CalcSize")]
        public byte[] MarshalledBase64
        {
            get => RemoteBase.ToBytes(System.Convert.ToBase64String(Data));
            // Decodes the body into Data; text that is not valid Base64 makes
            // Convert.FromBase64String throw FormatException.
            set => Data = System.Convert.FromBase64String(RemoteBase.ToString(value));
        }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] QuoteSuffix
        {
            get => RemoteBase.ToBytes("}");
            set
            {
                if (Base64Message.SearchBytes(value, QuoteSuffix) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong suffix"));
            }
        }
        public Base64Message(string name)
        {
            _Name = RemoteBase.ToBytes(name);
            Data = new byte[0];
        }

        public byte[] Data { get; set; }

        /// <summary>
        /// Gives the length of the variable body as the offset of the first closing brace in the
        /// remaining bytes, so "QUJD}" gives 4; with no brace it throws. Base64 text contains no
        /// brace, so the first one always ends the body.
        /// </summary>
        public int CalcSize(byte[] data)
        {
            int size = Base64Message.SearchBytes(data, QuoteSuffix);
            if (size == -1)
            {
                throw new Exception(Config.Translator.Translate("insufficient bytes"));
            }
            return size;
        }
    }

    /// <summary>
    /// Request whose payload is a nameless list, so the path entries a and b are sent as
    /// GetResource{a;b} followed by the line end.
    /// </summary>
    public class GetResourceMessage : RemoteBase
    {
        public GetResourceMessage(string name) : base(name, new GetResourceMessagePayload()) { }

        public List<string> Path => ((GetResourceMessagePayload)Data).Path.List;

        public class GetResourceMessagePayload : Message.MessageObject
        {
            [Telveren.TMS.Core.Message.MsgPart]
            public ListMessage Path { get; set; }

            public GetResourceMessagePayload()
            {
                // Empty name: the list's bytes begin directly with the opening brace.
                Path = new ListMessage("");
            }
        }
    }

    /// <summary>
    /// Payload of the form Name{k1=v1;k2=v2}, kept in KeyValuePairs.
    /// </summary>
    public class KeyValueMessage : Message.MessageObject
    {
        byte[] _Name { get; set; }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] Name
        {
            get => _Name;
            set
            {
                if (Base64Message.SearchBytes(value, Name) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong name"));
            }
        }

        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] QuotePrefix
        {
            get => RemoteBase.ToBytes("{");
            set
            {
                if (Base64Message.SearchBytes(value, QuotePrefix) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong prefix"));
            }
        }
        [Telveren.TMS.Core.Message.MsgPart(CalcSizeMeth = "CalcSize")]
        public byte[] MarshalledKVP
        {
            get
            {
                // Joins pairs with ';' in dictionary enumeration order, so a=1 and b=2 give
                // "a=1;b=2"; keys or values containing ';', '=' or '}' would not read back the
                // same.
                string str = "";
                foreach (KeyValuePair<string, string> kvp in KeyValuePairs)
                {
                    if (str.Length != 0)
                    {
                        str += ";";
                    }
                    str += kvp.Key + "=" + kvp.Value;
                }
                return RemoteBase.ToBytes(str);
            }
            set
            {
                // Replaces all pairs; a piece without exactly one '=' or with an empty side is
                // dropped, so "a=1;b=;c=d=e" keeps only a=1, and a repeated key keeps its last
                // value.
                string _str = RemoteBase.ToString(value);
                KeyValuePairs.Clear();
                foreach (string _kvp in _str.Split(';'))
                {
                    string[] _kv = _kvp.Split('=');
                    if (_kv.Length == 2 && !string.IsNullOrEmpty(_kv[0]) && !string.IsNullOrEmpty(_kv[1]))
                    {
                        KeyValuePairs[_kv[0]] = _kv[1];
                    }
                }
            }
        }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] QuoteSuffix
        {
            get => RemoteBase.ToBytes("}");
            set
            {
                if (Base64Message.SearchBytes(value, QuoteSuffix) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong suffix"));
            }
        }

        public Dictionary<string, string> KeyValuePairs { get; set; }

        public KeyValueMessage(string name)
        {
            _Name = RemoteBase.ToBytes(name);
            KeyValuePairs = new Dictionary<string, string>();
            // Runs the setter on an empty body, which only clears the freshly created dictionary.
            MarshalledKVP = new byte[0];
        }

        public int CalcSize(byte[] data)
        {
            int size = Base64Message.SearchBytes(data, QuoteSuffix);
            if (size == -1)
            {
                throw new Exception(Config.Translator.Translate("insufficient bytes"));
            }
            return size;
        }
    }

    /// <summary>
    /// Payload of the form Name{item1;item2}, kept in List.
    /// </summary>
    public class ListMessage : Message.MessageObject
    {
        byte[] _Name { get; set; }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] Name
        {
            get => _Name;
            set
            {
                if (Base64Message.SearchBytes(value, Name) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong name"));
            }
        }

        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] QuotePrefix
        {
            get => RemoteBase.ToBytes("{");
            set
            {
                if (Base64Message.SearchBytes(value, QuotePrefix) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong prefix"));
            }
        }
        [Telveren.TMS.Core.Message.MsgPart(CalcSizeMeth = "CalcSize")]
        public byte[] MarshalledList
        {
            get
            {
                string str = "";
                foreach (string item in List)
                {
                    if (str.Length != 0)
                    {
                        str += ";";
                    }
                    str += item;
                }
                return RemoteBase.ToBytes(str);
            }
            set
            {
                // Replaces the list; empty pieces are skipped, so "a;;b;" yields a and b, and
                // items containing ';' or '}' cannot round-trip.
                string _str = RemoteBase.ToString(value);
                List.Clear();
                foreach (string _p in _str.Split(';'))
                {
                    if (!string.IsNullOrEmpty(_p))
                    {
                        List.Add(_p);
                    }
                }
            }
        }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] QuoteSuffix
        {
            get => RemoteBase.ToBytes("}");
            set
            {
                if (Base64Message.SearchBytes(value, QuoteSuffix) != 0)
                    throw new Exception(Config.Translator.Translate("Wrong suffix"));
            }
        }

        public List<string> List { get; set; }

        public ListMessage(string name)
        {
            _Name = RemoteBase.ToBytes(name);
            List = new List<string>();
        }

        public int CalcSize(byte[] data)
        {
            int size = Base64Message.SearchBytes(data, QuoteSuffix);
            if (size == -1)
            {
                throw new Exception(Config.Translator.Translate("insufficient bytes"));
            }
            return size;
        }
    }

    public class Protocol : Message.MessageStack, IProtocol
    {
        /// <summary>
        /// The Msg attributes set direction: Remote, Local, Ping and GetResource are only sent, and
        /// Pong, OK and Resource only received.
        /// </summary>
        [Telveren.TMS.Core.Message.Msg(AllowRecv = false)]
        public RemoteBase Remote { get; set; }
        [Telveren.TMS.Core.Message.Msg(AllowRecv = false)]
        public RemoteBase Local { get; set; }
        [Telveren.TMS.Core.Message.Msg(AllowRecv = false)]
        public RemoteBase Ping { get; set; }
        [Telveren.TMS.Core.Message.Msg(AllowSend = false)]
        public RemoteBase Pong { get; set; }
        [Telveren.TMS.Core.Message.Msg(AllowSend = false)]
        public RemoteBase OK { get; set; }
        [Telveren.TMS.Core.Message.Msg(AllowRecv = false)]
        public GetResourceMessage GetResource { get; set; }
        [Telveren.TMS.Core.Message.Msg(AllowSend = false)]
        public ResourceMessage Resource { get; set; }

        public Protocol()
        {
            Remote = new RemoteBase("*REMOTE");
            Local = new RemoteBase("*LOCAL");
            Ping = new RemoteBase("*PING");
            Pong = new RemoteBase("*PONG");
            OK = new RemoteBase("OK");
            GetResource = new GetResourceMessage("GetResource");
            Resource = new ResourceMessage("Resource");
            MaximumAgeMilliseconds = 10000;
            // Per-attempt wait used by Talk; GetResource uses its own fixed wait.
            Timeout = 5000;
        }
        public int Timeout { get; set; }
        /// <summary>
        /// Writes the request up to three times, waiting Timeout milliseconds after each write for
        /// the response's OnReceive, so with the default it gives up after 3 × 5000 = 15000 ms and
        /// throws. The handler is attached before the first write so that a fast reply is not
        /// missed.
        /// </summary>
        public bool Talk(ISocket socket, RemoteBase request, RemoteBase response)
        {
            ManualResetEvent mre = new ManualResetEvent(false);
            Action<object, EventArgs> mh = (s, e) => { mre.Set(); };
            int retry = 3;
            response.OnReceive += mh.Invoke;
            while (retry > 0)
            {
                socket.Write(request.ByteStream);
                if (mre.WaitOne(Timeout))
                {
                    break;
                }
                retry--;
            }
            // retry reaches 0 only when all three waits timed out; a break leaves it between 1 and
            // 3.
            if (retry <= 0)
            {
                throw new Exception(Config.Translator.Translate("Request timed out"));
            }
            response.OnReceive -= mh.Invoke;
            return true;
        }

        /// <summary>
        /// Dispatches on the command string: Remote and Local expect OK and Ping expects Pong,
        /// returning Talk's true; GetResource returns the received bytes or null; any other string
        /// throws.
        /// </summary>
        public object SendCommand(ISocket socket, string cmd, params object[] parameters)
        {
            object result = null;
            switch (cmd)
            {
                case "Remote":
                    result = Talk(socket, Remote, OK);
                    break;
                case "Local":
                    result = Talk(socket, Local, OK);
                    break;
                case "Ping":
                    result = Talk(socket, Ping, Pong);
                    break;
                case "GetResource":
                    // parameters[0] must be a dotted string; "a.b.c" becomes the list entries a, b
                    // and c, replacing the previous request's path.
                    string path = (string)parameters[0];
                    GetResource.Path.Clear();
                    foreach (string p in path.Split('.'))
                    {
                        GetResource.Path.Add(p);
                    }
                    // Unlike Talk, this makes a single write with a fixed 30000 ms wait and no
                    // retry; on timeout result stays null instead of throwing.
                    ManualResetEvent mre = new ManualResetEvent(false);
                    Action<object, EventArgs> mh = (s, e) => { mre.Set(); };
                    Resource.OnReceive += mh.Invoke;
                    socket.Write(GetResource.ByteStream);
                    if (mre.WaitOne(30000))
                    {
                        // The Base64-decoded body of the latest Resource reply.
                        result = Resource.Bytes;
                    }
                    Resource.OnReceive -= mh.Invoke;
                    break;
                default:
                    throw new Exception(Config.Translator.Translate("Command is unknown"));
            }
            return result;
        }
    }

    /// <summary>
    /// Frame of command name, optional payload and a trailing space, CR and LF; ToBytes and
    /// ToString convert text as UTF-8 for every message class here.
    /// </summary>
    public class RemoteBase : Message.MessageObject
    {
        public static byte[] ToBytes(string data)
        {
            return System.Text.Encoding.UTF8.GetBytes(data);
        }
        public static string ToString(byte[] data)
        {
            return System.Text.Encoding.UTF8.GetString(data, 0, data.Length);
        }
        byte[] _CMD { get; set; }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] CMD
        {
            get => _CMD;
            // Checks only, like the payload names: incoming bytes must start with this instance's
            // command.
            set
            {
                if (Base64Message.SearchBytes(value, CMD) != 0)
                    throw new Exception(Config.Translator.Translate("CMD not equal"));
            }
        }
        [Telveren.TMS.Core.Message.MsgPart]
        public Message.MessageObject Data { get; set; }
        [Telveren.TMS.Core.Message.MsgPart]
        public byte[] SpaceCRLF
        {
            // Space, CR, LF: every frame ends in " \r\n".
            get => new byte[3] { 0x20, 0x0D, 0x0A };
            set
            {
                if (Base64Message.SearchBytes(value, SpaceCRLF) != 0)
                    throw new Exception(Config.Translator.Translate("End not equal"));
            }
        }
        public override string ToString()
        {
            return RemoteBase.ToString(CMD);
        }

        public RemoteBase(string cmd, Message.MessageObject data = null)
        {
            _CMD = RemoteBase.ToBytes(cmd);
            Data = data;
        }
        /// <summary>
        /// Accepts the array only if it starts with this command and contains the terminator after
        /// position 0, e.g. "*PONG \r\n" for Pong; otherwise it returns false without running the
        /// base parser.
        /// </summary>
        public override bool Parse(byte[] array)
        {
            bool result = false;
            if (RemoteBase.SearchBytes(array, CMD) == 0)
            {
                if (RemoteBase.SearchBytes(array, SpaceCRLF) > 0)
                {
                    result = base.Parse(array);
                }
            }
            return result;
        }
    }

    /// <summary>
    /// Reply made of Resource followed by the payload Data{base64}; Bytes reads and writes the
    /// decoded bytes through the nested payload.
    /// </summary>
    public class ResourceMessage : RemoteBase
    {

        public ResourceMessage(string name) : base(name, new ResourceMessagePayload()) { }

        public byte[] Bytes { get => ((ResourceMessagePayload)Data).Data.Data; set => ((ResourceMessagePayload)Data).Data.Data = value; }

        public class ResourceMessagePayload : Message.MessageObject
        {
            [Telveren.TMS.Core.Message.MsgPart]
            public Base64Message Data { get; set; }

            public ResourceMessagePayload()
            {
                Data = new Base64Message("Data");
            }
        }
    }
}

/*
 * Builds a tree of log entries around a message value. The constructor wraps an object, and when
 * that object is a MessageObject or a list of them, it recursively creates a child entry for each
 * part or item; assigning Parent links each child into its parent's Childs. Group entries made by
 * CreateGroup carry only a name, time and thread, and they prefix their children's FullName. Log
 * stamps an entry with the next Id from the shared Counter and appends it to the static Logs list,
 * both under the static Sync lock. The remaining properties classify the wrapped object and derive
 * its size, type name and printable value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Telveren.TMS.Core.Message
{
    public class MessageLog
    {
        public static Object Sync { get; set; } = new Object();
        public static List<MessageLog> Logs { get; set; } = new List<MessageLog>();
        /// <summary>
        /// Next Id to hand out; Log post-increments it, so the first logged entry gets Id 0.
        /// </summary>
        public static int Counter{ get; set; } = 0;

        /// <summary>
        /// Creates an entry that wraps no object and only names a group; its direct children
        /// without their own Date or ThreadId fall back to these values.
        /// </summary>
        public static MessageLog CreateGroup (string name)
        {
            return new MessageLog ()
            {
                Name = name,
                Date = DateTime.Now,
                IsGroup = true,
                ThreadId = Environment.CurrentManagedThreadId 
            };
        }

        /// <summary>
        /// Children are attached through the Parent setter, so by the time this constructor
        /// returns, the whole part tree below obj exists, each level built by this same
        /// constructor.
        /// </summary>
        public MessageLog (object obj = null)
        {
            this.Obj = obj;

            if (this.IsMessageObject)
            {

                foreach (var part in this.MessageObject.Parts)
                {
                    // Each part's current value is read by reflection from the wrapped object; a
                    // null part still gets a child, whose IsNull is true.
                    var item = new MessageLog(part.PropertyInfo.GetValue(this.Obj, null));
                    item.Name = part.Name;
                    item.Parent = this;
                }
            } else if (this.IsListOfMessageObjects) {
                var loopCounter = 0;
                foreach (var l in this.ListOfMessageObjects)
                {
                    var item = new MessageLog(l);
                    // Name is still empty while this constructor runs, so list children are named
                    // "[0]", "[1]" and so on; a Name the caller sets later does not rename them.
                    item.Name = this.Name + "[" + loopCounter + "]" ;
                    item.Parent = this;
                    loopCounter++;
                }
            }
        }

        /// <summary>
        /// Only entries passed here appear in Logs; the children built by the constructor are
        /// reached through Childs and keep the default Id of 0.
        /// </summary>
        public void Log ()
        {
            lock (MessageLog.Sync)
            {
                this.Id = MessageLog.Counter++;
                MessageLog.Logs.Add(this);
            }
        }

        public int Id { get; set; }

        private int? _ThreadId = null;
        public int? ThreadId { get { return this._ThreadId; } set { this._ThreadId = value; } }
        /// <summary>
        /// Falls back one level only: an entry without its own ThreadId takes the parent's, which
        /// may itself be null.
        /// </summary>
        public int? ApplicableThreadId { get { return this.ThreadId == null ? this.Parent?.ThreadId: this.ThreadId; } }
        private DateTime? _Date = null;
        public string Name { get; set; } = "";
        private MessageLog _Parent { get; set; } = null;
        public List<MessageLog> Childs { get; set; } = new List<MessageLog>();
        public DateTime? Date { get { return this._Date; } set { this._Date = value; } }
        /// <summary>
        /// Uses the same one-level fallback, ending in DateTime.MinValue when neither this entry
        /// nor its parent has a Date.
        /// </summary>
        public DateTime ApplicableDate { get { return this.Date == null ? this.Parent?.Date ?? DateTime.MinValue : this.Date.Value; } }
        /// <summary>
        /// Setting Parent moves the entry: it is removed from the old parent's Childs and appended
        /// to the new one's. Reassigning the same parent therefore moves it to the end, and null
        /// detaches it.
        /// </summary>
        public MessageLog  Parent { get { return this._Parent; } set {
                if (this.Parent != null)
                {
                    this.Parent.Childs.Remove(this);
                }
                this._Parent = value;
                if (this.Parent != null)
                {
                    this.Parent.Childs.Add(this);
                }
            }  }
        public bool IsGroup { get; set; } = false;
        public object Source { get; set; } = null;
        public object Target { get; set; } = null;
        /// <summary>
        /// Only group parents contribute a prefix: a group "Rx" with child "Status" gives "Rx -
        /// Status", while children of non-group entries show just their own Name.
        /// </summary>
        public string FullName { get { return (this.Parent != null && this.Parent.IsGroup ? this.Parent.FullName + " - " : "" ) + this.Name; } }
        public object Obj { get; private set; }=null;
        private string _ByteArrayRepresentationCache { get; set; } = null;
        public byte[] ByteArray { get { return (byte[])this.Obj; } }
        public MessageObject MessageObject { get { return (MessageObject)this.Obj; } }
        /// <summary>
        /// Builds a new list on every read; the cast relies on IEnumerable covariance, so a List of
        /// any MessageObject subclass works.
        /// </summary>
        public List<MessageObject> ListOfMessageObjects { get { return ((IEnumerable<MessageObject>)this.Obj).ToList(); } }
        public bool IsFirst { get { return this.Parent == null ? true :  this.Parent.Childs.First() == this; } }
        public bool IsLast { get { return this.Parent == null ? true : this.Parent.Childs.Last() == this; } }
        public bool IsNull { get { return this.Obj == null; } }
        public bool IsByteArray { get { return this.IsNull ? false : this.Obj.GetType() == typeof(byte[]); } }
        public bool IsMessageObject { get { return this.IsNull ? false : MessageObject.GetBaseType(this.Obj.GetType()) == typeof(MessageObject); } }
        /// <summary>
        /// GetBaseType maps List&lt;T&gt; with T deriving from MessageObject to
        /// List&lt;MessageObject&gt;, and List&lt;MessageObject&gt; stays as it is, so both count
        /// as lists here.
        /// </summary>
        public bool IsListOfMessageObjects { get { return this.IsNull ? false : MessageObject.GetBaseType(this.Obj.GetType()) == typeof(List<MessageObject>); } }
        public bool IsExpandable { get { return this.IsNull ? false : this.IsMessageObject || this.IsListOfMessageObjects; } }
        /// <summary>
        /// Byte arrays count their length, message objects report their own Size, lists sum their
        /// items' sizes, and every other value, including null, counts as 0.
        /// </summary>
        public int Size
        {
            get
            {
                int result = 0;

                if (this.IsByteArray)
                {
                    result = this.ByteArray.Length;
                }
                else if (this.IsMessageObject)
                {
                    result = this.MessageObject.Size;
                } else if (this.IsListOfMessageObjects)
                {
                    foreach (var l in this.ListOfMessageObjects)
                    {
                        result += l.Size;
                    }
                }
                return result;
            }
        }
        public int ItemCount 
        {
            get
            {
                return this.IsListOfMessageObjects ? this.ListOfMessageObjects.Count : 0;
            }
        }
        
        public string TypeName
        {
            get
            {
            // Lists show as List<ElementName>, e.g. List<SubMessageObject>; a null object gives an
            // empty string.
            return this.IsListOfMessageObjects ? "List<" + this.Obj.GetType().GetTypeInfo().GenericTypeArguments[0].Name + ">" : this.IsNull ? "" : this.Obj.GetType().Name;
            }
        }

        public byte[] ByteStream { get { return MessageObject.Convert(this.Obj); } }

        public string ByteArrayRepresentation
        {
            get
            {
                // Computed on first read and reused afterwards, so the text reflects the bytes at
                // that moment, in BitConverter's form such as "AF-BE-EA".
                if (this._ByteArrayRepresentationCache == null)
                {
                    this._ByteArrayRepresentationCache = BitConverter.ToString(this.ByteStream);
                }
                return this._ByteArrayRepresentationCache;
            }
        }

        public string ValueRepresentation
        {
            get
            {
                string result = "";
                // Message objects are tested before byte arrays and lists, so each kind gets
                // exactly one summary; any other value falls back to ToString.
                if (this.IsNull)
                {
                    result = "#null#";
                    } else if (this.IsMessageObject)
                {
                    result = "Size: " + this.Size;
                } else if (this.IsByteArray)
                {
                    result = "byte[]: " + this.ByteArrayRepresentation;
                } else if (this.IsListOfMessageObjects)
                {
                    result = "ItemCount: " + this.ItemCount;
                } else
                {
                    result = "Value: " + this.Obj.ToString();
                }
                return result;
            }
        }


    }
}

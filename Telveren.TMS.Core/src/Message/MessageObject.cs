/*
 * Serializes and parses binary messages by reflecting over properties marked with MsgPart. Each
 * MessageObject subclass's parts are cached once per type in Types. ByteStream's getter walks
 * those parts, asking the handler in MsgPart.SupportedTypes for each part's size and bytes; its
 * setter feeds each part the remaining input and advances by the size of what was stored. At the
 * top level, a failed parse restores the previous bytes and reports a MessageObjectException
 * naming the failing part. Parse wraps the setter and raises OnReceive, while DeepCopy and the
 * logging methods rebuild an object of the same shape and fill it through the same byte round
 * trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Telveren.TMS.Core.Message
{
    public class MessageObject
    {
        #region StaticMembers
        /// <summary>
        /// Filled lazily by CacheType from the constructor or GetPersistentType; Size, ByteStream,
        /// Parts and Infos index it directly, so the type must be cached first.
        /// </summary>
        internal static System.Collections.Concurrent.ConcurrentDictionary<Type, MessagePartType> Types;
       
        /// <summary>
        /// Compares needle at each start position and returns the first match index or -1; a needle
        /// longer than haystack gives -1, and an empty needle matches at 0.
        /// </summary>
        public static int SearchBytes(byte[] haystack, byte[] needle)
        {

            var len = needle.Length;
            var limit = haystack.Length - len;
            for (var i = 0; i <= limit; i++)
            {
                var k = 0;
                for (; k < len; k++)
                {
                    if (needle[k] != haystack[i + k])
                    {
                        break;
                    }
                }
                if (k == len)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Types is assigned before the tester is created because the tester's base constructor
        /// caches its own type. If Test throws, the exception escapes this static constructor and
        /// MessageObject cannot be initialized.
        /// </summary>
        static MessageObject()
        {
            MessageObject.Types = new System.Collections.Concurrent.ConcurrentDictionary<Type, MessagePartType>();
            var tester = new MessageObjectTester();
            tester.Test();
        }

        public static MessagePartType GetPersistentType(Type t)
        {
            if (!MessageObject.Types.ContainsKey(t))
            {
                MessageObject.CacheType(t);
            }
            return MessageObject.Types[t];
        }

        internal static void CacheType(Type t)
        {
            // Locks on the Type object; the dictionary is a concurrent one, as the receive and UI threads share it.
            lock (t)
            {

                var type = new MessagePartType(t);
                MessageObject.Types[t] = type;
            }
        }

        /// <summary>
        /// Wraps any value in a Helper whose single dynamically typed part serializes it, so a
        /// plain value goes through the same handler lookup as a declared part.
        /// </summary>
        public static byte[] Convert(object obj)
        {
            var helper = new Helper(obj);
            return helper.ByteStream;
        }

        /// <summary>
        /// With DynamicTyping the handler is chosen from the runtime type of the current value, so
        /// that value must be non-null here.
        /// </summary>
        public static Type UnderlyingType (MessageObject msgObj, MsgPart part)
        {
            if (!part.DynamicTyping)
            {
                return part.PropertyInfo.PropertyType;
            } else
            {
                return part.PropertyInfo.GetValue(msgObj, null).GetType();
            }
        }
        #endregion

        private class Helper : MessageObject
        {

            [MsgPart(DynamicTyping = true)]
            private object Obj { get; set; }

            public Helper(object obj)
            {
                this.Obj = obj;
            }

        }

        public int StackLevel { get; set; } = 0;
        public MessageObject ()
		{
			
			var type = this.GetType();
			if (!MessageObject.Types.ContainsKey(type))
			{
                MessageObject.CacheType(type);
			}

            this.OnReceiveHandler = null;
			
		}

        public virtual void Validate()
        {

        }

        /// <summary>
        /// A null part value occupies no bytes; otherwise the handler registered for the part's
        /// base type measures it.
        /// </summary>
        protected int GetObjectSize (MsgPart part)
        {
            var obj = part.PropertyInfo.GetValue(this, null);
            if (obj == null)
            {
                return 0;
            } else
            {
                return MsgPart.SupportedTypes[MessageObject.GetBaseType(MessageObject.UnderlyingType(this, part))].GetSize(obj);
            }
        }

        public virtual int Size
        {
            get
            {
                var size = 0;

                var type = this.GetType();
                foreach (var l in MessageObject.Types[type].MsgParts)
                {
                    size += this.GetObjectSize(l.Value);
                }

                return size;
            }
        }

        /// <summary>
        /// Searches methods declared on type, then walks up the base types, stopping before
        /// MessageObject itself; returns null when the name is found nowhere.
        /// </summary>
        public static MethodInfo GetMethodInfo (Type type, string name)
        {
            var result = type.GetTypeInfo().GetDeclaredMethod(name);

            if (result == null)
            {
                if (type.GetTypeInfo().BaseType != typeof(MessageObject))
                {
                    result = MessageObject.GetMethodInfo(type.GetTypeInfo().BaseType, name);
                }
            }
            
            return result;

        }

        /// <summary>
        /// Throws unless the method's return type matches and its leading parameters match
        /// parameterTypes position by position.
        /// </summary>
        public static MethodInfo GetMethod (MessageObject msgObj, string name, List<Type> parameterTypes, Type returnType)
        {

            var loopCounter = 0;
            if (String.IsNullOrEmpty (name))
            {
				throw new Exception(Config.Translator.Translate("Missing method"));
            }

            var info = MessageObject.GetMethodInfo(msgObj.GetType(), name);
            var parameters = info.GetParameters ();
            if (info.ReturnType != returnType)
            {
                throw new Exception(Config.Translator.Translate("ReturnType mitmatch"));
            }
            foreach (var t in parameterTypes)
            {
                if (parameters [loopCounter].ParameterType != t)
                {
                    throw new Exception(Config.Translator.Translate("Parametertype mitmatch"));
                }
                loopCounter++;
            }
            return info;
        }

        /// <summary>
        /// Collapses every MessageObject subclass to MessageObject and every List of such a
        /// subclass to List&lt;MessageObject&gt;, so one handler serves each family; other types,
        /// e.g. typeof(int), are returned unchanged.
        /// </summary>
        public static Type GetBaseType(Type type)
        {
            if (type.GetTypeInfo().IsSubclassOf(typeof(MessageObject)))
            {
                return typeof(MessageObject);
            }
            if (type.GetTypeInfo().IsGenericType)
            {
                if (type.GetTypeInfo().GetGenericTypeDefinition() == typeof(List<>))
                {
                    if (type.GetTypeInfo().GenericTypeArguments[0].GetTypeInfo().IsSubclassOf(typeof(MessageObject)))
                    {
                        return typeof(List<MessageObject>);
                    }
                }
            }
            return type;
        }

        public byte[] ByteStream
        {
            get
            {
                // The buffer is sized from Size before any BeforeSerialzeFunc hook runs.
                var result = new byte[this.Size];

                var offset = 0;
                var currentSize = 0;

                foreach (var m in MessageObject.Types[this.GetType()].MsgParts)
                {
                    var p = m.Key;
                    var part = m.Value;


                    
                    // The size is measured before the part's hook runs, and it alone decides how
                    // many bytes are copied from the produced array.
                    currentSize = this.GetObjectSize(part);

                    if (part.BeforeSerialzeFunc != null)
                    {
                        var beforeInfo = MessageObject.GetMethodInfo(this.GetType(), part.BeforeSerialzeFunc);
                        beforeInfo.Invoke(this, null);
                    }

                    var obj = p.GetValue(this, null);
                    // Null parts write nothing and do not advance offset, so the next part packs
                    // directly after the previous one.
                    if (obj != null)
                    {


                        byte[] bytes = MsgPart.SupportedTypes[MessageObject.GetBaseType(MessageObject.UnderlyingType(this, part))].Produce(this, obj, part);

                        Buffer.BlockCopy(bytes, 0, result, offset, currentSize);

                        offset += currentSize;

                    }
                }

                return result;
            }
            set
            {
                // Snapshot of the current bytes, used to restore the object if any part fails
                // below.
                var old = this.ByteStream;

                PropertyInfo currentProp = null;
                MsgPart currentPart = null;

                try
                {
                    var offset = 0;

                    foreach (var m in MessageObject.Types[this.GetType()].MsgParts)
                    {
                        var p = m.Key;
                        var part = m.Value;

                        currentProp = p;
                        currentPart = part;
                        var baseType = MessageObject.GetBaseType(MessageObject.UnderlyingType(this, part));

                        if (MsgPart.SupportedTypes.ContainsKey(baseType))
                        {
                            // Each part receives everything from offset to the end, and its
                            // handler decides how much to read. Offset then advances by the size
                            // of the stored value, e.g. a byte part at 0 moves it to 1.
                            var subArraySize = value.Length - offset;

                            var subArray = new byte[subArraySize];

                            Buffer.BlockCopy(value, offset, subArray, 0, subArray.Length);

                            currentProp.SetValue(this, MsgPart.SupportedTypes[baseType].Consume(this, subArray, part));

                            offset = offset + MsgPart.SupportedTypes[baseType].GetSize(currentProp.GetValue(this, null));


                        }
                        else
                        {
                            throw new Exception(Config.Translator.Translate("Type $1 could not be consumed!", new object[] { MessageObject.UnderlyingType(this, part).FullName }));
                        }


                    }

                    // Runs only after every part is set, so an override can check fields against
                    // each other; an exception it throws triggers the same restore.
                    this.Validate();

                }
                catch (Exception e)
                {
                    Exception backup = null;
                    // Only the outermost object restores its old bytes, and only when they differ
                    // from the rejected input; an exception from that restore is kept as backup
                    // rather than replacing the original error.
                    if (this.StackLevel == 0)
                    {

                        if (!old.SequenceEqual(value))
                        {

                            try
                            {
                                this.ByteStream = old;
                            }
                            catch (Exception e2)
                            {
                                
                                backup = e2;
                            }

                            
                        }

                    }
                    
                    MessageObjectException result = null;
                    // A nested MessageObjectException gets this part's name prefixed, building a
                    // path such as "MessageObjectTester Sub.<inner message>"; the type name is
                    // added only at StackLevel 0.
                    if (e is MessageObjectException)
                    {
                        result = new MessageObjectException((this.StackLevel == 0 ? this.GetType().Name + " " : "") + (currentPart == null ? "#NULL#" : currentPart.Name) + "." + e.Message, ((MessageObjectException)e).InnerException, backup);
                    } else
                    {
                        // Other exceptions are described by their inner exception's message when
                        // there is one, e.g. the cause wrapped by a reflection call.
                        result = new MessageObjectException((currentPart == null ? "#NULL#" : currentPart.Name) + " cause an exception with message '" + (e.InnerException == null ? (e.Message == null ? "#NULL#" : e.Message) : (e.InnerException.Message == null ? "#NULL#" : e.InnerException.Message)) + "'", e, backup);
                    }
                    throw result;


                }
            }
        }
		#region Methods

		/// <summary>
		/// Returns true and raises OnReceive after a successful parse, or false when parsing failed
		/// but the restore worked. It rethrows only when the restore failed too; exceptions that
		/// are not MessageObjectException propagate unchanged.
		/// </summary>
		public virtual bool Parse (byte[] array)
		{
			bool result = false;
			try
			{
				this.ByteStream = array;
                result = true;
                if (this.OnReceiveHandler != null)
                {
                    this.OnReceiveHandler(this, EventArgs.Empty);
                }
			}
			catch (MessageObjectException e)
			{
				if (e.BackupException != null)
				{
					throw e;
				}
			}
			return result;
		}
		#endregion
        #region Memory
        /// <summary>
        /// Gives target the same shape as sample: it copies the AdditionalInformation properties
        /// and recursively creates a fresh object of the same runtime type for each nested
        /// MessageObject part. Byte[] parts without CalcSizeMeth get a zero-filled array of the
        /// sample's length.
        /// </summary>
        protected void Activate(MessageObject target, MessageObject sample)
        {
            foreach (var info in sample.Infos)
            {
                info.PropertyInfo.SetValue(target, info.PropertyInfo.GetValue(sample));
            }
            foreach (var part in sample.Parts)
            {
                var value = part.PropertyInfo.GetValue(sample);
                if (MessageObject.GetBaseType(part.PropertyInfo.PropertyType) == typeof(MessageObject))
                {


                    if (value != null)
                    {
                        var newMsgObj = (MessageObject)Activator.CreateInstance(value.GetType());

                        part.PropertyInfo.SetValue(target, newMsgObj);

                        this.Activate(newMsgObj, (MessageObject)value);
                    } else
                    {
                        part.PropertyInfo.SetValue(target, null);
                    }
                }
                if (MessageObject.GetBaseType(part.PropertyInfo.PropertyType) == typeof(Byte[]))
                {
                    if (String.IsNullOrEmpty(part.CalcSizeMeth))
                    {
                        part.PropertyInfo.SetValue(target, new byte[MsgPart.SupportedTypes[typeof(byte[])].GetSize(value)]);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a public parameterless constructor for Activator.CreateInstance; the copy's values
        /// come from serializing this object and parsing those bytes into the prepared instance.
        /// </summary>
        public virtual MessageObject DeepCopy()
        {
            MessageObject result = (MessageObject)Activator.CreateInstance(this.GetType());
         

            this.Activate(result, this);

            result.ByteStream = this.ByteStream;

            return result;
        }
        #endregion

        #region Events

        public event EventHandler OnReceive
        {
            add
            {
                this.OnReceiveHandler += value;
            }
            remove
            {
                this.OnReceiveHandler -= value;
            }
        }
        /// <summary>
        /// Backing delegate for OnReceive, cleared in the constructor and invoked by Parse.
        /// </summary>
        private EventHandler OnReceiveHandler { get; set; } 
        #endregion

        /// <summary>
        /// Both lists are rebuilt from the cached metadata on each read.
        /// </summary>
        public List<MsgPart> Parts
        {
            get { return MessageObject.Types[this.GetType()].MsgParts.Values.ToList(); }
        }
        public List<AdditionalInformation> Infos
        {
            get { return MessageObject.Types[this.GetType()].AdditionalInformations.Values.ToList(); }
        }
        /// <summary>
        /// Logs a DeepCopy rather than this instance, so the entry's part tree is built from the
        /// copy; it is attached under parent before Log registers it.
        /// </summary>
        public void LogIngoing (string name, object source, object target, MessageLog parent = null)
        {
            var log = new MessageLog(this.DeepCopy());
            log.Parent = parent;
            log.Name = name;
            log.Source = source;
            log.Target = target;
            log.Date = DateTime.Now;
            log.Log();
        }
        public void LogOutgoing(string name, object source, object target, MessageLog parent = null)
        {
            var log = new MessageLog(this.DeepCopy());
            log.Parent = parent;
            log.Name = name;
            log.Source = source;
            log.Target = target;
            log.Date = DateTime.Now;
            log.Log();
        }
    }
}

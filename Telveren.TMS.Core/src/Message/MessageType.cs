/*
 * Collects every Msg-marked property of a MessageStack type, walking from the given type up its
 * base classes but stopping before MessageStack, whose own properties are scanned only when it is
 * the given type. For C deriving from B deriving from MessageStack, properties declared on C and B
 * are gathered. Any type outside the MessageStack family throws.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Telveren.TMS.Core.Message
{
    public class MessageType
    {
        public Type Type { get; private set; }
        public Dictionary<PropertyInfo, Msg> Messages { get; private set; }
        public MessageType(Type type)
        {
            this.Type = type;

            this.Messages = new Dictionary<PropertyInfo, Msg>();
            this.Init(type);
        }
        public void Init(Type type)
        {
            
            if (!type.GetTypeInfo().IsSubclassOf(typeof(MessageStack)) && type != typeof(MessageStack))
                throw new Exception(Config.Translator.Translate("Other objects than MessageStacks are currently not supported"));

            foreach (var p in type.GetTypeInfo().DeclaredProperties)
            {
                var msgAttr = p.GetCustomAttribute(typeof(Msg));

                if (msgAttr != null)
                {
                    this.Messages.Add(p, (Msg)msgAttr);
                }
            }
            
            if (type != typeof(MessageStack) && type.GetTypeInfo().BaseType != typeof(MessageStack))
            {
                this.Init(type.GetTypeInfo().BaseType);
            }
        }
    }

    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class Msg : System.Attribute
    {
        /// <summary>
        /// Both flags default to true in the constructor, so a bare [Msg] allows sending and
        /// receiving.
        /// </summary>
        public Boolean AllowSend { get; set; }
        public Boolean AllowRecv { get; set; }
        public Msg()
        {
            this.AllowSend = true;
            this.AllowRecv = true;
        }
    }

}

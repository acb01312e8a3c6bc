/*
 * Collects, for a message class, the properties tagged with MsgPart or AdditionalInformation,
 * keyed by PropertyInfo. Each attribute instance is told which property it sits on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;


namespace Telveren.TMS.Core.Message
{
    public class MessagePartType
    {
        public Type Type { get; private set; }
        public Dictionary<PropertyInfo, MsgPart> MsgParts { get; private set; }
        public Dictionary<PropertyInfo, AdditionalInformation> AdditionalInformations { get; private set; }
        public MessagePartType(Type type)
        {
            this.Type = type;
            this.MsgParts = new Dictionary<PropertyInfo, MsgPart>();
            this.AdditionalInformations = new Dictionary<PropertyInfo, AdditionalInformation>();
            this.Init(type);            
        }

        /// <summary>
        /// Recurses to the base class first, so inherited parts are added before the type's own.
        /// The walk stops at the class that derives directly from MessageObject, so the type must
        /// descend from it, and the properties of MessageObject itself are never scanned. Only
        /// DeclaredProperties are read at each level, which keeps one entry per property.
        /// </summary>
        public void Init(Type type)
        {
            if (type.GetTypeInfo().BaseType != typeof(MessageObject)) {
                this.Init(type.GetTypeInfo().BaseType);
            }
            foreach (var property in type.GetTypeInfo().DeclaredProperties) {
                MsgPart mpAttr = (MsgPart)property.GetCustomAttribute(typeof(MsgPart));
                if (mpAttr != null) {
                    mpAttr.PropertyInfo = property;
                    this.MsgParts.Add(property, mpAttr);
                }
                AdditionalInformation addAttr = (AdditionalInformation)property.GetCustomAttribute(typeof(AdditionalInformation));
                if (addAttr != null) {
                    addAttr.PropertyInfo = property;
                    this.AdditionalInformations.Add(property, addAttr);
                }
            }
        }
    }
}

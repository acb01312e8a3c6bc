/*
 * A serializable description of a remote call: a module name, a method name and a parameter list.
 * PanApplicationClient builds it and PanApplicationListener dispatches it. The parameter
 * constructor stores PersistentObject arguments as their SerializationItem, and
 * AbstractCommandHandler turns SerializedPersistentObject parameters back into persistent objects.
 */
using System;
using System.Collections.Generic;
using Valtevel.Core.Data;

namespace Valtevel.Net
{
    [Serializable]
    public class PanRequest
    {
        public PanRequest()
        {
            
        }

        public PanRequest(String method)
        {
            // The single-argument form addresses the module named Pan.
            this.Module = "Pan";
            this.Method = method;
            this.Parameters = new List<Object>();
        } 
        
        public PanRequest(String module, String method)
        {
            this.Module = module;
            this.Method = method;
            this.Parameters = new List<Object>();
        }
        
        public PanRequest(String module, String method, params Object[] parameters)
        {
            this.Module = module;
            this.Method = method;
            this.Parameters = new List<Object>();
            foreach (Object p in parameters)
            {
                if (p is PersistentObject)
                {
                    Parameters.Add(((PersistentObject)p).SerializationItem);
                }
                else
                {
                    Parameters.Add(p);
                }
            }
        }

        /// <summary>
        /// Formats the request as Module.Method(p1, p2). Parameters must be set and must hold no
        /// null entries, since each one is formatted with ToString.
        /// </summary>
        public override string ToString()
        {
            String result = "";
            bool first = true;
            result += this.Module + ".";
            result += this.Method + "(";
            foreach (Object p in this.Parameters)
            {
                result += (first ? "" : ", ") + p.ToString();
                first = false;
            }
            result += ")";
            return result;
        }

        public String Module { get; set; }
        public String Method { get; set; }
        public List<Object> Parameters { get; set; }
    }
}

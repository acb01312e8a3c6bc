/*
 * Reassembles incoming byte chunks and hands the accumulated buffer to message objects until one
 * of them parses it. ReceiveData appends each chunk to InBuffer, then tries KnownReceivers first.
 * After that it tries the receive-enabled message properties that the per-type MessageType cache
 * lists for the concrete stack class. A successful parse empties the buffer; otherwise the bytes
 * are kept for the next chunk. If more than MaximumAgeMilliseconds has passed since the previous
 * call, the old bytes are logged and dropped before the new chunk is added.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Telveren.TMS.Core.Message
{
    public class MessageStack
    {
        /// <summary>
        /// Shared by all stacks, with one MessageType per concrete class, filled lazily by
        /// GetPersistentType and by the constructor.
        /// </summary>
        internal static System.Collections.Concurrent.ConcurrentDictionary<Type, MessageType> Types;

        static MessageStack()
        {
            Types = new System.Collections.Concurrent.ConcurrentDictionary<Type, MessageType>();
        }

        public static MessageType GetPersistentType(Type t)
        {
            if (!Types.ContainsKey(t)) {
                CacheType(t);
            }

            return Types[t];
        }

        internal static void CacheType(Type t)
        {
            lock (t) {
                MessageType o = new MessageType(t);
                Types[t] = o;
            }
        }

        /// <summary>
        /// When true, every receiver gets a try even after one has parsed the buffer; otherwise the
        /// first success ends the search.
        /// </summary>
        public bool AllowMultiplePasses { get; set; }

        public object Superior { get; set; } = null;

        public int? MaximumAgeMilliseconds { get; set; }

        public byte[] InBuffer { get; set; }

        public Stopwatch Watch { get; set; }

        private List<MessageObject> _KnownReceivers { get; set; }

        public List<MessageObject> KnownReceivers
        {
            get
            {
                return this._KnownReceivers;
            }
        }
        
        public MessageStack()
        {
            var type = GetType();
            if (!Types.ContainsKey(type)) {
                CacheType(type);
            }

            this.InBuffer = new byte[0];
            this.Watch = new Stopwatch();
            this.Watch.Start();
            // By default, partial data is dropped after 500 ms without a new chunk.
            this.MaximumAgeMilliseconds = 500;
            this._KnownReceivers = new List<MessageObject>();
        }

        public void ReceiveData(object sender,ReceiveEventArgs e )
        {
            bool foundReceiver = false;
            int offset = 0;
            // The stopwatch restarts on each call, so the age measured is the gap between chunks.
            // For example, with a 500 ms limit, a chunk arriving 700 ms after the last one
            // discards the leftover bytes before it is appended.
            if (this.MaximumAgeMilliseconds.HasValue) {
                if (this.Watch.ElapsedMilliseconds > this.MaximumAgeMilliseconds.Value) {
                    if (this.InBuffer.Length > 0) {
                        MessageLog log = new MessageLog(this.InBuffer);
                        log.Name = "Discarded buffer after not receiving further data(" + this.MaximumAgeMilliseconds + " ms)";
                        log.Source = sender;
                        log.Target = this;
                        log.Log();
                        this.InBuffer = new byte[0];
                    }
                }
                this.Watch.Stop();
                this.Watch.Reset();
                this.Watch.Start();
            }

            byte[] msgBuffer = new byte[this.InBuffer.Length + e.Data.Length];
            Buffer.BlockCopy(this.InBuffer, 0, msgBuffer, 0, this.InBuffer.Length);
            Buffer.BlockCopy(e.Data, 0, msgBuffer, this.InBuffer.Length, e.Data.Length);
            this.InBuffer = msgBuffer;

            Debug.WriteLine("Length: "+msgBuffer.Length);
            // Each receiver gets its own copy of the whole buffer, so a parser that alters its
            // input cannot affect the next one.
            foreach (MessageObject knownReceiver in this.KnownReceivers) {
                var subBuffer = new byte[(this.InBuffer.Length )];
                Buffer.BlockCopy(this.InBuffer, offset, subBuffer, 0, this.InBuffer.Length - offset);
                if (knownReceiver != null && knownReceiver.Parse(subBuffer)) {
                    foundReceiver = true;
                    if (!this.AllowMultiplePasses) {
                        break;
                    }
                }                
            }

            if (!foundReceiver || this.AllowMultiplePasses) {
                // Message properties flagged AllowRecv are read from this instance; properties
                // that are null are skipped.
                foreach (var receiver in Types[this.GetType()].Messages) {
                    var property = receiver.Key;
                    var msg = receiver.Value;
                    MessageObject msgObj = null;
                    if (msg.AllowRecv) {
                        msgObj = (MessageObject)property.GetValue(this, null);
                    }
                    if (msgObj != null) {
                        var subBuffer = new byte[(this.InBuffer.Length)];
                        Buffer.BlockCopy(this.InBuffer, offset, subBuffer, 0, this.InBuffer.Length - offset);

                        if (msgObj.Parse(subBuffer)) {
                            foundReceiver = true;
                            if (!this.AllowMultiplePasses) {
                                break;
                            }
                        }
                    }
                }
            }

            
            // Unparsed data stays in InBuffer so that the next chunk can complete it.
            if (foundReceiver ) {
                this.InBuffer = new byte[0];
            }
        }
    }
}

/*
 * Dictionary that raises PropertyChanged, with a null property name meaning every property
 * changed, whenever a key is added or removed through its own members. Add, Remove and the indexer
 * hide the base members with new, so calls made through a Dictionary<TKey,TValue> reference bypass
 * the notification.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Telveren.TMS.Core
{
    public class NotifyDictionary<TKey, TValue>
     : Dictionary<TKey, TValue>, INotifyPropertyChanged
    {
        public new TValue this[TKey key]
        {
            // A missing key yields default(TValue) instead of throwing KeyNotFoundException.
            get => ContainsKey(key) ? base[key] : default(TValue);
            set
            {
                // Replacing the value of an existing key raises no notification; only a new key
                // goes through Add and notifies.
                if (this.ContainsKey(key))
                {
                    base[key] = value;
                }
                else
                {
                    Add(key, value);
                }
            }
        }
        public override bool Equals(object obj)
        {
            return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Same effect as Add and Remove below.
        /// </summary>
        public void myAdd(TKey key, TValue value)
        {
            base.Add(key, value);
            ListChanged();
        }
        public void myRemove(TKey key)
        {
            base.Remove(key);
            ListChanged();
        }
        public new void Add(TKey key, TValue value)
        {
            base.Add(key, value);
            ListChanged();
        }

        public new void Remove(TKey key)
        {
            base.Remove(key);
            ListChanged();
        }
        /// <summary>
        /// reaction on adding or removing from Dictionary
        /// </summary>
        private void ListChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

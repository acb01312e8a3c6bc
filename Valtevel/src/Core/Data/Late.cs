/*
 * Computes a value on first use. The first read of Value calls the resolver with this instance and
 * caches the result until Reset. Assigning Value stores it directly, so the resolver is not
 * called.
 */
using System;

namespace Valtevel.Core.Data {
    public class Late<T> {
        private bool _Resolved { get; set; }

        private T _Value { get; set; }

        private Func<Late<T>, T> ResolveFunc { get; set; }

        public Late(Func<Late<T>, T> resolver) {
            ResolveFunc = resolver;
        }

        /// <summary>
        /// Starts out already resolved with the given value; the resolver runs only after a Reset.
        /// </summary>
        public Late(Func<Late<T>, T> resolver, T value)
            : this(resolver) {
            Value = value;
        }

        public T Value {
            get {
                if (!_Resolved) {
                    _Value = ResolveFunc(this);
                    _Resolved = true;
                }
                return _Value;
            }
            set {
                _Value = value;
                _Resolved = true;
            }
        }

        public void Reset() {
            _Resolved = false;
            _Value = default(T);
        }
    }
}

/*
 * Holds a value and raises ValueChanged after an assignment only when Comparer reports the old and
 * new values as different, so setting an equal value neither stores it nor notifies listeners.
 */
using System;

namespace Valtevel.Core {
    public class ValueChangeNotifier<T> {
        // Properties
        public Func<T, T, bool> Comparer { get; set; }
        private T _Value { get; set; }
        public T Value {
            get {
                return _Value;
            }
            set {
                // Comparer must be non-null; it receives the old value and then the new one, and
                // any result other than false leaves the value and the listeners untouched.
                if(Comparer(_Value, value) == false) {
                    _Value = value;
                    _ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
        private EventHandler _ValueChanged { get; set; }
        public event EventHandler ValueChanged {
            add {
                _ValueChanged += value;
            }
            remove {
                _ValueChanged -= value;
            }
        }

        // Methods

        public ValueChangeNotifier(T initial, Func<T, T, bool> comparer) : this(comparer) {
            _Value = initial;
        }

        public ValueChangeNotifier(Func<T, T, bool> comparer) {
            Comparer = comparer;
        }
    }
}

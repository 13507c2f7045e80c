/*
 * Minimal observer pattern. ObservableProperty holds one value and pushes it to every registered
 * Observer on each Set, Observer forwards pushed values to its callback, and ObservableAction
 * calls its observers on Invoke. Notifications run synchronously on the caller's thread, in
 * registration order. Dispose on either subject disposes its observers and drops the list.
 */
using System;
using System.Collections.Generic;

namespace Shared.MivaLin
{
    public class ObservableProperty<T>: IDisposable
    {
        private T Value { get; set; }
        private List<Observer<T>> observers = new List<Observer<T>>();

        public ObservableProperty()
        {
        }

        public ObservableProperty(T t)
        {
            Set(t);
        }

        /// <summary>
        /// Notifies even when the new value equals the old one, because there is no change check.
        /// </summary>
        public void Set(T t)
        {
            Value = t;
            notifyPropertyChanged();
        }

        public T Get()
        {
            return Value;
        }

        private void notifyPropertyChanged()
        {
            foreach (Observer<T> observer in observers)
            {
                observer.OnPropertyUpdate(Value);
            }
        }

        public Observer<T> RegisterObserver(Observer<T> observer)
        {
            // Null and already registered observers are ignored; a successful registration pushes
            // the current value to every observer, not only the new one.
            if (observer != null && !observers.Contains(observer))
            {
                observers.Add(observer);
                notifyPropertyChanged();
            }
            return observer;
        }

        public void UnregisterObserver(Observer<T> observer)
        {
            // Null is ignored, and unregistering an observer that is not registered does nothing.
            if (observer == null)
            {
                return;
            }
            if (observers.Contains(observer))
            {
                observers.Remove(observer);
            }
        }

        public void Dispose()
        {
            // Each observer is disposed, so its callback is dropped even if another subject still
            // holds it.
            foreach(Observer<T> observer in observers)
            {
                observer.Dispose();
            }
            observers.Clear();
            observers = null;
        }
    }

    public class Observer<T>: IDisposable
    {
        private T property;
        private Action<T> onPropertyUpdate;

        public Observer(T property, Action<T> onPropertyUpdate)
        {
            this.property = property;
            this.onPropertyUpdate = onPropertyUpdate;
        }

        public void OnPropertyUpdate(T property)
        {
            // Keeps the last pushed value before running the callback, which is skipped once
            // Dispose has nulled it.
            this.property = property;
            onPropertyUpdate?.Invoke(property);
        }

        public void Dispose()
        {
            property = default(T);
            onPropertyUpdate = null;
        }
    }

    public class ObservableAction: IDisposable
    {
        private Action action;
       
        private List<Observer<Action>> observers = new List<Observer<Action>>();

        public void Invoke()
        {
            // Calls each registered observer in registration order; nothing runs when none are
            // registered.
            foreach (Observer<Action> observer in observers)
            {
                observer.OnPropertyUpdate(action);
            }
        }


        public Observer<Action> RegisterObserver(Observer<Action> observer)
        {
            if (observer != null && !observers.Contains(observer))
            {
                observers.Add(observer);
            }
            return observer;
        }

        public void UnregisterObserver(Observer<Action> observer)
        {
            if (observer == null)
            {
                return;
            }
            if (observers.Contains(observer))
            {
                observers.Remove(observer);
            }
        }

        public void Dispose()
        {
            foreach (Observer<Action> observer in observers)
            {
                observer.Dispose();
            }
            observers.Clear();
            observers = null;
        }
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using Shared;
using Shared.MivaLin;
using Xunit;

namespace Tests
{
    public class ObservableTests
    {
        [Fact]
        public void ObservablePropertyGivesANewObserverTheCurrentValueAndStopsAfterUnregister()
        {
            ObservableProperty<int> property = new ObservableProperty<int>(5);
            List<int> seen = new List<int>();
            // Registering hands the observer the current value 5 at once, before any Set.
            Observer<int> observer = property.RegisterObserver(new Observer<int>(0, seen.Add));
            property.Set(6);
            property.UnregisterObserver(observer);
            // After unregistering, Set still stores the value but no longer notifies.
            property.Set(7);
            Assert.Equal(new[] { 5, 6 }, seen);
            Assert.Equal(7, property.Get());
        }

        [Fact]
        public void ObservableActionNotifiesOnlyRegisteredObservers()
        {
            ObservableAction action = new ObservableAction();
            int calls = 0;
            // An action observer starts with a null value. Only the first Invoke counts, so calls
            // ends at 1.
            Observer<Action> observer = action.RegisterObserver(new Observer<Action>(null, _ => calls++));
            action.Invoke();
            action.UnregisterObserver(observer);
            action.Invoke();
            Assert.Equal(1, calls);
        }

        [Fact]
        public void AdminOrderNotifiesOrderUpdated()
        {
            AdminOrderModelInspector inspector = new AdminOrderModelInspector();
            List<string> changed = new List<string>();
            inspector.PropertyChanged += (sender, args) => changed.Add(args.PropertyName);
            // The property name raised is exactly "orderUpdated".
            inspector.NotifyOrderUpdated();
            Assert.Equal(new[] { "orderUpdated" }, changed);
        }
    }
}

// Stand-in for MvvmCross's MvxNotifyPropertyChanged (MvvmCross can't be had here): the members the project calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;

namespace MvvmCross.ViewModels
{
    public abstract class MvxNotifyPropertyChanged : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public void RaisePropertyChanged<T>(Expression<Func<T>> property)
        {
            RaisePropertyChanged(((MemberExpression)property.Body).Member.Name);
        }

        /// <summary>
        /// An empty property name tells every listener that all properties changed.
        /// </summary>
        public void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// The stand-in has no UI thread of its own, so the action runs on the caller's thread.
        /// </summary>
        protected void InvokeOnMainThread(Action action)
        {
            action();
        }
    }
}

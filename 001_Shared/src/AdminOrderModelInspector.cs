/*
 * Raises a change notification for orderUpdated, which is constantly true, so bindings that
 * observe it refresh whenever NotifyOrderUpdated is called.
 */
using System;
using System.Linq.Expressions;
using MvvmCross.ViewModels;
using Object = System.Object;

namespace Shared
{
    public class AdminOrderModelInspector : MvxNotifyPropertyChanged, IAdminOrderModelInspector
    {
       
        public bool orderUpdated => true;

        public void NotifyOrderUpdated()
        {
            RaisePropertyChanged(() => orderUpdated);
        }
    }
}

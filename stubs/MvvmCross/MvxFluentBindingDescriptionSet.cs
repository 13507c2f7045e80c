// Stand-in for MvvmCross (not served here): the members the app calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace MvvmCross.Binding.BindingContext
{
    public class MvxFluentBindingDescriptionSet<TOwner, TSource> where TSource : INotifyPropertyChanged
    {
        private readonly TSource source;
        private readonly List<Action> bindings = new List<Action>();

        public MvxFluentBindingDescriptionSet(TSource source)
        {
            this.source = source;
        }

        public MvxFluentBindingDescription<TTarget, TSource> Bind<TTarget>(TTarget target)
        {
            MvxFluentBindingDescription<TTarget, TSource> binding = new MvxFluentBindingDescription<TTarget, TSource>(target, source);
            bindings.Add(binding.Apply);
            return binding;
        }

        /// <summary>
        /// Applies the bindings not applied yet.
        /// </summary>
        public void Apply()
        {
            foreach (Action apply in bindings)
            {
                apply();
            }
        }
    }
}

// Stand-in for MvvmCross (not served here): the members the app calls.
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace MvvmCross.Binding.BindingContext
{
    /// <summary>
    /// A one-way binding: sets the target's property from the view model's property of the source
    /// name (looked up on the actual view model), when applied and on each matching PropertyChanged.
    /// </summary>
    public class MvxFluentBindingDescription<TTarget, TSource>
    {
        private readonly TTarget target;
        private readonly INotifyPropertyChanged source;
        private string targetProperty;
        private string sourceProperty;

        public bool Applied { get; private set; }

        public MvxFluentBindingDescription(TTarget target, INotifyPropertyChanged source)
        {
            this.target = target;
            this.source = source;
        }

        public MvxFluentBindingDescription<TTarget, TSource> For(Expression<Func<TTarget, object>> targetProperty)
        {
            this.targetProperty = MemberName(targetProperty);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To(Expression<Func<TSource, object>> sourceProperty)
        {
            this.sourceProperty = MemberName(sourceProperty);
            return this;
        }

        public MvxFluentBindingDescription<TTarget, TSource> To<TOtherSource>(Expression<Func<TOtherSource, object>> sourceProperty)
        {
            this.sourceProperty = MemberName(sourceProperty);
            return this;
        }

        public void Apply()
        {
            if (Applied)
            {
                return;
            }
            Applied = true;
            Update();
            source.PropertyChanged += (sender, args) =>
            {
                if (string.IsNullOrEmpty(args.PropertyName) || args.PropertyName == sourceProperty)
                {
                    // Updates run on the thread raising PropertyChanged here; MvvmCross dispatches
                    // target updates to the UI thread.
                    Update();
                }
            };
        }

        private void Update()
        {
            // A missing property throws here; MvvmCross only logs a binding warning and leaves the
            // target unchanged.
            PropertyInfo from = source.GetType().GetProperty(sourceProperty) ?? throw new MissingMemberException(source.GetType().Name, sourceProperty);
            PropertyInfo to = target.GetType().GetProperty(targetProperty) ?? throw new MissingMemberException(target.GetType().Name, targetProperty);
            object value = from.GetValue(source);
            to.SetValue(target, value == null || to.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, to.PropertyType));
        }

        private static string MemberName(LambdaExpression expression)
        {
            Expression body = expression.Body is UnaryExpression unary ? unary.Operand : expression.Body;
            return ((MemberExpression)body).Member.Name;
        }
    }
}

// Stand-in for the statements and expression activities of System.Activities that the project's workflows compose.
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Markup;

namespace System.Activities.Statements
{
    [ContentProperty("Activities")]
    public sealed class Sequence : Activity
    {
        public Collection<Variable> Variables { get; } = new Collection<Variable>();

        public Collection<Activity> Activities { get; } = new Collection<Activity>();

        internal override void InternalExecute(ActivityContext context)
        {
            foreach (var variable in Variables)
            {
                // Removing each variable's entry makes it read as default(T) when the sequence
                // starts; this stub's Variable<T> has no Default, unlike WF4's, so no other
                // starting value can be given.
                context.Values.Remove(variable);
            }
            foreach (var activity in Activities)
            {
                activity.Run(context);
            }
        }
    }

    public sealed class If : Activity
    {
        public InArgument<bool> Condition { get; set; }

        public Activity Then { get; set; }

        public Activity Else { get; set; }

        internal override void InternalExecute(ActivityContext context)
        {
            (Condition.Get(context) ? Then : Else)?.Run(context);
        }
    }

    public sealed class Assign<T> : Activity
    {
        public OutArgument<T> To { get; set; }

        public InArgument<T> Value { get; set; }

        internal override void InternalExecute(ActivityContext context)
        {
            To.Set(context, Value.Get(context));
        }
    }
}

namespace System.Activities.Expressions
{
    public sealed class Literal<T> : CodeActivity<T>
    {
        public T Value { get; set; }

        protected override T Execute(CodeActivityContext context)
        {
            return Value;
        }
    }

    public sealed class ArgumentValue<T> : CodeActivity<T>
    {
        public string ArgumentName { get; set; }

        protected override T Execute(CodeActivityContext context)
        {
            return context.Get<T>(context.OwnerArgument(ArgumentName));
        }
    }

    public sealed class ArgumentReference<T> : CodeActivity<Location<T>>
    {
        public string ArgumentName { get; set; }

        protected override Location<T> Execute(CodeActivityContext context)
        {
            return new Location<T>(context, context.OwnerArgument(ArgumentName));
        }
    }

    public sealed class Equal<TLeft, TRight, TResult> : CodeActivity<TResult>
    {
        public InArgument<TLeft> Left { get; set; }

        public InArgument<TRight> Right { get; set; }

        protected override TResult Execute(CodeActivityContext context)
        {
            return Operator.Apply<TLeft, TRight, TResult>(Expression.Equal, Left.Get(context), Right.Get(context));
        }
    }

    public sealed class Modulo<TLeft, TRight, TResult> : CodeActivity<TResult>
    {
        public InArgument<TLeft> Left { get; set; }

        public InArgument<TRight> Right { get; set; }

        protected override TResult Execute(CodeActivityContext context)
        {
            return Operator.Apply<TLeft, TRight, TResult>(Expression.Modulo, Left.Get(context), Right.Get(context));
        }
    }

    internal static class Operator
    {
        internal static TResult Apply<TLeft, TRight, TResult>(Func<Expression, Expression, BinaryExpression> op, TLeft left, TRight right)
        {
            var body = op(Expression.Constant(left, typeof(TLeft)), Expression.Constant(right, typeof(TRight)));
            return Expression.Lambda<Func<TResult>>(Expression.Convert(body, typeof(TResult))).Compile()();
        }
    }

    [ContentProperty("Parameters")]
    public sealed class InvokeMethod<TResult> : CodeActivity<TResult>
    {
        public Type TargetType { get; set; }

        public Argument TargetObject { get; set; }

        public string MethodName { get; set; }

        public Collection<Argument> Parameters { get; } = new Collection<Argument>();

        protected override TResult Execute(CodeActivityContext context)
        {
            object target = TargetObject == null ? null : context[TargetObject];
            var method = (TargetType ?? target.GetType()).GetMethod(MethodName,
                Parameters.Select(p => p.GetType().GetGenericArguments()[0]).ToArray());
            return (TResult)method.Invoke(target, context.BindAll(Parameters));
        }
    }

    [ContentProperty("Arguments")]
    public sealed class New<TResult> : CodeActivity<TResult>
    {
        public Collection<Argument> Arguments { get; } = new Collection<Argument>();

        protected override TResult Execute(CodeActivityContext context)
        {
            return (TResult)Activator.CreateInstance(typeof(TResult), context.BindAll(Arguments));
        }
    }
}

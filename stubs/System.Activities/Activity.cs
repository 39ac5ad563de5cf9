// Stand-in for System.Activities (Windows Workflow Foundation 4), which Mono lacks: runs an activity tree in memory.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Markup;
using System.Xaml;
using System.Xml;

[assembly: InternalsVisibleTo("System.ServiceModel.Activities")]

[assembly: XmlnsDefinition("http://schemas.microsoft.com/netfx/2009/xaml/activities", "System.Activities")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/netfx/2009/xaml/activities", "System.Activities.Statements")]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/netfx/2009/xaml/activities", "System.Activities.Expressions")]

namespace System.Activities
{
    public abstract class Activity
    {
        public string DisplayName { get; set; }

        public Func<Activity> Implementation { get; set; }

        internal IEnumerable<Argument> GetArguments()
        {
            return GetType().GetProperties()
                .Where(p => typeof(Argument).IsAssignableFrom(p.PropertyType))
                .Select(p => (Argument)p.GetValue(this))
                .Where(a => a != null).ToList();
        }

        internal void Run(ActivityContext context)
        {
            var arguments = GetArguments();
            foreach (var argument in arguments)
            {
                argument.Bind(context);
            }
            InternalExecute(context);
            foreach (var argument in arguments)
            {
                argument.Publish(context);
            }
        }

        internal virtual void InternalExecute(ActivityContext context)
        {
            if (Implementation != null)
            {
                Implementation().Run(new ActivityContext(context.Values, this, context.WorkflowInstanceId));
            }
        }
    }

    public abstract class Activity<TResult> : Activity
    {
        public OutArgument<TResult> Result { get; set; } = new OutArgument<TResult>();

        internal TResult Evaluate(ActivityContext context)
        {
            Run(context);
            return Result.Get(context);
        }
    }

    public abstract class CodeActivity : Activity
    {
        protected abstract void Execute(CodeActivityContext context);

        internal override void InternalExecute(ActivityContext context)
        {
            Execute(new CodeActivityContext(context));
        }
    }

    public abstract class CodeActivity<TResult> : Activity<TResult>
    {
        protected abstract TResult Execute(CodeActivityContext context);

        internal override void InternalExecute(ActivityContext context)
        {
            Result.Set(context, Execute(new CodeActivityContext(context)));
        }
    }

    public class ActivityContext
    {
        internal readonly Dictionary<object, object> Values;
        internal readonly Activity Owner;

        internal ActivityContext(Dictionary<object, object> values, Activity owner, Guid workflowInstanceId)
        {
            Values = values;
            Owner = owner;
            WorkflowInstanceId = workflowInstanceId;
        }

        public Guid WorkflowInstanceId { get; }

        public T GetValue<T>(InArgument<T> argument)
        {
            return argument.Get(this);
        }

        internal object this[object location]
        {
            get { return Values.TryGetValue(location, out object value) ? value : null; }
            set { Values[location] = value; }
        }

        internal T Get<T>(object location)
        {
            return Values.TryGetValue(location, out object value) ? (T)value : default(T);
        }

        internal object[] BindAll(IEnumerable<Argument> arguments)
        {
            return arguments.Select(argument =>
            {
                argument.Bind(this);
                return this[argument];
            }).ToArray();
        }

        internal object OwnerArgument(string name)
        {
            return Owner.GetType().GetProperty(name).GetValue(Owner);
        }
    }

    public sealed class CodeActivityContext : ActivityContext
    {
        internal CodeActivityContext(ActivityContext context)
            : base(context.Values, context.Owner, context.WorkflowInstanceId)
        {
        }
    }

    public sealed class Location<T>
    {
        private readonly ActivityContext context;
        private readonly object location;

        internal Location(ActivityContext context, object location)
        {
            this.context = context;
            this.location = location;
        }

        public T Value
        {
            get { return context.Get<T>(location); }
            set { context[location] = value; }
        }
    }

    public abstract class Argument
    {
        internal virtual void Bind(ActivityContext context)
        {
        }

        internal virtual void Publish(ActivityContext context)
        {
        }
    }

    [ContentProperty("Expression")]
    public sealed class InArgument<T> : Argument
    {
        private readonly Func<ActivityContext, T> read;

        public InArgument()
        {
        }

        public InArgument(T constValue)
        {
            read = context => constValue;
        }

        public InArgument(Expression<Func<ActivityContext, T>> expression)
        {
            read = expression.Compile();
        }

        public InArgument(Activity<T> expression)
        {
            Expression = expression;
        }

        public Activity<T> Expression { get; set; }

        public static implicit operator InArgument<T>(T constValue)
        {
            return new InArgument<T>(constValue);
        }

        public T Get(ActivityContext context)
        {
            return context.Get<T>(this);
        }

        internal override void Bind(ActivityContext context)
        {
            context[this] = Expression != null ? Expression.Evaluate(context) : read != null ? read(context) : default(T);
        }
    }

    [ContentProperty("Expression")]
    public sealed class OutArgument<T> : Argument
    {
        private readonly Func<ActivityContext, object> target;

        public OutArgument()
        {
        }

        public OutArgument(Variable<T> variable)
        {
            target = context => variable;
        }

        /// <summary>
        /// Only a body that is a method call is accepted, and its target object becomes the storage
        /// key, so c =&gt; v.Get(c) writes into v; other bodies throw InvalidCastException here,
        /// unlike WF4, which also takes other assignable expressions such as a property or field.
        /// </summary>
        public OutArgument(Expression<Func<ActivityContext, T>> expression)
        {
            var get = (MethodCallExpression)expression.Body;
            target = System.Linq.Expressions.Expression.Lambda<Func<ActivityContext, object>>(
                System.Linq.Expressions.Expression.Convert(get.Object, typeof(object)), expression.Parameters).Compile();
        }

        public OutArgument(Activity<Location<T>> expression)
        {
            Expression = expression;
        }

        public Activity<Location<T>> Expression { get; set; }

        public T Get(ActivityContext context)
        {
            return context.Get<T>(this);
        }

        public void Set(ActivityContext context, T value)
        {
            context[this] = value;
        }

        internal override void Publish(ActivityContext context)
        {
            var location = Expression != null ? Expression.Evaluate(context)
                : target != null ? new Location<T>(context, target(context)) : null;
            if (location != null)
            {
                location.Value = Get(context);
            }
        }
    }

    public abstract class Variable
    {
        public string Name { get; set; }
    }

    public sealed class Variable<T> : Variable
    {
        public T Get(ActivityContext context)
        {
            return context.Get<T>(this);
        }
    }

    /// <summary>
    /// Nothing in this stub reads the attribute, so a required argument left unset runs with
    /// default(T), whereas WF4 rejects such a workflow with an ArgumentException before it runs.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredArgumentAttribute : Attribute
    {
    }

    [ContentProperty("Xaml")]
    public sealed class ImplementationExtension : MarkupExtension
    {
        public string Xaml { get; set; }

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            var reader = new XamlXmlReader(XmlReader.Create(new StringReader(Xaml)), new ActivitySchemaContext());
            var body = (Activity)XamlServices.Load(reader);
            return new Func<Activity>(() => body);
        }
    }

    internal sealed class ActivitySchemaContext : XamlSchemaContext
    {
        protected override XamlType GetXamlType(string xamlNamespace, string name, params XamlType[] typeArguments)
        {
            var found = base.GetXamlType(xamlNamespace, name, typeArguments);
            if (found != null)
            {
                return found;
            }
            bool generic = typeArguments != null && typeArguments.Length > 0;
            string typeName = generic ? name + "`" + typeArguments.Length : name;
            Type type;
            if (xamlNamespace.StartsWith("clr-namespace:"))
            {
                string[] parts = xamlNamespace.Substring("clr-namespace:".Length).Split(new[] { ";assembly=" }, StringSplitOptions.None);
                type = Assembly.Load(parts[1]).GetType(parts[0] + "." + typeName);
            }
            else
            {
                type = typeof(Activity).Assembly.GetTypes().FirstOrDefault(t => t.Name == typeName);
            }
            if (type != null && generic)
            {
                type = type.MakeGenericType(typeArguments.Select(t => t.UnderlyingType).ToArray());
            }
            return type == null ? null : GetXamlType(type);
        }
    }

    public static class WorkflowInvoker
    {
        public static TResult Invoke<TResult>(Activity<TResult> workflow)
        {
            return Start(workflow).Get<TResult>(workflow.Result);
        }

        /// <summary>
        /// Only OutArgument&lt;T&gt; properties become entries, whereas WF4's WorkflowInvoker also
        /// returns InOutArgument values.
        /// </summary>
        public static IDictionary<string, object> Invoke(Activity workflow)
        {
            var context = Start(workflow);
            return workflow.GetType().GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(OutArgument<>))
                .ToDictionary(p => p.Name, p => context[p.GetValue(workflow)]);
        }

        /// <summary>
        /// Null argument properties are replaced with new empty arguments, so the caller's activity
        /// object is changed by the call; WF4's WorkflowInvoker does not write to the activity's
        /// properties.
        /// </summary>
        private static ActivityContext Start(Activity workflow)
        {
            foreach (var property in workflow.GetType().GetProperties())
            {
                if (typeof(Argument).IsAssignableFrom(property.PropertyType) && property.GetValue(workflow) == null)
                {
                    property.SetValue(workflow, Activator.CreateInstance(property.PropertyType));
                }
            }
            var context = new ActivityContext(new Dictionary<object, object>(), null, Guid.NewGuid());
            workflow.Run(context);
            return context;
        }
    }
}

// Stand-in for System.ServiceModel.Activities (workflow messaging activities), which Mono lacks: Send makes the real WCF call.
using System;
using System.Activities;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/netfx/2009/xaml/servicemodel", "System.ServiceModel.Activities")]

namespace System.ServiceModel.Activities
{
    /// <summary>
    /// Runs the workflow messaging activities as one blocking WCF round trip. Send builds a channel
    /// from the named client endpoint and binding in the app configuration, then stores the raw
    /// reply in the context under itself. ReceiveReply reads that reply back through its Send and
    /// throws on a fault.
    /// </summary>
    [ServiceContract]
    internal interface IRequestReply
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Request(Message request);
    }

    [ContentProperty("Content")]
    public sealed class Send : Activity
    {
        public string OperationName { get; set; }

        public string Action { get; set; }

        /// <summary>
        /// The client endpoint to call; when not set, the EndpointConfigurationName of the activity whose body holds this Send.
        /// </summary>
        public string EndpointConfigurationName { get; set; }

        public SendMessageContent Content { get; set; }

        internal override void InternalExecute(ActivityContext context)
        {
            object message = context.BindAll(new[] { Content.Message })[0];
            string endpoint = EndpointConfigurationName ?? (string)context.OwnerArgument("EndpointConfigurationName");
            var factory = CreateFactory(endpoint);
            try
            {
                var request = TypedMessageConverter.Create(message.GetType(), Action)
                    .ToMessage(message, factory.Endpoint.Binding.MessageVersion);
                context[this] = factory.CreateChannel().Request(request);
                factory.Close();
            }
            catch
            {
                factory.Abort();
                throw;
            }
        }

        private static ChannelFactory<IRequestReply> CreateFactory(string endpointConfigurationName)
        {
            var endpoint = ((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints
                .Cast<ChannelEndpointElement>().First(e => e.Name == endpointConfigurationName);
            var bindings = ((BindingsSection)ConfigurationManager.GetSection("system.serviceModel/bindings"))[endpoint.Binding];
            var binding = (Binding)Activator.CreateInstance(bindings.BindingType);
            bindings.ConfiguredBindings.FirstOrDefault(b => b.Name == endpoint.BindingConfiguration)?.ApplyConfiguration(binding);
            return new ChannelFactory<IRequestReply>(binding, new EndpointAddress(endpoint.Address));
        }
    }

    [ContentProperty("Message")]
    public sealed class SendMessageContent
    {
        public Argument Message { get; set; }
    }

    [ContentProperty("Content")]
    public sealed class ReceiveReply : Activity
    {
        public Send Request { get; set; }

        public string Action { get; set; }

        public ReceiveMessageContent Content { get; set; }

        internal override void InternalExecute(ActivityContext context)
        {
            var reply = (Message)context[Request];
            if (reply.IsFault)
            {
                throw new FaultException(MessageFault.CreateFault(reply, int.MaxValue), reply.Headers.Action);
            }
            TypedMessageConverter.Create(Content.DeclaredMessageType, Action).FromMessage(reply);
        }
    }

    public sealed class ReceiveMessageContent
    {
        public Type DeclaredMessageType { get; set; }
    }
}

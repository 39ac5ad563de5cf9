/*
 * Acts as a WCF client proxy for a SOAP customer-profile service. The interface declares a
 * contract with five operations: fetch one customer, list active customers as a DataSet, and
 * create, update or delete a customer. The client class inherits ClientBase and forwards each call
 * to base.Channel, which sends the SOAP message over whatever binding and endpoint the chosen
 * constructor set up.
 */
namespace CustomerManager.CustomerProfileService {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	[global::System.ServiceModel.ServiceContractAttribute(Namespace="http://contoso.com/", ConfigurationName="CustomerProfileService.CustomerProfileSoap")]
	public interface CustomerProfileSoap {
		
		/// <summary>
		/// The Action string is the SOAP action that routes each request on the service side, and
		/// ReplyAction "*" accepts any reply action. XmlSerializerFormat makes XmlSerializer handle
		/// the parameters and declared faults.
		/// </summary>
		[System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/GetCustomer", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		Customer GetCustomer(string customerId);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/GetActiveCustomers", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		System.Data.DataSet GetActiveCustomers();
		
		[System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/CreateCustomer", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		void CreateCustomer(Customer customer);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/UpdateCustomer", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		void UpdateCustomer(Customer customer);
		
		[System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/DeleteCustomer", ReplyAction="*")]
		[System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
		void DeleteCustomer(string customerId);
	}
	
	[global::System.Diagnostics.DebuggerStepThroughAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
	public class CustomerProfileSoapClient : System.ServiceModel.ClientBase<CustomerManager.CustomerProfileService.CustomerProfileSoap>, CustomerManager.CustomerProfileService.CustomerProfileSoap {
		
		/// <summary>
		/// This uses the single endpoint for this contract found in configuration, so it throws if
		/// the config holds none or several.
		/// </summary>
		public CustomerProfileSoapClient() {
		}
		
		public CustomerProfileSoapClient(string endpointConfigurationName) : 
				base(endpointConfigurationName) {
		}
		
		public CustomerProfileSoapClient(string endpointConfigurationName, string remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		public CustomerProfileSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(endpointConfigurationName, remoteAddress) {
		}
		
		/// <summary>
		/// This takes its binding and address in code and needs no configuration entry.
		/// </summary>
		public CustomerProfileSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
				base(binding, remoteAddress) {
		}
		
		/// <summary>
		/// Each call blocks until the service replies, and service faults or transport errors are
		/// raised as exceptions from the call.
		/// </summary>
		public CustomerManager.CustomerProfileService.Customer GetCustomer(string customerId) {
			return base.Channel.GetCustomer(customerId);
		}
		
		public System.Data.DataSet GetActiveCustomers() {
			return base.Channel.GetActiveCustomers();
		}
		
		public void CreateCustomer(CustomerManager.CustomerProfileService.Customer customer) {
			base.Channel.CreateCustomer(customer);
		}
		
		public void UpdateCustomer(CustomerManager.CustomerProfileService.Customer customer) {
			base.Channel.UpdateCustomer(customer);
		}
		
		public void DeleteCustomer(string customerId) {
			base.Channel.DeleteCustomer(customerId);
		}
	}
}

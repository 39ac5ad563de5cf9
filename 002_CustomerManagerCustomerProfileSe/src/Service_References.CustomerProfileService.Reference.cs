namespace CustomerManager.CustomerProfileService {
    using System;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.ServiceModel.ServiceContractAttribute(Namespace="http://contoso.com/", ConfigurationName="CustomerProfileService.CustomerProfileSoap")]
    public interface CustomerProfileSoap {
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/GetCustomer", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomerManager.CustomerProfileService.Customer GetCustomer(string customerId);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/GetActiveCustomers", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetActiveCustomers();
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/CreateCustomer", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void CreateCustomer(CustomerManager.CustomerProfileService.Customer customer);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/UpdateCustomer", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void UpdateCustomer(CustomerManager.CustomerProfileService.Customer customer);
        
        [global::System.ServiceModel.OperationContractAttribute(Action="http://contoso.com/DeleteCustomer", ReplyAction="*")]
        [global::System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void DeleteCustomer(string customerId);
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class CustomerProfileSoapClient : System.ServiceModel.ClientBase<CustomerManager.CustomerProfileService.CustomerProfileSoap>, CustomerManager.CustomerProfileService.CustomerProfileSoap {
        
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
        
        public CustomerProfileSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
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

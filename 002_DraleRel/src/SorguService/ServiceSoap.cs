namespace DraleRel.SorguService {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SorguService.ServiceSoap")]
    public interface ServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckNumber", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckNumber(string UserName, string Password, string Number, string Description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckName", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CheckName(string UserName, string Password, string FirstName, string LastName, int CityId, string Type, string Ops, string Description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckNumberDt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable CheckNumberDt(string UserName, string Password, string Number, bool ReQuery, string Description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckNameDt", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataTable CheckNameDt(string UserName, string Password, string FirstName, string LastName, int CityId, string Type, string Opsx, bool ReQuery, string Description);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBalance", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetBalance(string UserName, string Password);
    }
}

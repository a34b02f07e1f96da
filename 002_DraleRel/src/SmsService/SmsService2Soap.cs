namespace DraleRel.SmsService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SmsService.SmsService2Soap")]
    public interface SmsService2Soap {
        
        // CODEGEN: Mesaj sözleşmesi şeması yansıtımlı olmayan bir ad alanı (http://tempuri.org/) için olduğundan
        // parametre adı sarmalayın.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSms", ReplyAction="*")]
        DraleRel.SmsService.SendSmsResponse SendSms(DraleRel.SmsService.SendSmsRequest request);
        
        // CODEGEN: Mesaj sözleşmesi şeması yansıtımlı olmayan bir ad alanı (http://tempuri.org/) için olduğundan
        // parametre adı sarmalayın.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSmsOneToMany", ReplyAction="*")]
        DraleRel.SmsService.SendSmsOneToManyResponse SendSmsOneToMany(DraleRel.SmsService.SendSmsOneToManyRequest request);
        
        // CODEGEN: Mesaj sözleşmesi şeması yansıtımlı olmayan bir ad alanı (http://tempuri.org/) için olduğundan
        // parametre adı sarmalayın.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendSmsOneToOne", ReplyAction="*")]
        DraleRel.SmsService.SendSmsOneToOneResponse SendSmsOneToOne(DraleRel.SmsService.SendSmsOneToOneRequest request);
        
        // CODEGEN: Mesaj sözleşmesi şeması yansıtımlı olmayan bir ad alanı (http://tempuri.org/) için olduğundan
        // parametre adı sarmalayın.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetBalance", ReplyAction="*")]
        DraleRel.SmsService.GetBalanceResponse GetBalance(DraleRel.SmsService.GetBalanceRequest request);
        
        // CODEGEN: Mesaj sözleşmesi şeması yansıtımlı olmayan bir ad alanı (http://tempuri.org/) için olduğundan
        // parametre adı sarmalayın.
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetReport", ReplyAction="*")]
        DraleRel.SmsService.GetReportResponse GetReport(DraleRel.SmsService.GetReportRequest request);
    }
}

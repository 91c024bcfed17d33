namespace JALRINOR.WebService
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org/", ConfigurationName="WebService.WMISoap")]
    public interface WMISoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/WMI01", ReplyAction="*")]
        string WMI01(string method);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WMISoapClient : System.ServiceModel.ClientBase<JALRINOR.WebService.WMISoap>, JALRINOR.WebService.WMISoap {
        
        public WMISoapClient() {
        }
        
        public string WMI01(string method) {
            return base.Channel.WMI01(method);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WMI08", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class WMI08Request {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string method;
        
        public WMI08Request() {
        }
        
        public WMI08Request(string method) {
            this.method = method;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="WMI08Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public partial class WMI08Response {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] WMI08Result;
        
        public WMI08Response() {
        }
        
        public WMI08Response(byte[] WMI08Result) {
            this.WMI08Result = WMI08Result;
        }
    }
}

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
            // 窗体在 UI 线程上同步调用：Mono 的 HTTP 通道会把内部回调投递到 UI 线程的同步上下文而死锁，调用期间不用该上下文
            System.Threading.SynchronizationContext context = System.Threading.SynchronizationContext.Current;
            System.Threading.SynchronizationContext.SetSynchronizationContext(null);
            try {
                return base.Channel.WMI01(method);
            }
            finally {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
            }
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

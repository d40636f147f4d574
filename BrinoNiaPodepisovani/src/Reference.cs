#pragma warning disable 1591

namespace BrinoNia.Podepisovani {
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://v1_0_0.podepisovani.welrovia.cz")]
    [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
    public interface podepisovani_v1_0_0 {
        
        [System.ServiceModel.OperationContractAttribute()]
        logExceptionMessageResponse logExceptionMessage(logExceptionMessage request);
        
        [System.ServiceModel.OperationContractAttribute()]
        getHashsToSignPartialResponse getHashsToSignPartial(getHashsToSignPartial request);
        
        [System.ServiceModel.OperationContractAttribute()]
        signResponse sign(sign request);
        
        [System.ServiceModel.OperationContractAttribute()]
        versionResponse version(version request);
        
        [System.ServiceModel.OperationContractAttribute()]
        listResponse list(list request);
        
        [System.ServiceModel.OperationContractAttribute()]
        signManyResponse signMany(signMany request);
        
        [System.ServiceModel.OperationContractAttribute()]
        getHashsToSignResponse getHashsToSign(getHashsToSign request);
        
        [System.ServiceModel.OperationContractAttribute()]
        updateSignedHashsResponse updateSignedHashs(updateSignedHashs request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public class WOHashInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string errMessageField;
        
        private byte[] hashToSignField;
        
        private byte[] signedHashField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string errMessage {
            get {
                return this.errMessageField;
            }
            set {
                this.errMessageField = value;
                this.RaisePropertyChanged("errMessage");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Order=1)]
        public byte[] hashToSign {
            get {
                return this.hashToSignField;
            }
            set {
                this.hashToSignField = value;
                this.RaisePropertyChanged("hashToSign");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Order=2)]
        public byte[] signedHash {
            get {
                return this.signedHashField;
            }
            set {
                this.signedHashField = value;
                this.RaisePropertyChanged("signedHash");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public class WOCertInfo : object, System.ComponentModel.INotifyPropertyChanged {
        
        private byte[] certificateField;
        
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary", Order=0)]
        public byte[] certificate {
            get {
                return this.certificateField;
            }
            set {
                this.certificateField = value;
                this.RaisePropertyChanged("certificate");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class logExceptionMessage {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string exceptionMessage;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class logExceptionMessageResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class getHashsToSignPartial {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class getHashsToSignPartialResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[][] @return;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class sign {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[] signedHash;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class signResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class version {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pluginVersion;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class versionResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class list {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string pluginVersion;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WOCertInfo[] certInfos;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class listResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class signMany {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[][] signedHashs;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class signManyResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class getHashsToSign {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class getHashsToSignResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute("return", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="base64Binary")]
        public byte[][] @return;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class updateSignedHashs {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string requestGuid;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public WOHashInfo[] hashInfo;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperNamespace="http://v1_0_0.podepisovani.welrovia.cz")]
    public partial class updateSignedHashsResponse {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class podepisovani_v1_0_0Client : System.ServiceModel.ClientBase<podepisovani_v1_0_0>, podepisovani_v1_0_0 {
        
        public podepisovani_v1_0_0Client() {
        }
        
        public podepisovani_v1_0_0Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public podepisovani_v1_0_0Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public podepisovani_v1_0_0Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public podepisovani_v1_0_0Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        logExceptionMessageResponse podepisovani_v1_0_0.logExceptionMessage(logExceptionMessage request) {
            return base.Channel.logExceptionMessage(request);
        }
        
        public void logExceptionMessage(string requestGuid, string exceptionMessage) {
            logExceptionMessage inValue = new logExceptionMessage();
            inValue.requestGuid = requestGuid;
            inValue.exceptionMessage = exceptionMessage;
            logExceptionMessageResponse retVal = ((podepisovani_v1_0_0)(this)).logExceptionMessage(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getHashsToSignPartialResponse podepisovani_v1_0_0.getHashsToSignPartial(getHashsToSignPartial request) {
            return base.Channel.getHashsToSignPartial(request);
        }
        
        public byte[][] getHashsToSignPartial(string requestGuid) {
            getHashsToSignPartial inValue = new getHashsToSignPartial();
            inValue.requestGuid = requestGuid;
            getHashsToSignPartialResponse retVal = ((podepisovani_v1_0_0)(this)).getHashsToSignPartial(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        signResponse podepisovani_v1_0_0.sign(sign request) {
            return base.Channel.sign(request);
        }
        
        public void sign(string requestGuid, byte[] signedHash) {
            sign inValue = new sign();
            inValue.requestGuid = requestGuid;
            inValue.signedHash = signedHash;
            signResponse retVal = ((podepisovani_v1_0_0)(this)).sign(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        versionResponse podepisovani_v1_0_0.version(version request) {
            return base.Channel.version(request);
        }
        
        public void version(string requestGuid, string pluginVersion) {
            version inValue = new version();
            inValue.requestGuid = requestGuid;
            inValue.pluginVersion = pluginVersion;
            versionResponse retVal = ((podepisovani_v1_0_0)(this)).version(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        listResponse podepisovani_v1_0_0.list(list request) {
            return base.Channel.list(request);
        }
        
        public void list(string requestGuid, string pluginVersion, WOCertInfo[] certInfos) {
            list inValue = new list();
            inValue.requestGuid = requestGuid;
            inValue.pluginVersion = pluginVersion;
            inValue.certInfos = certInfos;
            listResponse retVal = ((podepisovani_v1_0_0)(this)).list(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        signManyResponse podepisovani_v1_0_0.signMany(signMany request) {
            return base.Channel.signMany(request);
        }
        
        public void signMany(string requestGuid, byte[][] signedHashs) {
            signMany inValue = new signMany();
            inValue.requestGuid = requestGuid;
            inValue.signedHashs = signedHashs;
            signManyResponse retVal = ((podepisovani_v1_0_0)(this)).signMany(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getHashsToSignResponse podepisovani_v1_0_0.getHashsToSign(getHashsToSign request) {
            return base.Channel.getHashsToSign(request);
        }
        
        public byte[][] getHashsToSign(string requestGuid) {
            getHashsToSign inValue = new getHashsToSign();
            inValue.requestGuid = requestGuid;
            getHashsToSignResponse retVal = ((podepisovani_v1_0_0)(this)).getHashsToSign(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        updateSignedHashsResponse podepisovani_v1_0_0.updateSignedHashs(updateSignedHashs request) {
            return base.Channel.updateSignedHashs(request);
        }
        
        public void updateSignedHashs(string requestGuid, WOHashInfo[] hashInfo) {
            updateSignedHashs inValue = new updateSignedHashs();
            inValue.requestGuid = requestGuid;
            inValue.hashInfo = hashInfo;
            updateSignedHashsResponse retVal = ((podepisovani_v1_0_0)(this)).updateSignedHashs(inValue);
        }
    }
}
#pragma warning restore 1591

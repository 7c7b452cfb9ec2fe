namespace PrilaRo.ZenviraWebServices {
    using System.Diagnostics;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPaletteWithImage", WrapperNamespace="http://www.colorservices.example/", IsWrapped=true)]
    public partial class UploadPaletteWithImageRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=0)]
        public string FileName;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=1)]
        public string PaletteData;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=2)]
        public int CustomerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] ImageFile;
        
        public UploadPaletteWithImageRequest() {
        }
        
        public UploadPaletteWithImageRequest(string FileName, string PaletteData, int CustomerID, byte[] ImageFile) {
            this.FileName = FileName;
            this.PaletteData = PaletteData;
            this.CustomerID = CustomerID;
            this.ImageFile = ImageFile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadPaletteImageToDB", WrapperNamespace="http://www.colorservices.example/", IsWrapped=true)]
    public partial class UploadPaletteImageToDBRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=0)]
        public int intPaletteID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=1)]
        public int intCustomerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] binImageFile;
        
        public UploadPaletteImageToDBRequest() {
        }
        
        public UploadPaletteImageToDBRequest(int intPaletteID, int intCustomerID, byte[] binImageFile) {
            this.intPaletteID = intPaletteID;
            this.intCustomerID = intCustomerID;
            this.binImageFile = binImageFile;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="UploadBinaryFile", WrapperNamespace="http://www.colorservices.example/", IsWrapped=true)]
    public partial class UploadBinaryFileRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=0)]
        public string From_Customer_ID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=1)]
        public string Customer_Emails;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] Binary_File;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=3)]
        public string Binary_Filename;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=4)]
        public string Binary_Meta;
        
        public UploadBinaryFileRequest() {
        }
        
        public UploadBinaryFileRequest(string From_Customer_ID, string Customer_Emails, byte[] Binary_File, string Binary_Filename, string Binary_Meta) {
            this.From_Customer_ID = From_Customer_ID;
            this.Customer_Emails = Customer_Emails;
            this.Binary_File = Binary_File;
            this.Binary_Filename = Binary_Filename;
            this.Binary_Meta = Binary_Meta;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetBinaryFileFromDB", WrapperNamespace="http://www.colorservices.example/", IsWrapped=true)]
    public partial class GetBinaryFileFromDBRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=0)]
        public int ownerID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://www.colorservices.example/", Order=1)]
        public int fileID;
        
        public GetBinaryFileFromDBRequest() {
        }
        
        public GetBinaryFileFromDBRequest(int ownerID, int fileID) {
            this.ownerID = ownerID;
            this.fileID = fileID;
        }
    }
}

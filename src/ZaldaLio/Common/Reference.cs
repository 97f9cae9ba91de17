namespace ZaldaLio.Common
{
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.1432")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ZTBTools_ErrorInfoSoap", Namespace="http://alvorio.com.cn")]
    public class ZTBTools_ErrorInfo : System.Web.Services.Protocols.SoapHttpClientProtocol {
        private System.Threading.SendOrPostCallback InsertErrorBasicInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SaveLogFileOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadStepPrjFileBytesOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertPrjFile2StorageOperationCompleted;
        
        public ZTBTools_ErrorInfo() {
            this.Url = "http://localhost/webTest/ZTBTools_ErrorInfo.asmx";
        }
        
        public event InsertErrorBasicInfoCompletedEventHandler InsertErrorBasicInfoCompleted;
        
        public event SaveLogFileCompletedEventHandler SaveLogFileCompleted;
        
        public event UploadStepPrjFileBytesCompletedEventHandler UploadStepPrjFileBytesCompleted;
        
        public event InsertPrjFile2StorageCompletedEventHandler InsertPrjFile2StorageCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alvorio.com.cn/InsertErrorBasicInfo", RequestNamespace="http://alvorio.com.cn", ResponseNamespace="http://alvorio.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string InsertErrorBasicInfo(string Contacter, string Email, string Tel, string ErrorInfo, string OperDesc, string IsHaveAttach, System.DateTime SendDate, string SysNameAndVersion) {
            object[] results = this.Invoke("InsertErrorBasicInfo", new object[] {
                        Contacter,
                        Email,
                        Tel,
                        ErrorInfo,
                        OperDesc,
                        IsHaveAttach,
                        SendDate,
                        SysNameAndVersion});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertErrorBasicInfo(string Contacter, string Email, string Tel, string ErrorInfo, string OperDesc, string IsHaveAttach, System.DateTime SendDate, string SysNameAndVersion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertErrorBasicInfo", new object[] {
                        Contacter,
                        Email,
                        Tel,
                        ErrorInfo,
                        OperDesc,
                        IsHaveAttach,
                        SendDate,
                        SysNameAndVersion}, callback, asyncState);
        }
        
        public string EndInsertErrorBasicInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void InsertErrorBasicInfoAsync(string Contacter, string Email, string Tel, string ErrorInfo, string OperDesc, string IsHaveAttach, System.DateTime SendDate, string SysNameAndVersion) {
            this.InsertErrorBasicInfoAsync(Contacter, Email, Tel, ErrorInfo, OperDesc, IsHaveAttach, SendDate, SysNameAndVersion, null);
        }
        
        public void InsertErrorBasicInfoAsync(string Contacter, string Email, string Tel, string ErrorInfo, string OperDesc, string IsHaveAttach, System.DateTime SendDate, string SysNameAndVersion, object userState) {
            if ((this.InsertErrorBasicInfoOperationCompleted == null)) {
                this.InsertErrorBasicInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertErrorBasicInfoOperationCompleted);
            }
            this.InvokeAsync("InsertErrorBasicInfo", new object[] {
                        Contacter,
                        Email,
                        Tel,
                        ErrorInfo,
                        OperDesc,
                        IsHaveAttach,
                        SendDate,
                        SysNameAndVersion}, this.InsertErrorBasicInfoOperationCompleted, userState);
        }
        
        private void OnInsertErrorBasicInfoOperationCompleted(object arg) {
            if ((this.InsertErrorBasicInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertErrorBasicInfoCompleted(this, new InsertErrorBasicInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alvorio.com.cn/SaveLogFile", RequestNamespace="http://alvorio.com.cn", ResponseNamespace="http://alvorio.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveLogFile(string RowGuid, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] btsLog) {
            object[] results = this.Invoke("SaveLogFile", new object[] {
                        RowGuid,
                        btsLog});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginSaveLogFile(string RowGuid, byte[] btsLog, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SaveLogFile", new object[] {
                        RowGuid,
                        btsLog}, callback, asyncState);
        }
        
        public bool EndSaveLogFile(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void SaveLogFileAsync(string RowGuid, byte[] btsLog) {
            this.SaveLogFileAsync(RowGuid, btsLog, null);
        }
        
        public void SaveLogFileAsync(string RowGuid, byte[] btsLog, object userState) {
            if ((this.SaveLogFileOperationCompleted == null)) {
                this.SaveLogFileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveLogFileOperationCompleted);
            }
            this.InvokeAsync("SaveLogFile", new object[] {
                        RowGuid,
                        btsLog}, this.SaveLogFileOperationCompleted, userState);
        }
        
        private void OnSaveLogFileOperationCompleted(object arg) {
            if ((this.SaveLogFileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveLogFileCompleted(this, new SaveLogFileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alvorio.com.cn/UploadStepPrjFileBytes", RequestNamespace="http://alvorio.com.cn", ResponseNamespace="http://alvorio.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadStepPrjFileBytes(string RowGuid, string FileName, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] btsProjectFile, int index) {
            object[] results = this.Invoke("UploadStepPrjFileBytes", new object[] {
                        RowGuid,
                        FileName,
                        btsProjectFile,
                        index});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginUploadStepPrjFileBytes(string RowGuid, string FileName, byte[] btsProjectFile, int index, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UploadStepPrjFileBytes", new object[] {
                        RowGuid,
                        FileName,
                        btsProjectFile,
                        index}, callback, asyncState);
        }
        
        public bool EndUploadStepPrjFileBytes(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void UploadStepPrjFileBytesAsync(string RowGuid, string FileName, byte[] btsProjectFile, int index) {
            this.UploadStepPrjFileBytesAsync(RowGuid, FileName, btsProjectFile, index, null);
        }
        
        public void UploadStepPrjFileBytesAsync(string RowGuid, string FileName, byte[] btsProjectFile, int index, object userState) {
            if ((this.UploadStepPrjFileBytesOperationCompleted == null)) {
                this.UploadStepPrjFileBytesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUploadStepPrjFileBytesOperationCompleted);
            }
            this.InvokeAsync("UploadStepPrjFileBytes", new object[] {
                        RowGuid,
                        FileName,
                        btsProjectFile,
                        index}, this.UploadStepPrjFileBytesOperationCompleted, userState);
        }
        
        private void OnUploadStepPrjFileBytesOperationCompleted(object arg) {
            if ((this.UploadStepPrjFileBytesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UploadStepPrjFileBytesCompleted(this, new UploadStepPrjFileBytesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alvorio.com.cn/InsertPrjFile2Storage", RequestNamespace="http://alvorio.com.cn", ResponseNamespace="http://alvorio.com.cn", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPrjFile2Storage(string RowGuid, string FileName) {
            object[] results = this.Invoke("InsertPrjFile2Storage", new object[] {
                        RowGuid,
                        FileName});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginInsertPrjFile2Storage(string RowGuid, string FileName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("InsertPrjFile2Storage", new object[] {
                        RowGuid,
                        FileName}, callback, asyncState);
        }
        
        public bool EndInsertPrjFile2Storage(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        public void InsertPrjFile2StorageAsync(string RowGuid, string FileName) {
            this.InsertPrjFile2StorageAsync(RowGuid, FileName, null);
        }
        
        public void InsertPrjFile2StorageAsync(string RowGuid, string FileName, object userState) {
            if ((this.InsertPrjFile2StorageOperationCompleted == null)) {
                this.InsertPrjFile2StorageOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPrjFile2StorageOperationCompleted);
            }
            this.InvokeAsync("InsertPrjFile2Storage", new object[] {
                        RowGuid,
                        FileName}, this.InsertPrjFile2StorageOperationCompleted, userState);
        }
        
        private void OnInsertPrjFile2StorageOperationCompleted(object arg) {
            if ((this.InsertPrjFile2StorageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertPrjFile2StorageCompleted(this, new InsertPrjFile2StorageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
}

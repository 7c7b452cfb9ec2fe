namespace PrilaRo.ZenviraWebServices {
    using System.Data;
    using System.Diagnostics;
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class webtoolsSoapClient : System.ServiceModel.ClientBase<PrilaRo.ZenviraWebServices.webtoolsSoap>, PrilaRo.ZenviraWebServices.webtoolsSoap {
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginProcessRegistrationOSDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndProcessRegistrationOSDelegate;
        
        private System.Threading.SendOrPostCallback onProcessRegistrationOSCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetMYZenviraMemberOfTheDayDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetMYZenviraMemberOfTheDayDelegate;
        
        private System.Threading.SendOrPostCallback onGetMYZenviraMemberOfTheDayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetMYZenviraMemberOfTheDayPalettesDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetMYZenviraMemberOfTheDayPalettesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMYZenviraMemberOfTheDayPalettesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetMYZenviraPaletteColorsDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetMYZenviraPaletteColorsDelegate;
        
        private System.Threading.SendOrPostCallback onGetMYZenviraPaletteColorsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetMYZenviraCustomerPalettesDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetMYZenviraCustomerPalettesDelegate;
        
        private System.Threading.SendOrPostCallback onGetMYZenviraCustomerPalettesCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginCreateMyZenviraAccountDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndCreateMyZenviraAccountDelegate;
        
        private System.Threading.SendOrPostCallback onCreateMyZenviraAccountCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetEulaEmailDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetEulaEmailDelegate;
        
        private System.Threading.SendOrPostCallback onGetEulaEmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginAuthenticateWebUser_EmailDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndAuthenticateWebUser_EmailDelegate;
        
        private System.Threading.SendOrPostCallback onAuthenticateWebUser_EmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginCreateNewWebUserRecordDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndCreateNewWebUserRecordDelegate;
        
        private System.Threading.SendOrPostCallback onCreateNewWebUserRecordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginUpdateWebUserRecordDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndUpdateWebUserRecordDelegate;
        
        private System.Threading.SendOrPostCallback onUpdateWebUserRecordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetWebUserRecordDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetWebUserRecordDelegate;
        
        private System.Threading.SendOrPostCallback onGetWebUserRecordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginChangePasswordDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndChangePasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangePasswordCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetColorOfTheDayDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetColorOfTheDayDelegate;
        
        private System.Threading.SendOrPostCallback onGetColorOfTheDayCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetTopColorsDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetTopColorsDelegate;
        
        private System.Threading.SendOrPostCallback onGetTopColorsCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetCustomerIDDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetCustomerIDDelegate;
        
        private System.Threading.SendOrPostCallback onGetCustomerIDCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginUploadPaletteDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndUploadPaletteDelegate;
        
        private System.Threading.SendOrPostCallback onUploadPaletteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginUploadPaletteWithImageDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndUploadPaletteWithImageDelegate;
        
        private System.Threading.SendOrPostCallback onUploadPaletteWithImageCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginUploadPaletteImageToDBDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndUploadPaletteImageToDBDelegate;
        
        private System.Threading.SendOrPostCallback onUploadPaletteImageToDBCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetColorXRefDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetColorXRefDelegate;
        
        private System.Threading.SendOrPostCallback onGetColorXRefCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginUploadBinaryFileDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndUploadBinaryFileDelegate;
        
        private System.Threading.SendOrPostCallback onUploadBinaryFileCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginSend_PCM_EmailDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndSend_PCM_EmailDelegate;
        
        private System.Threading.SendOrPostCallback onSend_PCM_EmailCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetBinaryFileListDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetBinaryFileListDelegate;
        
        private System.Threading.SendOrPostCallback onGetBinaryFileListCompletedDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate onBeginGetBinaryFileFromDBDelegate;
        
        private System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate onEndGetBinaryFileFromDBDelegate;
        
        private System.Threading.SendOrPostCallback onGetBinaryFileFromDBCompletedDelegate;
        
        public webtoolsSoapClient() {
        }
        
        public webtoolsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public webtoolsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public webtoolsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public webtoolsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<ProcessRegistrationOSCompletedEventArgs> ProcessRegistrationOSCompleted;
        
        public event System.EventHandler<GetMYZenviraMemberOfTheDayCompletedEventArgs> GetMYZenviraMemberOfTheDayCompleted;
        
        public event System.EventHandler<GetMYZenviraMemberOfTheDayPalettesCompletedEventArgs> GetMYZenviraMemberOfTheDayPalettesCompleted;
        
        public event System.EventHandler<GetMYZenviraPaletteColorsCompletedEventArgs> GetMYZenviraPaletteColorsCompleted;
        
        public event System.EventHandler<GetMYZenviraCustomerPalettesCompletedEventArgs> GetMYZenviraCustomerPalettesCompleted;
        
        public event System.EventHandler<CreateMyZenviraAccountCompletedEventArgs> CreateMyZenviraAccountCompleted;
        
        public event System.EventHandler<GetEulaEmailCompletedEventArgs> GetEulaEmailCompleted;
        
        public event System.EventHandler<AuthenticateWebUser_EmailCompletedEventArgs> AuthenticateWebUser_EmailCompleted;
        
        public event System.EventHandler<CreateNewWebUserRecordCompletedEventArgs> CreateNewWebUserRecordCompleted;
        
        public event System.EventHandler<UpdateWebUserRecordCompletedEventArgs> UpdateWebUserRecordCompleted;
        
        public event System.EventHandler<GetWebUserRecordCompletedEventArgs> GetWebUserRecordCompleted;
        
        public event System.EventHandler<ChangePasswordCompletedEventArgs> ChangePasswordCompleted;
        
        public event System.EventHandler<GetColorOfTheDayCompletedEventArgs> GetColorOfTheDayCompleted;
        
        public event System.EventHandler<GetTopColorsCompletedEventArgs> GetTopColorsCompleted;
        
        public event System.EventHandler<GetCustomerIDCompletedEventArgs> GetCustomerIDCompleted;
        
        public event System.EventHandler<UploadPaletteCompletedEventArgs> UploadPaletteCompleted;
        
        public event System.EventHandler<UploadPaletteWithImageCompletedEventArgs> UploadPaletteWithImageCompleted;
        
        public event System.EventHandler<UploadPaletteImageToDBCompletedEventArgs> UploadPaletteImageToDBCompleted;
        
        public event System.EventHandler<GetColorXRefCompletedEventArgs> GetColorXRefCompleted;
        
        public event System.EventHandler<UploadBinaryFileCompletedEventArgs> UploadBinaryFileCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> Send_PCM_EmailCompleted;
        
        public event System.EventHandler<GetBinaryFileListCompletedEventArgs> GetBinaryFileListCompleted;
        
        public event System.EventHandler<GetBinaryFileFromDBCompletedEventArgs> GetBinaryFileFromDBCompleted;
        
        public int ProcessRegistrationOS(string ProductType, string ProductName, string SerialNbr, string DateOfPurchase, string OS, string Salutation, string FirstName, string LastName, string Title, string Company, string Address1, string Address2, string City, string State, string Zip, string Country, string Phone, string Fax, string Email, string Business, string BoughtFrom, string LearnedFrom, string Test, string EulaEntity, string EulaURL) {
            return base.Channel.ProcessRegistrationOS(ProductType, ProductName, SerialNbr, DateOfPurchase, OS, Salutation, FirstName, LastName, Title, Company, Address1, Address2, City, State, Zip, Country, Phone, Fax, Email, Business, BoughtFrom, LearnedFrom, Test, EulaEntity, EulaURL);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcessRegistrationOS(string ProductType, string ProductName, string SerialNbr, string DateOfPurchase, string OS, string Salutation, string FirstName, string LastName, string Title, string Company, string Address1, string Address2, string City, string State, string Zip, string Country, string Phone, string Fax, string Email, string Business, string BoughtFrom, string LearnedFrom, string Test, string EulaEntity, string EulaURL, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessRegistrationOS(ProductType, ProductName, SerialNbr, DateOfPurchase, OS, Salutation, FirstName, LastName, Title, Company, Address1, Address2, City, State, Zip, Country, Phone, Fax, Email, Business, BoughtFrom, LearnedFrom, Test, EulaEntity, EulaURL, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndProcessRegistrationOS(System.IAsyncResult result) {
            return base.Channel.EndProcessRegistrationOS(result);
        }
        
        private System.IAsyncResult OnBeginProcessRegistrationOS(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string ProductType = ((string)(inValues[0]));
            string ProductName = ((string)(inValues[1]));
            string SerialNbr = ((string)(inValues[2]));
            string DateOfPurchase = ((string)(inValues[3]));
            string OS = ((string)(inValues[4]));
            string Salutation = ((string)(inValues[5]));
            string FirstName = ((string)(inValues[6]));
            string LastName = ((string)(inValues[7]));
            string Title = ((string)(inValues[8]));
            string Company = ((string)(inValues[9]));
            string Address1 = ((string)(inValues[10]));
            string Address2 = ((string)(inValues[11]));
            string City = ((string)(inValues[12]));
            string State = ((string)(inValues[13]));
            string Zip = ((string)(inValues[14]));
            string Country = ((string)(inValues[15]));
            string Phone = ((string)(inValues[16]));
            string Fax = ((string)(inValues[17]));
            string Email = ((string)(inValues[18]));
            string Business = ((string)(inValues[19]));
            string BoughtFrom = ((string)(inValues[20]));
            string LearnedFrom = ((string)(inValues[21]));
            string Test = ((string)(inValues[22]));
            string EulaEntity = ((string)(inValues[23]));
            string EulaURL = ((string)(inValues[24]));
            return this.BeginProcessRegistrationOS(ProductType, ProductName, SerialNbr, DateOfPurchase, OS, Salutation, FirstName, LastName, Title, Company, Address1, Address2, City, State, Zip, Country, Phone, Fax, Email, Business, BoughtFrom, LearnedFrom, Test, EulaEntity, EulaURL, callback, asyncState);
        }
        
        private object[] OnEndProcessRegistrationOS(System.IAsyncResult result) {
            int retVal = this.EndProcessRegistrationOS(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessRegistrationOSCompleted(object state) {
            if ((this.ProcessRegistrationOSCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ProcessRegistrationOSCompleted(this, new ProcessRegistrationOSCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProcessRegistrationOSAsync(string ProductType, string ProductName, string SerialNbr, string DateOfPurchase, string OS, string Salutation, string FirstName, string LastName, string Title, string Company, string Address1, string Address2, string City, string State, string Zip, string Country, string Phone, string Fax, string Email, string Business, string BoughtFrom, string LearnedFrom, string Test, string EulaEntity, string EulaURL) {
            this.ProcessRegistrationOSAsync(ProductType, ProductName, SerialNbr, DateOfPurchase, OS, Salutation, FirstName, LastName, Title, Company, Address1, Address2, City, State, Zip, Country, Phone, Fax, Email, Business, BoughtFrom, LearnedFrom, Test, EulaEntity, EulaURL, null);
        }
        
        public void ProcessRegistrationOSAsync(string ProductType, string ProductName, string SerialNbr, string DateOfPurchase, string OS, string Salutation, string FirstName, string LastName, string Title, string Company, string Address1, string Address2, string City, string State, string Zip, string Country, string Phone, string Fax, string Email, string Business, string BoughtFrom, string LearnedFrom, string Test, string EulaEntity, string EulaURL, object userState) {
            if ((this.onBeginProcessRegistrationOSDelegate == null)) {
                this.onBeginProcessRegistrationOSDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginProcessRegistrationOS);
            }
            if ((this.onEndProcessRegistrationOSDelegate == null)) {
                this.onEndProcessRegistrationOSDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndProcessRegistrationOS);
            }
            if ((this.onProcessRegistrationOSCompletedDelegate == null)) {
                this.onProcessRegistrationOSCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessRegistrationOSCompleted);
            }
            base.InvokeAsync(this.onBeginProcessRegistrationOSDelegate, new object[] {
                        ProductType,
                        ProductName,
                        SerialNbr,
                        DateOfPurchase,
                        OS,
                        Salutation,
                        FirstName,
                        LastName,
                        Title,
                        Company,
                        Address1,
                        Address2,
                        City,
                        State,
                        Zip,
                        Country,
                        Phone,
                        Fax,
                        Email,
                        Business,
                        BoughtFrom,
                        LearnedFrom,
                        Test,
                        EulaEntity,
                        EulaURL}, this.onEndProcessRegistrationOSDelegate, this.onProcessRegistrationOSCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetMYZenviraMemberOfTheDay() {
            return base.Channel.GetMYZenviraMemberOfTheDay();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMYZenviraMemberOfTheDay(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMYZenviraMemberOfTheDay(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetMYZenviraMemberOfTheDay(System.IAsyncResult result) {
            return base.Channel.EndGetMYZenviraMemberOfTheDay(result);
        }
        
        private System.IAsyncResult OnBeginGetMYZenviraMemberOfTheDay(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetMYZenviraMemberOfTheDay(callback, asyncState);
        }
        
        private object[] OnEndGetMYZenviraMemberOfTheDay(System.IAsyncResult result) {
            System.Data.DataSet retVal = this.EndGetMYZenviraMemberOfTheDay(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMYZenviraMemberOfTheDayCompleted(object state) {
            if ((this.GetMYZenviraMemberOfTheDayCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMYZenviraMemberOfTheDayCompleted(this, new GetMYZenviraMemberOfTheDayCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMYZenviraMemberOfTheDayAsync() {
            this.GetMYZenviraMemberOfTheDayAsync(null);
        }
        
        public void GetMYZenviraMemberOfTheDayAsync(object userState) {
            if ((this.onBeginGetMYZenviraMemberOfTheDayDelegate == null)) {
                this.onBeginGetMYZenviraMemberOfTheDayDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetMYZenviraMemberOfTheDay);
            }
            if ((this.onEndGetMYZenviraMemberOfTheDayDelegate == null)) {
                this.onEndGetMYZenviraMemberOfTheDayDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetMYZenviraMemberOfTheDay);
            }
            if ((this.onGetMYZenviraMemberOfTheDayCompletedDelegate == null)) {
                this.onGetMYZenviraMemberOfTheDayCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMYZenviraMemberOfTheDayCompleted);
            }
            base.InvokeAsync(this.onBeginGetMYZenviraMemberOfTheDayDelegate, null, this.onEndGetMYZenviraMemberOfTheDayDelegate, this.onGetMYZenviraMemberOfTheDayCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetMYZenviraMemberOfTheDayPalettes() {
            return base.Channel.GetMYZenviraMemberOfTheDayPalettes();
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMYZenviraMemberOfTheDayPalettes(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMYZenviraMemberOfTheDayPalettes(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetMYZenviraMemberOfTheDayPalettes(System.IAsyncResult result) {
            return base.Channel.EndGetMYZenviraMemberOfTheDayPalettes(result);
        }
        
        private System.IAsyncResult OnBeginGetMYZenviraMemberOfTheDayPalettes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetMYZenviraMemberOfTheDayPalettes(callback, asyncState);
        }
        
        private object[] OnEndGetMYZenviraMemberOfTheDayPalettes(System.IAsyncResult result) {
            System.Data.DataSet retVal = this.EndGetMYZenviraMemberOfTheDayPalettes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMYZenviraMemberOfTheDayPalettesCompleted(object state) {
            if ((this.GetMYZenviraMemberOfTheDayPalettesCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMYZenviraMemberOfTheDayPalettesCompleted(this, new GetMYZenviraMemberOfTheDayPalettesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMYZenviraMemberOfTheDayPalettesAsync() {
            this.GetMYZenviraMemberOfTheDayPalettesAsync(null);
        }
        
        public void GetMYZenviraMemberOfTheDayPalettesAsync(object userState) {
            if ((this.onBeginGetMYZenviraMemberOfTheDayPalettesDelegate == null)) {
                this.onBeginGetMYZenviraMemberOfTheDayPalettesDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetMYZenviraMemberOfTheDayPalettes);
            }
            if ((this.onEndGetMYZenviraMemberOfTheDayPalettesDelegate == null)) {
                this.onEndGetMYZenviraMemberOfTheDayPalettesDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetMYZenviraMemberOfTheDayPalettes);
            }
            if ((this.onGetMYZenviraMemberOfTheDayPalettesCompletedDelegate == null)) {
                this.onGetMYZenviraMemberOfTheDayPalettesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMYZenviraMemberOfTheDayPalettesCompleted);
            }
            base.InvokeAsync(this.onBeginGetMYZenviraMemberOfTheDayPalettesDelegate, null, this.onEndGetMYZenviraMemberOfTheDayPalettesDelegate, this.onGetMYZenviraMemberOfTheDayPalettesCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetMYZenviraPaletteColors(int idPalette) {
            return base.Channel.GetMYZenviraPaletteColors(idPalette);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMYZenviraPaletteColors(int idPalette, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMYZenviraPaletteColors(idPalette, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetMYZenviraPaletteColors(System.IAsyncResult result) {
            return base.Channel.EndGetMYZenviraPaletteColors(result);
        }
        
        private System.IAsyncResult OnBeginGetMYZenviraPaletteColors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int idPalette = ((int)(inValues[0]));
            return this.BeginGetMYZenviraPaletteColors(idPalette, callback, asyncState);
        }
        
        private object[] OnEndGetMYZenviraPaletteColors(System.IAsyncResult result) {
            System.Data.DataSet retVal = this.EndGetMYZenviraPaletteColors(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMYZenviraPaletteColorsCompleted(object state) {
            if ((this.GetMYZenviraPaletteColorsCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMYZenviraPaletteColorsCompleted(this, new GetMYZenviraPaletteColorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMYZenviraPaletteColorsAsync(int idPalette) {
            this.GetMYZenviraPaletteColorsAsync(idPalette, null);
        }
        
        public void GetMYZenviraPaletteColorsAsync(int idPalette, object userState) {
            if ((this.onBeginGetMYZenviraPaletteColorsDelegate == null)) {
                this.onBeginGetMYZenviraPaletteColorsDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetMYZenviraPaletteColors);
            }
            if ((this.onEndGetMYZenviraPaletteColorsDelegate == null)) {
                this.onEndGetMYZenviraPaletteColorsDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetMYZenviraPaletteColors);
            }
            if ((this.onGetMYZenviraPaletteColorsCompletedDelegate == null)) {
                this.onGetMYZenviraPaletteColorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMYZenviraPaletteColorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetMYZenviraPaletteColorsDelegate, new object[] {
                        idPalette}, this.onEndGetMYZenviraPaletteColorsDelegate, this.onGetMYZenviraPaletteColorsCompletedDelegate, userState);
        }
        
        public System.Data.DataSet GetMYZenviraCustomerPalettes(int idCustomer) {
            return base.Channel.GetMYZenviraCustomerPalettes(idCustomer);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetMYZenviraCustomerPalettes(int idCustomer, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetMYZenviraCustomerPalettes(idCustomer, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Data.DataSet EndGetMYZenviraCustomerPalettes(System.IAsyncResult result) {
            return base.Channel.EndGetMYZenviraCustomerPalettes(result);
        }
        
        private System.IAsyncResult OnBeginGetMYZenviraCustomerPalettes(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int idCustomer = ((int)(inValues[0]));
            return this.BeginGetMYZenviraCustomerPalettes(idCustomer, callback, asyncState);
        }
        
        private object[] OnEndGetMYZenviraCustomerPalettes(System.IAsyncResult result) {
            System.Data.DataSet retVal = this.EndGetMYZenviraCustomerPalettes(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetMYZenviraCustomerPalettesCompleted(object state) {
            if ((this.GetMYZenviraCustomerPalettesCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetMYZenviraCustomerPalettesCompleted(this, new GetMYZenviraCustomerPalettesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetMYZenviraCustomerPalettesAsync(int idCustomer) {
            this.GetMYZenviraCustomerPalettesAsync(idCustomer, null);
        }
        
        public void GetMYZenviraCustomerPalettesAsync(int idCustomer, object userState) {
            if ((this.onBeginGetMYZenviraCustomerPalettesDelegate == null)) {
                this.onBeginGetMYZenviraCustomerPalettesDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetMYZenviraCustomerPalettes);
            }
            if ((this.onEndGetMYZenviraCustomerPalettesDelegate == null)) {
                this.onEndGetMYZenviraCustomerPalettesDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetMYZenviraCustomerPalettes);
            }
            if ((this.onGetMYZenviraCustomerPalettesCompletedDelegate == null)) {
                this.onGetMYZenviraCustomerPalettesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetMYZenviraCustomerPalettesCompleted);
            }
            base.InvokeAsync(this.onBeginGetMYZenviraCustomerPalettesDelegate, new object[] {
                        idCustomer}, this.onEndGetMYZenviraCustomerPalettesDelegate, this.onGetMYZenviraCustomerPalettesCompletedDelegate, userState);
        }
        
        public object CreateMyZenviraAccount(string EmailAddress, string Name, string Password) {
            return base.Channel.CreateMyZenviraAccount(EmailAddress, Name, Password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateMyZenviraAccount(string EmailAddress, string Name, string Password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateMyZenviraAccount(EmailAddress, Name, Password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object EndCreateMyZenviraAccount(System.IAsyncResult result) {
            return base.Channel.EndCreateMyZenviraAccount(result);
        }
        
        private System.IAsyncResult OnBeginCreateMyZenviraAccount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string EmailAddress = ((string)(inValues[0]));
            string Name = ((string)(inValues[1]));
            string Password = ((string)(inValues[2]));
            return this.BeginCreateMyZenviraAccount(EmailAddress, Name, Password, callback, asyncState);
        }
        
        private object[] OnEndCreateMyZenviraAccount(System.IAsyncResult result) {
            object retVal = this.EndCreateMyZenviraAccount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateMyZenviraAccountCompleted(object state) {
            if ((this.CreateMyZenviraAccountCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateMyZenviraAccountCompleted(this, new CreateMyZenviraAccountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateMyZenviraAccountAsync(string EmailAddress, string Name, string Password) {
            this.CreateMyZenviraAccountAsync(EmailAddress, Name, Password, null);
        }
        
        public void CreateMyZenviraAccountAsync(string EmailAddress, string Name, string Password, object userState) {
            if ((this.onBeginCreateMyZenviraAccountDelegate == null)) {
                this.onBeginCreateMyZenviraAccountDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginCreateMyZenviraAccount);
            }
            if ((this.onEndCreateMyZenviraAccountDelegate == null)) {
                this.onEndCreateMyZenviraAccountDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndCreateMyZenviraAccount);
            }
            if ((this.onCreateMyZenviraAccountCompletedDelegate == null)) {
                this.onCreateMyZenviraAccountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateMyZenviraAccountCompleted);
            }
            base.InvokeAsync(this.onBeginCreateMyZenviraAccountDelegate, new object[] {
                        EmailAddress,
                        Name,
                        Password}, this.onEndCreateMyZenviraAccountDelegate, this.onCreateMyZenviraAccountCompletedDelegate, userState);
        }
        
        public string GetEulaEmail(string CountryCode, string State, string Province, string ProductType, string EntityType, string EmailType) {
            return base.Channel.GetEulaEmail(CountryCode, State, Province, ProductType, EntityType, EmailType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetEulaEmail(string CountryCode, string State, string Province, string ProductType, string EntityType, string EmailType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEulaEmail(CountryCode, State, Province, ProductType, EntityType, EmailType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetEulaEmail(System.IAsyncResult result) {
            return base.Channel.EndGetEulaEmail(result);
        }
        
        private System.IAsyncResult OnBeginGetEulaEmail(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string CountryCode = ((string)(inValues[0]));
            string State = ((string)(inValues[1]));
            string Province = ((string)(inValues[2]));
            string ProductType = ((string)(inValues[3]));
            string EntityType = ((string)(inValues[4]));
            string EmailType = ((string)(inValues[5]));
            return this.BeginGetEulaEmail(CountryCode, State, Province, ProductType, EntityType, EmailType, callback, asyncState);
        }
        
        private object[] OnEndGetEulaEmail(System.IAsyncResult result) {
            string retVal = this.EndGetEulaEmail(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetEulaEmailCompleted(object state) {
            if ((this.GetEulaEmailCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetEulaEmailCompleted(this, new GetEulaEmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetEulaEmailAsync(string CountryCode, string State, string Province, string ProductType, string EntityType, string EmailType) {
            this.GetEulaEmailAsync(CountryCode, State, Province, ProductType, EntityType, EmailType, null);
        }
        
        public void GetEulaEmailAsync(string CountryCode, string State, string Province, string ProductType, string EntityType, string EmailType, object userState) {
            if ((this.onBeginGetEulaEmailDelegate == null)) {
                this.onBeginGetEulaEmailDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetEulaEmail);
            }
            if ((this.onEndGetEulaEmailDelegate == null)) {
                this.onEndGetEulaEmailDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetEulaEmail);
            }
            if ((this.onGetEulaEmailCompletedDelegate == null)) {
                this.onGetEulaEmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEulaEmailCompleted);
            }
            base.InvokeAsync(this.onBeginGetEulaEmailDelegate, new object[] {
                        CountryCode,
                        State,
                        Province,
                        ProductType,
                        EntityType,
                        EmailType}, this.onEndGetEulaEmailDelegate, this.onGetEulaEmailCompletedDelegate, userState);
        }
        
        public string AuthenticateWebUser_Email(string strEmailAddress, string strPassword) {
            return base.Channel.AuthenticateWebUser_Email(strEmailAddress, strPassword);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginAuthenticateWebUser_Email(string strEmailAddress, string strPassword, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateWebUser_Email(strEmailAddress, strPassword, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndAuthenticateWebUser_Email(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateWebUser_Email(result);
        }
        
        private System.IAsyncResult OnBeginAuthenticateWebUser_Email(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string strEmailAddress = ((string)(inValues[0]));
            string strPassword = ((string)(inValues[1]));
            return this.BeginAuthenticateWebUser_Email(strEmailAddress, strPassword, callback, asyncState);
        }
        
        private object[] OnEndAuthenticateWebUser_Email(System.IAsyncResult result) {
            string retVal = this.EndAuthenticateWebUser_Email(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticateWebUser_EmailCompleted(object state) {
            if ((this.AuthenticateWebUser_EmailCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateWebUser_EmailCompleted(this, new AuthenticateWebUser_EmailCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticateWebUser_EmailAsync(string strEmailAddress, string strPassword) {
            this.AuthenticateWebUser_EmailAsync(strEmailAddress, strPassword, null);
        }
        
        public void AuthenticateWebUser_EmailAsync(string strEmailAddress, string strPassword, object userState) {
            if ((this.onBeginAuthenticateWebUser_EmailDelegate == null)) {
                this.onBeginAuthenticateWebUser_EmailDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginAuthenticateWebUser_Email);
            }
            if ((this.onEndAuthenticateWebUser_EmailDelegate == null)) {
                this.onEndAuthenticateWebUser_EmailDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndAuthenticateWebUser_Email);
            }
            if ((this.onAuthenticateWebUser_EmailCompletedDelegate == null)) {
                this.onAuthenticateWebUser_EmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateWebUser_EmailCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateWebUser_EmailDelegate, new object[] {
                        strEmailAddress,
                        strPassword}, this.onEndAuthenticateWebUser_EmailDelegate, this.onAuthenticateWebUser_EmailCompletedDelegate, userState);
        }
        
        public string CreateNewWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sNewPassword, string sModifiedBy, string sDateOfBirth) {
            return base.Channel.CreateNewWebUserRecord(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sNewPassword, sModifiedBy, sDateOfBirth);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateNewWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sNewPassword, string sModifiedBy, string sDateOfBirth, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateNewWebUserRecord(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sNewPassword, sModifiedBy, sDateOfBirth, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndCreateNewWebUserRecord(System.IAsyncResult result) {
            return base.Channel.EndCreateNewWebUserRecord(result);
        }
        
        private System.IAsyncResult OnBeginCreateNewWebUserRecord(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sSalutation = ((string)(inValues[0]));
            string sFirstName = ((string)(inValues[1]));
            string sLastName = ((string)(inValues[2]));
            string sTitle = ((string)(inValues[3]));
            string sCompany = ((string)(inValues[4]));
            string sAddress1 = ((string)(inValues[5]));
            string sAddress2 = ((string)(inValues[6]));
            string sCity = ((string)(inValues[7]));
            string sState = ((string)(inValues[8]));
            string sZip = ((string)(inValues[9]));
            string sCountry = ((string)(inValues[10]));
            string sPhone = ((string)(inValues[11]));
            string sFax = ((string)(inValues[12]));
            string strEmailAddress = ((string)(inValues[13]));
            string sNewPassword = ((string)(inValues[14]));
            string sModifiedBy = ((string)(inValues[15]));
            string sDateOfBirth = ((string)(inValues[16]));
            return this.BeginCreateNewWebUserRecord(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sNewPassword, sModifiedBy, sDateOfBirth, callback, asyncState);
        }
        
        private object[] OnEndCreateNewWebUserRecord(System.IAsyncResult result) {
            string retVal = this.EndCreateNewWebUserRecord(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateNewWebUserRecordCompleted(object state) {
            if ((this.CreateNewWebUserRecordCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateNewWebUserRecordCompleted(this, new CreateNewWebUserRecordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateNewWebUserRecordAsync(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sNewPassword, string sModifiedBy, string sDateOfBirth) {
            this.CreateNewWebUserRecordAsync(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sNewPassword, sModifiedBy, sDateOfBirth, null);
        }
        
        public void CreateNewWebUserRecordAsync(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sNewPassword, string sModifiedBy, string sDateOfBirth, object userState) {
            if ((this.onBeginCreateNewWebUserRecordDelegate == null)) {
                this.onBeginCreateNewWebUserRecordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginCreateNewWebUserRecord);
            }
            if ((this.onEndCreateNewWebUserRecordDelegate == null)) {
                this.onEndCreateNewWebUserRecordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndCreateNewWebUserRecord);
            }
            if ((this.onCreateNewWebUserRecordCompletedDelegate == null)) {
                this.onCreateNewWebUserRecordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateNewWebUserRecordCompleted);
            }
            base.InvokeAsync(this.onBeginCreateNewWebUserRecordDelegate, new object[] {
                        sSalutation,
                        sFirstName,
                        sLastName,
                        sTitle,
                        sCompany,
                        sAddress1,
                        sAddress2,
                        sCity,
                        sState,
                        sZip,
                        sCountry,
                        sPhone,
                        sFax,
                        strEmailAddress,
                        sNewPassword,
                        sModifiedBy,
                        sDateOfBirth}, this.onEndCreateNewWebUserRecordDelegate, this.onCreateNewWebUserRecordCompletedDelegate, userState);
        }
        
        public string UpdateWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sOldPassword, string sNewPassword, string sModifiedBy, string sDateOfBirth) {
            return base.Channel.UpdateWebUserRecord(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sOldPassword, sNewPassword, sModifiedBy, sDateOfBirth);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUpdateWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sOldPassword, string sNewPassword, string sModifiedBy, string sDateOfBirth, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUpdateWebUserRecord(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sOldPassword, sNewPassword, sModifiedBy, sDateOfBirth, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUpdateWebUserRecord(System.IAsyncResult result) {
            return base.Channel.EndUpdateWebUserRecord(result);
        }
        
        private System.IAsyncResult OnBeginUpdateWebUserRecord(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sSalutation = ((string)(inValues[0]));
            string sFirstName = ((string)(inValues[1]));
            string sLastName = ((string)(inValues[2]));
            string sTitle = ((string)(inValues[3]));
            string sCompany = ((string)(inValues[4]));
            string sAddress1 = ((string)(inValues[5]));
            string sAddress2 = ((string)(inValues[6]));
            string sCity = ((string)(inValues[7]));
            string sState = ((string)(inValues[8]));
            string sZip = ((string)(inValues[9]));
            string sCountry = ((string)(inValues[10]));
            string sPhone = ((string)(inValues[11]));
            string sFax = ((string)(inValues[12]));
            string strEmailAddress = ((string)(inValues[13]));
            string sOldPassword = ((string)(inValues[14]));
            string sNewPassword = ((string)(inValues[15]));
            string sModifiedBy = ((string)(inValues[16]));
            string sDateOfBirth = ((string)(inValues[17]));
            return this.BeginUpdateWebUserRecord(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sOldPassword, sNewPassword, sModifiedBy, sDateOfBirth, callback, asyncState);
        }
        
        private object[] OnEndUpdateWebUserRecord(System.IAsyncResult result) {
            string retVal = this.EndUpdateWebUserRecord(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUpdateWebUserRecordCompleted(object state) {
            if ((this.UpdateWebUserRecordCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.UpdateWebUserRecordCompleted(this, new UpdateWebUserRecordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UpdateWebUserRecordAsync(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sOldPassword, string sNewPassword, string sModifiedBy, string sDateOfBirth) {
            this.UpdateWebUserRecordAsync(sSalutation, sFirstName, sLastName, sTitle, sCompany, sAddress1, sAddress2, sCity, sState, sZip, sCountry, sPhone, sFax, strEmailAddress, sOldPassword, sNewPassword, sModifiedBy, sDateOfBirth, null);
        }
        
        public void UpdateWebUserRecordAsync(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sOldPassword, string sNewPassword, string sModifiedBy, string sDateOfBirth, object userState) {
            if ((this.onBeginUpdateWebUserRecordDelegate == null)) {
                this.onBeginUpdateWebUserRecordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginUpdateWebUserRecord);
            }
            if ((this.onEndUpdateWebUserRecordDelegate == null)) {
                this.onEndUpdateWebUserRecordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndUpdateWebUserRecord);
            }
            if ((this.onUpdateWebUserRecordCompletedDelegate == null)) {
                this.onUpdateWebUserRecordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUpdateWebUserRecordCompleted);
            }
            base.InvokeAsync(this.onBeginUpdateWebUserRecordDelegate, new object[] {
                        sSalutation,
                        sFirstName,
                        sLastName,
                        sTitle,
                        sCompany,
                        sAddress1,
                        sAddress2,
                        sCity,
                        sState,
                        sZip,
                        sCountry,
                        sPhone,
                        sFax,
                        strEmailAddress,
                        sOldPassword,
                        sNewPassword,
                        sModifiedBy,
                        sDateOfBirth}, this.onEndUpdateWebUserRecordDelegate, this.onUpdateWebUserRecordCompletedDelegate, userState);
        }
        
        public string[] GetWebUserRecord(string sAuthKey) {
            return base.Channel.GetWebUserRecord(sAuthKey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetWebUserRecord(string sAuthKey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetWebUserRecord(sAuthKey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetWebUserRecord(System.IAsyncResult result) {
            return base.Channel.EndGetWebUserRecord(result);
        }
        
        private System.IAsyncResult OnBeginGetWebUserRecord(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sAuthKey = ((string)(inValues[0]));
            return this.BeginGetWebUserRecord(sAuthKey, callback, asyncState);
        }
        
        private object[] OnEndGetWebUserRecord(System.IAsyncResult result) {
            string[] retVal = this.EndGetWebUserRecord(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetWebUserRecordCompleted(object state) {
            if ((this.GetWebUserRecordCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetWebUserRecordCompleted(this, new GetWebUserRecordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetWebUserRecordAsync(string sAuthKey) {
            this.GetWebUserRecordAsync(sAuthKey, null);
        }
        
        public void GetWebUserRecordAsync(string sAuthKey, object userState) {
            if ((this.onBeginGetWebUserRecordDelegate == null)) {
                this.onBeginGetWebUserRecordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetWebUserRecord);
            }
            if ((this.onEndGetWebUserRecordDelegate == null)) {
                this.onEndGetWebUserRecordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetWebUserRecord);
            }
            if ((this.onGetWebUserRecordCompletedDelegate == null)) {
                this.onGetWebUserRecordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetWebUserRecordCompleted);
            }
            base.InvokeAsync(this.onBeginGetWebUserRecordDelegate, new object[] {
                        sAuthKey}, this.onEndGetWebUserRecordDelegate, this.onGetWebUserRecordCompletedDelegate, userState);
        }
        
        public string ChangePassword(string OldPassword, string NewPassword, string sAuthkey) {
            return base.Channel.ChangePassword(OldPassword, NewPassword, sAuthkey);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginChangePassword(string OldPassword, string NewPassword, string sAuthkey, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangePassword(OldPassword, NewPassword, sAuthkey, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndChangePassword(System.IAsyncResult result) {
            return base.Channel.EndChangePassword(result);
        }
        
        private System.IAsyncResult OnBeginChangePassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string OldPassword = ((string)(inValues[0]));
            string NewPassword = ((string)(inValues[1]));
            string sAuthkey = ((string)(inValues[2]));
            return this.BeginChangePassword(OldPassword, NewPassword, sAuthkey, callback, asyncState);
        }
        
        private object[] OnEndChangePassword(System.IAsyncResult result) {
            string retVal = this.EndChangePassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnChangePasswordCompleted(object state) {
            if ((this.ChangePasswordCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.ChangePasswordCompleted(this, new ChangePasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangePasswordAsync(string OldPassword, string NewPassword, string sAuthkey) {
            this.ChangePasswordAsync(OldPassword, NewPassword, sAuthkey, null);
        }
        
        public void ChangePasswordAsync(string OldPassword, string NewPassword, string sAuthkey, object userState) {
            if ((this.onBeginChangePasswordDelegate == null)) {
                this.onBeginChangePasswordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginChangePassword);
            }
            if ((this.onEndChangePasswordDelegate == null)) {
                this.onEndChangePasswordDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndChangePassword);
            }
            if ((this.onChangePasswordCompletedDelegate == null)) {
                this.onChangePasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangePasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangePasswordDelegate, new object[] {
                        OldPassword,
                        NewPassword,
                        sAuthkey}, this.onEndChangePasswordDelegate, this.onChangePasswordCompletedDelegate, userState);
        }
        
        public string GetColorOfTheDay(int iMonth, int iDay) {
            return base.Channel.GetColorOfTheDay(iMonth, iDay);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetColorOfTheDay(int iMonth, int iDay, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetColorOfTheDay(iMonth, iDay, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetColorOfTheDay(System.IAsyncResult result) {
            return base.Channel.EndGetColorOfTheDay(result);
        }
        
        private System.IAsyncResult OnBeginGetColorOfTheDay(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int iMonth = ((int)(inValues[0]));
            int iDay = ((int)(inValues[1]));
            return this.BeginGetColorOfTheDay(iMonth, iDay, callback, asyncState);
        }
        
        private object[] OnEndGetColorOfTheDay(System.IAsyncResult result) {
            string retVal = this.EndGetColorOfTheDay(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetColorOfTheDayCompleted(object state) {
            if ((this.GetColorOfTheDayCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetColorOfTheDayCompleted(this, new GetColorOfTheDayCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetColorOfTheDayAsync(int iMonth, int iDay) {
            this.GetColorOfTheDayAsync(iMonth, iDay, null);
        }
        
        public void GetColorOfTheDayAsync(int iMonth, int iDay, object userState) {
            if ((this.onBeginGetColorOfTheDayDelegate == null)) {
                this.onBeginGetColorOfTheDayDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetColorOfTheDay);
            }
            if ((this.onEndGetColorOfTheDayDelegate == null)) {
                this.onEndGetColorOfTheDayDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetColorOfTheDay);
            }
            if ((this.onGetColorOfTheDayCompletedDelegate == null)) {
                this.onGetColorOfTheDayCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetColorOfTheDayCompleted);
            }
            base.InvokeAsync(this.onBeginGetColorOfTheDayDelegate, new object[] {
                        iMonth,
                        iDay}, this.onEndGetColorOfTheDayDelegate, this.onGetColorOfTheDayCompletedDelegate, userState);
        }
        
        public object GetTopColors(int iReturnResults) {
            return base.Channel.GetTopColors(iReturnResults);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetTopColors(int iReturnResults, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTopColors(iReturnResults, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object EndGetTopColors(System.IAsyncResult result) {
            return base.Channel.EndGetTopColors(result);
        }
        
        private System.IAsyncResult OnBeginGetTopColors(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int iReturnResults = ((int)(inValues[0]));
            return this.BeginGetTopColors(iReturnResults, callback, asyncState);
        }
        
        private object[] OnEndGetTopColors(System.IAsyncResult result) {
            object retVal = this.EndGetTopColors(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTopColorsCompleted(object state) {
            if ((this.GetTopColorsCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTopColorsCompleted(this, new GetTopColorsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetTopColorsAsync(int iReturnResults) {
            this.GetTopColorsAsync(iReturnResults, null);
        }
        
        public void GetTopColorsAsync(int iReturnResults, object userState) {
            if ((this.onBeginGetTopColorsDelegate == null)) {
                this.onBeginGetTopColorsDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetTopColors);
            }
            if ((this.onEndGetTopColorsDelegate == null)) {
                this.onEndGetTopColorsDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetTopColors);
            }
            if ((this.onGetTopColorsCompletedDelegate == null)) {
                this.onGetTopColorsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTopColorsCompleted);
            }
            base.InvokeAsync(this.onBeginGetTopColorsDelegate, new object[] {
                        iReturnResults}, this.onEndGetTopColorsDelegate, this.onGetTopColorsCompletedDelegate, userState);
        }
        
        public int GetCustomerID(string Username, string Password) {
            return base.Channel.GetCustomerID(Username, Password);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetCustomerID(string Username, string Password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCustomerID(Username, Password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndGetCustomerID(System.IAsyncResult result) {
            return base.Channel.EndGetCustomerID(result);
        }
        
        private System.IAsyncResult OnBeginGetCustomerID(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Username = ((string)(inValues[0]));
            string Password = ((string)(inValues[1]));
            return this.BeginGetCustomerID(Username, Password, callback, asyncState);
        }
        
        private object[] OnEndGetCustomerID(System.IAsyncResult result) {
            int retVal = this.EndGetCustomerID(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCustomerIDCompleted(object state) {
            if ((this.GetCustomerIDCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetCustomerIDCompleted(this, new GetCustomerIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCustomerIDAsync(string Username, string Password) {
            this.GetCustomerIDAsync(Username, Password, null);
        }
        
        public void GetCustomerIDAsync(string Username, string Password, object userState) {
            if ((this.onBeginGetCustomerIDDelegate == null)) {
                this.onBeginGetCustomerIDDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetCustomerID);
            }
            if ((this.onEndGetCustomerIDDelegate == null)) {
                this.onEndGetCustomerIDDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetCustomerID);
            }
            if ((this.onGetCustomerIDCompletedDelegate == null)) {
                this.onGetCustomerIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCustomerIDCompleted);
            }
            base.InvokeAsync(this.onBeginGetCustomerIDDelegate, new object[] {
                        Username,
                        Password}, this.onEndGetCustomerIDDelegate, this.onGetCustomerIDCompletedDelegate, userState);
        }
        
        public int UploadPalette(string FileName, string PaletteData, int CustomerID) {
            return base.Channel.UploadPalette(FileName, PaletteData, CustomerID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadPalette(string FileName, string PaletteData, int CustomerID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadPalette(FileName, PaletteData, CustomerID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndUploadPalette(System.IAsyncResult result) {
            return base.Channel.EndUploadPalette(result);
        }
        
        private System.IAsyncResult OnBeginUploadPalette(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string FileName = ((string)(inValues[0]));
            string PaletteData = ((string)(inValues[1]));
            int CustomerID = ((int)(inValues[2]));
            return this.BeginUploadPalette(FileName, PaletteData, CustomerID, callback, asyncState);
        }
        
        private object[] OnEndUploadPalette(System.IAsyncResult result) {
            int retVal = this.EndUploadPalette(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadPaletteCompleted(object state) {
            if ((this.UploadPaletteCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadPaletteCompleted(this, new UploadPaletteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadPaletteAsync(string FileName, string PaletteData, int CustomerID) {
            this.UploadPaletteAsync(FileName, PaletteData, CustomerID, null);
        }
        
        public void UploadPaletteAsync(string FileName, string PaletteData, int CustomerID, object userState) {
            if ((this.onBeginUploadPaletteDelegate == null)) {
                this.onBeginUploadPaletteDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginUploadPalette);
            }
            if ((this.onEndUploadPaletteDelegate == null)) {
                this.onEndUploadPaletteDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndUploadPalette);
            }
            if ((this.onUploadPaletteCompletedDelegate == null)) {
                this.onUploadPaletteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadPaletteCompleted);
            }
            base.InvokeAsync(this.onBeginUploadPaletteDelegate, new object[] {
                        FileName,
                        PaletteData,
                        CustomerID}, this.onEndUploadPaletteDelegate, this.onUploadPaletteCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.UploadPaletteWithImageResponse PrilaRo.ZenviraWebServices.webtoolsSoap.UploadPaletteWithImage(PrilaRo.ZenviraWebServices.UploadPaletteWithImageRequest request) {
            return base.Channel.UploadPaletteWithImage(request);
        }
        
        public int UploadPaletteWithImage(string FileName, string PaletteData, int CustomerID, byte[] ImageFile) {
            PrilaRo.ZenviraWebServices.UploadPaletteWithImageRequest inValue = new PrilaRo.ZenviraWebServices.UploadPaletteWithImageRequest();
            inValue.FileName = FileName;
            inValue.PaletteData = PaletteData;
            inValue.CustomerID = CustomerID;
            inValue.ImageFile = ImageFile;
            PrilaRo.ZenviraWebServices.UploadPaletteWithImageResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).UploadPaletteWithImage(inValue);
            return retVal.UploadPaletteWithImageResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PrilaRo.ZenviraWebServices.webtoolsSoap.BeginUploadPaletteWithImage(PrilaRo.ZenviraWebServices.UploadPaletteWithImageRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadPaletteWithImage(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadPaletteWithImage(string FileName, string PaletteData, int CustomerID, byte[] ImageFile, System.AsyncCallback callback, object asyncState) {
            PrilaRo.ZenviraWebServices.UploadPaletteWithImageRequest inValue = new PrilaRo.ZenviraWebServices.UploadPaletteWithImageRequest();
            inValue.FileName = FileName;
            inValue.PaletteData = PaletteData;
            inValue.CustomerID = CustomerID;
            inValue.ImageFile = ImageFile;
            return ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).BeginUploadPaletteWithImage(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.UploadPaletteWithImageResponse PrilaRo.ZenviraWebServices.webtoolsSoap.EndUploadPaletteWithImage(System.IAsyncResult result) {
            return base.Channel.EndUploadPaletteWithImage(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndUploadPaletteWithImage(System.IAsyncResult result) {
            PrilaRo.ZenviraWebServices.UploadPaletteWithImageResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).EndUploadPaletteWithImage(result);
            return retVal.UploadPaletteWithImageResult;
        }
        
        private System.IAsyncResult OnBeginUploadPaletteWithImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string FileName = ((string)(inValues[0]));
            string PaletteData = ((string)(inValues[1]));
            int CustomerID = ((int)(inValues[2]));
            byte[] ImageFile = ((byte[])(inValues[3]));
            return this.BeginUploadPaletteWithImage(FileName, PaletteData, CustomerID, ImageFile, callback, asyncState);
        }
        
        private object[] OnEndUploadPaletteWithImage(System.IAsyncResult result) {
            int retVal = this.EndUploadPaletteWithImage(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadPaletteWithImageCompleted(object state) {
            if ((this.UploadPaletteWithImageCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadPaletteWithImageCompleted(this, new UploadPaletteWithImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadPaletteWithImageAsync(string FileName, string PaletteData, int CustomerID, byte[] ImageFile) {
            this.UploadPaletteWithImageAsync(FileName, PaletteData, CustomerID, ImageFile, null);
        }
        
        public void UploadPaletteWithImageAsync(string FileName, string PaletteData, int CustomerID, byte[] ImageFile, object userState) {
            if ((this.onBeginUploadPaletteWithImageDelegate == null)) {
                this.onBeginUploadPaletteWithImageDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginUploadPaletteWithImage);
            }
            if ((this.onEndUploadPaletteWithImageDelegate == null)) {
                this.onEndUploadPaletteWithImageDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndUploadPaletteWithImage);
            }
            if ((this.onUploadPaletteWithImageCompletedDelegate == null)) {
                this.onUploadPaletteWithImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadPaletteWithImageCompleted);
            }
            base.InvokeAsync(this.onBeginUploadPaletteWithImageDelegate, new object[] {
                        FileName,
                        PaletteData,
                        CustomerID,
                        ImageFile}, this.onEndUploadPaletteWithImageDelegate, this.onUploadPaletteWithImageCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.UploadPaletteImageToDBResponse PrilaRo.ZenviraWebServices.webtoolsSoap.UploadPaletteImageToDB(PrilaRo.ZenviraWebServices.UploadPaletteImageToDBRequest request) {
            return base.Channel.UploadPaletteImageToDB(request);
        }
        
        public string UploadPaletteImageToDB(int intPaletteID, int intCustomerID, byte[] binImageFile) {
            PrilaRo.ZenviraWebServices.UploadPaletteImageToDBRequest inValue = new PrilaRo.ZenviraWebServices.UploadPaletteImageToDBRequest();
            inValue.intPaletteID = intPaletteID;
            inValue.intCustomerID = intCustomerID;
            inValue.binImageFile = binImageFile;
            PrilaRo.ZenviraWebServices.UploadPaletteImageToDBResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).UploadPaletteImageToDB(inValue);
            return retVal.UploadPaletteImageToDBResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PrilaRo.ZenviraWebServices.webtoolsSoap.BeginUploadPaletteImageToDB(PrilaRo.ZenviraWebServices.UploadPaletteImageToDBRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadPaletteImageToDB(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadPaletteImageToDB(int intPaletteID, int intCustomerID, byte[] binImageFile, System.AsyncCallback callback, object asyncState) {
            PrilaRo.ZenviraWebServices.UploadPaletteImageToDBRequest inValue = new PrilaRo.ZenviraWebServices.UploadPaletteImageToDBRequest();
            inValue.intPaletteID = intPaletteID;
            inValue.intCustomerID = intCustomerID;
            inValue.binImageFile = binImageFile;
            return ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).BeginUploadPaletteImageToDB(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.UploadPaletteImageToDBResponse PrilaRo.ZenviraWebServices.webtoolsSoap.EndUploadPaletteImageToDB(System.IAsyncResult result) {
            return base.Channel.EndUploadPaletteImageToDB(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndUploadPaletteImageToDB(System.IAsyncResult result) {
            PrilaRo.ZenviraWebServices.UploadPaletteImageToDBResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).EndUploadPaletteImageToDB(result);
            return retVal.UploadPaletteImageToDBResult;
        }
        
        private System.IAsyncResult OnBeginUploadPaletteImageToDB(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int intPaletteID = ((int)(inValues[0]));
            int intCustomerID = ((int)(inValues[1]));
            byte[] binImageFile = ((byte[])(inValues[2]));
            return this.BeginUploadPaletteImageToDB(intPaletteID, intCustomerID, binImageFile, callback, asyncState);
        }
        
        private object[] OnEndUploadPaletteImageToDB(System.IAsyncResult result) {
            string retVal = this.EndUploadPaletteImageToDB(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadPaletteImageToDBCompleted(object state) {
            if ((this.UploadPaletteImageToDBCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadPaletteImageToDBCompleted(this, new UploadPaletteImageToDBCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadPaletteImageToDBAsync(int intPaletteID, int intCustomerID, byte[] binImageFile) {
            this.UploadPaletteImageToDBAsync(intPaletteID, intCustomerID, binImageFile, null);
        }
        
        public void UploadPaletteImageToDBAsync(int intPaletteID, int intCustomerID, byte[] binImageFile, object userState) {
            if ((this.onBeginUploadPaletteImageToDBDelegate == null)) {
                this.onBeginUploadPaletteImageToDBDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginUploadPaletteImageToDB);
            }
            if ((this.onEndUploadPaletteImageToDBDelegate == null)) {
                this.onEndUploadPaletteImageToDBDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndUploadPaletteImageToDB);
            }
            if ((this.onUploadPaletteImageToDBCompletedDelegate == null)) {
                this.onUploadPaletteImageToDBCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadPaletteImageToDBCompleted);
            }
            base.InvokeAsync(this.onBeginUploadPaletteImageToDBDelegate, new object[] {
                        intPaletteID,
                        intCustomerID,
                        binImageFile}, this.onEndUploadPaletteImageToDBDelegate, this.onUploadPaletteImageToDBCompletedDelegate, userState);
        }
        
        public string GetColorXRef(string sZenviraCode, int iInputTypeID, int iResultTypeID, int iSubtrateID, int iLightingCondition) {
            return base.Channel.GetColorXRef(sZenviraCode, iInputTypeID, iResultTypeID, iSubtrateID, iLightingCondition);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetColorXRef(string sZenviraCode, int iInputTypeID, int iResultTypeID, int iSubtrateID, int iLightingCondition, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetColorXRef(sZenviraCode, iInputTypeID, iResultTypeID, iSubtrateID, iLightingCondition, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndGetColorXRef(System.IAsyncResult result) {
            return base.Channel.EndGetColorXRef(result);
        }
        
        private System.IAsyncResult OnBeginGetColorXRef(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string sZenviraCode = ((string)(inValues[0]));
            int iInputTypeID = ((int)(inValues[1]));
            int iResultTypeID = ((int)(inValues[2]));
            int iSubtrateID = ((int)(inValues[3]));
            int iLightingCondition = ((int)(inValues[4]));
            return this.BeginGetColorXRef(sZenviraCode, iInputTypeID, iResultTypeID, iSubtrateID, iLightingCondition, callback, asyncState);
        }
        
        private object[] OnEndGetColorXRef(System.IAsyncResult result) {
            string retVal = this.EndGetColorXRef(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetColorXRefCompleted(object state) {
            if ((this.GetColorXRefCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetColorXRefCompleted(this, new GetColorXRefCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetColorXRefAsync(string sZenviraCode, int iInputTypeID, int iResultTypeID, int iSubtrateID, int iLightingCondition) {
            this.GetColorXRefAsync(sZenviraCode, iInputTypeID, iResultTypeID, iSubtrateID, iLightingCondition, null);
        }
        
        public void GetColorXRefAsync(string sZenviraCode, int iInputTypeID, int iResultTypeID, int iSubtrateID, int iLightingCondition, object userState) {
            if ((this.onBeginGetColorXRefDelegate == null)) {
                this.onBeginGetColorXRefDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetColorXRef);
            }
            if ((this.onEndGetColorXRefDelegate == null)) {
                this.onEndGetColorXRefDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetColorXRef);
            }
            if ((this.onGetColorXRefCompletedDelegate == null)) {
                this.onGetColorXRefCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetColorXRefCompleted);
            }
            base.InvokeAsync(this.onBeginGetColorXRefDelegate, new object[] {
                        sZenviraCode,
                        iInputTypeID,
                        iResultTypeID,
                        iSubtrateID,
                        iLightingCondition}, this.onEndGetColorXRefDelegate, this.onGetColorXRefCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.UploadBinaryFileResponse PrilaRo.ZenviraWebServices.webtoolsSoap.UploadBinaryFile(PrilaRo.ZenviraWebServices.UploadBinaryFileRequest request) {
            return base.Channel.UploadBinaryFile(request);
        }
        
        public string[] UploadBinaryFile(string From_Customer_ID, string Customer_Emails, byte[] Binary_File, string Binary_Filename, string Binary_Meta) {
            PrilaRo.ZenviraWebServices.UploadBinaryFileRequest inValue = new PrilaRo.ZenviraWebServices.UploadBinaryFileRequest();
            inValue.From_Customer_ID = From_Customer_ID;
            inValue.Customer_Emails = Customer_Emails;
            inValue.Binary_File = Binary_File;
            inValue.Binary_Filename = Binary_Filename;
            inValue.Binary_Meta = Binary_Meta;
            PrilaRo.ZenviraWebServices.UploadBinaryFileResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).UploadBinaryFile(inValue);
            return retVal.UploadBinaryFileResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PrilaRo.ZenviraWebServices.webtoolsSoap.BeginUploadBinaryFile(PrilaRo.ZenviraWebServices.UploadBinaryFileRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginUploadBinaryFile(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginUploadBinaryFile(string From_Customer_ID, string Customer_Emails, byte[] Binary_File, string Binary_Filename, string Binary_Meta, System.AsyncCallback callback, object asyncState) {
            PrilaRo.ZenviraWebServices.UploadBinaryFileRequest inValue = new PrilaRo.ZenviraWebServices.UploadBinaryFileRequest();
            inValue.From_Customer_ID = From_Customer_ID;
            inValue.Customer_Emails = Customer_Emails;
            inValue.Binary_File = Binary_File;
            inValue.Binary_Filename = Binary_Filename;
            inValue.Binary_Meta = Binary_Meta;
            return ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).BeginUploadBinaryFile(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.UploadBinaryFileResponse PrilaRo.ZenviraWebServices.webtoolsSoap.EndUploadBinaryFile(System.IAsyncResult result) {
            return base.Channel.EndUploadBinaryFile(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndUploadBinaryFile(System.IAsyncResult result) {
            PrilaRo.ZenviraWebServices.UploadBinaryFileResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).EndUploadBinaryFile(result);
            return retVal.UploadBinaryFileResult;
        }
        
        private System.IAsyncResult OnBeginUploadBinaryFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string From_Customer_ID = ((string)(inValues[0]));
            string Customer_Emails = ((string)(inValues[1]));
            byte[] Binary_File = ((byte[])(inValues[2]));
            string Binary_Filename = ((string)(inValues[3]));
            string Binary_Meta = ((string)(inValues[4]));
            return this.BeginUploadBinaryFile(From_Customer_ID, Customer_Emails, Binary_File, Binary_Filename, Binary_Meta, callback, asyncState);
        }
        
        private object[] OnEndUploadBinaryFile(System.IAsyncResult result) {
            string[] retVal = this.EndUploadBinaryFile(result);
            return new object[] {
                    retVal};
        }
        
        private void OnUploadBinaryFileCompleted(object state) {
            if ((this.UploadBinaryFileCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.UploadBinaryFileCompleted(this, new UploadBinaryFileCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void UploadBinaryFileAsync(string From_Customer_ID, string Customer_Emails, byte[] Binary_File, string Binary_Filename, string Binary_Meta) {
            this.UploadBinaryFileAsync(From_Customer_ID, Customer_Emails, Binary_File, Binary_Filename, Binary_Meta, null);
        }
        
        public void UploadBinaryFileAsync(string From_Customer_ID, string Customer_Emails, byte[] Binary_File, string Binary_Filename, string Binary_Meta, object userState) {
            if ((this.onBeginUploadBinaryFileDelegate == null)) {
                this.onBeginUploadBinaryFileDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginUploadBinaryFile);
            }
            if ((this.onEndUploadBinaryFileDelegate == null)) {
                this.onEndUploadBinaryFileDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndUploadBinaryFile);
            }
            if ((this.onUploadBinaryFileCompletedDelegate == null)) {
                this.onUploadBinaryFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnUploadBinaryFileCompleted);
            }
            base.InvokeAsync(this.onBeginUploadBinaryFileDelegate, new object[] {
                        From_Customer_ID,
                        Customer_Emails,
                        Binary_File,
                        Binary_Filename,
                        Binary_Meta}, this.onEndUploadBinaryFileDelegate, this.onUploadBinaryFileCompletedDelegate, userState);
        }
        
        public void Send_PCM_Email(int intToID, int intFromID, int intType, bool blnIsNew, string strObjectID) {
            base.Channel.Send_PCM_Email(intToID, intFromID, intType, blnIsNew, strObjectID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSend_PCM_Email(int intToID, int intFromID, int intType, bool blnIsNew, string strObjectID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSend_PCM_Email(intToID, intFromID, intType, blnIsNew, strObjectID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndSend_PCM_Email(System.IAsyncResult result) {
            base.Channel.EndSend_PCM_Email(result);
        }
        
        private System.IAsyncResult OnBeginSend_PCM_Email(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int intToID = ((int)(inValues[0]));
            int intFromID = ((int)(inValues[1]));
            int intType = ((int)(inValues[2]));
            bool blnIsNew = ((bool)(inValues[3]));
            string strObjectID = ((string)(inValues[4]));
            return this.BeginSend_PCM_Email(intToID, intFromID, intType, blnIsNew, strObjectID, callback, asyncState);
        }
        
        private object[] OnEndSend_PCM_Email(System.IAsyncResult result) {
            this.EndSend_PCM_Email(result);
            return null;
        }
        
        private void OnSend_PCM_EmailCompleted(object state) {
            if ((this.Send_PCM_EmailCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.Send_PCM_EmailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void Send_PCM_EmailAsync(int intToID, int intFromID, int intType, bool blnIsNew, string strObjectID) {
            this.Send_PCM_EmailAsync(intToID, intFromID, intType, blnIsNew, strObjectID, null);
        }
        
        public void Send_PCM_EmailAsync(int intToID, int intFromID, int intType, bool blnIsNew, string strObjectID, object userState) {
            if ((this.onBeginSend_PCM_EmailDelegate == null)) {
                this.onBeginSend_PCM_EmailDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginSend_PCM_Email);
            }
            if ((this.onEndSend_PCM_EmailDelegate == null)) {
                this.onEndSend_PCM_EmailDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndSend_PCM_Email);
            }
            if ((this.onSend_PCM_EmailCompletedDelegate == null)) {
                this.onSend_PCM_EmailCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSend_PCM_EmailCompleted);
            }
            base.InvokeAsync(this.onBeginSend_PCM_EmailDelegate, new object[] {
                        intToID,
                        intFromID,
                        intType,
                        blnIsNew,
                        strObjectID}, this.onEndSend_PCM_EmailDelegate, this.onSend_PCM_EmailCompletedDelegate, userState);
        }
        
        public string[] GetBinaryFileList(string Customer_ID) {
            return base.Channel.GetBinaryFileList(Customer_ID);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBinaryFileList(string Customer_ID, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBinaryFileList(Customer_ID, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string[] EndGetBinaryFileList(System.IAsyncResult result) {
            return base.Channel.EndGetBinaryFileList(result);
        }
        
        private System.IAsyncResult OnBeginGetBinaryFileList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Customer_ID = ((string)(inValues[0]));
            return this.BeginGetBinaryFileList(Customer_ID, callback, asyncState);
        }
        
        private object[] OnEndGetBinaryFileList(System.IAsyncResult result) {
            string[] retVal = this.EndGetBinaryFileList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBinaryFileListCompleted(object state) {
            if ((this.GetBinaryFileListCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBinaryFileListCompleted(this, new GetBinaryFileListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBinaryFileListAsync(string Customer_ID) {
            this.GetBinaryFileListAsync(Customer_ID, null);
        }
        
        public void GetBinaryFileListAsync(string Customer_ID, object userState) {
            if ((this.onBeginGetBinaryFileListDelegate == null)) {
                this.onBeginGetBinaryFileListDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetBinaryFileList);
            }
            if ((this.onEndGetBinaryFileListDelegate == null)) {
                this.onEndGetBinaryFileListDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetBinaryFileList);
            }
            if ((this.onGetBinaryFileListCompletedDelegate == null)) {
                this.onGetBinaryFileListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBinaryFileListCompleted);
            }
            base.InvokeAsync(this.onBeginGetBinaryFileListDelegate, new object[] {
                        Customer_ID}, this.onEndGetBinaryFileListDelegate, this.onGetBinaryFileListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.GetBinaryFileFromDBResponse PrilaRo.ZenviraWebServices.webtoolsSoap.GetBinaryFileFromDB(PrilaRo.ZenviraWebServices.GetBinaryFileFromDBRequest request) {
            return base.Channel.GetBinaryFileFromDB(request);
        }
        
        public byte[] GetBinaryFileFromDB(int ownerID, int fileID) {
            PrilaRo.ZenviraWebServices.GetBinaryFileFromDBRequest inValue = new PrilaRo.ZenviraWebServices.GetBinaryFileFromDBRequest();
            inValue.ownerID = ownerID;
            inValue.fileID = fileID;
            PrilaRo.ZenviraWebServices.GetBinaryFileFromDBResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).GetBinaryFileFromDB(inValue);
            return retVal.GetBinaryFileFromDBResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult PrilaRo.ZenviraWebServices.webtoolsSoap.BeginGetBinaryFileFromDB(PrilaRo.ZenviraWebServices.GetBinaryFileFromDBRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetBinaryFileFromDB(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetBinaryFileFromDB(int ownerID, int fileID, System.AsyncCallback callback, object asyncState) {
            PrilaRo.ZenviraWebServices.GetBinaryFileFromDBRequest inValue = new PrilaRo.ZenviraWebServices.GetBinaryFileFromDBRequest();
            inValue.ownerID = ownerID;
            inValue.fileID = fileID;
            return ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).BeginGetBinaryFileFromDB(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PrilaRo.ZenviraWebServices.GetBinaryFileFromDBResponse PrilaRo.ZenviraWebServices.webtoolsSoap.EndGetBinaryFileFromDB(System.IAsyncResult result) {
            return base.Channel.EndGetBinaryFileFromDB(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public byte[] EndGetBinaryFileFromDB(System.IAsyncResult result) {
            PrilaRo.ZenviraWebServices.GetBinaryFileFromDBResponse retVal = ((PrilaRo.ZenviraWebServices.webtoolsSoap)(this)).EndGetBinaryFileFromDB(result);
            return retVal.GetBinaryFileFromDBResult;
        }
        
        private System.IAsyncResult OnBeginGetBinaryFileFromDB(object[] inValues, System.AsyncCallback callback, object asyncState) {
            int ownerID = ((int)(inValues[0]));
            int fileID = ((int)(inValues[1]));
            return this.BeginGetBinaryFileFromDB(ownerID, fileID, callback, asyncState);
        }
        
        private object[] OnEndGetBinaryFileFromDB(System.IAsyncResult result) {
            byte[] retVal = this.EndGetBinaryFileFromDB(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetBinaryFileFromDBCompleted(object state) {
            if ((this.GetBinaryFileFromDBCompleted != null)) {
                System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<webtoolsSoap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetBinaryFileFromDBCompleted(this, new GetBinaryFileFromDBCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetBinaryFileFromDBAsync(int ownerID, int fileID) {
            this.GetBinaryFileFromDBAsync(ownerID, fileID, null);
        }
        
        public void GetBinaryFileFromDBAsync(int ownerID, int fileID, object userState) {
            if ((this.onBeginGetBinaryFileFromDBDelegate == null)) {
                this.onBeginGetBinaryFileFromDBDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.BeginOperationDelegate(this.OnBeginGetBinaryFileFromDB);
            }
            if ((this.onEndGetBinaryFileFromDBDelegate == null)) {
                this.onEndGetBinaryFileFromDBDelegate = new System.ServiceModel.ClientBase<webtoolsSoap>.EndOperationDelegate(this.OnEndGetBinaryFileFromDB);
            }
            if ((this.onGetBinaryFileFromDBCompletedDelegate == null)) {
                this.onGetBinaryFileFromDBCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetBinaryFileFromDBCompleted);
            }
            base.InvokeAsync(this.onBeginGetBinaryFileFromDBDelegate, new object[] {
                        ownerID,
                        fileID}, this.onEndGetBinaryFileFromDBDelegate, this.onGetBinaryFileFromDBCompletedDelegate, userState);
        }
    }
}

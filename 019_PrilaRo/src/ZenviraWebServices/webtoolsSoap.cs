namespace PrilaRo.ZenviraWebServices {
    using System.Data;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.zenvira.com/", ConfigurationName="ZenviraWebServices.webtoolsSoap")]
    public interface webtoolsSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/ProcessRegistrationOS", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int ProcessRegistrationOS(string ProductType, string ProductName, string SerialNbr, string DateOfPurchase, string OS, string Salutation, string FirstName, string LastName, string Title, string Company, string Address1, string Address2, string City, string State, string Zip, string Country, string Phone, string Fax, string Email, string Business, string BoughtFrom, string LearnedFrom, string Test, string EulaEntity, string EulaURL);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/ProcessRegistrationOS", ReplyAction="*")]
        System.IAsyncResult BeginProcessRegistrationOS(string ProductType, string ProductName, string SerialNbr, string DateOfPurchase, string OS, string Salutation, string FirstName, string LastName, string Title, string Company, string Address1, string Address2, string City, string State, string Zip, string Country, string Phone, string Fax, string Email, string Business, string BoughtFrom, string LearnedFrom, string Test, string EulaEntity, string EulaURL, System.AsyncCallback callback, object asyncState);
        
        int EndProcessRegistrationOS(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetMYZenviraMemberOfTheDay", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMYZenviraMemberOfTheDay();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetMYZenviraMemberOfTheDay", ReplyAction="*")]
        System.IAsyncResult BeginGetMYZenviraMemberOfTheDay(System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetMYZenviraMemberOfTheDay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetMYZenviraMemberOfTheDayPalettes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMYZenviraMemberOfTheDayPalettes();
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetMYZenviraMemberOfTheDayPalettes", ReplyAction="*")]
        System.IAsyncResult BeginGetMYZenviraMemberOfTheDayPalettes(System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetMYZenviraMemberOfTheDayPalettes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetMYZenviraPaletteColors", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMYZenviraPaletteColors(int idPalette);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetMYZenviraPaletteColors", ReplyAction="*")]
        System.IAsyncResult BeginGetMYZenviraPaletteColors(int idPalette, System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetMYZenviraPaletteColors(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetMYZenviraCustomerPalettes", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        System.Data.DataSet GetMYZenviraCustomerPalettes(int idCustomer);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetMYZenviraCustomerPalettes", ReplyAction="*")]
        System.IAsyncResult BeginGetMYZenviraCustomerPalettes(int idCustomer, System.AsyncCallback callback, object asyncState);
        
        System.Data.DataSet EndGetMYZenviraCustomerPalettes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/CreateMyZenviraAccount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object CreateMyZenviraAccount(string EmailAddress, string Name, string Password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/CreateMyZenviraAccount", ReplyAction="*")]
        System.IAsyncResult BeginCreateMyZenviraAccount(string EmailAddress, string Name, string Password, System.AsyncCallback callback, object asyncState);
        
        object EndCreateMyZenviraAccount(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetEulaEmail", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetEulaEmail(string CountryCode, string State, string Province, string ProductType, string EntityType, string EmailType);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetEulaEmail", ReplyAction="*")]
        System.IAsyncResult BeginGetEulaEmail(string CountryCode, string State, string Province, string ProductType, string EntityType, string EmailType, System.AsyncCallback callback, object asyncState);
        
        string EndGetEulaEmail(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/AuthenticateWebUser_Email", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string AuthenticateWebUser_Email(string strEmailAddress, string strPassword);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/AuthenticateWebUser_Email", ReplyAction="*")]
        System.IAsyncResult BeginAuthenticateWebUser_Email(string strEmailAddress, string strPassword, System.AsyncCallback callback, object asyncState);
        
        string EndAuthenticateWebUser_Email(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/CreateNewWebUserRecord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string CreateNewWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sNewPassword, string sModifiedBy, string sDateOfBirth);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/CreateNewWebUserRecord", ReplyAction="*")]
        System.IAsyncResult BeginCreateNewWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sNewPassword, string sModifiedBy, string sDateOfBirth, System.AsyncCallback callback, object asyncState);
        
        string EndCreateNewWebUserRecord(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/UpdateWebUserRecord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string UpdateWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sOldPassword, string sNewPassword, string sModifiedBy, string sDateOfBirth);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/UpdateWebUserRecord", ReplyAction="*")]
        System.IAsyncResult BeginUpdateWebUserRecord(string sSalutation, string sFirstName, string sLastName, string sTitle, string sCompany, string sAddress1, string sAddress2, string sCity, string sState, string sZip, string sCountry, string sPhone, string sFax, string strEmailAddress, string sOldPassword, string sNewPassword, string sModifiedBy, string sDateOfBirth, System.AsyncCallback callback, object asyncState);
        
        string EndUpdateWebUserRecord(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetWebUserRecord", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetWebUserRecord(string sAuthKey);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetWebUserRecord", ReplyAction="*")]
        System.IAsyncResult BeginGetWebUserRecord(string sAuthKey, System.AsyncCallback callback, object asyncState);
        
        string[] EndGetWebUserRecord(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/ChangePassword", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string ChangePassword(string OldPassword, string NewPassword, string sAuthkey);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/ChangePassword", ReplyAction="*")]
        System.IAsyncResult BeginChangePassword(string OldPassword, string NewPassword, string sAuthkey, System.AsyncCallback callback, object asyncState);
        
        string EndChangePassword(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetColorOfTheDay", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetColorOfTheDay(int iMonth, int iDay);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetColorOfTheDay", ReplyAction="*")]
        System.IAsyncResult BeginGetColorOfTheDay(int iMonth, int iDay, System.AsyncCallback callback, object asyncState);
        
        string EndGetColorOfTheDay(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetTopColors", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        object GetTopColors(int iReturnResults);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetTopColors", ReplyAction="*")]
        System.IAsyncResult BeginGetTopColors(int iReturnResults, System.AsyncCallback callback, object asyncState);
        
        object EndGetTopColors(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetCustomerID", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetCustomerID(string Username, string Password);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetCustomerID", ReplyAction="*")]
        System.IAsyncResult BeginGetCustomerID(string Username, string Password, System.AsyncCallback callback, object asyncState);
        
        int EndGetCustomerID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/UploadPalette", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int UploadPalette(string FileName, string PaletteData, int CustomerID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/UploadPalette", ReplyAction="*")]
        System.IAsyncResult BeginUploadPalette(string FileName, string PaletteData, int CustomerID, System.AsyncCallback callback, object asyncState);
        
        int EndUploadPalette(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/UploadPaletteWithImage", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadPaletteWithImageResponse UploadPaletteWithImage(UploadPaletteWithImageRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/UploadPaletteWithImage", ReplyAction="*")]
        System.IAsyncResult BeginUploadPaletteWithImage(UploadPaletteWithImageRequest request, System.AsyncCallback callback, object asyncState);
        
        UploadPaletteWithImageResponse EndUploadPaletteWithImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/UploadPaletteImageToDB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadPaletteImageToDBResponse UploadPaletteImageToDB(UploadPaletteImageToDBRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/UploadPaletteImageToDB", ReplyAction="*")]
        System.IAsyncResult BeginUploadPaletteImageToDB(UploadPaletteImageToDBRequest request, System.AsyncCallback callback, object asyncState);
        
        UploadPaletteImageToDBResponse EndUploadPaletteImageToDB(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetColorXRef", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string GetColorXRef(string sZenviraCode, int iInputTypeID, int iResultTypeID, int iSubtrateID, int iLightingCondition);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetColorXRef", ReplyAction="*")]
        System.IAsyncResult BeginGetColorXRef(string sZenviraCode, int iInputTypeID, int iResultTypeID, int iSubtrateID, int iLightingCondition, System.AsyncCallback callback, object asyncState);
        
        string EndGetColorXRef(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/UploadBinaryFile", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        UploadBinaryFileResponse UploadBinaryFile(UploadBinaryFileRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/UploadBinaryFile", ReplyAction="*")]
        System.IAsyncResult BeginUploadBinaryFile(UploadBinaryFileRequest request, System.AsyncCallback callback, object asyncState);
        
        UploadBinaryFileResponse EndUploadBinaryFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/Send_PCM_Email", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Send_PCM_Email(int intToID, int intFromID, int intType, bool blnIsNew, string strObjectID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/Send_PCM_Email", ReplyAction="*")]
        System.IAsyncResult BeginSend_PCM_Email(int intToID, int intFromID, int intType, bool blnIsNew, string strObjectID, System.AsyncCallback callback, object asyncState);
        
        void EndSend_PCM_Email(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetBinaryFileList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetBinaryFileList(string Customer_ID);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetBinaryFileList", ReplyAction="*")]
        System.IAsyncResult BeginGetBinaryFileList(string Customer_ID, System.AsyncCallback callback, object asyncState);
        
        string[] EndGetBinaryFileList(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://www.zenvira.com/GetBinaryFileFromDB", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetBinaryFileFromDBResponse GetBinaryFileFromDB(GetBinaryFileFromDBRequest request);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://www.zenvira.com/GetBinaryFileFromDB", ReplyAction="*")]
        System.IAsyncResult BeginGetBinaryFileFromDB(GetBinaryFileFromDBRequest request, System.AsyncCallback callback, object asyncState);
        
        GetBinaryFileFromDBResponse EndGetBinaryFileFromDB(System.IAsyncResult result);
    }
}

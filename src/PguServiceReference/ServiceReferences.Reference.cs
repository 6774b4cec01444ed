namespace IxvoDex.PguServiceReference {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PguSendService50Client : System.ServiceModel.ClientBase<IPguSendService50>, IPguSendService50 {
        private System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate onBeginSaveClaimRequestDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate onEndSaveClaimRequestDelegate;
        private System.Threading.SendOrPostCallback onSaveClaimRequestCompletedDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate onBeginSetStatusDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate onEndSetStatusDelegate;
        private System.Threading.SendOrPostCallback onSetStatusCompletedDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate onBeginFindClaimDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate onEndFindClaimDelegate;
        private System.Threading.SendOrPostCallback onFindClaimCompletedDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate onBeginGetStatusDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate onEndGetStatusDelegate;
        private System.Threading.SendOrPostCallback onGetStatusCompletedDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate onBeginFindClaimsDelegate;
        private System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate onEndFindClaimsDelegate;
        private System.Threading.SendOrPostCallback onFindClaimsCompletedDelegate;
        
        public PguSendService50Client() {
        }

        public PguSendService50Client(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public PguSendService50Client(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PguSendService50Client(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public PguSendService50Client(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<SaveClaimRequestCompletedEventArgs> SaveClaimRequestCompleted;
        
        public event System.EventHandler<SetStatusCompletedEventArgs> SetStatusCompleted;
        
        public event System.EventHandler<FindClaimCompletedEventArgs> FindClaimCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetStatusCompleted;

        public event System.EventHandler<FindClaimsCompletedEventArgs> FindClaimsCompleted;

        public string SaveClaimRequest(out string outPersonId, string pguId, string personId, bool isFl, System.DateTime claimCreate, string customClaimNumber, string firstName, string surname, string middleName, string sex, System.Nullable<System.DateTime> dateOfBirth, string placeOfBirth, string citizenship, string snils, string inn, string ogrnIp, string kpp, string orgName, string shortName, string ogrn, string phone, string email, string country, string zipCode, string region, string regionDistrict, string city, string village, string cityDistrict, string street, string houseNumber, string building, string apartmentNumber, System.Nullable<int> identityDocumentTypeCode, string identityDocumentType, string identityDocumentSerie, string identityDocumentNumber, string identityDocumentIssued, System.Nullable<System.DateTime> identityDocumentIssueDate, string serviceType) {
            return base.Channel.SaveClaimRequest(out outPersonId, pguId, personId, isFl, claimCreate, customClaimNumber, firstName, surname, middleName, sex, dateOfBirth, placeOfBirth, citizenship, snils, inn, ogrnIp, kpp, orgName, shortName, ogrn, phone, email, country, zipCode, region, regionDistrict, city, village, cityDistrict, street, houseNumber, building, apartmentNumber, identityDocumentTypeCode, identityDocumentType, identityDocumentSerie, identityDocumentNumber, identityDocumentIssued, identityDocumentIssueDate, serviceType);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSaveClaimRequest(string pguId, string personId, bool isFl, System.DateTime claimCreate, string customClaimNumber, string firstName, string surname, string middleName, string sex, System.Nullable<System.DateTime> dateOfBirth, string placeOfBirth, string citizenship, string snils, string inn, string ogrnIp, string kpp, string orgName, string shortName, string ogrn, string phone, string email, string country, string zipCode, string region, string regionDistrict, string city, string village, string cityDistrict, string street, string houseNumber, string building, string apartmentNumber, System.Nullable<int> identityDocumentTypeCode, string identityDocumentType, string identityDocumentSerie, string identityDocumentNumber, string identityDocumentIssued, System.Nullable<System.DateTime> identityDocumentIssueDate, string serviceType, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveClaimRequest(pguId, personId, isFl, claimCreate, customClaimNumber, firstName, surname, middleName, sex, dateOfBirth, placeOfBirth, citizenship, snils, inn, ogrnIp, kpp, orgName, shortName, ogrn, phone, email, country, zipCode, region, regionDistrict, city, village, cityDistrict, street, houseNumber, building, apartmentNumber, identityDocumentTypeCode, identityDocumentType, identityDocumentSerie, identityDocumentNumber, identityDocumentIssued, identityDocumentIssueDate, serviceType, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSaveClaimRequest(out string outPersonId, System.IAsyncResult result) {
            return base.Channel.EndSaveClaimRequest(out outPersonId, result);
        }
        
        private System.IAsyncResult OnBeginSaveClaimRequest(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string pguId = ((string)(inValues[0]));
            string personId = ((string)(inValues[1]));
            bool isFl = ((bool)(inValues[2]));
            System.DateTime claimCreate = ((System.DateTime)(inValues[3]));
            string customClaimNumber = ((string)(inValues[4]));
            string firstName = ((string)(inValues[5]));
            string surname = ((string)(inValues[6]));
            string middleName = ((string)(inValues[7]));
            string sex = ((string)(inValues[8]));
            System.Nullable<System.DateTime> dateOfBirth = ((System.Nullable<System.DateTime>)(inValues[9]));
            string placeOfBirth = ((string)(inValues[10]));
            string citizenship = ((string)(inValues[11]));
            string snils = ((string)(inValues[12]));
            string inn = ((string)(inValues[13]));
            string ogrnIp = ((string)(inValues[14]));
            string kpp = ((string)(inValues[15]));
            string orgName = ((string)(inValues[16]));
            string shortName = ((string)(inValues[17]));
            string ogrn = ((string)(inValues[18]));
            string phone = ((string)(inValues[19]));
            string email = ((string)(inValues[20]));
            string country = ((string)(inValues[21]));
            string zipCode = ((string)(inValues[22]));
            string region = ((string)(inValues[23]));
            string regionDistrict = ((string)(inValues[24]));
            string city = ((string)(inValues[25]));
            string village = ((string)(inValues[26]));
            string cityDistrict = ((string)(inValues[27]));
            string street = ((string)(inValues[28]));
            string houseNumber = ((string)(inValues[29]));
            string building = ((string)(inValues[30]));
            string apartmentNumber = ((string)(inValues[31]));
            System.Nullable<int> identityDocumentTypeCode = ((System.Nullable<int>)(inValues[32]));
            string identityDocumentType = ((string)(inValues[33]));
            string identityDocumentSerie = ((string)(inValues[34]));
            string identityDocumentNumber = ((string)(inValues[35]));
            string identityDocumentIssued = ((string)(inValues[36]));
            System.Nullable<System.DateTime> identityDocumentIssueDate = ((System.Nullable<System.DateTime>)(inValues[37]));
            string serviceType = ((string)(inValues[38]));
            return this.BeginSaveClaimRequest(pguId, personId, isFl, claimCreate, customClaimNumber, firstName, surname, middleName, sex, dateOfBirth, placeOfBirth, citizenship, snils, inn, ogrnIp, kpp, orgName, shortName, ogrn, phone, email, country, zipCode, region, regionDistrict, city, village, cityDistrict, street, houseNumber, building, apartmentNumber, identityDocumentTypeCode, identityDocumentType, identityDocumentSerie, identityDocumentNumber, identityDocumentIssued, identityDocumentIssueDate, serviceType, callback, asyncState);
        }
        
        private object[] OnEndSaveClaimRequest(System.IAsyncResult result) {
            string outPersonId = this.GetDefaultValueForInitialization<string>();
            string retVal = this.EndSaveClaimRequest(out outPersonId, result);
            return new object[] {
                    outPersonId,
                    retVal};
        }
        
        private void OnSaveClaimRequestCompleted(object state) {
            if ((this.SaveClaimRequestCompleted != null)) {
                System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs)(state));
                this.SaveClaimRequestCompleted(this, new SaveClaimRequestCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveClaimRequestAsync(string pguId, string personId, bool isFl, System.DateTime claimCreate, string customClaimNumber, string firstName, string surname, string middleName, string sex, System.Nullable<System.DateTime> dateOfBirth, string placeOfBirth, string citizenship, string snils, string inn, string ogrnIp, string kpp, string orgName, string shortName, string ogrn, string phone, string email, string country, string zipCode, string region, string regionDistrict, string city, string village, string cityDistrict, string street, string houseNumber, string building, string apartmentNumber, System.Nullable<int> identityDocumentTypeCode, string identityDocumentType, string identityDocumentSerie, string identityDocumentNumber, string identityDocumentIssued, System.Nullable<System.DateTime> identityDocumentIssueDate, string serviceType) {
            this.SaveClaimRequestAsync(pguId, personId, isFl, claimCreate, customClaimNumber, firstName, surname, middleName, sex, dateOfBirth, placeOfBirth, citizenship, snils, inn, ogrnIp, kpp, orgName, shortName, ogrn, phone, email, country, zipCode, region, regionDistrict, city, village, cityDistrict, street, houseNumber, building, apartmentNumber, identityDocumentTypeCode, identityDocumentType, identityDocumentSerie, identityDocumentNumber, identityDocumentIssued, identityDocumentIssueDate, serviceType, null);
        }
        
        public void SaveClaimRequestAsync(string pguId, string personId, bool isFl, System.DateTime claimCreate, string customClaimNumber, string firstName, string surname, string middleName, string sex, System.Nullable<System.DateTime> dateOfBirth, string placeOfBirth, string citizenship, string snils, string inn, string ogrnIp, string kpp, string orgName, string shortName, string ogrn, string phone, string email, string country, string zipCode, string region, string regionDistrict, string city, string village, string cityDistrict, string street, string houseNumber, string building, string apartmentNumber, System.Nullable<int> identityDocumentTypeCode, string identityDocumentType, string identityDocumentSerie, string identityDocumentNumber, string identityDocumentIssued, System.Nullable<System.DateTime> identityDocumentIssueDate, string serviceType, object userState) {
            if ((this.onBeginSaveClaimRequestDelegate == null)) {
                this.onBeginSaveClaimRequestDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate(this.OnBeginSaveClaimRequest);
            }
            if ((this.onEndSaveClaimRequestDelegate == null)) {
                this.onEndSaveClaimRequestDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate(this.OnEndSaveClaimRequest);
            }
            if ((this.onSaveClaimRequestCompletedDelegate == null)) {
                this.onSaveClaimRequestCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveClaimRequestCompleted);
            }
            base.InvokeAsync(this.onBeginSaveClaimRequestDelegate, new object[] {
                        pguId,
                        personId,
                        isFl,
                        claimCreate,
                        customClaimNumber,
                        firstName,
                        surname,
                        middleName,
                        sex,
                        dateOfBirth,
                        placeOfBirth,
                        citizenship,
                        snils,
                        inn,
                        ogrnIp,
                        kpp,
                        orgName,
                        shortName,
                        ogrn,
                        phone,
                        email,
                        country,
                        zipCode,
                        region,
                        regionDistrict,
                        city,
                        village,
                        cityDistrict,
                        street,
                        houseNumber,
                        building,
                        apartmentNumber,
                        identityDocumentTypeCode,
                        identityDocumentType,
                        identityDocumentSerie,
                        identityDocumentNumber,
                        identityDocumentIssued,
                        identityDocumentIssueDate,
                        serviceType}, this.onEndSaveClaimRequestDelegate, this.onSaveClaimRequestCompletedDelegate, userState);
        }
        
        public string SetStatus(string orderId, long statusCode, string comment, string author) {
            return base.Channel.SetStatus(orderId, statusCode, comment, author);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetStatus(string orderId, long statusCode, string comment, string author, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetStatus(orderId, statusCode, comment, author, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string EndSetStatus(System.IAsyncResult result) {
            return base.Channel.EndSetStatus(result);
        }
        
        private System.IAsyncResult OnBeginSetStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string orderId = ((string)(inValues[0]));
            long statusCode = ((long)(inValues[1]));
            string comment = ((string)(inValues[2]));
            string author = ((string)(inValues[3]));
            return this.BeginSetStatus(orderId, statusCode, comment, author, callback, asyncState);
        }
        
        private object[] OnEndSetStatus(System.IAsyncResult result) {
            string retVal = this.EndSetStatus(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSetStatusCompleted(object state) {
            if ((this.SetStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs)(state));
                this.SetStatusCompleted(this, new SetStatusCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetStatusAsync(string orderId, long statusCode, string comment, string author) {
            this.SetStatusAsync(orderId, statusCode, comment, author, null);
        }
        
        public void SetStatusAsync(string orderId, long statusCode, string comment, string author, object userState) {
            if ((this.onBeginSetStatusDelegate == null)) {
                this.onBeginSetStatusDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate(this.OnBeginSetStatus);
            }
            if ((this.onEndSetStatusDelegate == null)) {
                this.onEndSetStatusDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate(this.OnEndSetStatus);
            }
            if ((this.onSetStatusCompletedDelegate == null)) {
                this.onSetStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetStatusCompleted);
            }
            base.InvokeAsync(this.onBeginSetStatusDelegate, new object[] {
                        orderId,
                        statusCode,
                        comment,
                        author}, this.onEndSetStatusDelegate, this.onSetStatusCompletedDelegate, userState);
        }

        public int FindClaim(out int countError, out string error, out System.Collections.Generic.List<long> listFindClaim, string id) {
            return base.Channel.FindClaim(out countError, out error, out listFindClaim, id);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindClaim(string id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindClaim(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndFindClaim(out int countError, out string error, out System.Collections.Generic.List<long> listFindClaim, System.IAsyncResult result) {
            return base.Channel.EndFindClaim(out countError, out error, out listFindClaim, result);
        }
        
        private System.IAsyncResult OnBeginFindClaim(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string id = ((string)(inValues[0]));
            return this.BeginFindClaim(id, callback, asyncState);
        }
        
        private object[] OnEndFindClaim(System.IAsyncResult result) {
            int countError = this.GetDefaultValueForInitialization<int>();
            string error = this.GetDefaultValueForInitialization<string>();
            System.Collections.Generic.List<long> listFindClaim = this.GetDefaultValueForInitialization<System.Collections.Generic.List<long>>();
            int retVal = this.EndFindClaim(out countError, out error, out listFindClaim, result);
            return new object[] {
                    countError,
                    error,
                    listFindClaim,
                    retVal};
        }
        
        private void OnFindClaimCompleted(object state) {
            if ((this.FindClaimCompleted != null)) {
                System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs)(state));
                this.FindClaimCompleted(this, new FindClaimCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void FindClaimAsync(string id) {
            this.FindClaimAsync(id, null);
        }
        
        public void FindClaimAsync(string id, object userState) {
            if ((this.onBeginFindClaimDelegate == null)) {
                this.onBeginFindClaimDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate(this.OnBeginFindClaim);
            }
            if ((this.onEndFindClaimDelegate == null)) {
                this.onEndFindClaimDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate(this.OnEndFindClaim);
            }
            if ((this.onFindClaimCompletedDelegate == null)) {
                this.onFindClaimCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindClaimCompleted);
            }
            base.InvokeAsync(this.onBeginFindClaimDelegate, new object[] {
                        id}, this.onEndFindClaimDelegate, this.onFindClaimCompletedDelegate, userState);
        }

        public void GetStatus(System.Collections.Generic.List<string> listClaim) {
            base.Channel.GetStatus(listClaim);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetStatus(System.Collections.Generic.List<string> listClaim, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetStatus(listClaim, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndGetStatus(System.IAsyncResult result) {
            base.Channel.EndGetStatus(result);
        }
        
        private System.IAsyncResult OnBeginGetStatus(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Collections.Generic.List<string> listClaim = ((System.Collections.Generic.List<string>)(inValues[0]));
            return this.BeginGetStatus(listClaim, callback, asyncState);
        }
        
        private object[] OnEndGetStatus(System.IAsyncResult result) {
            this.EndGetStatus(result);
            return null;
        }
        
        private void OnGetStatusCompleted(object state) {
            if ((this.GetStatusCompleted != null)) {
                System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs)(state));
                this.GetStatusCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetStatusAsync(System.Collections.Generic.List<string> listClaim) {
            this.GetStatusAsync(listClaim, null);
        }
        
        public void GetStatusAsync(System.Collections.Generic.List<string> listClaim, object userState) {
            if ((this.onBeginGetStatusDelegate == null)) {
                this.onBeginGetStatusDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate(this.OnBeginGetStatus);
            }
            if ((this.onEndGetStatusDelegate == null)) {
                this.onEndGetStatusDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate(this.OnEndGetStatus);
            }
            if ((this.onGetStatusCompletedDelegate == null)) {
                this.onGetStatusCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetStatusCompleted);
            }
            base.InvokeAsync(this.onBeginGetStatusDelegate, new object[] {
                        listClaim}, this.onEndGetStatusDelegate, this.onGetStatusCompletedDelegate, userState);
        }

        public System.Collections.Generic.List<IS.GTNExpert.DAL.EPGU.PguServiceReference.EisouStatement> FindClaims(string senderCode) {
            return base.Channel.FindClaims(senderCode);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginFindClaims(string senderCode, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginFindClaims(senderCode, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.Collections.Generic.List<IS.GTNExpert.DAL.EPGU.PguServiceReference.EisouStatement> EndFindClaims(System.IAsyncResult result) {
            return base.Channel.EndFindClaims(result);
        }

        private System.IAsyncResult OnBeginFindClaims(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string senderCode = ((string)(inValues[0]));
            return this.BeginFindClaims(senderCode, callback, asyncState);
        }

        private object[] OnEndFindClaims(System.IAsyncResult result) {
            System.Collections.Generic.List<IS.GTNExpert.DAL.EPGU.PguServiceReference.EisouStatement> retVal = this.EndFindClaims(result);
            return new object[] {
                    retVal};
        }

        private void OnFindClaimsCompleted(object state) {
            if ((this.FindClaimsCompleted != null)) {
                System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IPguSendService50>.InvokeAsyncCompletedEventArgs)(state));
                this.FindClaimsCompleted(this, new FindClaimsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void FindClaimsAsync(string senderCode) {
            this.FindClaimsAsync(senderCode, null);
        }

        public void FindClaimsAsync(string senderCode, object userState) {
            if ((this.onBeginFindClaimsDelegate == null)) {
                this.onBeginFindClaimsDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.BeginOperationDelegate(this.OnBeginFindClaims);
            }
            if ((this.onEndFindClaimsDelegate == null)) {
                this.onEndFindClaimsDelegate = new System.ServiceModel.ClientBase<IPguSendService50>.EndOperationDelegate(this.OnEndFindClaims);
            }
            if ((this.onFindClaimsCompletedDelegate == null)) {
                this.onFindClaimsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFindClaimsCompleted);
            }
            base.InvokeAsync(this.onBeginFindClaimsDelegate, new object[] {
                        senderCode}, this.onEndFindClaimsDelegate, this.onFindClaimsCompletedDelegate, userState);
        }
    }
}

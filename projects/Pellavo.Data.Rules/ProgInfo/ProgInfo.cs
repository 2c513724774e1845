namespace Pellavo.Data.Rules.ProgInfo {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.ComponentModel;

    /// <summary>
    /// Client of the program information web service (system information and messages, blocked
    /// licences, add-ons, usage reports). It has no service address of its own: the program gets
    /// its instance through the hidden code (DbConfig.GetProgInfoService), so here every call
    /// fails and the reporters log the failure.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "ProgInfoSoap", Namespace = "http://tempuri.org/")]
    public partial class ProgInfo : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public ProgInfo() {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSysInfo")]
        public string GetSysInfo(string key, object systemCode) {
            object[] results = this.Invoke("GetSysInfo", new object[] { key, systemCode });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSysMessage")]
        public string GetSysMessage(string key, object systemCode) {
            object[] results = this.Invoke("GetSysMessage", new object[] { key, systemCode });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAddOn")]
        public string GetAddOn(string key, object systemCode, string licenseId, string moduleName) {
            object[] results = this.Invoke("GetAddOn", new object[] { key, systemCode, licenseId, moduleName });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBlocked")]
        public string GetBlocked(string key, string licenseId, object systemCode, string customerId, string customer, object modDate) {
            object[] results = this.Invoke("GetBlocked", new object[] { key, licenseId, systemCode, customerId, customer, modDate });
            return ((string)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PutInfo4")]
        public void PutInfo4(string licenseId, string version, string time, string institutions, string domain, string customerId, string customer, string content, string databaseName, string reserved, string extra, string cause) {
            this.Invoke("PutInfo4", new object[] { licenseId, version, time, institutions, domain, customerId, customer, content, databaseName, reserved, extra, cause });
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PutTaskInfo")]
        public void PutTaskInfo(string licenseId, string version, string time, string processName, string taskName) {
            this.Invoke("PutTaskInfo", new object[] { licenseId, version, time, processName, taskName });
        }
    }

    public partial class GetSysInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetSysInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetSysVersionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetSysVersionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetSysMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetSysMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetTokenCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetTokenCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetAddOnCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetAddOnCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetBlockedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetBlockedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }

    public partial class GetIsBlockedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {

        private object[] results;

        internal GetIsBlockedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) :
                base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
}

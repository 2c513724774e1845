namespace Pellavo.Data.Rules.WebStore {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml;

    /// <summary>
    /// Client of the web store's order service: fetches the order baskets of a catalogue edition
    /// and confirms the ones received. The address is the store's (StoreConfig.WSUrl), else the
    /// setting Pellavo_DataRules_WebStore_WebStoreWS.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name = "WebStoreWSSoap", Namespace = "http://tempuri.org/")]
    public partial class WebStoreWS : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public WebStoreWS() {
            this.Url = global::Pellavo.Data.Rules.Properties.Settings.Default.Pellavo_DataRules_WebStore_WebStoreWS;
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOrdersXML")]
        public XmlNode GetOrdersXML(string storeUuid, int catID, string password, bool newOnly) {
            object[] results = this.Invoke("GetOrdersXML", new object[] { storeUuid, catID, password, newOnly });
            return ((XmlNode)(results[0]));
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetOrderReceived")]
        public void SetOrderReceived(string storeUuid, int catID, string password, int[] basketIDs) {
            this.Invoke("SetOrderReceived", new object[] { storeUuid, catID, password, basketIDs });
        }
    }
}

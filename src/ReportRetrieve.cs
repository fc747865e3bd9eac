using System;
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace WindowsApplication4.ReportRetrieve
{
    /// <summary>
    /// Client of the report web service, at the address of the ReportRetrieve setting
    /// </summary>
    [WebServiceBinding(Name = "ReportRetrieveSoap", Namespace = "http://tempuri.org/")]
    public class ReportRetrieve : SoapHttpClientProtocol
    {
        public ReportRetrieve()
        {
            this.Url = Properties.Settings.Default.twplusplus_ReportRetrieve_ReportRetrieve;
        }

        /// <summary>
        /// Reports on the village at x|y that are newer than lastCheck
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Retrieve", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet Retrieve(int x, int y, Guid key, DateTime lastCheck)
        {
            object[] results = this.Invoke("Retrieve", new object[] { x, y, key, lastCheck });
            return (DataSet)results[0];
        }

        /// <summary>
        /// Reports on every village of the named player
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/RetrieveForPlayer", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet RetrieveForPlayer(string playerName, Guid key)
        {
            object[] results = this.Invoke("RetrieveForPlayer", new object[] { playerName, key });
            return (DataSet)results[0];
        }
    }
}

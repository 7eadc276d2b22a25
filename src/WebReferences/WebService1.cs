/*
 * SOAP client for a single call that takes no parameters. The constructor sets Url from the
 * executable's own config file. GetCountryCode then sends a synchronous, wrapped, literal document
 * request and casts the first returned value to string.
 */
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace SocialWebcam.com.beldanex1
{
    /// <summary>
    /// WebService1 の SOAP クライアント
    /// </summary>
    [WebServiceBinding(Name = "WebService1Soap", Namespace = "http://www.beldanex.example/")]
    public class WebService1 : SoapHttpClientProtocol
    {
        /// <summary>
        /// アドレスを設定ファイルから読む（Mono の System.Web.Services は AppSettings を web.config に向けるため、ファイルを直接開く）
        /// </summary>
        public WebService1()
        {
            // If the key is absent, Settings[...] is null and reading Value throws
            // NullReferenceException, so construction fails.
            this.Url = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SocialWebcam_com_beldanex1_WebService1"].Value;
        }

        /// <summary>
        /// 呼び出し元の国コードを返す
        /// </summary>
        [SoapDocumentMethod("http://www.beldanex.example/GetCountryCode", RequestNamespace = "http://www.beldanex.example/", ResponseNamespace = "http://www.beldanex.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string GetCountryCode()
        {
            // Invoke blocks until the response arrives, and a SOAP fault comes back as a
            // SoapException.
            object[] results = this.Invoke("GetCountryCode", new object[0]);
            return (string)results[0];
        }
    }
}

/*
 * SOAP client for two calls on one service, with Url read from the executable's own config file by
 * the constructor. ManageUser sends only a hardware key. SaveImage4 uploads image bytes together
 * with a hardware key and a keyword. Each call is a synchronous, wrapped, literal document request
 * whose first result is cast to string.
 */
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace SocialWebcam.com.beldanex
{
    /// <summary>
    /// WebServiceSociality の SOAP クライアント
    /// </summary>
    [WebServiceBinding(Name = "WebServiceSocialitySoap", Namespace = "http://www.beldanex.example/")]
    public class WebServiceSociality : SoapHttpClientProtocol
    {
        /// <summary>
        /// アドレスを設定ファイルから読む（Mono の System.Web.Services は AppSettings を web.config に向けるため、ファイルを直接開く）
        /// </summary>
        public WebServiceSociality()
        {
            // If the key is absent, Settings[...] is null and reading Value throws
            // NullReferenceException, so construction fails before any request.
            this.Url = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["SocialWebcam_com_beldanex_WebServiceSociality"].Value;
        }

        /// <summary>
        /// ハードウェアキーのアカウント ID を返す
        /// </summary>
        [SoapDocumentMethod("http://www.beldanex.example/ManageUser", RequestNamespace = "http://www.beldanex.example/", ResponseNamespace = "http://www.beldanex.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string ManageUser(string hardwareKey)
        {
            object[] results = this.Invoke("ManageUser", new object[] { hardwareKey });
            return (string)results[0];
        }

        /// <summary>
        /// 画像をキーワード付きで保存し、画像 ID を返す
        /// </summary>
        [SoapDocumentMethod("http://www.beldanex.example/SaveImage4", RequestNamespace = "http://www.beldanex.example/", ResponseNamespace = "http://www.beldanex.example/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SaveImage4(byte[] image, string hardwareKey, string keyword)
        {
            // XmlSerializer writes the byte array as base64 text inside the request body, so the
            // message is about a third larger than the image.
            object[] results = this.Invoke("SaveImage4", new object[] { image, hardwareKey, keyword });
            return (string)results[0];
        }
    }
}

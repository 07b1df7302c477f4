// Web reference proxy of the Service1 web service ("localhost"), holding the web methods SyvaLin
// calls. The URL is set by the caller.
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace SyvaLin.localhost
{
    /// <summary>
    /// Each method sends its arguments to Invoke in the order the service declares its parameters.
    /// Element 0 of the returned array is the return value, and any out values follow it. Url must
    /// be set before the first call.
    /// </summary>
    [WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
    public class Service1 : SoapHttpClientProtocol
    {
        [SoapDocumentMethod("http://tempuri.org/Verify")]
        public int Verify(string username, string password)
        {
            // If the service returns nothing, unboxing the null to int throws
            // NullReferenceException rather than giving 0.
            object[] results = this.Invoke("Verify", new object[] { username, password });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/get_user_info")]
        public DataSet get_user_info(string username, string password, string user)
        {
            // The first two arguments are the caller's credentials, and user names the account to
            // look up.
            object[] results = this.Invoke("get_user_info", new object[] { username, password, user });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GET_Mediasets_for_Medium2")]
        public DataSet GET_Mediasets_for_Medium2(string username, string password, int medium_id, int include_all)
        {
            // include_all is sent as an int, not a bool.
            object[] results = this.Invoke("GET_Mediasets_for_Medium2", new object[] { username, password, medium_id, include_all });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/NR_CM_Get_Account_List2_V001")]
        public DataSet NR_CM_Get_Account_List2_V001(string username, string password, int mediaset_id, int network_radio)
        {
            // network_radio is passed on as an int flag. FFW_CM_Get_Account_List below takes no
            // such argument.
            object[] results = this.Invoke("NR_CM_Get_Account_List2_V001", new object[] { username, password, mediaset_id, network_radio });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/FFW_CM_Get_Account_List")]
        public DataSet FFW_CM_Get_Account_List(string username, string password, int mediaset_id)
        {
            object[] results = this.Invoke("FFW_CM_Get_Account_List", new object[] { username, password, mediaset_id });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/NR_CM_AccountLocking")]
        public bool NR_CM_AccountLocking(string username, string password, int new_title_id, int old_title_id, out int account_locked, out int cm_user_id)
        {
            // Only the four inputs are sent. The response carries the bool result first, then
            // account_locked and cm_user_id, and both out parameters are assigned before the
            // return, as C# requires.
            object[] results = this.Invoke("NR_CM_AccountLocking", new object[] { username, password, new_title_id, old_title_id });
            account_locked = (int)results[1];
            cm_user_id = (int)results[2];
            return (bool)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/NR_CM_Get_Creative_For_Account3")]
        public DataSet NR_CM_Get_Creative_For_Account3(string username, string password, int title_id, int mediaset_id, int creative_to_process)
        {
            // creative_to_process is the one extra argument compared with
            // FFW_CM_Get_Creative_For_Account, which needs only the title and media set.
            object[] results = this.Invoke("NR_CM_Get_Creative_For_Account3", new object[] { username, password, title_id, mediaset_id, creative_to_process });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/FFW_CM_Get_Creative_For_Account")]
        public DataSet FFW_CM_Get_Creative_For_Account(string username, string password, int title_id, int mediaset_id)
        {
            object[] results = this.Invoke("FFW_CM_Get_Creative_For_Account", new object[] { username, password, title_id, mediaset_id });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/NR_Get_Audio_From_Fingerprints")]
        public byte[] NR_Get_Audio_From_Fingerprints(string username, string password, int aircheck_id)
        {
            // Casting a null response to byte[] gives null, so callers receive null rather than an
            // exception when the service sends no audio.
            object[] results = this.Invoke("NR_Get_Audio_From_Fingerprints", new object[] { username, password, aircheck_id });
            return (byte[])results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetFirstAdminValueAsInt")]
        public int GetFirstAdminValueAsInt(string username, string password, string name, int default_value)
        {
            // default_value goes to the service, and whatever number it returns is passed back.
            object[] results = this.Invoke("GetFirstAdminValueAsInt", new object[] { username, password, name, default_value });
            return (int)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/NR_Get_Account_Phrases_To_Verify")]
        public DataSet NR_Get_Account_Phrases_To_Verify(string username, string password, int segment_type)
        {
            // segment_type is sent as given, and the answer is the DataSet the service builds.
            object[] results = this.Invoke("NR_Get_Account_Phrases_To_Verify", new object[] { username, password, segment_type });
            return (DataSet)results[0];
        }

        [SoapDocumentMethod("http://tempuri.org/NR_Get_Creative_To_Verify2")]
        public DataSet NR_Get_Creative_To_Verify2(string username, string password, int title_id, int creative_phrase_id, int segment_type, int medium_id)
        {
            // Arguments go in the order title, phrase, segment type, then medium, and they must
            // keep that order.
            object[] results = this.Invoke("NR_Get_Creative_To_Verify2", new object[] { username, password, title_id, creative_phrase_id, segment_type, medium_id });
            return (DataSet)results[0];
        }
    }
}

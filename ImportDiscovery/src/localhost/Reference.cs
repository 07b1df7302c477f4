// Web reference proxy of the Service1 web service ("localhost"), holding the web methods
// ImportDiscovery calls. The URL is set by the caller.
using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace ImportDiscovery.localhost
{
	/// <summary>
	/// SOAP binding for the service; each method below packs its arguments into an array and calls
	/// Invoke with the web method's name.
	/// </summary>
	[WebServiceBinding(Name = "Service1Soap", Namespace = "http://tempuri.org/")]
	public class Service1 : SoapHttpClientProtocol
	{
		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/Verify")]
		public int Verify(string username, string password)
		{
			// Invoke returns the response values as an object array; element 0 is the method's
			// return value, cast to the declared type.
			object[] results = this.Invoke("Verify", new object[] { username, password });
			return (int)results[0];
		}

		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/get_user_info")]
		public DataSet get_user_info(string username, string password, string user)
		{
			object[] results = this.Invoke("get_user_info", new object[] { username, password, user });
			return (DataSet)results[0];
		}

		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/NR_Get_Untitled_Network_ISCIs2")]
		public DataSet NR_Get_Untitled_Network_ISCIs2(string username, string password, int language, int medium_id)
		{
			// The argument array must keep the web method's parameter order, since the proxy
			// method's parameters map onto it in sequence.
			object[] results = this.Invoke("NR_Get_Untitled_Network_ISCIs2", new object[] { username, password, language, medium_id });
			return (DataSet)results[0];
		}

		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/NR_Lock_Suspect")]
		public int NR_Lock_Suspect(string username, string password, int aircheck_id, int net_adv_id)
		{
			// The int reply is returned to the caller as is.
			object[] results = this.Invoke("NR_Lock_Suspect", new object[] { username, password, aircheck_id, net_adv_id });
			return (int)results[0];
		}

		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/NR_Upd_Network_Advertisers_Beta")]
		public void NR_Upd_Network_Advertisers_Beta(string username, string password, int net_adv_id, int title_id, int aircheck_id)
		{
			// No return value is read; a SOAP fault from the service surfaces as an exception from
			// Invoke.
			this.Invoke("NR_Upd_Network_Advertisers_Beta", new object[] { username, password, net_adv_id, title_id, aircheck_id });
		}

		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/NR_Set_Fingerprint_Language")]
		public void NR_Set_Fingerprint_Language(string username, string password, int aircheck_id, int language)
		{
			this.Invoke("NR_Set_Fingerprint_Language", new object[] { username, password, aircheck_id, language });
		}

		////////////////////////////////////////////////////////////////////
		[SoapDocumentMethod("http://tempuri.org/NR_Get_Audio_From_Fingerprints")]
		public byte[] NR_Get_Audio_From_Fingerprints(string username, string password, int aircheck_id)
		{
			// The audio arrives whole as one byte array in a single response.
			object[] results = this.Invoke("NR_Get_Audio_From_Fingerprints", new object[] { username, password, aircheck_id });
			return (byte[])results[0];
		}
	}
}

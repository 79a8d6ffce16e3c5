/*
 * Calls a SOAP address service. Each Lookup instance takes the service URL from the exe's config
 * file when it is built. Its three methods pack their arguments into an object array for
 * SoapHttpClientProtocol.Invoke and cast element 0 of the returned array to their return type. The
 * attribute on each method sets the SOAPAction and the document/literal wrapped layout, so request
 * and response elements sit in ServiceNamespace. InterimResults and AddressResults are the
 * response shapes, and XmlSerializer fills their public fields by element name.
 */
using System.Configuration;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace VeldeDex.VeldeDexwebservice
{
	/// <summary>
	/// SOAP client of the VeldeDex address web service, at the address that App.config gives.
	/// </summary>
	[WebServiceBinding(Name = "LookupSoap", Namespace = Lookup.ServiceNamespace)]
	public class Lookup : SoapHttpClientProtocol
	{
		public const string ServiceNamespace = "http://www.addressfinder.example/";

		public Lookup()
		{
			// The config file is opened again for every instance, so a URL saved after one Lookup
			// exists applies to the next one built. A missing key gives a null entry, and this
			// line then throws NullReferenceException.
			this.Url = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings["VeldeDex.VeldeDexwebservice.Lookup"].Value;
		}

		[SoapDocumentMethod(ServiceNamespace + "ByPostCode", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public InterimResults ByPostCode(string postcode, string accountNo)
		{
			// Invoke finds the method's attributes by this name, so it must match the C# method
			// name; a SOAP fault or a transport failure surfaces as an exception.
			return (InterimResults)this.Invoke("ByPostCode", new object[] { postcode, accountNo })[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "AddressByID", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public AddressResults AddressByID(string id)
		{
			return (AddressResults)this.Invoke("AddressByID", new object[] { id })[0];
		}

		[SoapDocumentMethod(ServiceNamespace + "FindAccountNo", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public string FindAccountNo(string accountNo)
		{
			return (string)this.Invoke("FindAccountNo", new object[] { accountNo })[0];
		}
	}

	public class InterimResults
	{
		public InterimResult[] Results;
	}

	public class InterimResult
	{
		/// <summary>
		/// Element names match case-sensitively, so this lower-case id must keep the case the
		/// service sends.
		/// </summary>
		public string id;
		public string Description;
		public string ErrorMessage;
	}

	public class AddressResults
	{
		public AddressResult[] Results;
	}

	public class AddressResult
	{
		public string OrganisationName;
		public string BuildingNumber;
		public string SubbuildingName;
		public string BuildingName;
		public string ThoroughfareName;
		public string ThoroughfareDescriptor;
		public string DependentLocality;
		public string Posttown;
		public string Outcome;
		public string Incode;
	}
}

/*
 * Exposes the English signer and certificate status texts from StringEN as read-only static
 * properties, so status labels can be read through one type.
 */
namespace P7SViewer
{
    public struct SignerStatus
    {
	public static string FileIsSignedOK
	{	
		get { return StringEN.SignerStatusFileIsSignedOK; } 
       	}

	public static string CertificateStatusValid
	{	
		get { return StringEN.SignerStatusCertificateStatusValid; } 
       	}

	public static string CertificateStatusNotValid
	{	
		get { return StringEN.SignerStatusCertificateStatusNotValid; } 
       	}
	
	public static string InformationUnknown
	{	
		get { return StringEN.SignerStatusInformationUnknown; } 
       	}


    }
}

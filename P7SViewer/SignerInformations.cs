/*
 * Collects display values for one signer of a CMS signature, all in the constructor, and exposes
 * them through read-only properties. Each value is read in its own try block, so one failing read
 * leaves the others set and mostly falls back to SignerStatus.InformationUnknown. Signing time,
 * document name and reason come from scanning the signed attributes for a matching PKCS #9 value.
 * The validity text comes from isValid, which builds an X.509 chain for the stored certificate.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography;

namespace P7SViewer
{
    public class SignerInformations
    {
	private string subjectName;
	private string certificateIssuer;
	private string signingDate;
	private string documentName;
	private string signingReason;
	private string signingAlgorithm;
	private X509Certificate2 certificate;
	private string certificateValid;

	public SignerInformations(SignerInfo sc)
	{
		try
		{
			// The false flag asks for the subject's simple name; the same call with true below
			// gives the issuer's.
			subjectName = sc.Certificate.GetNameInfo(X509NameType.SimpleName, false);
		}
		catch
		{
			subjectName = SignerStatus.InformationUnknown;
		}

		try
		{
			certificateIssuer = sc.Certificate.GetNameInfo(X509NameType.SimpleName, true); 		
		}
		catch
		{
			certificateIssuer = SignerStatus.InformationUnknown;
		}

		try
		{
			//find Signing time
			signingDate = SignerStatus.InformationUnknown;
			// Only each attribute's first value is tested, by the text of its runtime type name;
			// an attribute with no values throws inside the inner try and is skipped, and the loop
			// stops at the first match.
			foreach (CryptographicAttributeObject attrs in sc.SignedAttributes)
			{						
				try
				{ 
					if (attrs.Values[0].GetType().ToString().Contains("Pkcs.Pkcs9SigningTime"))
					{
						Pkcs9SigningTime signTime = new Pkcs9SigningTime(attrs.Values[0].RawData);
						DateTime signTimeValue = signTime.SigningTime;
						// The UTC offset for the local equivalent is added to the decoded time, so
						// with an offset of +02:00 a decoded 10:00 becomes 12:00; ToString then
						// formats with the current culture.
						TimeSpan timeDiff = TimeZone.CurrentTimeZone.GetUtcOffset(signTimeValue.ToLocalTime()); 
						signTimeValue = signTimeValue + timeDiff;

						signingDate = signTimeValue.ToString();					
						
						break;
					}
				}
				catch
				{
				}
			}	
		}
		catch
		{
		}

		try
		{
			//find signed document name		
			documentName = SignerStatus.InformationUnknown;
			foreach (CryptographicAttributeObject attrs in sc.SignedAttributes)
			{						
				try
				{ 
					if (attrs.Values[0].GetType().ToString().Contains("Pkcs.Pkcs9DocumentName"))
					{
						Pkcs9DocumentName docName = new Pkcs9DocumentName(attrs.Values[0].RawData);
						documentName = docName.DocumentName;
						break;
					}
				}
				catch
				{
				}
			}	
		}
		catch
		{
		}		
		
		try
		{
			//find signing reason	
			signingReason = SignerStatus.InformationUnknown;
			foreach (CryptographicAttributeObject attrs in sc.SignedAttributes)
			{						
				try
				{ 
					if (attrs.Values[0].GetType().ToString().Contains("Pkcs9DocumentDescription"))
					{
						Pkcs9DocumentDescription docDesc = new Pkcs9DocumentDescription(attrs.Values[0].RawData);
						signingReason = docDesc.DocumentDescription;
						break;
					}
				}
				catch
				{
				}
			}	
		}		
		catch
		{
		}

		try
		{		
			//find signing algorithm
			Oid o = new Oid(sc.Certificate.GetKeyAlgorithm());
			// GetKeyAlgorithm returns an OID string; its friendly name plus the key size in bits
			// gives values such as RSA 1024.
			signingAlgorithm = o.FriendlyName + " " + sc.Certificate.PublicKey.Key.KeySize;
		}
		catch
		{
			signingAlgorithm = SignerStatus.InformationUnknown;
		}

		try
		{
			// If this read fails the certificate stays null, and isValid then returns a not-valid
			// message from its catch.
			certificate = sc.Certificate;
		}
		catch
		{
		}

		try
		{
		    certificateValid = isValid(certificate);
		}
		catch
		{
			certificateValid = SignerStatus.CertificateStatusNotValid;
		}	
	}

	private string isValid(X509Certificate2 certificate)
	{
		X509Chain x509Chain = new X509Chain();
		string s = SignerStatus.CertificateStatusValid;
		string message = "";
		try
		{
			x509Chain.Build(certificate);
 			x509Chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;	
			// Elements run from the signer's certificate toward the root; the first one whose
			// Verify succeeds ends the method with s as it stands, which is the valid status only
			// if no earlier element failed.
			foreach (X509ChainElement x509ChainElement in x509Chain.ChainElements)
			{
				if (x509ChainElement.Certificate.Verify())
				{
					return s;
				}
				else
				{
				    // A failing element replaces s with a report naming that certificate and its
				    // issuer, followed by the element's status entries, one per line.
				    s = StringEN.certificateStatusInformationCertificate + x509ChainElement.Certificate.GetNameInfo(X509NameType.SimpleName, false)
					+StringEN.certificateStatusInformationIssuedBy + x509ChainElement.Certificate.GetNameInfo(X509NameType.SimpleName, true)+
					    StringEN.certificateStatusInformationIsNotValid + "\r\n\r\n";
				    s += StringEN.certificateStatusInformationAdditionalInformation + x509ChainElement.Information + "\r\n";
				    if (x509Chain.ChainStatus.Length > 0)
				    {
						for (int counter = 0; counter < x509ChainElement.ChainElementStatus.Length; counter++)
						{
						    s += x509ChainElement.ChainElementStatus[counter].Status + ": ";
						    s += x509ChainElement.ChainElementStatus[counter].StatusInformation.TrimEnd("\r\n".ToCharArray()) + "\r\n";
						}
				    }							
				}
			}

			// Reached when no element verifies, or when there are none and s is still the valid
			// status; trailing CR and LF characters are cut.
			message = s.TrimEnd("\r\n".ToCharArray());
		}	
		catch (Exception e)
		{
			message = SignerStatus.CertificateStatusNotValid + " : " + e.Message;
		}
		
		return message;
		
	}

        public string SubjectName
        {
            get { return subjectName; }            
        }

        public string CertificateIssuer
        {
            get { return certificateIssuer; }
            
        }

        public string SigningDate
        {
            get { return signingDate; }            
        }

        public string DocumentName
        {
            get { return documentName; }            
        }

        public string SigningReason
        {
            get { return signingReason; }            
        }

        public string SigningAlgorithm
        {
            get { return signingAlgorithm; }            
        }

        public X509Certificate2 Certificate
        {
            get { return certificate; }            
        }

        public string CertificateValid
        {
            get { return certificateValid; }           
        }


    }
}

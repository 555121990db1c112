/*
 * Holds the English user-interface texts as static string fields, grouped by where they appear:
 * form captions and labels, list view headers, message box captions, certificate status fragments,
 * signer status texts and file dialog settings. Other types read the fields directly, and
 * SignerStatus wraps four of them.
 */
namespace P7SViewer
{
    class StringEN
    {
        /// <summary>
        /// Every member is static, so an instance created here has no state of its own.
        /// </summary>
        public StringEN()
        {
        }

        //FormP7SViewer.cs
        internal static string formP7SViewer = "P7S Viewer";
        internal static string formP7SViewerDemo = "P7S Viewer Demo";
        internal static string labelDigitallySign = "Digitally sign:";
        internal static string labelSource = "Source file:";
        internal static string labelNoFileSelected = "<no file selected>";
        internal static string groupBoxSigners = "Details about signed file";
	internal static string labelSigners = "Signers:";
	internal static string buttonShowCertificate = "Show certificate";

	internal static string buttonOpenUnsignedFile = "Open unsigned file";
	internal static string buttonSaveUnsignedFile = "Save unsigned file";
	internal static string buttonQuit = "Quit";
	internal static string toolStripStatusLabel = "P7S Viewer";
	internal static string toolStripSelectedFile = "Selected file: ";
	/// <summary>
	/// The text box prefixes end with ": " so that a value can follow them, for example "Number of
	/// signers: 2".
	/// </summary>
	internal static string textBoxCryptoErrorsWait = "Please wait...";
	internal static string textBoxCryptoErrorsIntegrityInformation = "Digital signature integrity information: ";
        internal static string textBoxCryptoErrorsFileInformation = "File information: ";
	internal static string textBoxCryptoErrorsNumberOfSigners = "Number of signers: ";
	internal static string textBoxCryptoErrorsCertificateInformation = "Signing certificate information: ";
	/// <summary>
	/// Program appends the rejected path right after this text, so the trailing space separates the
	/// two, for example "Not valid signed file. C:\a.txt".
	/// </summary>
	internal static string signedFileInfoNotValid = "Not valid signed file. ";
	internal static string messageIntegrityOK = "Digital signature integrity is OK";

	internal static string listViewSignedFilePropertiesIssuer = "Issuer name"; 
	internal static string listViewSignedFilePropertiesSubjectName = "Subject name";
	internal static string listViewSignedFilePropertiesSigningDate = "Signing date";
	internal static string listViewSignedFilePropertiesSigningAlgorithm = "Signing algorithm";
	internal static string listViewSignedFilePropertiesSignedDocumentName = "Signed document name";
	internal static string listViewSignedFilePropertiesSigningReason = "Signing reason";
	internal static string listViewSignedFilePropertiesCertificateStatus = "Signing certificate status";

	internal static string listViewIntegrityPropertiesCertificateStatus = "Digital signature integrity";

	/// <summary>
	/// Captions for message box title bars; Program uses the error caption for both the
	/// invalid-file message and exception messages.
	/// </summary>
	internal static string MessageBoxError = "Error";
	internal static string MessageBoxWarning = "Warning";
	internal static string MessageBoxInformation = "Information";
	internal static string MessageBoxSaveP7SUnsignedFile = "File was saved successfully!";
	
	/// <summary>
	/// The leading and trailing spaces let these fragments sit around a certificate name and an
	/// issuer name, as in "Certificate A issued by B is not valid. ".
	/// </summary>
	internal static string certificateStatusInformationCertificate = "Certificate ";
        internal static string certificateStatusInformationIssuedBy = " issued by ";
        internal static string certificateStatusInformationIsNotValid = " is not valid. ";
	internal static string certificateStatusInformationAdditionalInformation = "Additional information: ";
	
	internal static string SignerStatusFileIsSignedOK = "Valid signed message";
	internal static string SignerStatusCertificateStatusValid = "Certificate is valid";
        internal static string SignerStatusCertificateStatusNotValid = "Certificate is not valid";
        internal static string SignerStatusInformationUnknown = "Information unknown";

	internal static string LinkGalnoLixDotCom = "http://www.vendor-site.example";

	internal static string openP7SSignedFileTitle = "Select digitally signed file";
	internal static string saveP7SUnsignedFileTitle = "Save unsigned file";
	/// <summary>
	/// Follows the Windows Forms filter syntax, with a display text and a file pattern separated by
	/// a vertical bar, and matches every file.
	/// </summary>
	internal static string saveP7SUnsignedFileFilterAll = "All files | *.*";
	internal static string saveP7SUnsignedFileFilterFileType = "File type ";
    }
}

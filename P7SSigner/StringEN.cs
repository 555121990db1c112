/*
 * Holds the program's English interface text as static string fields: form captions, the
 * certificate picker's title and prompt, message box titles and bodies, web addresses, dialog
 * titles and status bar text. None of the fields is const or readonly, so any of them can be
 * reassigned while the program runs. Several values are fragments that carry their own spacing so
 * that a number or name can be joined to them directly.
 */
using System;

namespace P7SSigner
{
  /// <summary>
  /// Has no instance state, and every field is initialized once when the type is first used.
  /// </summary>
  class StringEN
  {
    // formMain
    internal static string formP7SSigner = "P7S Signer Demo";
    internal static string groupBoxPath = "Path";
    internal static string labelDigitallySign = "Digitally sign:";
    internal static string radioButtonSingleDocument = "Single file";
    internal static string radioButtonFolderWithDocuments = "Folder with files";
    internal static string labelSource = "Source:";
    internal static string labelDestination = "Destination:";
    internal static string groupBoxOptions = "Options";
    internal static string labelSigningReason = "Signing reason:";
    internal static string labelSigningLocation = "Signing location:";
    internal static string checkBoxAdditionalSignatures =
      "Timestamp file using RFC 3161 compliant service";
    internal static string buttonSign = "Sign";
      internal static string buttonOpenSignedDocument = "Open signed file";
    internal static string buttonQuit = "Quit";
    /// <summary>
    /// Both the default reason and location read the same text.
    /// </summary>
    internal static string reasonText = "This is a demo version";
    internal static string locationText = "This is a demo version";
    internal static string toolStripStatusLabel = "P7S Signer Demo";
    /// <summary>
    /// Ends with a space, so a value appended to it needs no separator of its own.
    /// </summary>
    internal static string toolStripStatusVersion = "Version: ";

    // formSignerForm
    internal static string X509Certificate2UITitle = "Digital Certificates";
    internal static string X509Certificate2UIMessage =
      "Select certificate for signing file";

    // Message box titles
    internal static string MessageBoxError = "Error";
    internal static string MessageBoxWarning = "Warning";
    internal static string MessageBoxInformation = "Information";
    // Message box text
    internal static string MessageBoxSelectSourceFile =
      "Select source file!";
    internal static string MessageBoxSelectSourceFolder =
    "Select source folder!";
    internal static string MessageBoxSelectDestinationFile =
      "Select destination file!";
    internal static string MessageBoxSelectDestinationFolder =
      "Select destination folder!";
    internal static string MessageBoxDestinationSourceSameFolder =
      "Destination folder is the same as the source folder!";
    internal static string MessageBoxDestinationSourceSameFile =
      "Destination file is the same as the source file!";
    internal static string MessageBoxFileSignedSuccessfully =
      "The file was signed successfully!";
    internal static string MessageBoxFolderSignedSuccessfully =
      "The folder was signed successfully!";
    /// <summary>
    /// The two newlines are split across both lines of the literal, which leaves one blank line
    /// between the notice and the question.
    /// </summary>
    internal static string MessageBoxHerebySign =
      "Your digital signature is going to be appended now!\n" +
      "\nDo you wish to continue?";
    internal static string MessageBoxWishACertificate =
      "You don't have any valid digital certificate installed.\n" +
      "\nDo you wish to get one?";
    /// <summary>
    /// Ends with a colon and a space so that an error description can follow directly.
    /// </summary>
    internal static string MessageBoxFileError = "File error: ";
    // Demo messages
    internal static string MessageBoxTenFilesDemoVersion =
      "In demo version you cannot sign more than 5 files.";


    internal static string LinkWishACertificate =
 "http://www.certvendor.example/userEnroll.aspx";
    internal static string LinkGalnoLixDotCom =
      "http://www.signing-vendor.example";

    // File dialog titles
    internal static string openP7SUnsignedFileTitle = "Select file";
    /// <summary>
    /// Has no leading space or separator, so any spacing around it must come from the code that
    /// joins it to a name.
    /// </summary>
    internal static string signedFileSuffix = "[signed]";

    // Directory browser descriptions
    internal static string openP7SUnsignedDirectoryDescription =
      "Select the source folder";
    internal static string saveP7SSignedFileTitle = "Save signed file";
    internal static string saveP7SSignedDirectoryDescription =
      "Select the destination folder for signed files";

    // Status labels, errors
    internal static string toolStripSelectedFile = "Selected file: ";
    internal static string toolStripStatusLabelNumberOfP7SDocuments =
      "Number of files: ";
    internal static string toolStripStatusLabelPleaseWait =
      "Please wait...";
    internal static string toolStripStatusLabelError = "Error.";
    /// <summary>
    /// Joined with a file index, the next field and a count, it reads for example "Progress: file "
    /// + 3 + " of " + 12 = "Progress: file 3 of 12".
    /// </summary>
    internal static string toolStripStatusLabelProgress = "Progress: file ";
    /// <summary>
    /// Has a space on both sides so that it can sit between two numbers without extra padding.
    /// </summary>
    internal static string toolStripStatusLabelOf = " of ";

  }
}

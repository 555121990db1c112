/*
 * Starts the viewer window, either empty when no argument is given or loaded with the first
 * argument when it names an existing .p7s file, and reports any other argument as not a valid
 * signed file.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace P7SViewer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
	    try
	    {
		try
		{
		    Application.EnableVisualStyles();
		    Application.SetCompatibleTextRenderingDefault(false);
		    if (args.Length == 0)
		    {
			Application.Run(new FormP7SViewer());
			return;
		    }
		    // The extension match ignores case, so FILE.P7S passes; any arguments after the first
		    // are ignored.
		    if (File.Exists(args[0]) && string.Equals(Path.GetExtension(args[0]), ".p7s", StringComparison.OrdinalIgnoreCase))
		    {
			Application.Run(new FormP7SViewer(args[0]));
		    }
		    else
		    {
			MessageBox.Show(StringEN.signedFileInfoNotValid + args[0], StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		    }
		}
		catch(Exception er)
		{
MessageBox.Show(er.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
}
catch(Exception er)
{
MessageBox.Show(er.Message, StringEN.MessageBoxError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
}
    }
  }
}

/*
 * Stand-in for the shell's "open with the default program" (Process.Start of a document or an
 * address), which always fails under Mono. Compiled into P7SViewer only when the build is not on
 * Windows, so that the Process.Start calls of FormP7SViewer and AboutBox reach it: it hands the
 * path or address to xdg-open as a plain process start.
 */
using System.Diagnostics;

namespace P7SViewer
{
    static class Process
    {
        public static System.Diagnostics.Process Start(string fileName)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("xdg-open", "\"" + fileName.Replace("\"", "\\\"") + "\"");
            startInfo.UseShellExecute = false;
            return System.Diagnostics.Process.Start(startInfo);
        }
    }
}

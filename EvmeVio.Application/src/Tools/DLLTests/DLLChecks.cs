/*
 * Tells whether a PDF viewer component is present in one of two ways: by looking for its DLL file
 * under the two Program Files roots, or by trying to load a named DLL through kernel32 and freeing
 * it straight away. The three test classes hold the same code. Each reports success as a non-zero
 * module handle, and none of them keeps state between calls.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using log4net;

namespace EvmeVio.Application.Tools.DLLTests {
    public class DLLChecks {
        /// <summary>
        /// Looks for the viewer DLL under Program Files first and then under Program Files (x86);
        /// the result depends only on the files being present.
        /// </summary>
        public static bool PDFArchitectDetected() {
            string pathToDll = Path.Combine(ApplicationHelperTools.ProgramFiles(), "PDF Architect 2");
            string fileToCheck = Path.Combine(pathToDll, "ax-pdf-viewer.dll");

            if (Directory.Exists(pathToDll) && File.Exists(fileToCheck))
                return true;
            else
            {
                // Reached only when the first root lacks the folder or the DLL; the same folder
                // and file names are then tried under the x86 root.
                pathToDll = Path.Combine(ApplicationHelperTools.ProgramFilesx86(), "PDF Architect 2");
                fileToCheck = Path.Combine(pathToDll, "ax-pdf-viewer.dll");

                if (Directory.Exists(pathToDll) && File.Exists(fileToCheck))
                    return true;
                else
                    return false;
            }
        }


    }
    class TestForPDFArchitectViewer
    {
        /// <summary>
        /// With no CharSet given, the name is marshalled as ANSI and the ANSI LoadLibrary export is
        /// used.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            // LoadLibrary is bound to the system library, so this call reports whether
            // the named DLL can be loaded.
            IntPtr result = LoadLibrary(DllName);
            // Each successful load is paired with one FreeLibrary, so the module's reference count
            // is left as it was. FreeLibrary's result is ignored.
            if (result != IntPtr.Zero)
                FreeLibrary(result);
            return (result != IntPtr.Zero);
        }
    }

    class TestForPDFArchitectPreview
    {
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            // A bare DLL name is resolved through the Windows DLL search order, so the result can
            // depend on the current directory and PATH.
            IntPtr result = LoadLibrary(DllName);
            if (result != IntPtr.Zero)
                FreeLibrary(result);
            return (result != IntPtr.Zero);
        }
    }

    class TestForPDFArchitectIEPreview
    {
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hLibModule);

        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            IntPtr result = LoadLibrary(DllName);
            if (result != IntPtr.Zero)
                FreeLibrary(result);
            return (result != IntPtr.Zero);
        }
    }
}

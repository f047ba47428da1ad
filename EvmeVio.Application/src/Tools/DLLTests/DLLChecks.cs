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
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(int hLibModule);

        [DllImport("kernel32.dll")]
        public static extern int LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            // LoadLibrary is bound to the system library, so this call reports whether
            // the named DLL can be loaded.
            int result = LoadLibrary(DllName);
            if (result > 0)
                FreeLibrary(result);
            return (result > 0);
        }
    }

    class TestForPDFArchitectPreview
    {
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(int hLibModule);

        [DllImport("kernel32.dll")]
        public static extern int LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            int result = LoadLibrary(DllName);
            if (result > 0)
                FreeLibrary(result);
            return (result > 0);
        }
    }

    class TestForPDFArchitectIEPreview
    {
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(int hLibModule);

        [DllImport("kernel32.dll")]
        public static extern int LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            int result = LoadLibrary(DllName);
            if (result > 0)
                FreeLibrary(result);
            return (result > 0);
        }
    }
}

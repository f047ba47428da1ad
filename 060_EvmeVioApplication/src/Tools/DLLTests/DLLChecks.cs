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
        [DllImport("AxPDFReader.dll")]
        public static extern bool FreeLibrary(int hLibModule);

        [DllImport("AxPDFReader.dll")]
        public static extern int LoadLibrary(String lpLibFileName);

        public bool IsDllRegistered(String DllName)
        {
            // LoadLibrary is bound to an entry point in the named DLL rather than the system
            // library, so this call throws if that DLL cannot be found.
            int result = LoadLibrary(DllName);
            if (result > 0)
                FreeLibrary(result);
            return (result > 0);
        }
    }

    class TestForPDFArchitectPreview
    {
        [DllImport("ax-pdf-viewer.dll")]
        public static extern bool FreeLibrary(int hLibModule);

        [DllImport("ax-pdf-viewer.dll")]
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
        [DllImport("ie-pdf-previewer.dll")]
        public static extern bool FreeLibrary(int hLibModule);

        [DllImport("ie-pdf-previewer.dll")]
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

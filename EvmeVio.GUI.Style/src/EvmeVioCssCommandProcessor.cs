/*
 * Serves a stylesheet to the built-in web server under the command EvmeVioCss. The sheet comes
 * from the embedded resource Css.evmevio.css, whose $$kind:value$$ placeholders are replaced with
 * colours, a font rule or application variables. CompileCss does this once and keeps the bytes in
 * a static stream shared by every request. CompileCssToString repeats the work on each call and
 * returns text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using EvmeVio.Application;
using EvmeVio.Application.Tools;
using EvmeVio.Application.Tools.WebServer;


namespace EvmeVio.GUI.Style {
    public class EvmeVioCssCommandProcessor: IHTTPCommandProcessor, IDisposable {
        /// <summary>
        /// Built on the first read of CompiledCss and never rebuilt, so later changes to style
        /// colours or the licence do not reach the served CSS.
        /// </summary>
        private static MemoryStream _compiledCss;

        internal static MemoryStream CompiledCss {
            get { return _compiledCss ?? (_compiledCss = CompileCss()); }
        }


        public string Command {
            get { return "EvmeVioCss"; }
        }

        public string ParameterDescription { get { return string.Empty; } }

        public void ProcessCommand(WebConnection con, string parameters) {
            var writer = HttpServer.CreateWriter(con);
            writer.WriteLine("HTTP/1.1 200 OK");
            writer.WriteLine("Content-type: text/css");
            // Length is the byte count of the UTF-8 body, including the newline WriteLine
            // appended, so the header matches what follows.
            writer.WriteLine("Content-length: " + CompiledCss.Length);
            writer.WriteLine();
            // The headers are flushed before raw bytes go to the same connection stream, which
            // keeps them ahead of the body.
            writer.Flush();

            // ToArray copies the whole buffer without touching the stream's position, so the
            // shared stream can be sent again for the next request.
            con.CurrentStream.Write(CompiledCss.ToArray(), 0, (int)CompiledCss.Length);
            con.CurrentStream.Flush();
        }

        public void Dispose() {}

        public static string CompileCssToString() {
            using (Stream stream = typeof(EvmeVioCssCommandProcessor).Assembly.GetManifestResourceStream(typeof(EvmeVioCssCommandProcessor), "Css.evmevio.css")) {
                if (stream != null) {
                    using (StreamReader reader = new StreamReader(stream)) {
                        return ProcessCssData(reader.ReadToEnd());
                    }
                }
                return string.Empty;
            }
        }

        private static MemoryStream CompileCss() {

            MemoryStream ms = new MemoryStream();
            using (Stream stream = typeof(EvmeVioCssCommandProcessor).Assembly.GetManifestResourceStream(typeof(EvmeVioCssCommandProcessor), "Css.evmevio.css")) {
                if (stream != null) {
                    using (StreamReader reader = new StreamReader(stream)) {
                        string data = ProcessCssData(reader.ReadToEnd());
                        // The writer is left undisposed because disposing it would close the
                        // MemoryStream being returned. A missing resource yields an empty stream
                        // and a Content-length of 0.
                        var writer = new StreamWriter(ms);
                        writer.WriteLine(data);
                        writer.Flush();
                    }
                }
            }
            ms.Flush();
            return ms;
        }

        private static string ProcessCssData(string input) {
            StringBuilder sb = new StringBuilder(input);
            int i;
            // Each pass finds the first $$, replaces every copy of that placeholder in the builder
            // and re-reads the text, ending once no $$ is left. Each opening $$ needs a matching
            // closing $$.
            for (; (i = input.IndexOf("$$", StringComparison.Ordinal)) != -1; input = sb.ToString())
            {
                int start = i + 2;
                string placeholder = input.Substring(start, input.IndexOf("$$", start, StringComparison.Ordinal) - start);
                string[] p = placeholder.Split(":".ToCharArray());
                switch (p[0].ToLower()) {
                    case "color":
                        string colorString = p[1];
                        Color color;
                        // Example: color:product_2 splits into color and product_2. The part after
                        // the underscore becomes ColorGraduations value 2, and the product colour
                        // for it is written in HTML form.
                        if (colorString.ToLower().StartsWith("product"))
                            color = EvmeVioStyle.GetProductColor((ColorGraduations) Int32.Parse(colorString.Split("_".ToCharArray())[1]));
                        else
                            color = EvmeVioStyle.GetColorByName(colorString);
                        sb.Replace("$$" + placeholder + "$$", ColorTranslator.ToHtml(color));
                        break;
                    case "alt-font":
                        // When ContentConfiguration.ContainsPPT is false the placeholder becomes
                        // empty text; otherwise it becomes a font-family and color declaration.
                        sb.Replace("$$" + placeholder + "$$", ContentConfiguration.ContainsPPT ? "font-family: '" + EvmeVioStyle.PPTText.FontFamily.Name + "'; color:"+ ColorTranslator.ToHtml(EvmeVioStyle.MainProductColor) + ";" : "");
                        break;

                    case "var":
                        // Unknown variable names still replace the placeholder, with a visible
                        // marker text, so the loop moves on.
                        string val = "VARIABLE NOT KNOWN: " + p[1];
                        switch (p[1].ToLower()) {
                            case "product-id":
                                // Without an application instance the product id falls back to
                                // reha.
                                val = EvmeVioApplication.Instance == null ? "reha" : EvmeVioApplication.Instance.UserManager.GetCurrentLicense().ProductIdentifier;
                                break;
                        }
                        sb.Replace("$$" + placeholder + "$$", val);
                        break;
                }
            }

            return sb.ToString();
        }
    }
}

/*
 * Turns XML data into PDF bytes in two stages: DoRenderProcess runs an XSLT stylesheet with
 * application extension objects to produce XSL-FO, and Render feeds that FO to the FOP driver.
 * Before each run, Render writes global FOP settings and a font list that RegisterFont builds from
 * the common configuration, fonts.xml and fonts.user.xml. Type initialization and I/O failures
 * show a message, launch the external repair tool through FixVjRedist and send the application a
 * quit signal. Every failure path returns null instead of a PDF. Subclasses add stylesheet
 * extensions through AddXslExtensions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Xsl;
using org.apache.fop.apps;
using org.apache.fop.configuration;
using org.apache.fop.image;

using EvmeVio.Application.DataObjects;
using EvmeVio.Application.Database;
using EvmeVio.Application.Globalization;

namespace EvmeVio.Application.Printing
{
    public abstract class PrintEngine
    {
        /// <summary>
        /// Returns true when resetting FOP's image cache and creating a Java byte stream both
        /// succeed, and false if either throws, so it works as a probe of whether the Java-side
        /// libraries load at all.
        /// </summary>
        public static bool Test()
        {
            try
            {
                FopImageFactory.resetCache();
                return new java.io.ByteArrayOutputStream() != null;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The Java streams take signed bytes, so each input byte is cast: values 128 to 255 become
        /// -128 to -1, and 200 becomes -56. The output is cast back the same way, which leaves the
        /// PDF bytes unchanged.
        /// </summary>
        protected static byte[] Render(byte[] fobytes)
        {
            // Set only by the two catches below that call for the repair tool; a non-null value
            // after the try starts the repair and quits the application.
            string vjRedistError = null;
            try
            {
                var fo = new sbyte[fobytes.Length];
                for (int i = 0; i < fo.Length; i++)
                {
                    fo[i] = (sbyte)fobytes[i];
                }

                var inputstream = new org.xml.sax.InputSource(new java.io.ByteArrayInputStream(fo));
                var output = new java.io.ByteArrayOutputStream();
                
                // These FOP settings are global and are rewritten on every call before the driver
                // is built. The base directory points at the application's own HTTP service on the
                // loopback address, using its current port.
                org.apache.fop.configuration.Configuration.put("baseDir", "http://127.0.0.1:" + EvmeVioApplication.Instance.HttpService.Port + "/\0");
                org.apache.fop.configuration.Configuration.put("source-resolution", "300");
                org.apache.fop.configuration.Configuration.put("strict-validation", "false");
                // Rebuilt on every render, so font definitions added since the last call are
                // included.
                RegisterFont();

                var driver = new Driver(inputstream, output);
                driver.setRenderer(Driver.RENDER_PDF);
                driver.run();
                // Clears FOP's image cache after each run, so the next document starts with no
                // cached images.
                FopImageFactory.resetCache();

                fo = output.toByteArray();
                var pdf = new byte[fo.Length];
                for (int i = 0; i < fo.Length; i++)
                {
                    pdf[i] = (byte)fo[i];
                }

                return pdf;
            }
            catch (TypeInitializationException e)
            {
                vjRedistError = e.ToString();
                MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + e.ToString());
            }
            catch (IOException e)
            {
                vjRedistError = e.ToString();
                MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + e.ToString());
            }
            catch (Exception e)
            {
                // For any other failure the error is shown and the FO input is saved to
                // error_fo.xml in the user folder for inspection. The method then returns null
                // without quitting.
                using(var sr = new StreamReader(new MemoryStream(fobytes)))
                {
                    MessageBox.Show(e.ToString());
                    using(var sw = new StreamWriter(ApplicationHelperTools.ProcessPath(Path.Combine("$USER_PATH", "error_fo.xml"))))
                    {
                        sw.Write(sr.ReadToEnd());
                        sw.Flush();
                    }
                }
            }

            // The application is told to quit after the message, whether or not the repair tool
            // could be started.
            if (vjRedistError != null)
            {
                if (!FixVjRedist())
                {
                    MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixFail + "\r\n" + vjRedistError);
                }
                else
                {
                    MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixOK);
                }

                EvmeVioApplication.SendQuitSignal();
            }

            return null;
        }

        /// <summary>
        /// Collects fonts in a fixed order into one Java vector: the common configuration first,
        /// then fonts.xml, then fonts.user.xml. The vector is stored as FOP's fonts setting,
        /// replacing the previous list. The font files of every source are looked up in the same
        /// printing/fonts folder.
        /// </summary>
        private static void RegisterFont()
        {
            string foldername = ApplicationHelperTools.ProcessPath(Path.Combine("$APPLICATION_PATH", "printing" + Path.DirectorySeparatorChar + "fonts"));
            var fontContainer = new java.util.Vector();
            if (EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.Fonts != null)
            {
                foreach(var family in EvmeVioApplication.Instance.Configuration.CommonConfig.PrintingConfig.Fonts)
                {
                    CreateFontData(family, foldername, fontContainer);
                }
            }

            var internalFonts = FontConfiguration.GetInternalFonts();
            if (internalFonts != null)
            {
                foreach (var family in internalFonts.Fonts)
                {
                    CreateFontData(family, foldername, fontContainer);
                }
            }
            
            var userFonts = FontConfiguration.GetUserFonts();
            if(userFonts != null)
            {
                foreach(var family in userFonts.Fonts)
                {
                    CreateFontData(family, foldername, fontContainer);
                }
            }
            
            org.apache.fop.configuration.Configuration.put("fonts", fontContainer);
        }

        /// <summary>
        /// Adds one FontInfo per definition, each with its own one-element triplet list of family
        /// name, weight and style. Families with no definitions add nothing. For a definition named
        /// Sans, the metrics file is &lt;path&gt;/Sans.ttf.xml and the font file is
        /// &lt;path&gt;/Sans.ttf.
        /// </summary>
        private static void CreateFontData(FontFamilyDefinition fontFamily, string path, java.util.Vector allFonts)
        {
            if (fontFamily.Definitions == null || fontFamily.Definitions.Length == 0) return;

            foreach (FontDefinition definition in fontFamily.Definitions)
            {
                var triplets = new java.util.Vector();
                triplets.add(new FontTriplet(fontFamily.Name, definition.Weight, definition.Style));
                var fontInfo = new FontInfo(definition.Name, Path.Combine(path, definition.Name + ".ttf.xml"), definition.Kerning, triplets, Path.Combine(path, definition.Name + ".ttf"));
                allFonts.add(fontInfo);
            }
        }

        /// <summary>
        /// The three built-in extension objects are registered first, then the subclass hook runs.
        /// The evmevio:user object is added last, and only when GetCurrentUser returns a user.
        /// </summary>
        private XsltArgumentList CreateTransformArguments(XslImageExtension imageExtension, int session)
        {
            var agrs = new XsltArgumentList();
            agrs.AddExtensionObject("evmevio:images", imageExtension);
            agrs.AddExtensionObject("evmevio:services", new XslServiceExtension());
            agrs.AddExtensionObject("evmevio:tools", new XslToolExtension());

            AddXslExtensions(agrs, imageExtension, session);

            var user = EvmeVioApplication.Instance.UserManager.GetCurrentUser();
            if (user != null)
            {
                agrs.AddExtensionObject("evmevio:user", new XslUserExtension(user, EvmeVioApplication.Instance.UserManager.GetCurrentLicense()));
            }

            return agrs;
        }

        /// <summary>
        /// Empty by default. Overrides may add further extension objects, but must use namespace
        /// URIs other than the evmevio ones, because XsltArgumentList throws when a namespace is
        /// registered twice. The session argument is the id of the DatabaseSession open during the
        /// transform.
        /// </summary>
        protected virtual void AddXslExtensions(XsltArgumentList arguments, XslImageExtension imageExtension, int session)
        {
        }

        /// <summary>
        /// Transforms xml into FO in memory and renders it with Render, returning the PDF bytes, or
        /// null if the transform or the rendering fails. The image extension built from images is
        /// disposed when the method returns, so it is only usable during this call.
        /// </summary>
        protected byte[] DoRenderProcess(string xml, Dictionary<string, Image> images, XslCompiledTransform transform)
        {
            using (var imageExtension = new XslImageExtension(images))
            {
                using (var ms = new MemoryStream())
                {
                    using (var sr = new StringReader(xml))
                    {
                        var sw = new StreamWriter(ms, System.Text.Encoding.GetEncoding("utf-8"));
                        // The declaration is written by hand ahead of the transform output and
                        // names utf-8, matching the writer's encoding.
                        sw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?>");
                        var xtw = new XmlTextWriter(sw) { Formatting = Formatting.Indented };
                        try
                        {
                            // The database session stays open for the whole transform, so the
                            // extension objects can use its id, and it is closed before rendering
                            // starts.
                            using (var session = new DatabaseSession())
                            {
                                var agrs = CreateTransformArguments(imageExtension, session.SessionId);
                                transform.Transform(new XmlTextReader(sr), agrs, xtw);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is shown only while the application exists and a user is
                            // current; otherwise the failure passes without a message and null is
                            // returned.
                            if (EvmeVioApplication.Instance != null && EvmeVioApplication.Instance.UserManager.GetCurrentUser() != null)
                            {
                                MessageBox.Show(ex.ToString());
                            }

                            return null;
                        }
                    }

                    ms.Seek(0, SeekOrigin.Begin);
                    byte[] pdf = null;
                    string vjRedistError = null;
                    try
                    {
                        // These catches mirror Render's own handling and list java.io.IOException
                        // alongside System.IO.IOException.
                        pdf = Render(ms.ToArray());
                    }
                    catch (TypeInitializationException e)
                    {
                        vjRedistError = e.ToString();
                        MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + e.ToString());
                    }
                    catch (java.io.IOException e)
                    {
                        vjRedistError = e.ToString();
                        MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + e.ToString());
                    }
                    catch (IOException e)
                    {
                        vjRedistError = e.ToString();
                        MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixNeeded + "\r\n\r\n\r\n" + e.ToString());
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.ToString());
                    }

                    if (vjRedistError != null)
                    {
                        if(!FixVjRedist())
                        {
                            MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixFail + "\r\n" + vjRedistError);
                        }
                        else
                        {
                            MessageBox.Show(Localization.Application.PrintEngine_VJRedistFixOK);
                        }

                        EvmeVioApplication.SendQuitSignal();
                    }

                    // Forces a full garbage collection before returning, whether or not rendering
                    // succeeded.
                    GC.Collect();
                    return pdf;
                }
            }
        }

        /// <summary>
        /// Starts EvmeVio.Installation.FixEnvironment.exe from the executing assembly's folder with
        /// a /vjredist argument naming that folder, without waiting for it to finish. Returns true
        /// once the process is launched, which says nothing about whether the repair worked, and
        /// false if the executable is absent. For example, an assembly in C:\App gives the argument
        /// /vjredist="C:\App".
        /// </summary>
        public static bool FixVjRedist()
        {
            var fileName = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var args = "/vjredist=\"" + fileName + "\"";

            fileName = Path.Combine(fileName + Path.DirectorySeparatorChar, "EvmeVio.Installation.FixEnvironment.exe");

            if (File.Exists(fileName))
            {
                System.Diagnostics.Process.Start(fileName, args);
                return true;
            }

            return false;
        }
    }
}

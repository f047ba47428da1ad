using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using EvmeVio.Tests.Workout;
using Xunit;

namespace EvmeVio.Tests.Installation
{
    // The configuration import form (EvmeVio.Installation.DataImport) on an evmevio 1.x installation folder made here.
    public class ConfigurationImportTests
    {
        /// <summary>
        /// Compared byte for byte with the imported copy below.
        /// </summary>
        private static readonly byte[] Picture = System.Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");

        [Fact]
        public void ImportTakesOverTheOldInstallation()
        {
            using (var run = new ImportRun())
            {
                // Blutdruck is listed twice and Ruhepuls is inactive; the expected template keeps
                // one Blutdruck and Ruhepuls:False.
                run.Old(@"Configuration/system/customModuleActivation.xml",
                    "<moduleActivation><module id=\"Blutdruck\"/><module id=\"Ruhepuls\" active=\"false\"/><module id=\"Blutdruck\"/></moduleActivation>");
                run.Old(@"Configuration/templates/Ruecken.xml", "<template><group><module id=\"BackCheck\"/></group></template>");
                // The "_" prefix keeps this file out of the template list.
                run.Old(@"Configuration/templates/_intern.xml", "<template><module id=\"Intern\"/></template>");
                run.Old(@"Configuration/modules/DynamischeAnamnese.xml", "<fragebogen name=\"Sozial\"><frage id=\"q1\">Rauchen Sie?</frage></fragebogen>");
                run.Old(@"Configuration/modules/Ernaehrungsanamnese.xml", "<fragebogen><frage id=\"e1\">Essen Sie Obst?</frage></fragebogen>");
                run.Old(@"Configuration/system/workout.xml", "<workout><exercise id=\"ex1\" name=\"Kniebeuge\" level=\"2\" nr=\"17\" active=\"false\"/></workout>");
                run.Old(@"userpool/User.xml", "<userpool><exercise id=\"u1\" name=\"Eigene Übung\" level=\"1\"><description>meine</description></exercise></userpool>");
                run.OldBytes(@"userpool/User/u1.png", Picture);
                // A picture an earlier import left in the target is replaced.
                Directory.CreateDirectory(run.New("configuration/userpool/images"));
                // The "earlier" content must be overwritten by the imported picture.
                File.WriteAllText(run.New("configuration/userpool/images/u1.png"), "earlier");
                run.Old("license.lic", "licence");
                using (var logo = new Bitmap(100, 40))
                using (var bytes = new MemoryStream())
                {
                    logo.Save(bytes, System.Drawing.Imaging.ImageFormat.Bmp);
                    // The test later expects Userlogo.bmp at the top of the new folder and at a
                    // size other than this 100x40 source.
                    run.OldBytes("ressources/Userlogo.bmp", bytes.ToArray());
                }

                var program = ImportedItems.CreateDomain();
                // The import reports trouble in the returned log text, which is why the log is
                // searched rather than an exception expected.
                string log = program.Import(run.OldFolder);

                Assert.DoesNotContain("Exception", log);
                // Check templates as the program lists them; the 1.x system activation gets a fixed
                // name, a repeated module is dropped, "_" templates are not templates.
                Assert.Equal(new[] { "evmevio V1x Standardvorlage Blutdruck:True,Ruhepuls:False", "Ruecken BackCheck:True" },
                    program.CheckTemplates(Path.Combine(run.OldFolder, "program")));
                WorkoutRun.UnloadDomains(); // closes the program's database before the run puts the shipped files back

                // The 1.x userpool entry must reappear in the ExerciseSet layout with its name
                // unchanged.
                Assert.Equal("Eigene Übung", Xml(run.New("configuration/userpool/userpool.xml"), "/ExerciseSet/Exercises/Exercise[@id='u1']/@name"));
                Assert.Equal(Picture, File.ReadAllBytes(run.New("configuration/userpool/images/u1.png")));
                Assert.Equal("licence", File.ReadAllText(run.New("license.lic")));
                using (var logo = Image.FromFile(run.New("Userlogo.bmp")))
                    Assert.Equal(new Size(2147, 945), logo.Size);
            }
        }

        [Fact]
        public void ImportedQuestionnairesAndExerciseSettingsReachTheModulesAndTheWorkout()
        {
            // A fresh folder the module checks read from; removed in finally even when an
            // assertion fails.
            string data = Path.Combine(Path.GetTempPath(), "evmevio-import-" + System.Guid.NewGuid().ToString("N"));
            try
            {
                using (var run = new ImportRun())
                {
                    run.Old(@"Configuration/modules/DynamischeAnamnese.xml", "<fragebogen name=\"Sozial 1.x\"><frage id=\"q1\">Rauchen Sie?</frage></fragebogen>");
                    run.Old(@"Configuration/modules/Ernaehrungsanamnese.xml", "<fragebogen name=\"Ernährung 1.x\"><frage id=\"e1\">Essen Sie Obst?</frage></fragebogen>");
                    run.Old(@"Configuration/system/workout.xml", "<workout><exercise id=\"ex-squat\" name=\"Kniebeuge tief\" level=\"2\" nr=\"17\"/></workout>");
                    ImportRun.RunForm(run.OldFolder);

                    // The questionnaire modules show the imported catalogue first, beside their own.
                    Assert.Equal(new[] { "Sozial 1.x", "Sozialanamnese", "Sozial 1.x" },
                        ImportedItems.CreateDomain().Catalogues(Path.Combine(data, "social"), "SozialAnamnese"));
                    Assert.Equal(new[] { "Ernährung 1.x", "Lebensstil", "Ernährung 1.x" },
                        ImportedItems.CreateDomain().Catalogues(Path.Combine(data, "lifestyle"), "ErnaehrungsAnamnese"));
                    // Expected as the exercise name followed by its 1.x nr.
                    Assert.Equal("Kniebeuge tief 17", ImportedItems.CreateDomain().Exercise(Path.Combine(data, "workout"), "ex-squat"));
                    WorkoutRun.UnloadDomains(); // closes the exercise database before the run puts the shipped files back
                }
            }
            finally
            {
                if (Directory.Exists(data))
                    Directory.Delete(data, true);
            }
        }

        [Fact]
        public void ImportedQuestionnaireReplacesTheEarlierImportAndBecomesTheOnlyDefault()
        {
            using (var run = new ImportRun())
            {
                string target = run.New("configuration/modules/de/AnamnesisTemplates.xml");
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                // An earlier import with the same id and a Standard template marked as default.
                File.WriteAllText(target, "<templates><template id=\"standard\" name=\"Standard\" default=\"true\"/>" +
                    "<template id=\"myImportedTemplate\" name=\"alt\"><question id=\"old\"/></template></templates>");
                run.Old(@"Configuration/modules/DynamischeAnamnese.xml", "<fragebogen name=\"Neu\"><frage id=\"q1\">Rauchen Sie?</frage></fragebogen>");

                ImportRun.RunForm(run.OldFolder);

                var doc = new XmlDocument();
                doc.Load(target);
                // Standard loses its default; exactly one myImportedTemplate remains, marked
                // default and holding the new question.
                Assert.Equal("false", doc.SelectSingleNode("/templates/template[@id='standard']/@default").Value);
                var imported = doc.SelectNodes("/templates/template[@id='myImportedTemplate']");
                Assert.Equal(1, imported.Count);
                Assert.Equal("true", imported[0].Attributes["default"].Value);
                Assert.Equal("q1", imported[0].SelectSingleNode("question/@id").Value);
            }
        }

        [Fact]
        public void AbsentFolderIsRefusedAndMissingFilesAreReported()
        {
            using (var run = new ImportRun())
            {
                // A folder that does not exist gives null, not a log.
                Assert.Null(ImportRun.RunForm(Path.Combine(run.OldFolder, "absent")));

                string log = ImportRun.RunForm(run.OldFolder);

                // Each step reports its missing file and the import goes on to the end.
                Assert.Contains("DynamischeAnamnese.xml existiert nicht", log);
                Assert.Contains("workout.xml existiert nicht", log);
                Assert.Contains("User.xml existiert nicht", log);
                // Missing files are only reported, but the missing licence is an error, and no
                // license.lic is written.
                Assert.Contains("FEHLER: Lizenzdatei nicht gefunden", log);
                Assert.False(File.Exists(run.New("license.lic")));
            }
        }

        [Fact]
        public void OnlyTheChosenStepsAreImported()
        {
            using (var run = new ImportRun())
            {
                run.Old(@"Configuration/templates/Ruecken.xml", "<template><module id=\"BackCheck\"/></template>");
                run.Old(@"Configuration/modules/DynamischeAnamnese.xml", "<fragebogen><frage id=\"q1\">Rauchen Sie?</frage></fragebogen>");
                run.Old(@"Configuration/system/workout.xml", "<workout><exercise id=\"ex1\" active=\"false\"/></workout>");

                // The named check boxes are the steps left out: no templates and no social
                // questionnaire, while the workout step still writes its overrides.
                string log = ImportRun.RunForm(run.OldFolder, "_cbImportTemplates", "_cbSozialanamnese");

                Assert.DoesNotContain("Checkvorlagen", log);
                Assert.Empty(Directory.GetFiles(run.New("configuration"), "*.template.xml", SearchOption.AllDirectories));
                Assert.Null(Xml(run.New("configuration/modules/de/AnamnesisTemplates.xml"), "//template[@id='myImportedTemplate']"));
                Assert.True(File.Exists(run.New("configuration/workout/system/exerciseOverrides.xml")));
            }
        }

        private static string Xml(string file, string xpath)
        {
            var doc = new XmlDocument();
            doc.Load(file);
            var node = doc.SelectSingleNode(xpath);
            // An attribute gives its value, an element its inner text; no match gives null.
            return node == null ? null : (node is XmlAttribute ? node.Value : node.InnerText);
        }
    }
}

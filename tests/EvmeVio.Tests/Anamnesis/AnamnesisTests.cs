/*
 * Runs each questionnaire case through a fresh AnamnesisRun made by DesktopStart.CreateDomain and
 * checks what it returns: schema errors, the stored answer string, the shown string and, where one
 * is asked for, a service value. Each run gets the test instance's temporary data folder, and
 * Dispose removes that folder afterwards. xUnit builds a new instance for every test, so no two
 * tests share a folder. The stored strings list one entry per question, joined by '|', each in the
 * form question=answer:points.
 */
using System;
using System.IO;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.Anamnesis
{
    /// <summary>
    /// The questionnaires through the module as the program loads it: the kinds of answer, an answer left open,
    /// a count handed to another module, the settings page's catalogue export and the statistics groups.
    /// </summary>
    public class AnamnesisTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID per instance keeps the folder unique, so data from one test cannot leak
        /// into another.
        /// </summary>
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-anamnesis-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            // A DirectoryNotFoundException is an IOException, so tests that never create the
            // folder end quietly here; other exception types still propagate.
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        private static AnamnesisRun Run()
        {
            // Each call makes a new AnamnesisRun, so no questionnaire state is carried from one
            // case to the next.
            return DesktopStart.CreateDomain<AnamnesisRun>();
        }

        /// <summary>A free text, a yes/no and a scored choice.</summary>
        [Fact]
        public void QuestionnaireIsAnsweredSavedAndShown()
        {
            // The answers go to the questions in order: "t:" marks a free text, "yes" a yes/no and
            // "2" a choice, which is stored with its id and 2 points.
            var social = Run().Answer(_dataFolder, "SozialAnamnese", new[] { "t:Lehrerin", "yes", "2" });

            Assert.Empty(social.SchemaErrors);
            Assert.Equal("SozialAnamnese.q1=Lehrerin:0|SozialAnamnese.q2=yes:0|SozialAnamnese.q3=SozialAnamnese.q3.oft:2", social.Stored);
            // Shown must equal Stored, so what was saved reads back unchanged.
            Assert.Equal(social.Stored, social.Shown);
        }

        [Fact]
        public void RiskFactorQuestionnaireIsScoredSavedAndShown()
        {
            // The fifth answer is an empty string, which leaves that question open.
            var result = Run().Answer(_dataFolder, "Risikofaktoren", new[] { "1", "1", "1", "0", "", "0" });

            Assert.Empty(result.SchemaErrors);
            // The cholesterol left open counts as unknown: 2 points.
            Assert.Equal("Risikofaktoren.q1=bewegung2:4|Risikofaktoren.q2=raucher2§:1|Risikofaktoren.q3=vorbelastung2:1|Risikofaktoren.q4=diabetes1:0"
                         + "|Risikofaktoren.q5=:2|Risikofaktoren.q6=frauen1:0", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
        }

        [Fact]
        public void SmokerCountTypedAfterChoosingTheCountAnswerGivesItsPoints()
        {
            // Only two answers are given: "2:25" chooses the count answer and types 25 with it.
            var result = Run().Answer(_dataFolder, "Risikofaktoren", new[] { "1", "2:25" });

            Assert.Empty(result.SchemaErrors);
            // 21 to 30 cigarettes a day: 9 points.
            Assert.Contains("|Risikofaktoren.q2=raucher3§25:9|", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
        }

        [Fact]
        public void AerolutionQuestionnaireGivesTheStepTestTheCountOfYesAnswers()
        {
            // The fourth argument names the service whose value is returned in Service; "yn:"
            // carries one digit per sub-question.
            var result = Run().Answer(_dataFolder, "AerolutionFragebogen", new[] { "yn:00100010" }, "AerolutionFragebogen.points");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("AerolutionFragebogen.q1=AerolutionFragebogen.a1§0;AerolutionFragebogen.a2§0;AerolutionFragebogen.a3§1;AerolutionFragebogen.a4§0;AerolutionFragebogen.a5§0;AerolutionFragebogen.a6§0;AerolutionFragebogen.a7§1;AerolutionFragebogen.a8§0;:0", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
            Assert.Equal("6", result.Service);
        }

        [Fact]
        public void ExportOverAnExistingFileReplacesItWhenConfirmed()
        {
            Directory.CreateDirectory(_dataFolder);
            string file = Path.Combine(_dataFolder, "export.anamneseTemplates");
            // The file is written beforehand so the export must replace an existing file.
            File.WriteAllText(file, "alt");

            Assert.Contains("SozialAnamnese.default", Run().ExportOverExistingFile(_dataFolder, "SozialAnamnese", file));
        }

        /// <summary>A stored catalogue with a question of a display type not installed here.</summary>
        [Fact]
        public void StatisticsGroupsStayWhenAQuestionTypeIsMissing()
        {
            // {0} fills the question id, text and statistics id, and {1} fills the display type.
            const string question = "<question id=\"{0}\"><text>{0}</text><display>{1}</display><statiscticsId>{0}</statiscticsId>"
                                    + "<statisticsEnabled>true</statisticsEnabled><definitions><answers><answer id=\"{0}.ja\" value=\"1\">ja</answer></answers></definitions></question>";
            string catalogue = "<templates default=\"eigen\"><template id=\"eigen\" name=\"Eigen\">"
                               + string.Format(question, "sport", "EvmeVio.Modules.Anamnesis.CommonAnamnesis.Questions.SingleSelectionQuestion, EvmeVio.Modules.Anamnesis")
                               + string.Format(question, "puls", "EvmeVio.Modules.Puls.PulsQuestion, EvmeVio.Modules.Puls") + "</template></templates>";

            // Only "sport" is expected, the question whose display type resolves.
            Assert.Equal("sport", Run().StatisticsGroups(_dataFolder, "SozialAnamnese", catalogue));
        }
    }
}

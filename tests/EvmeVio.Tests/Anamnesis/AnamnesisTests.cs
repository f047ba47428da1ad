using System;
using System.IO;
using System.Linq;
using EvmeVio.Tests.DesktopCore;
using Xunit;

namespace EvmeVio.Tests.Anamnesis
{
    /// <summary>
    /// One test per questionnaire job, through the module as the program loads it.
    /// </summary>
    public class AnamnesisTests : IDisposable
    {
        private readonly string _dataFolder = Path.Combine(Path.GetTempPath(), "evmevio-anamnesis-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            try { Directory.Delete(_dataFolder, true); } catch (IOException) { }
        }

        private static AnamnesisRun Run()
        {
            return DesktopStart.CreateDomain<AnamnesisRun>();
        }

        [Fact]
        public void StressQuestionnaireIsAnsweredScoredSavedAndShown()
        {
            var result = Run().Answer(_dataFolder, "Stressanamnese", new[] { "2", "3", "0" });

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("Stressanamnese.q1=Stressanamnese.q1.oft:2|Stressanamnese.q2=Stressanamnese.q2.immer:3|Stressanamnese.q3=Stressanamnese.q3.nie:0", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
        }

        [Fact]
        public void MedicalLifestyleAndSocialQuestionnairesAreAnsweredSavedAndShown()
        {
            var medical = Run().Answer(Path.Combine(_dataFolder, "medical"), "MedicalAnamnesis", new[] { "yes", "no", "t:Pollen" });
            var lifestyle = Run().Answer(Path.Combine(_dataFolder, "lifestyle"), "ErnaehrungsAnamnese", new[] { "3", "1", "no" });
            var social = Run().Answer(Path.Combine(_dataFolder, "social"), "SozialAnamnese", new[] { "t:Lehrerin", "yes", "2" });

            Assert.Empty(medical.SchemaErrors.Concat(lifestyle.SchemaErrors).Concat(social.SchemaErrors));
            Assert.Equal("MedicalAnamnesis.q1=yes:0|MedicalAnamnesis.q2=no:0|MedicalAnamnesis.q3=Pollen:0", medical.Stored);
            Assert.Equal("ErnaehrungsAnamnese.q1=ErnaehrungsAnamnese.q1.immer:3|ErnaehrungsAnamnese.q2=ErnaehrungsAnamnese.q2.selten:1|ErnaehrungsAnamnese.q3=no:0", lifestyle.Stored);
            Assert.Equal("SozialAnamnese.q1=Lehrerin:0|SozialAnamnese.q2=yes:0|SozialAnamnese.q3=SozialAnamnese.q3.oft:2", social.Stored);
            Assert.Equal(medical.Stored + "#" + lifestyle.Stored + "#" + social.Stored, medical.Shown + "#" + lifestyle.Shown + "#" + social.Shown);
        }

        [Fact]
        public void DiabetesRiskTestIsScoredByItsAnswerPoints()
        {
            var result = Run().Answer(_dataFolder, "DeutscherDiabetesRisikoTest", new[] { "1", "1", "1", "1", "1", "1", "1", "1" });

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("DeutscherDiabetesRisikoTest.q1=bewegung2:0|DeutscherDiabetesRisikoTest.q2=bluthochdruck2:5|DeutscherDiabetesRisikoTest.q3=vollkornverzehr2:4"
                         + "|DeutscherDiabetesRisikoTest.q4=fleischkonsum2:1|DeutscherDiabetesRisikoTest.q5=kaffee2:2|DeutscherDiabetesRisikoTest.q6=rauchen2:1"
                         + "|DeutscherDiabetesRisikoTest.q7=diabeteseltern2:6|DeutscherDiabetesRisikoTest.q8=diabetesgeschwister2:6", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
        }

        [Fact]
        public void RiskFactorQuestionnaireIsScoredSavedAndShown()
        {
            var result = Run().Answer(_dataFolder, "Risikofaktoren", new[] { "1", "1", "1", "0", "", "0" });

            Assert.Empty(result.SchemaErrors);
            // The cholesterol left open counts as unknown: 2 points.
            Assert.Equal("Risikofaktoren.q1=bewegung2:4|Risikofaktoren.q2=raucher2§:1|Risikofaktoren.q3=vorbelastung2:1|Risikofaktoren.q4=diabetes1:0"
                         + "|Risikofaktoren.q5=:2|Risikofaktoren.q6=frauen1:0", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
        }

        [Fact]
        public void WorkAbilityIndexQuestionnaireIsScoredSavedAndShown()
        {
            var result = Run().Answer(_dataFolder, "WAIAnamnese", new[] { "0", "", "1", "1", "", "", "1", "0", "1", "1", "1" });

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("WAIAnamnese.q1=taetigkeit1:1|WAIAnamnese.q2=0:0|WAIAnamnese.q3=arbeitsanforderungenPhysisch2:4|WAIAnamnese.q4=arbeitsanforderungenPsychisch2:4"
                         + "|WAIAnamnese.q5=" + string.Concat(Enumerable.Range(1, 14).Select(i => "krankheiten" + i + "§-1;")) + ":0|WAIAnamnese.q6=:0"
                         + "|WAIAnamnese.q7=krankenstand2:4|WAIAnamnese.q8=arbeitsfaehigkeitInZweiJahren1:1|WAIAnamnese.q9=psychischeLeistungsreservenFreude2:3"
                         + "|WAIAnamnese.q10=psychischeLeistungsreservenAktivitaet2:3|WAIAnamnese.q11=psychischeLeistungsreservenZukunft2:3", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
        }

        [Fact]
        public void AerolutionQuestionnaireGivesTheStepTestTheCountOfYesAnswers()
        {
            var result = Run().Answer(_dataFolder, "AerolutionFragebogen", new[] { "yn:00100010" }, "AerolutionFragebogen.points");

            Assert.Empty(result.SchemaErrors);
            Assert.Equal("AerolutionFragebogen.q1=AerolutionFragebogen.a1§0;AerolutionFragebogen.a2§0;AerolutionFragebogen.a3§1;AerolutionFragebogen.a4§0;AerolutionFragebogen.a5§0;AerolutionFragebogen.a6§0;AerolutionFragebogen.a7§1;AerolutionFragebogen.a8§0;:0", result.Stored);
            Assert.Equal(result.Stored, result.Shown);
            Assert.Equal("6", result.Service);
        }
    }
}

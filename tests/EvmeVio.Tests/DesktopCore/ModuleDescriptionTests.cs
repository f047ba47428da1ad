using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using EvmeVio.Application.Modules;
using Xunit;

namespace EvmeVio.Tests.DesktopCore
{
    // Module description files are read as ModuleFactory reads them: validated against the
    // Module.xsd embedded in EvmeVio.Application while being deserialized.
    public class ModuleDescriptionTests
    {
        /// <summary>
        /// Deserializes while validating. Schema messages are added to schemaErrors rather than
        /// thrown, so a file that breaks the schema still returns and the caller counts the
        /// messages.
        /// </summary>
        private static ModuleDescriptionFile Read(string xml, List<string> schemaErrors)
        {
            var settings = new XmlReaderSettings { ValidationType = ValidationType.Schema };
            // The schema is read during Schemas.Add, so the resource stream can be closed right
            // after.
            using (var schema = typeof(ModuleManagerConfiguration).Assembly.GetManifestResourceStream("EvmeVio.Application.Modules.Module.xsd"))
                settings.Schemas.Add(null, new XmlTextReader(schema));
            // With a handler attached, validation errors come here instead of being thrown.
            settings.ValidationEventHandler += (s, e) => schemaErrors.Add(e.Message);
            using (var reader = XmlReader.Create(new StringReader(xml), settings))
                return (ModuleDescriptionFile)new XmlSerializer(typeof(ModuleDescriptionFile)).Deserialize(reader);
        }

        [Fact]
        public void DescriptionFileIsReadAndOneBreakingTheSchemaIsReported()
        {
            var errors = new List<string>();
            var file = Read(
                "<module id=\"Grundumsatz\"><factory type=\"EvmeVio.Modules.X.Module, EvmeVio.Modules.X\">" +
                "<dataObjectType>EvmeVio.Modules.X.Data, EvmeVio.Modules.X</dataObjectType></factory>" +
                "<info userDefined=\"false\"><author>a</author><changed>2020-01-01</changed><displayName>Grundumsatz</displayName><version>1.0</version></info>" +
                "<configuration><anything value=\"1\" /></configuration></module>", errors);

            Assert.Empty(errors);
            Assert.Equal("Grundumsatz", file.Id);
            Assert.Equal("EvmeVio.Modules.X.Module, EvmeVio.Modules.X", file.Factory.Type);
            Assert.Equal("Grundumsatz", file.Info.DisplayName);

            // No factory element, and an element the info block does not know.
            Read("<module id=\"Broken\"><info><displayName>x</displayName><colour>red</colour></info></module>", errors);
            // The list is shared with the first read, which added nothing, so both messages come
            // from the broken file.
            Assert.Equal(2, errors.Count);
        }

        [Fact]
        public void UserModuleChartAxisKeepsItsParameterWhenSavedAndLoaded()
        {
            // Only the axis parameter is set. Everything else stays null and must not stop the
            // save.
            var saved = new UserDefinedModulesConfiguration { ModuleFiles = new[] { new ModuleDescriptionFile { Id = "Eigen",
                StatisticsProvider = new[] { new ModuleDescriptionStatisticsConfig { Axes = new[] { new Axis { Parameter = "numericaxis" } } } } } } };

            // A full round trip through XML, as the user modules are stored.
            var loaded = UserDefinedModulesConfiguration.FromXml(saved.ToXml());

            Assert.Equal("numericaxis", loaded.ModuleFiles[0].StatisticsProvider[0].Axes[0].Parameter);
        }
    }
}

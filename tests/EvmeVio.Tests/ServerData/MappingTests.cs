using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using EvmeVio.ApplicationFramework.Automapper;
using EvmeVio.BL.Dtos;
using EvmeVio.Dtos.BackOffice;
using EvmeVio.Dtos.Cms;
using EvmeVio.Entities.BackOffice;
using EvmeVio.Entities.Cms;
using EvmeVio.Entities.Mappings.Automapper.CMS;
using Xunit;

namespace EvmeVio.Tests.ServerData
{
    public class MappingTests
    {
        private readonly AutomapperDtoEntityMapper _mapper = new AutomapperDtoEntityMapper();

        /// <summary>
        /// Runs once for every test, because xUnit makes a new instance per test.
        /// </summary>
        public MappingTests()
        {
            // The mapper looks for custom maps among the loaded assemblies and keeps every map it
            // builds, so their assembly is loaded before the first mapping.
            _ = typeof(AeMuscleToJointMapping).Assembly;
        }

        [Fact]
        public void EveryDtoMapsToItsEntityAndBack()
        {
            // Every concrete MCDto is paired with the entity named "MC" plus its name, e.g.
            // Invoice with MCInvoice. DTOs without such an entity are skipped.
            var dtoTypes = typeof(Invoice).Assembly.GetTypes().Where(t => typeof(MCDto).IsAssignableFrom(t) && !t.IsAbstract);
            var entities = typeof(MCInvoice).Assembly.GetTypes();
            var pairs = dtoTypes.Select(d => new { Dto = d, Entity = entities.FirstOrDefault(e => e.Name == "MC" + d.Name) })
                .Where(p => p.Entity != null).ToList();

            // The two Map overloads are told apart by the name of their first parameter's type,
            // "Dto" or "Entity". Renaming that type parameter breaks the lookup.
            var toEntity = typeof(AutomapperDtoEntityMapper).GetMethods().Single(m => m.Name == "Map" && m.GetParameters()[0].ParameterType.Name == "Dto");
            var toDto = typeof(AutomapperDtoEntityMapper).GetMethods().Single(m => m.Name == "Map" && m.GetParameters()[0].ParameterType.Name == "Entity");
            foreach (var pair in pairs)
            {
                // Each DTO comes from its parameterless constructor, so only default values are
                // mapped.
                var entity = toEntity.MakeGenericMethod(pair.Entity).Invoke(_mapper, new[] { Activator.CreateInstance(pair.Dto) });
                Assert.IsType(pair.Dto, toDto.MakeGenericMethod(pair.Dto).Invoke(_mapper, new[] { entity }));
            }

            // Pins the number of pairs, so a DTO or entity dropping out of the name match is
            // noticed.
            Assert.Equal(50, pairs.Count);
        }

        [Fact]
        public void CustomMapsTurnTextListsIntoArraysAndBack()
        {
            var culture = Thread.CurrentThread.CurrentCulture;
            // de-DE writes decimals with a comma. The checks below show that number lists keep "."
            // regardless: 0.07 becomes "0.07".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // Spaces around the numbers are accepted: "3, 7,12" gives 3, 7 and 12. The reverse
                // map writes them back without spaces.
                var joints = _mapper.Map<AeMuscleToJoint>(new MCAeMuscleToJoint { RelatedJoints = "3, 7,12" });
                Assert.Equal(new[] { 3, 7, 12 }, joints.RelatedJoints);
                Assert.Equal("3,7,12", _mapper.Map<MCAeMuscleToJoint>(joints).RelatedJoints);
                // Text with only whitespace gives an empty array, not null.
                Assert.Equal(new int[0], _mapper.Map<AeMuscleToJoint>(new MCAeMuscleToJoint { RelatedJoints = " " }).RelatedJoints);

                // The flag carries over although the DTO and the entity name it differently.
                var configuration = _mapper.Map<MCInvoiceConfiguration>(new InvoiceConfiguration { TaxRates = new[] { 0.07, 7.5 }, TeamGroupEditabtle = true });
                Assert.Equal("0.07,7.5", configuration.TaxRates);
                Assert.True(configuration.TeamGroupEditable);
                var back = _mapper.Map<InvoiceConfiguration>(configuration);
                Assert.Equal(new[] { 0.07, 7.5 }, back.TaxRates);
                Assert.True(back.TeamGroupEditabtle);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void MergeKeepsTheStoredValueWhereTheNewValueIsNull()
        {
            var stored = new MCInvoice { InvoiceNo = "R-1", IntroText = "Hallo" };
            var incoming = new MCInvoice { InvoiceNo = "R-2", IntroText = null };

            // The merge writes into the stored instance and returns it. A null incoming value
            // leaves the stored one untouched.
            var merged = new AutomapperEntityMerger().MergeEntities<MCInvoice, int>(stored, incoming);

            Assert.Same(stored, merged);
            Assert.Equal(new[] { "R-2", "Hallo" }, new[] { merged.InvoiceNo, merged.IntroText });
        }
    }
}

using PrideVo.EvmeVio.Vorerkrankungen.Data;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Ailments;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Lists;
using PrideVo.EvmeVio.Vorerkrankungen.Data.Relations;
using Xunit;

namespace EvmeVio.Tests.Leaves
{
    public class VorerkrankungenDataTests
    {
        /// <summary>
        /// An ailment database with one OP location related to one OP ailment goes through the
        /// XML form, encrypted and packed as an assembly resource, and back; its lists, relations
        /// and ailment index answer as before.
        /// </summary>
        [Fact]
        public void AilmentDatabaseSurvivesEncryptedResourceRoundTrip()
        {
            var data = DataStructure.CreateNew();
            data.BaseLists.Add(new NamedListObject(7, "Articulatio genus", "Knie"), ListEditMode.OPLocation);
            data.Ailments.AddAilment(new OPAilment { Id = 3, Name = "Knie-TEP", ICD10 = "Z96.6" }, AilmentType.Op);
            var relation = new BaseRelation { Id = 7 };
            relation.AddRelation(3);
            data.Relations.GetCollection(ListEditMode.OPLocation, ListEditMode.OPAilment).Add(relation);

            byte[] resource = DataCryptography.SerializeRessource(DataCryptography.Encrypt(data.ToXml(), DataCryptography.PASSWORD));
            string xml = DataCryptography.Decrypt(DataCryptography.DeserializeRessource(resource), DataCryptography.PASSWORD);
            IDataStructure loaded = DataStructure.FromXml(xml);

            Assert.Equal("Knie", loaded.LookupListObject(7, ListEditMode.OPLocation).GerName);
            Assert.Equal("Knie-TEP", loaded.GetOpAilmentNameByLocation(7));
            Assert.Equal(3, loaded.GetAilmentByICDC10("z96.6").Id);
            Assert.Equal(new[] { "Knie-TEP" }, loaded.GetPossibleAilments("Kn"));
        }
    }
}

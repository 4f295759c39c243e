/*
 * Checks the feats model's per-culture lists and the XML reader of a character's feat values. Each
 * culture lists its positive feats first, then its negative ones. The full list is those two lists
 * joined, and a culture without feats gets an empty list.
 */
using System.Linq;
using System.Xml;
using TaleWorlds.CampaignSystem;
using TaleWorlds.ObjectSystem;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Sandbox
{
    public class CharacterFeatsTests
    {
        [Fact]
        public void EachCultureHasTwoPositiveFeatsThenOneNegative()
        {
            using CampaignSession session = new CampaignSession("Sandbox");
            CharacterFeatsModel model = Campaign.Current.Models.CharacterFeatsModel;
            CultureObject vlandia = CampaignSession.Get<CultureObject>("vlandia");

            Assert.Equal(new[] { DefaultFeats.Cultural.VlandianCastleVillageProductionFeat, DefaultFeats.Cultural.VlandianRenownMercenaryFeat }, model.GetCulturalFeats(vlandia));
            Assert.Equal(new[] { DefaultFeats.Cultural.VlandianNegativeInfluenceFeat }, model.GetCulturalFeats(vlandia, false));
            Assert.Equal(model.GetCulturalFeats(vlandia).Concat(model.GetCulturalFeats(vlandia, false)), model.GetAllFeatsForCulture(vlandia));
            // A new CultureObject built only from the id "empire" still gets the empire feats, so
            // the lookup goes by string id rather than by instance.
            Assert.Equal(new[] { DefaultFeats.Cultural.EmpireArmyInfluenceFeat, DefaultFeats.Cultural.EmpireWageFeat, DefaultFeats.Cultural.EmpireNegativeHearthFeat }, model.GetAllFeatsForCulture(new CultureObject("empire")));
            Assert.Empty(model.GetAllFeatsForCulture(CampaignSession.Get<CultureObject>("looters")));
        }

        [Fact]
        public void FeatsReadFromXmlByIdOrByElementName()
        {
            using CampaignSession session = new CampaignSession();
            XmlDocument document = new XmlDocument();
            // The XML mixes a feat element with an id, an element named after a feat, a comment,
            // an unknown id and an element with no value.
            document.LoadXml("<Feats><feat id=\"EmpireWageFeat\" value=\"2\" /><AseraiDesertFeat value=\"3\" /><!-- none --><feat id=\"NoSuchFeat\" value=\"1\" /><SturgianArmyCohesionFeat /></Feats>");
            CharacterFeats feats = new CharacterFeats();

            // Deserializing must not throw on the unknown id or on the comment node.
            feats.Deserialize(MBObjectManager.Instance, document.DocumentElement);

            Assert.Equal(2, feats.GetPropertyValue(DefaultFeats.Cultural.EmpireWageFeat));
            Assert.Equal(3, feats.GetPropertyValue(DefaultFeats.Cultural.AseraiDesertFeat));
            // A feat element with no value attribute leaves the feat at 0.
            Assert.Equal(0, feats.GetPropertyValue(DefaultFeats.Cultural.SturgianArmyCohesionFeat));
        }
    }
}

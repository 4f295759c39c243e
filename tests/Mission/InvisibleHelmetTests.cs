/*
 * Checks the player's helmet in a session with the InvisibleHelmet mod: its hair and beard cover
 * are cleared from the start, and its meshes are gone after an hour of campaign time. A second
 * test runs a player who has no head item and expects the slot to stay empty.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using Tests.CampaignSystem;
using Xunit;

namespace Tests.Missions
{
    public class InvisibleHelmetTests
    {
        [Fact]
        public void ThePlayersHelmetLosesItsMeshesAndCoversNoHairOrBeard()
        {
            using CampaignSession session = new CampaignSession("InvisibleHelmet");
            // Both cover types are asserted before any tick, so the mod changes them while the
            // session opens.
            ItemObject helmet = Game.Current.PlayerTroop.Equipment[EquipmentIndex.Head].Item;
            Assert.Equal(ArmorComponent.HairCoverTypes.None, helmet.ArmorComponent.HairCoverType);
            Assert.Equal(ArmorComponent.BeardCoverTypes.None, helmet.ArmorComponent.BeardCoverType);

            // The mesh check comes only after an hour of campaign time, and the helmet's
            // multi-mesh is then looked up by name.
            session.RunHours(1);

            MetaMesh multiMesh = null;
            MetaMesh.GetMultiMesh(helmet.MultiMeshName, ref multiMesh);
            Assert.Equal(0, multiMesh.MeshCount);
        }

        [Fact]
        public void APlayerWithNoHeadItemIsLeftAlone()
        {
            using CampaignSession session = new CampaignSession("InvisibleHelmet");
            // The main hero's head slot is emptied before any time passes, so the mod's hourly
            // work finds nothing to change.
            Hero.MainHero.CharacterObject.Equipment[EquipmentIndex.Head] = new EquipmentElement();

            session.RunHours(3);

            Assert.True(Game.Current.PlayerTroop.Equipment[EquipmentIndex.Head].IsEmpty);
        }
    }
}

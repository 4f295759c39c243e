// ------------------------------------------------

using System.Reflection;
using TaleWorlds.Core;
using TaleWorlds.Engine;
using TaleWorlds.MountAndBlade;

// ------------------------------------------------
namespace InvisibleHelmet
{
    // ------------------------------------------------

    // ------------------------------------------------
    internal class Main : MBSubModuleBase
    {
        // ------------------------------------------------

        protected override void OnSubModuleLoad()
        {
            // ------------------------------------------------
            base.OnSubModuleLoad();
        }


        // ------------------------------------------------
        // Detect New Game Start

        public override void OnGameInitializationFinished(Game game)
        {
            // The base call is handed Game.Current rather than the game parameter, and the helmet
            // code below likewise reads the player troop only through Game.Current.
            base.OnGameInitializationFinished(Game.Current);

            // Setting this flag starts the per-tick helmet checks in OnApplicationTick. The hair
            // and beard of the current head item are cleared once straight away.
            bCheckForHelmetRemoval = true;
            SetPlayerHairVisible();
        }


        // ------------------------------------------------

        // ------------------------------------------------
        // Detect End of Current Campaign Game
        public override void OnGameEnd(Game game)
        {
            base.OnGameEnd(game);
            // Clearing the flag makes OnApplicationTick skip all helmet work until a new game
            // finishes initializing.
            bCheckForHelmetRemoval = false;
        }
        // ------------------------------------------------




        // ------------------------------------------------
        private bool bCheckForHelmetRemoval;
        /// <summary>
        /// The number of ticks to wait after a removal before another one. With 1, a helmet that is
        /// still visible is cleared again two ticks later: 1 drops to 0, and then 0 &lt;= 0 passes.
        /// </summary>
        private int CheckInterval = 1;
        /// <summary>
        /// Starts at 0, so the first visible helmet is cleared on the first tick. It keeps dropping
        /// below zero while no helmet is visible, and any negative value still passes the check.
        /// </summary>
        private int NextCheck;
        /// <summary>
        /// Check if the helmet has a mesh. If it does, return true.
        /// </summary>
        /// <param name="game"></param>
        /// <returns>True if the helmet has a mesh, False if it doesn't</returns>
        public bool NoMultiMeshThere(Game game)
        {
            // Item is read without an IsEmpty check here. The one shown caller checks the slot
            // first.
            string Name = game.PlayerTroop.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item.MultiMeshName;
            MetaMesh multiMesh = null;
            // GetMultiMesh fills multiMesh through the ref argument, looked up by the item's mesh
            // name.
            MetaMesh.GetMultiMesh(Name, ref multiMesh);
            if (multiMesh.MeshCount != 0) return true;

            return false;
        }
        // ------------------------------------------------


        // ------------------------------------------------
        protected override void OnApplicationTick(float dt)
        {
            // ------------------------------------------------
            base.OnApplicationTick(dt);
            // ------------------------------------------------
            if (bCheckForHelmetRemoval)
            {
                // The single & evaluates both sides, so CheckIfPlayerHasVisibleHelmet, and with it
                // the hair reset, runs on every tick whatever NextCheck holds.
                if (CheckIfPlayerHasVisibleHelmet() & NextCheck <= 0)
                {
                    RemoveHelmetFromPlayer();
                    NextCheck = CheckInterval;
                }
                else
                {
                    NextCheck -= 1;
                }
            }
            // ------------------------------------------------

        }


        // ------------------------------------------------
        private void RemoveHelmetFromPlayer()
        {
            if (!Game.Current.PlayerTroop.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).IsEmpty)
            {
                string Name = Game.Current.PlayerTroop.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item.MultiMeshName;
                MetaMesh multiMesh = null;
                MetaMesh.GetMultiMesh(Name, ref multiMesh);
                // ClearMeshes empties the looked-up mesh. After this, NoMultiMeshThere sees
                // MeshCount 0 and the tick stops removing.
                multiMesh.ClearMeshes();
                SetPlayerHairVisible();
            }
        }


        // ------------------------------------------------
        private void SetPlayerHairVisible()
        {
            if (!Game.Current.PlayerTroop.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).IsEmpty)
            {
                ArmorComponent armorComponent = Game.Current.PlayerTroop.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).Item.ArmorComponent;

                // The properties are found by name at runtime. If a name is not found, GetProperty
                // returns null and SetValue throws.
                typeof(ArmorComponent).GetTypeInfo().GetProperty("HairCoverType")
                .SetValue(armorComponent, ArmorComponent.HairCoverTypes.None);

                typeof(ArmorComponent).GetTypeInfo().GetProperty("BeardCoverType")
                .SetValue(armorComponent, ArmorComponent.BeardCoverTypes.None);
            }
        }
        // ------------------------------------------------

        // ------------------------------------------------
        private bool CheckIfPlayerHasVisibleHelmet()
        {
            // Hair and beard cover are reset on every call, before the visibility test and even
            // when no mesh remains.
            SetPlayerHairVisible();

            if (!Game.Current.PlayerTroop.Equipment.GetEquipmentFromSlot(EquipmentIndex.Head).IsEmpty)
            {
                if (NoMultiMeshThere(Game.Current))
                {
                   return true;
                }
            }
            return false;
        }
        // ------------------------------------------------
    }
}

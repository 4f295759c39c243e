/*
 * Reports campaign activity by showing on-screen messages. RegisterEvents subscribes handlers to
 * five campaign events, and each handler displays a message when its event fires. No state is kept
 * between calls.
 */
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;

namespace Class1
{
    public class class1 : CampaignBehaviorBase
    {

        public override void RegisterEvents()
        {
            
            // printBS is called on every hourly campaign tick, so its message repeats once per
            // in-game hour.
            CampaignEvents.HourlyTickEvent.AddNonSerializedListener(this, printBS);
            // This message is shown once, when registration itself runs, not when any event fires.
            InformationManager.DisplayMessage(new InformationMessage("Inside RegisterEvents"));
            CampaignEvents.OnClanDestroyedEvent.AddNonSerializedListener(this, delegate (Clan clan)
            {
                // The clan's name is read when the event fires, so the message names the destroyed
                // clan.
                var clanName = clan.Name.ToString();
                InformationManager.DisplayMessage(new InformationMessage("The " + clanName + " was destroyed!"));
            });
            
            CampaignEvents.BeforeMissionOpenedEvent.AddNonSerializedListener(this, BeforeMissionOpenedL);

            // Both handlers ignore their parameters and show fixed text.
            CampaignEvents.PlayerMetCharacter.AddNonSerializedListener(this, delegate (Hero characterHero) { InformationManager.DisplayMessage(new InformationMessage("PlayerMetCharacter")); });
            CampaignEvents.OnGovernorChangedEvent.AddNonSerializedListener(this, delegate (Town thisTown, Hero oldHero, Hero newHero) { InformationManager.DisplayMessage(new InformationMessage("GovernerChange")); });
        }

        private void printBS()
        {
            InformationManager.DisplayMessage(new InformationMessage("HourlyTick Method"));
        }

        private void BeforeMissionOpenedL()
        {
            InformationManager.DisplayMessage(new InformationMessage("before Mission Opened method"));
        }

        /// <summary>
        /// The body is empty, so this behavior writes nothing to saved data and reads nothing back.
        /// </summary>
        public override void SyncData(IDataStore dataStore)
        {
        }
    }
}

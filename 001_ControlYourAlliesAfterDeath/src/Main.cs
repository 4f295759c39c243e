/*
 * Lets the player, after their battle character dies, take over a living ally chosen according to
 * a JSON config. OnSubModuleLoad loads the config (falling back to defaults) and applies the
 * Harmony patches at the end of the file. OnApplicationTick records the main agent while it lives;
 * once it is gone and two seconds of mission time have passed, it gathers allied agents, filters
 * them by the config flags and passes one to controlAgent, which copies the dead player's
 * controller onto it and moves formation command. The static player field carries state between
 * ticks and is cleared by stopForThisMission to end attempts.
 */
using System;
using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using HarmonyLib;
using System.Collections.Generic;
using System.Linq;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Core;
using TaleWorlds.DotNet;
using TaleWorlds.Engine;
using TaleWorlds.Library;
using TaleWorlds.MountAndBlade;

namespace ControlYourAlliesAfterDeath
{
    /// <summary>
    /// Settings read from config.json; a key absent from the file leaves its flag false, unlike the
    /// fallback defaults where allyControlledTakesCommand is true.
    /// </summary>
    public class Config
    {
        /// <summary>
        /// When true, candidates are cut to main-party heroes found on the field, even if that
        /// leaves none.
        /// </summary>
        [JsonProperty("onlyControlCompanions")]
        public bool onlyControlCompanions { get; set; }
        /// <summary>
        /// When true, the roster-order pick in controlAgentFromParty is skipped and a random
        /// candidate is taken.
        /// </summary>
        [JsonProperty("controlRandomUnits")]
        public bool controlRandomUnits { get; set; }
        /// <summary>
        /// Switches to heroes only when at least one hero is among the candidates; otherwise the
        /// full list is kept.
        /// </summary>
        [JsonProperty("prioritizeCompanions")]
        public bool prioritizeCompanions { get; set; }
        /// <summary>
        /// True moves order ownership to the new agent; false hands every formation to the AI.
        /// </summary>
        [JsonProperty("allyControlledTakesCommand")]
        public bool allyControlledTakesCommand { get; set; }
        /// <summary>
        /// Keeps only agents whose origin party name equals the main party's name.
        /// </summary>
        [JsonProperty("onlyControlTroopsFromYourParty")]
        public bool onlyControlTroopsFromYourParty { get; set; }
    }
    
    public class Main : MBSubModuleBase
    {
        /// <summary>
        /// Mission time of the last tick on which the main agent existed; -1 until the first such
        /// tick.
        /// </summary>
        private float timeOfDeath = -1;
        /// <summary>
        /// Last main agent seen; kept after death so the tick can detect it and controlAgent can
        /// copy its Controller and match formation owners. Null means no takeover is pending.
        /// </summary>
        public static Agent player;
        private Config config { get; set; }
        /// <summary>
        /// Scoreboard view model taken from the battle observer when control is transferred.
        /// </summary>
        private TaleWorlds.MountAndBlade.ViewModelCollection.ScoreboardVM sb = null;

        protected override void OnSubModuleLoad()
        {
            // Any exception from reading or parsing the file lands in the catch below with the
            // same defaults as a missing file.
            try
            {
                // Base
                base.OnSubModuleLoad();

                // read config
                String filePath = System.IO.Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "config.json");

                if (File.Exists(filePath))
                {
                    //Read the contents of the JSON file.
                    String jsonConfig = File.ReadAllText(filePath);

                    config = JsonConvert.DeserializeObject<Config>(jsonConfig);
                }
                else
                {
                    // default config
                    config = new Config() {
                        controlRandomUnits = false,
                        onlyControlCompanions = false,
                        prioritizeCompanions = false,
                        allyControlledTakesCommand = true,
                        onlyControlTroopsFromYourParty = false
                    };
                }
            }
            catch (Exception)
            {
                // default config
                config = new Config()
                {
                    controlRandomUnits = false,
                    onlyControlCompanions = false,
                    prioritizeCompanions = false,
                    allyControlledTakesCommand = true,
                    onlyControlTroopsFromYourParty = false
                };
            }


            // patch harmony
            new Harmony("modauthor.controlalliesafterdeath").PatchAll();
        }

        /// <summary>
        /// Checked every application tick; outside a running game with a mission that has a scene,
        /// nothing happens.
        /// </summary>
        protected override void OnApplicationTick(float dt)
        {
            // Game should be running...
            //..and Should be in battle states
            if (Game.Current != null && Game.Current.CurrentState == Game.State.Running && Mission.Current != null)
            {
                if (Mission.Current.Scene == null)
                {
                    return;
                }
                //Someone is playing the character
                if (Agent.Main != null)
                {
                    // Refreshing the reference and time each tick leaves timeOfDeath at the last
                    // tick the character was alive.
                    player = Agent.Main;
                    timeOfDeath = Mission.Current.Time;
                }
                else
                {
                    // we can take control
                    if (player != null && player.Health <= 0 && (Mission.Current.Time - timeOfDeath >= 2f))
                    {
                        // find living allies
                        List<Agent> agents =  Mission.Current.GetNearbyAllyAgents(new Vec2(0, 0), 10000000, player.Team).ToList<Agent>();

                        // Allies come from a radius query of 10,000,000 around (0,0) on the dead
                        // player's team; this runs only when the player's health is at or below 0
                        // and two seconds have passed, e.g. death seen at 100.0 allows the first
                        // attempt at 102.0.
                        if (agents.Count > 0)
                        {
                            // Hero filtering needs a campaign with a main party roster, so it is
                            // skipped outside campaign play.
                            if ((config.onlyControlCompanions || config.prioritizeCompanions) && Campaign.Current != null && Campaign.Current.MainParty != null &&
                                Campaign.Current.MainParty.MemberRoster != null)
                            {
                                // take only companions
                                List<Agent> companionsAgent = takeOnlyCompanions(agents);

                                // Example: prioritizeCompanions with no heroes on the field leaves
                                // the list unchanged, while onlyControlCompanions with none
                                // empties it and stops the takeover.
                                if (config.onlyControlCompanions || (config.prioritizeCompanions && companionsAgent.Count > 0))
                                {
                                    agents = companionsAgent;
                                }
                            }

                            // Applied after the hero filter, so the two filters combine and can
                            // empty the list.
                            if (config.onlyControlTroopsFromYourParty)
                            {
                                agents = takeAgentsInParty(agents);
                            }

                            if (agents.Count > 0)
                            {
                                // The roster-order pick also needs a campaign main party; without
                                // one the choice is random even when controlRandomUnits is false.
                                if (!config.controlRandomUnits && Campaign.Current != null && Campaign.Current.MainParty != null &&
                                       Campaign.Current.MainParty.MemberRoster != null)
                                {
                                    // control ally member in the campaign party
                                    controlAgentFromParty(agents);
                                }
                                else
                                {
                                    // control random ally
                                    controlRandomAgent(agents);
                                }
                            }
                            else
                            {
                                // Clearing player here ends retries until a new main agent
                                // appears.
                                stopForThisMission();
                            }
                        }
                        else
                        {
                            // mission surely finished
                            stopForThisMission();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With player null the takeover branch stays closed; remaining formations go to the AI.
        /// </summary>
        public void stopForThisMission()
        {
            // reset player
            player = null;
            
            delegateCommandToAI();
        }

        /// <summary>
        /// Sets IsAIControlled on every formation, empty ones included, for the player team and the
        /// ally team, skipping either team when it is null.
        /// </summary>
        public void delegateCommandToAI()
        {
            // delegate formations control to ai
            if(Mission.Current.PlayerTeam != null)
            {
                foreach(Formation formation in Mission.Current.PlayerTeam.FormationsIncludingEmpty)
                {
                    formation.IsAIControlled = true;
                }
            }
           
            if(Mission.Current.PlayerAllyTeam == null)
            {
                return;
            }

            foreach(Formation formation in Mission.Current.PlayerAllyTeam.FormationsIncludingEmpty)
            {
                formation.IsAIControlled = true;
            }
        }

        /**
         * Return list of companions in the main party that remains in battle
         */
        private List<Agent> takeOnlyCompanions(List<Agent> agents)
        {
            // Heroes are matched to agents by display name: for each hero in roster order, the
            // first agent with the same name is taken, so agents with duplicate names match only
            // once.
            List<Agent> companionsList = new List<Agent>();

            // calculate allies names
            List<String> agentsNames = getAgentsNames(agents);

            // get main party troops
            List<CharacterObject> mainPartyTroops = getMainPartyTroops();

            foreach(CharacterObject co in mainPartyTroops)
            {
                if (co.IsHero)
                {
                    // The index is valid for agents because getAgentsNames builds names in the
                    // same order.
                    int index = agentsNames.IndexOf(co.Name.ToString());

                    if(index != -1)
                    {
                        companionsList.Add(agents.ElementAt(index));
                    }
                }
            }

            return companionsList;
        }

        /**
        * Return agents from the main party in the battle
        */
        private List<Agent> takeAgentsInParty(List<Agent> agents)
        {
            // Agents with origin types other than the three below are dropped.
            List<Agent> partyAgents = new List<Agent>();

            foreach (Agent agent in agents)
            {
                // At most one of the three casts below is non-null, so the chain tests each origin
                // type in turn.
                if (agent.Origin is SimpleAgentOrigin || agent.Origin is PartyAgentOrigin || agent.Origin is PartyGroupAgentOrigin)
                {
                    SimpleAgentOrigin simpleAgentOrigin = agent.Origin as SimpleAgentOrigin;
                    PartyAgentOrigin partyAgentOrigin = agent.Origin as PartyAgentOrigin;
                    PartyGroupAgentOrigin partyGroupAgentOrigin = agent.Origin as PartyGroupAgentOrigin;

                    if(simpleAgentOrigin != null && simpleAgentOrigin.Party != null && simpleAgentOrigin.Party.Name != null && 
                        simpleAgentOrigin.Party.Name.Equals(Campaign.Current.MainParty.Name))
                    {
                        partyAgents.Add(agent);
                    }
                    else if (partyAgentOrigin != null && partyAgentOrigin.Party != null && partyAgentOrigin.Party.Name != null &&
                        partyAgentOrigin.Party.Name.Equals(Campaign.Current.MainParty.Name))
                    {
                        partyAgents.Add(agent);
                    }
                    else if (partyGroupAgentOrigin != null && partyGroupAgentOrigin.Party != null && partyGroupAgentOrigin.Party.Name != null &&
                        partyGroupAgentOrigin.Party.Name.Equals(Campaign.Current.MainParty.Name))
                    {
                        partyAgents.Add(agent);
                    }

                }
            }

            return partyAgents;
        }

        /**
         * Returns list of names of a list of agents
         */
        private List<String> getAgentsNames(List<Agent> agents)
        {
            // Builds a list parallel to agents: names[i] belongs to agents[i], which the IndexOf
            // and ElementAt pairs rely on.
            List<String> names = new List<String>();

            foreach (Agent agent in agents)
            {
                names.Add(agent.Name);
            }

            return names;
        }

        /**
         * Get troops in the main campaign party
         */
        private List<CharacterObject> getMainPartyTroops()
        {
            // Produces one CharacterObject per roster index from 0 to Count - 1.
            int campaignTroopsNum = Campaign.Current.MainParty.MemberRoster.Count;

            List<CharacterObject> mainPartyTroops = new List<CharacterObject>();

            for (int i = 0; i < campaignTroopsNum; i++)
            {
                mainPartyTroops.Add(Campaign.Current.MainParty.MemberRoster.GetCharacterAtIndex(i));
            }

            return mainPartyTroops;
        }


        /**
         * Choose an agent randomly and transfer the control
         */
        private void controlRandomAgent(List<Agent> agents)
        {
            // Callers pass only non-empty lists, so a random element always exists.
            controlAgent(agents.ToArray().GetRandomElement());
        }

        /**
         * Control an agent
         */
        private void controlAgent(Agent agent)
        {
            // remove velocity limits
            try
            {
                // Each step below has its own try, so a failure in one does not stop the
                // controller switch that follows.
                agent.SetMaximumSpeedLimit(-1, false);
            }
            catch (Exception)
            {
                InformationManager.DisplayMessage(new InformationMessage("controlAgent exception caught and ignored! lol"));
            }

            // delegate to AI the control of the commands?
            try
            {
                // Either the new agent inherits command from the dead player, or all formations
                // are given to the AI.
                if(config.allyControlledTakesCommand)
                {
                    transferFormationsControl(Mission.Current.PlayerTeam, agent);
                    transferFormationsControl(Mission.Current.PlayerAllyTeam, agent);
                }
                else
                {
                    delegateCommandToAI();
                }
            }
            catch (Exception) { }

            // change controller
            agent.Controller = player.Controller;

            // tell the game that the player is not dead, so he sees the mission again
            try
            {
                // After the controller switch, clearing IsMainCharacterDead on the scoreboard
                // tells the UI the player is alive; a mission without this logic just throws into
                // the empty catch.
                sb = (TaleWorlds.MountAndBlade.ViewModelCollection.ScoreboardVM)Mission.Current.GetMissionBehaviour<BattleObserverMissionLogic>().BattleObserver;
                sb.IsMainCharacterDead = false;
            }
            catch (Exception) { }

            

            if (agent.Name != null)
            {
                InformationManager.DisplayMessage(new InformationMessage("You are now controlling: " + agent.Name));
            }
        }

        /**
         * Transfers formations control to an agent
         */
        private void transferFormationsControl(Team team, Agent agent)
        {
            // A missing team, e.g. no ally team, is skipped.
            if (team == null)
            {
                return;
            }

            // Only ownership held by the dead player moves; orders owned by anyone else stay as
            // they are.
            if(team.PlayerOrderController.Owner == player)
            {
                team.PlayerOrderController.Owner = agent;
            }

            foreach (Formation formation in team.FormationsIncludingEmpty)
            {
                
                    if (formation.PlayerOwner == player)
                    {
                        // IsAIControlled is saved and restored around the owner change so
                        // reassigning PlayerOwner leaves the AI flag as it was.
                        Boolean aiControlled = formation.IsAIControlled;
                        formation.PlayerOwner = agent;
                        formation.IsAIControlled = aiControlled;
                    }
            }
        }

        /**
         * Control random agent included in the main party battle
         */
        private void controlAgentFromParty(List<Agent> agents)
        {
            // calculate allies names
            List<String> agentsNames = getAgentsNames(agents);

            // get main party troops
            List<CharacterObject> mainPartyTroops = getMainPartyTroops();

            // The first roster entry, hero or troop type, whose name matches any candidate wins;
            // with no match a random candidate is used.
            foreach(CharacterObject co in mainPartyTroops)
            {
                int index = agentsNames.IndexOf(co.Name.ToString());

                if (index != -1)
                {
                    controlAgent(agents.ElementAt(index));
                    return;
                }

            }

            // else
            controlRandomAgent(agents);

        }
    }

    // patches
    [HarmonyPatch(typeof(Mission))]
    public class MissionPatch
    {
        /**
         * Clears the main agent reference when it is removed, before the original OnAgentRemoved() runs,
         * then lets the original method run anyway
         **/
        [HarmonyPrefix]
        [HarmonyPatch("OnAgentRemoved")]
        static bool OnAgentRemovedPreFix(Mission __instance, Agent affectedAgent, Agent affectorAgent, AgentState agentState, KillingBlow killingBlow)
        {
            // Before the original OnAgentRemoved runs, removing the main agent clears its
            // wielded-item callback and Mission.MainAgent, and returning true still runs the
            // original.
            if (__instance.MainAgent == affectedAgent)
            {
                affectedAgent.OnMainAgentWieldedItemChange = null;
                __instance.MainAgent = null;
            }
            return true;
        }
    }

    [HarmonyPatch(typeof(TaleWorlds.MountAndBlade.GauntletUI.Widgets.ScoreboardScreenWidget))]
    internal class ScoreBoardScreenWidgetPatch
    {
        /**
         * This is to make the speed up time button to show
         */
        [HarmonyPostfix]
        [HarmonyPatch("UpdateControlButtons")]
        static void UpdateControlButtonsPostFix(TaleWorlds.MountAndBlade.GauntletUI.Widgets.ScoreboardScreenWidget __instance) 
        {
            // Runs after UpdateControlButtons and ties the fast-forward button's visibility to
            // whether the scoreboard is shown.
            __instance.FastForwardButton.IsVisible = __instance.ShowScoreboard;
        }
    }
}

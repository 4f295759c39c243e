/*
 * Checks the statistics log helper from capture to the files it writes. Logs count only between
 * StartCapturing and StopCapturing. Stopping writes a campaign summary, with the campaign time
 * passed in between, and a CSV dump for each AI barter. Old output folders are deleted first, so
 * the files read belong to this run.
 */
using System.IO;
using TaleWorlds.CampaignSystem;
using TaleWorlds.Library;
using Tests.CampaignSystem;
using Xunit;
using LogAction = TaleWorlds.CampaignSystem.StatisticsDataLogHelper.LogAction;

namespace Tests.Sandbox
{
    public class StatisticsDataLogHelperTests
    {
        [Fact]
        public void CapturedActionsAreCountedAndStoppingWritesTheSummaryAndBarterDumps()
        {
            using CampaignSession session = new CampaignSession();
            string summary = BasePath.Name + "StatisticsLog/Campaign.txt";
            string barterDebug = BasePath.Name + "BarterDebug";
            foreach (string folder in new[] { BasePath.Name + "StatisticsLog", barterDebug })
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
            Hero veren = CampaignSession.Get<Hero>("veren");

            // This call comes before capturing starts and must not count, so DestroyPartyAction
            // totals 2.
            StatisticsDataLogHelper.AddLog(LogAction.DestroyPartyAction);
            StatisticsDataLogHelper.StartCapturing();
            StatisticsDataLogHelper.AddLog(LogAction.DestroyPartyAction);
            StatisticsDataLogHelper.AddLog(LogAction.DestroyPartyAction);
            // Gold logs sum their amounts, so 500 plus a call with no amount still totals 500.
            StatisticsDataLogHelper.AddLog(LogAction.GiveGoldAction, 500);
            StatisticsDataLogHelper.AddLog(LogAction.GiveGoldAction);
            StatisticsDataLogHelper.AddLog(LogAction.KillCharacterAction, veren);
            StatisticsDataLogHelper.AddLog(LogAction.AIBarterCompleted, Hero.MainHero, veren);
            // 30 hours of campaign time print as 1 day and 6 hours.
            session.RunHours(30);
            StatisticsDataLogHelper.StopCapturing();

            string text = File.ReadAllText(summary);
            Assert.Contains("Campaign Duration : 1 days, 6 hours", text);
            Assert.Contains("\n    party: 2\n      DestroyPartyAction: 2\n", text);
            Assert.Contains("\n    GiveGoldAction: 500\n", text);
            Assert.Contains("\n      KillCharacterAction: 1\n        (day 0, hour 0) Veren killed at age: 51\n", text);
            Assert.Contains("\n    AIBarterCompleted: 1\n", text);
            // The dump's file name carries both heroes' names and an index of 0, and its second
            // line is the column header.
            string[] dump = File.ReadAllLines(barterDebug + "/AI_BarterDump_(Arin-Veren)_0.csv");
            Assert.Equal("Hero,Clan,Kingdom,Gold,IsOfferer,TotalValueOfSelfBarterablesForSelf,TotalValueOfOtherBarterablesForSelf,Trade Ratio", dump[1]);
            Assert.StartsWith("Veren,Clan Veren,Kingdom of Westmarch,4000,False,0,0,", dump[3]);
        }
    }
}

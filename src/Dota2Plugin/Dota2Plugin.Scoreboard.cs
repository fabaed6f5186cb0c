/*
 * Fills a ten-row scoreboard panel from the user list that daemonThreads returns, with team 2
 * users taking rows 0 to 4 and team 3 users taking rows 5 to 9. A second pass over the same list
 * puts users with team 0 into the rows the first pass left, filling the top half before the
 * bottom. Both passes share the two team counters and rowCount, so the second pass must run after
 * the first. Each placed user gets a log line, and five labels in its row are set to the game id,
 * the hero and three counts.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Dota2Plugin.implementations;
namespace Dota2Plugin
{
    public partial class Dota2Plugin : Form
    {
        /// <summary>
        /// Creates the panel on the first call and reuses it after that. Only rows that get a user
        /// are rewritten, so rows with no user keep whatever text they held before.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void UpdateScoreboard()
        {
            if (scoresPanel == null)
            {
                scoresPanel = new ScoresPanel();
            }
            // This runs on every update, not only when the panel is first created.
            SetFormTopMost(scoresPanel, true);
            List<UserInfo> userIds = daemonThreads.getUserIds();
            // firstTeamCount and secondTeamCount count the rows taken in each half, and rowCount
            // holds the row of the current user.
            int firstTeamCount = 0, secondTeamCount = 0, rowCount = 0;
            foreach (UserInfo userInfo in userIds)
            {
                int team = GetUserTeam(userInfo);
                // Team 0 users are skipped here and placed by the second loop.
                if (team == 0)
                {
                    continue;
                }
                switch (team)
                {
                    case 2:
                        // Team 2 users fill rows in list order, so the third team 2 user gets row
                        // 2.
                        rowCount = firstTeamCount;
                        firstTeamCount += 1;
                        break;
                    case 3:
                        // The offset of 5 puts team 3 in the lower half, so the third team 3 user
                        // gets row 5 + 2 = 7.
                        rowCount = 5 + secondTeamCount;
                        secondTeamCount += 1;
                        break;
                    default:
                        // Users of any other team, such as spectators, get no row.
                        continue;
                }
                // A sixth team 3 user would get 5 + 5 = 10 and is skipped, because the panel only
                // has rows 0 to 9.
                if (rowCount > 9)
                {
                    continue;
                }
                LogLine(ConcatObjects(new object[] { App.Interop.ResourceLoader.DecodeResourceString(32432), rowCount, App.Interop.ResourceLoader.DecodeResourceString(32456), GetUserIndex(userInfo), App.Interop.ResourceLoader.DecodeResourceString(32462), GetUserGameId(userInfo), App.Interop.ResourceLoader.DecodeResourceString(32468), GetUserTeam(userInfo) }));
                Label labelName;
                Label labelHero;
                Label labelLv;
                Label labelRank;
                Label labelItem;
                // Each label name is a fixed prefix for its column followed by the row number, so
                // every row on the panel needs five labels named this way.
                string labelNameStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32474), rowCount);
                string labelHeroStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32490), rowCount);
                string labelLvStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32502), rowCount);
                string labelRankStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32520), rowCount);
                string labelItemStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32536), rowCount);
                // Uses the first match of the name lookup, and the cast expects that control to be
                // a Label.
                labelName = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelNameStr, false))[0];
                SetControlText(labelName, GetUserGameId(userInfo));
                labelHero = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelHeroStr, false))[0];
                SetControlText(labelHero, GetHeroName(userInfo));
                labelLv = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelLvStr, false))[0];
                SetControlText(labelLv, GetVhCount(userInfo));
                labelRank = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelRankStr, false))[0];
                SetControlText(labelRank, GetHCount(userInfo));
                labelItem = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelItemStr, false))[0];
                SetControlText(labelItem, GetNCount(userInfo));
            }
            foreach (UserInfo userInfo in userIds)
            {
                // Only users with team 0 are handled in this loop.
                if (GetUserTeam(userInfo) != 0)
                {
                    continue;
                }
                // Free slots fill the top half first. With three team 2 users, the next unassigned
                // user gets row 3. Once firstTeamCount reaches 5, unassigned users go to row 5 +
                // secondTeamCount instead.
                if (firstTeamCount < 5)
                {
                    rowCount = firstTeamCount;
                    firstTeamCount += 1;
                }
                else
                {
                    rowCount = 5 + secondTeamCount;
                    secondTeamCount += 1;
                }
                // With both halves full the row is 10, which the panel lacks, so the user is
                // skipped.
                if (rowCount > 9)
                {
                    continue;
                }
                LogLine(ConcatObjects(new object[] { App.Interop.ResourceLoader.DecodeResourceString(32552), rowCount, App.Interop.ResourceLoader.DecodeResourceString(32590), GetUserIndex(userInfo), App.Interop.ResourceLoader.DecodeResourceString(32596), GetUserGameId(userInfo), App.Interop.ResourceLoader.DecodeResourceString(32602), GetUserTeam(userInfo) }));
                Label labelName;
                Label labelHero;
                Label labelLv;
                Label labelRank;
                Label labelItem;
                // Uses the same prefix-plus-row naming as the first loop, so the columns line up.
                string labelNameStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32608), rowCount);
                string labelHeroStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32624), rowCount);
                string labelLvStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32636), rowCount);
                string labelRankStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32654), rowCount);
                string labelItemStr = (string)ConcatTwo(App.Interop.ResourceLoader.DecodeResourceString(32670), rowCount);
                labelName = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelNameStr, false))[0];
                SetControlText(labelName, GetUserGameId(userInfo));
                labelHero = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelHeroStr, false))[0];
                SetControlText(labelHero, GetHeroName(userInfo));
                labelLv = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelLvStr, false))[0];
                SetControlText(labelLv, GetVhCount(userInfo));
                labelRank = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelRankStr, false))[0];
                SetControlText(labelRank, GetHCount(userInfo));
                labelItem = (Label)((object[])FindControls(GetControlCollection(scoresPanel), labelItemStr, false))[0];
                SetControlText(labelItem, GetNCount(userInfo));
            }
        }
        /// <summary>
        /// Releases components only when disposing is true, since it holds managed objects, and
        /// then always passes the same flag on to the form's own dispose.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing) if (components != null) DisposeResource(components);
            base.Dispose(disposing);
        }
    }
}

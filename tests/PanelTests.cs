/*
 * Checks each game panel by the exact lines of its drawing trace, reaching it in one of two ways.
 * Run passes the save path and start keys to Program.Run and returns what the program printed.
 * Open and Draw load the master data and save directly, build a SubForm for a panel type and shop,
 * and let a test set fields before one frame is drawn. Assertions match whole trace lines as
 * Graphics prints them: the call name, then left, y, width and font size for text, then the text
 * in quotes. Parallel runs are turned off because the language code in Language is static and
 * tests change it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using bririlin.unity.ui;
using bririlin.unity.util;
using data_kasa;
using form;
using game_kasa;
using main;
using surface;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Depart.Tests
{
    /// <summary>Each panel opened on tests/save.json through the start, or through the loader and SubForm.Draw
    /// where a test sets state that no start key reaches.</summary>
    public class PanelTests
    {
        /// <summary>
        /// Resolved against the test assembly's directory, so the save is found whatever the
        /// working directory is.
        /// </summary>
        private static readonly string SAVE = Path.Combine(AppContext.BaseDirectory, "save.json");

        /// <summary>
        /// Prepends the save path so each call reads the same save, and returns the trace one line
        /// per entry. A trailing newline leaves an empty last entry, which no assertion looks for.
        /// </summary>
        private static List<string> Run(params string[] args)
        {
            StringWriter output = new StringWriter();
            StringWriter error = new StringWriter();
            // Asserting exit code 0 here makes a refused start fail at this point rather than as a
            // missing trace line later. The error writer is not read.
            Assert.Equal(0, Program.Run(new[] { SAVE }.Concat(args).ToArray(), output, error));
            // StringWriter.WriteLine ends lines with Environment.NewLine, so '\r' is trimmed to
            // let exact matches pass on Windows too.
            return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
        }

        private static SubForm Open(int type, int tenant = 0)
        {
            // Loading again on every Open keeps a test's field changes from reaching the next
            // test's form.
            Program.Load(Path.Combine(AppContext.BaseDirectory, "data", "master.json"), SAVE);
            // Reset because tests set other language codes and the code is static.
            Language.SetLanguageCode("ja-JP");
            SubForm form = new SubForm(type);
            // The index picks an entry of the save's tenant list, and the form is pointed at that
            // entry's parent; an index past the list's size throws from the list.
            form.tenant = ((TenantData)form.p_data.tenantData_v.ElementAt(tenant)).parent;
            // Runs after tenant is assigned; a test that changes page_ and needs the panel set up
            // again calls it itself, as AreaMap_ShowsTheRivalsStoreOnlyWhileItExists does.
            form.Init_panel();
            return form;
        }

        /// <summary>
        /// Draws one frame into a fresh Graphics and then writes the touch list to the same writer,
        /// so Touch lines come after the drawing lines.
        /// </summary>
        private static List<string> Draw(SubForm form)
        {
            StringWriter output = new StringWriter();
            GameView.Frame(form, new Graphics(output));
            GameView.PrintTouches(output);
            return output.ToString().Split('\n').Select(l => l.TrimEnd('\r')).ToList();
        }

        [Fact]
        public void Start_ShopListShowsEachShopsFloorAndModelName()
        {
            List<string> lines = Run("TENANT_ALL");
            // Read as left 41, y 68, width 12 and font size 12; the floor name and model name of a
            // shop share one row, at y 68 and 69.
            Assert.Contains("DrawString 41 68 12 12 \"1F\"", lines);
            Assert.Contains("DrawString 59 69 30 10 \"雑貨屋\"", lines);
            Assert.Contains("DrawString 35 84 18 12 \"B1F\"", lines);
            Assert.Contains("DrawString 59 85 20 10 \"本屋\"", lines);
            // Touch lines come from GameView.PrintTouches and are matched whole.
            Assert.Contains("Touch 11 18 83 206 16 id=131073", lines);
            // Counts of shops, stairs, escalators and elevators, and the page arrows.
            Assert.Contains("DrawString 56 202 6 12 \"3\"", lines);
            // Equal to the text at x 56 on the same row, but drawn further right.
            Assert.Contains("DrawString 224 202 6 12 \"3\"", lines);
            Assert.Contains("Touch 1 163 30 16 16 key=18", lines);
        }

        [Fact]
        public void Start_RefusesUnknownPanelBrokenSaveAndBadKeys()
        {
            // Written to the temp directory on each run, so the file's content is always the
            // broken text.
            string broken = Path.Combine(Path.GetTempPath(), "broken-save.json");
            File.WriteAllText(broken, "{ not json");
            // In order: an unknown panel name, a save path that does not exist in the working
            // directory, a save that is not valid JSON, a non-numeric page, an unknown key, and
            // tenant=9 on SKILL_EQUIP.
            string[][] calls =
            {
                new[] { SAVE, "TENANT_NOTHING" }, new[] { "missing.json", "TENANT_ALL" }, new[] { broken, "TENANT_ALL" },
                new[] { SAVE, "TENANT_ALL", "page=two" }, new[] { SAVE, "TENANT_ALL", "colour=1" }, new[] { SAVE, "SKILL_EQUIP", "tenant=9" },
            };
            foreach (string[] call in calls)
            {
                StringWriter error = new StringWriter();
                Assert.Equal(1, Program.Run(call, new StringWriter(), error));
                // The trimmed error text split on newlines must give one entry, so each refusal
                // writes exactly one line.
                Assert.Single(error.ToString().Trim().Split('\n'));
            }
        }

        [Fact]
        public void ShopList_LevelUpIconTakesPriorityOverSlotIcon()
        {
            List<string> lines = Run("TENANT_ALL");
            // Shop 0 has both reached its customers and an open slot; shop 1 only an open slot; shop 2 neither.
            Assert.Contains("DrawImage 17 67 0 0 14 14 \"com2/56\"", lines);
            // The slot icon sits at y 70 for shop 0's row and at y 86 for shop 1's; only the
            // level-up icon at y 67 appears for shop 0.
            Assert.DoesNotContain("DrawImage 17 70 2 2 12 8 \"com2/93\"", lines);
            Assert.Contains("DrawImage 17 86 2 2 12 8 \"com2/93\"", lines);
            // Both possible icon positions on shop 2's row are checked, so neither icon is drawn
            // there.
            Assert.DoesNotContain(lines, l => l.StartsWith("DrawImage 17 99 ") || l.StartsWith("DrawImage 17 102 "));
        }

        [Fact]
        public void ShopList_EachPageShowsItsColumns()
        {
            // The page key swaps the columns, so the same x positions hold different values from
            // page to page.
            Assert.Contains("DrawString 191 68 18 12 \"-20\"", Run("TENANT_ALL", "page=1"));
            List<string> page2 = Run("TENANT_ALL", "page=2");
            Assert.Contains("DrawString 149 68 12 12 \"66\"", page2);
            Assert.Contains("DrawString 191 68 18 12 \"100\"", page2);
            List<string> page4 = Run("TENANT_ALL", "page=4");
            Assert.Contains("DrawString 155 68 6 12 \"1\"", page4);
            Assert.Contains("DrawString 203 68 6 12 \"3\"", page4);
            Assert.Contains("DrawString 175 68 24 12 \"34万\"", Run("TENANT_ALL", "page=5"));
            Assert.Contains("DrawString 169 68 30 12 \"426万\"", Run("TENANT_ALL", "page=6"));
        }

        [Fact]
        public void ShopList_MoneyIsTimesTenOutsideJapaneseUntilTheModeIsSet()
        {
            // Default language ja-JP: the amount is 55万.
            Assert.Contains("DrawString 127 68 24 12 \"55万\"", Run("TENANT_ALL", "page=3"));
            List<string> english = Run("TENANT_ALL", "page=3", "lang=en-US");
            // With en-US the same amount reads ten times larger, and the text is 30 wide instead
            // of 24.
            Assert.Contains("DrawString 127 68 30 12 \"550万\"", english);
            Assert.Contains("DrawString 175 68 30 12 \"100万\"", english);
            SubForm form = Open(SubForm.TYPE_TENANT_ALL);
            form.page_ = 3;
            // The test sets the save flag at index 14 to 1 before drawing.
            form.apdat_.sysSave_.ints[14] = 1;
            // Must follow Open, which resets the code to ja-JP; with the flag set, the amount is
            // back to 55万 but drawn at left 133.
            Language.SetLanguageCode("en-US");
            Assert.Contains("DrawString 133 68 24 12 \"55万\"", Draw(form));
        }

        [Fact]
        public void Income_YearRowsAreTwelveMonthSumsAndTotalTheirSum()
        {
            List<string> lines = Run("TENANT_INCOME", "page=1");
            // Five year rows, then a total row. Each total is the sum of the column above it:
            // 186+306+426+546+666 = 2130 and 90+114+138+162+186 = 690.
            string[][] rows = { new[] { "186万", "90万" }, new[] { "306万", "114万" }, new[] { "426万", "138万" }, new[] { "546万", "162万" }, new[] { "666万", "186万" }, new[] { "2130万", "690万" } };
            for (int k = 0; k < rows.Length; k++)
            {
                // Rows are 16 apart from y 88, so k=0 is at y 88 and the total row (k=5) at y 168.
                // The row is found by y alone because left and width vary with the text.
                Assert.Contains(lines, l => l.StartsWith("DrawString ") && l.Contains(" " + (88 + k * 16) + " ") && l.EndsWith("\"" + rows[k][0] + "\""));
                Assert.Contains(lines, l => l.StartsWith("DrawString ") && l.Contains(" " + (88 + k * 16) + " ") && l.EndsWith("\"" + rows[k][1] + "\""));
            }
            Assert.Contains("DrawString 158 184 36 12 \"1500人\"", lines);
        }

        [Fact]
        public void Income_MonthPageShowsTheCurrentMonth()
        {
            List<string> lines = Run("TENANT_INCOME");
            Assert.Contains("DrawString 124 88 24 12 \"14万\"", lines);
            Assert.Contains("DrawString 202 88 18 12 \"6万\"", lines);
            Assert.Contains("DrawString 118 168 30 12 \"170万\"", lines);
            Assert.Contains("DrawString 196 168 24 12 \"50万\"", lines);
            Assert.Contains("DrawString 164 184 30 12 \"104人\"", lines);
        }

        [Fact]
        public void LevelUp_CountsIncomeAndTopicFromOldLevelToNewThenOffersNext()
        {
            List<string> first = Run("TENANT_LVUP");
            // Before any frames the counters show the old values, 40 and 15, and no button is
            // drawn.
            Assert.Contains("DrawString 128 124 12 12 \"40\"", first);
            Assert.Contains("DrawString 128 147 12 12 \"15\"", first);
            Assert.DoesNotContain(first, l => l.EndsWith("\"次へ\""));
            List<string> half = Run("TENANT_LVUP", "frames=55");
            // After 55 frames the counters are between old and new: 47 of 40..55 and 17 of 15..20.
            Assert.Contains("DrawString 128 124 12 12 \"47\"", half);
            Assert.Contains("DrawString 128 147 12 12 \"17\"", half);
            List<string> end = Run("TENANT_LVUP", "frames=100");
            Assert.Contains("DrawString 128 124 12 12 \"55\"", end);
            Assert.Contains("DrawString 128 147 12 12 \"20\"", end);
            // At the end the counters reach 55 and 20, and the difference 15 sits at x 186 on the
            // first row.
            Assert.Contains("DrawString 186 124 12 12 \"15\"", end);
            Assert.Contains("DrawString 108 181 24 12 \"次へ\"", end);
            Assert.Contains("Touch 2 104 179 32 16 id=0 values=2 margin=0,0,0,0", end);
        }

        [Fact]
        public void LevelUp_DifferencesJumpInAndLand()
        {
            // Jumping: above the row; second half of the jump: held on the row.
            Assert.Contains(Run("TENANT_LVUP", "frames=14"), l => l.StartsWith("DrawString 186 ") && l.EndsWith("\"15\"") && int.Parse(l.Split(' ')[2]) < 124);
            // By frame 28 it is back on the row.
            Assert.Contains("DrawString 186 124 12 12 \"15\"", Run("TENANT_LVUP", "frames=28"));
        }

        [Fact]
        public void Bonus_RowsShowBasePlusPointsCappedAndPointsLeft()
        {
            List<string> opened = Run("TENANT_BONUS", "select=3");
            Assert.Contains("DrawString 180 81 6 12 \"3\"", opened);
            // Opened with select=3: the rows at y 112, 128 and 144 show 40, 20 and 75.
            Assert.Contains("DrawString 160 112 12 12 \"40\"", opened);
            Assert.Contains("DrawString 160 128 12 12 \"20\"", opened);
            Assert.Contains("DrawString 160 144 12 12 \"75\"", opened);
            Assert.Contains("FillRect 101 188 40 16", opened);
            Assert.Contains("DrawString 57 170 126 12 \"ﾎﾞｰﾅｽ配分を終了します\"", opened);
            SubForm form = Open(SubForm.TYPE_TENANT_BONUS);
            // Set without select=3, so the hint at the foot differs from the one in the opened
            // panel.
            form.temp_paramArray[0] = 5;
            form.temp_paramArray[4] = 950;
            List<string> lines = Draw(form);
            // Points on the first row: 40 plus the 5 set into index 0 gives 45, and 5 is also
            // shown at x 209.
            Assert.Contains("DrawString 160 112 12 12 \"45\"", lines);
            Assert.Contains("DrawString 209 112 6 12 \"5\"", lines);
            // With 950 set into index 4, the third row is expected to show 999.
            Assert.Contains("DrawString 154 144 18 12 \"999\"", lines);
            Assert.Contains("DrawString 30 170 180 12 \"多くの商品が売れやすくなります\"", lines);
        }

        [Fact]
        public void BonusList_ListsEachSourceOfTheShop()
        {
            List<string> shop0 = Run("TENANT_INFO_2");
            // Each source is a row 16 below the last from y 88: its name at x 31 and its amount at
            // x 134.
            Assert.Contains("DrawString 31 88 48 12 \"ｲﾍﾞﾝﾄﾎｰﾙ\"", shop0);
            Assert.Contains("DrawString 134 88 42 12 \"話題+20\"", shop0);
            Assert.Contains("DrawString 31 120 54 12 \"1F 休憩所\"", shop0);
            Assert.Contains("DrawString 134 120 42 12 \"話題+25\"", shop0);
            Assert.Contains("DrawString 31 136 66 12 \"1F 相性抜群\"", shop0);
            List<string> shop1 = Run("TENANT_INFO_2", "tenant=1");
            Assert.Contains("DrawString 31 88 54 12 \"店員ﾎﾞｰﾅｽ\"", shop1);
            Assert.Contains("DrawString 134 88 36 12 \"品質+8\"", shop1);
            Assert.Contains("DrawString 31 104 96 12 \"地下1階 相性抜群\"", shop1);
            Assert.Contains("DrawString 31 120 72 12 \"地下ボーナス\"", shop1);
            Assert.Contains("DrawString 134 120 42 12 \"話題+10\"", shop1);
            // Page 2 has no source rows at x 31.
            Assert.DoesNotContain(Run("TENANT_INFO_2", "page=2"), l => l.StartsWith("DrawString 31 "));
            // The smaller font of the compatibility row in Korean is put back for the rows after it.
            List<string> korean = Run("TENANT_INFO_2", "tenant=1", "lang=ko");
            // The Korean trace must keep size 12 for the row after the compatibility row.
            Assert.Contains("DrawString 31 120 72 12 \"地下ボーナス\"", korean);
        }

        [Fact]
        public void Bonus_WithAndWithoutBonusDifferByTheListedBonusesAndPoints()
        {
            for (int t = 0; t < 3; t++)
            {
                // Runs for the first three entries of the save's tenant list.
                SubForm form = Open(SubForm.TYPE_TENANT_INFO_2, t);
                int[] listed = new int[5];
                for (int i = 0; i < form.tBonusInfo_v.Size(); i++)
                {
                    int[] info = (int[])form.tBonusInfo_v.ElementAt(i);
                    // The kind in info[0] picks where (parameter, amount) pairs start: kind 1 at
                    // index 1, kind 3 at 3, kind 5 at 2, any other kind at 2 and 4. For example,
                    // an entry {1, 1, 20} adds 20 to listed[1].
                    int[] pairs = info[0] == 1 ? new[] { 1 } : info[0] == 3 ? new[] { 3 } : info[0] == 5 ? new[] { 2 } : new[] { 2, 4 };
                    foreach (int p in pairs)
                    {
                        // info[p] is used as a parameter index, so it must be below 5, the length
                        // of listed.
                        listed[info[p]] += info[p + 1];
                    }
                }
                TenantData data = form.tenant.tenantData;
                // Indexes 0, 1 and 2 are matched to quality, topic and income; each with-bonus
                // value minus its without-bonus value must equal the listed amounts plus that
                // parameter's param_bonus.
                Assert.Equal(listed[0] + data.param_bonus[0], data.GetQuality() - data.GetQuality(false));
                Assert.Equal(listed[1] + data.param_bonus[1], data.GetTopic() - data.GetTopic(false));
                Assert.Equal(listed[2] + data.param_bonus[2], data.GetIncome() - data.GetIncome(false));
            }
        }

        [Fact]
        public void SkillList_ShowsSkillsHeldAndTheChangeAgainstTheSlot()
        {
            List<string> lines = Run("SKILL_ALL", "slot=0", "select=3");
            Assert.Contains("DrawString 88 64 78 12 \"J_POP有線放送\"", lines);
            int gray = lines.IndexOf("DrawString 88 80 84 12 \"店員の名札表示\"");
            // Graphics prints SetColor just before the draw it colours, so the line before the
            // name gives its colour.
            Assert.Equal("SetColor 140 140 140", lines[gray - 1]);
            Assert.Contains("DrawString 42 172 156 12 \"夢のある品揃えで話題になる\"", lines);
            // The three changes against slot 0 are drawn on one row at y 190.
            Assert.Contains("DrawString 54 190 18 12 \"+10\"", lines);
            Assert.Contains("DrawString 132 190 12 12 \"+5\"", lines);
            Assert.Contains("DrawString 221 190 6 12 \"0\"", lines);
        }

        [Fact]
        public void GetItemSub_CountsAnEmptySlotAsZero()
        {
            SubForm form = Open(SubForm.TYPE_SKILL_ALL);
            Service[] s = form.apdat_.service;
            // null stands for an empty slot.
            Assert.Equal(new[] { 15, 15, 0, 5 }, form.GetItemSub(s[3], null));
            // The two expected arrays differ by 5, 10, 0 and 2.
            Assert.Equal(new[] { 10, 5, 0, 3 }, form.GetItemSub(s[3], s[0]));
        }

        [Fact]
        public void SkillEquip_ShowsSlotsAndTheHintOnAnEmptyOne()
        {
            List<string> lines = Run("SKILL_EQUIP", "select=1");
            Assert.Contains("DrawString 44 84 78 12 \"J_POP有線放送\"", lines);
            Assert.Contains("DrawString 44 100 48 12 \"装備無し\"", lines);
            // select=1 points at an empty slot, and its hint line replaces a service description.
            Assert.Contains("DrawString 42 172 156 12 \"決定ｷｰで装備を追加します。\"", lines);
            // Without select, the shop's name is shown and the hint is the first slot's
            // description.
            Assert.Contains("DrawString 53 60 36 12 \"雑貨屋\"", Run("SKILL_EQUIP"));
            Assert.Contains("DrawString 36 172 168 12 \"流行りの曲で店内を盛り上げる\"", Run("SKILL_EQUIP"));
        }

        [Fact]
        public void EquipChange_CountsTowardsTheNewValuesThenBlinks()
        {
            List<string> half = Run("SKILL_EQUIPCHANGE", "slot=1", "service=3", "frames=55");
            Assert.Contains("DrawString 59 75 72 12 \"夢見がちの心\"", half);
            // At frame 55 the values are on their way; the new values (60 and 45) are checked at
            // frame 101.
            Assert.Contains("DrawString 67 130 12 12 \"63\"", half);
            Assert.Contains("DrawString 67 148 12 12 \"73\"", half);
            Assert.Contains("DrawString 174 148 12 12 \"12\"", half);
            // The y field must be above the row's y 130 at frame 14.
            Assert.Contains(Run("SKILL_EQUIPCHANGE", "slot=1", "service=3", "frames=14"), l => l.StartsWith("DrawString 94 ") && l.EndsWith("\"15\"") && int.Parse(l.Split(' ')[2]) < 130);
            List<string> end = Run("SKILL_EQUIPCHANGE", "slot=1", "service=3", "frames=101");
            Assert.Contains("DrawString 67 130 12 12 \"60\"", end);
            Assert.Contains("DrawString 67 148 12 12 \"45\"", end);
            Assert.Contains("DrawString 174 148 12 12 \"15\"", end);
            // At frame 101 the image at x 211 is drawn.
            Assert.Contains("DrawImage 211 181 0 0 16 16 \"com2/48\"", end);
        }

        [Fact]
        public void PumpkinMenu_HighlightsTheSelectedEntry()
        {
            List<string> lines = Run("SKILL_BUY_TOP", "select=2");
            // The highlight band covers the selected entry, whose text is drawn at y 129.
            Assert.Contains("FillRect 70 126 100 17", lines);
            // The selected entry's colour is checked against an entry that is not selected, which
            // is drawn in another colour.
            Assert.Equal("SetColor 48 40 32", lines[lines.IndexOf("DrawString 90 129 60 12 \"ｼｰｸﾚｯﾄ購入\"") - 1]);
            Assert.Equal("SetColor 32 80 200", lines[lines.IndexOf("DrawString 78 97 84 12 \"店舗を導入する\"") - 1]);
        }

        [Fact]
        public void StoreList_PriceStyleAndShareBranches()
        {
            List<string> lines = Run("SKILL_BUY_TENANT", "scroll=1");
            Assert.Contains("DrawString 124 43 6 12 \"6\"", lines);
            Assert.Contains("DrawString 100 56 36 12 \"雑貨屋\"", lines);
            // The lines before these two numbers show the colour each is drawn in, and the two
            // colours differ.
            Assert.Equal("SetColor 48 40 32", lines[lines.IndexOf("DrawString 210 111 6 12 \"5\"") - 1]);
            Assert.Equal("SetColor 220 40 40", lines[lines.IndexOf("DrawString 210 147 6 12 \"8\"") - 1]);
            Assert.Contains("DrawString2 100 181 96 12 \"シェアするとGET!\"", lines);
            Assert.Contains("Touch 11 93 55 85 16 id=131072 values=16 margin=40,12,1,19", lines);
            SubForm form = Open(SubForm.TYPE_SKILL_BUY_TENANT);
            // With the flag at index 16 set, the share line becomes the shared mark plus a second
            // message.
            form.apdat_.sysSave_.ints[16] = 1;
            List<string> shared = Draw(form);
            Assert.Contains("DrawString2 155 164 60 12 \"[シェア済]\"", shared);
            Assert.Contains("DrawString2 100 181 120 12 \"無料で購入できます。\"", shared);
        }

        [Fact]
        public void SecretList_PullsSelectBackAndReportsTheScroll()
        {
            // The highlight band at y 128 lies under the row drawn at y 130.
            List<string> lines = Run("SKILL_BUY_SECRET", "select=9");
            Assert.Contains("DrawString 50 98 48 12 \"ｲﾍﾞﾝﾄﾎｰﾙ\"", lines);
            Assert.Contains("DrawString 171 130 36 12 \"1200万\"", lines);
            Assert.Contains("FillRect 44 128 175 16", lines);
            // This Touch line carries the values the panel reports for the scroll.
            Assert.Contains("Touch 12 226 92 2 90 id=262144 values=3,5,131072 margin=0,0,0,0", lines);
        }

        [Fact]
        public void SkillGet_ShowsTheFourSkillsGot()
        {
            List<string> lines = Run("SKILL_GET");
            foreach (string name in new[] { "J_POP有線放送", "店員の名札表示", "ｽﾎﾟｰﾂ根性教育", "夢見がちの心" })
            {
                // The names are matched by their left x 74 and their text, whatever their y.
                Assert.Contains(lines, l => l.StartsWith("DrawString 74 ") && l.EndsWith("\"" + name + "\""));
            }
            // One "1個" count per skill: four in all.
            Assert.Equal(4, lines.Count(l => l.EndsWith("\"1個\"")));
        }

        [Fact]
        public void ServiceIntroduce_ShowsTheSlotsServiceCostAndCommands()
        {
            List<string> now = Run("SERVICE_INTRODUCE", "select=1");
            Assert.Contains("DrawString 31 104 168 12 \"試食コーナーを導入したいです\"", now);
            // select=1 and SERVICE_INTRODUCE2 with value1=0 name different services, and the
            // number at y 160 follows the service.
            Assert.Contains("DrawString 108 160 6 12 \"7\"", now);
            Assert.Contains("DrawString 192 165 6 12 \"3\"", now);
            Assert.Contains("FillRect 141 179 48 16", now);
            Assert.Contains("Touch 2 42 179 56 16 id=131072 values=2 margin=0,0,0,0", now);
            Assert.Contains("Touch 2 144 179 44 16 id=131073 values=2 margin=0,0,0,0", now);
            List<string> slot0 = Run("SERVICE_INTRODUCE2", "value1=0");
            Assert.Contains("DrawString 28 104 174 12 \"J_POP有線放送を導入したいです\"", slot0);
            Assert.Contains("DrawString 105 160 12 12 \"40\"", slot0);
        }

        [Fact]
        public void DifficultyWord_ChangesAtItsBoundaries()
        {
            SubForm form = Open(SubForm.TYPE_SERVICE_INTRODUCE);
            TenantData data = form.tenant.tenantData;
            // Indexed by how far difficulty exceeds the shop's know-how: 0 gives the first word, 1
            // and 2 the second, 3 and 4 the third, 5 the fourth. For example, over = 3 gives
            // "むずかしい".
            string[] words = { "かんたん", "ふつう", "ふつう", "むずかしい", "むずかしい", "ほぼ無理" };
            for (int over = 0; over < words.Length; over++)
            {
                // Only difficulty_ is set, so the result depends on difficulty and know-how alone.
                Service service = new Service { difficulty_ = data.service_knowhow + over };
                Assert.Equal(words[over], form.GetStrServiceIntroduce(service, data));
            }
        }

        [Fact]
        public void AreaMap_ProjectBoxFollowsTheTaskState()
        {
            List<string> proposal = Run("AREA_TOP2");
            Assert.Contains("DrawString 17 49 33 11 \"住宅街\"", proposal);
            Assert.Contains("DrawString 132 49 18 12 \"300\"", proposal);
            Assert.Contains("DrawString 66 156 108 12 \"保育園がほしいです\"", proposal);
            Assert.Contains("DrawString 128 172 42 12 \"500万円\"", proposal);
            Assert.Contains("Touch 2 92 190 56 16 id=0 values=2 margin=0,0,0,0", proposal);
            Assert.Contains("DrawImage 58 191 0 23 14 17 \"human/3\"", proposal);
            Assert.Contains("DrawImage 15 126 64 0 16 16 \"com2/69\"", proposal);
            // Each page shows a different project message at the foot of the map.
            Assert.Contains("DrawString 48 156 144 12 \"現在駐車場を開発中です。\"", Run("AREA_TOP2", "page=1"));
            Assert.Contains("DrawString 42 164 156 12 \"全ての計画を達成しました。\"", Run("AREA_TOP2", "page=2"));
            Assert.Contains("DrawString 30 164 180 12 \"新しい開発計画がないようです。\"", Run("AREA_TOP2", "page=3"));
        }

        [Fact]
        public void AreaMap_MenuOffersRivalInfoOnTheStoresPage()
        {
            List<string> store = Run("AREA_TOP2", "page=1", "value1=1");
            Assert.Contains("DrawString 87 49 66 11 \"テスト百貨店\"", store);
            Assert.Contains(store, l => l.EndsWith("\"ﾗｲﾊﾞﾙ情報\""));
            Assert.Contains(store, l => l.StartsWith("Touch 2 ") && l.Contains(" id=131073 "));
            // The value1 menu on page 0 offers a different entry.
            Assert.Contains(Run("AREA_TOP2", "value1=1"), l => l.EndsWith("\"住民を見る\""));
        }

        [Fact]
        public void AreaMap_ShowsTheRivalsStoreOnlyWhileItExists()
        {
            Assert.Contains(Run("AREA_TOP2", "page=1"), l => l.EndsWith("\"area/24\""));
            SubForm form = Open(SubForm.TYPE_AREA_TOP2);
            form.page_ = 1;
            // Called again because Open initialised the panel with page 0.
            form.Init_panel();
            // Set after Init_panel, so the change is seen only when the frame is drawn.
            Rival.GetInstance().exist_month = 0;
            Assert.DoesNotContain(Draw(form), l => l.EndsWith("\"area/24\""));
        }

        [Fact]
        public void RivalEvents_ShowTheRivalsNameAndNoTouches()
        {
            foreach (string panel in new[] { "EVENT_RIVALAPPEAR", "EVENT_RIVALESCAPE" })
            {
                List<string> lines = Run(panel, "page=1");
                Assert.Contains("DrawString 93 49 55 11 \"ライバル堂\"", lines);
                // Neither event may print any Touch line.
                Assert.DoesNotContain(lines, l => l.StartsWith("Touch"));
            }
        }

        [Fact]
        public void RivalInfo_ShowsIncomeBarsSharesAndYearlyProfit()
        {
            List<string> lines = Run("AREA_RIVAL_INFO");
            Assert.Contains("DrawString 36 48 60 12 \"ライバル堂\"", lines);
            // Three icons cut from x 11 of the sheet image, 11 wide and 12 high.
            Assert.Equal(3, lines.Count(l => l.EndsWith("\"com2/18\"") && l.Contains(" 11 0 11 12 ")));
            // The first and third bars end at y 119 (77+42 and 91+28); the second starts at 119
            // and is 2 high.
            Assert.Contains("FillRect 90 77 6 42", lines);
            Assert.Contains("FillRect 101 119 6 2", lines);
            Assert.Contains("FillRect 112 91 6 28", lines);
            // Only the second bar is checked for red, through the SetColor line before it.
            Assert.Equal("SetColor 255 32 76", lines[lines.IndexOf("FillRect 101 119 6 2") - 1]);
            Assert.Contains("DrawString 194 139 12 12 \"60\"", lines);
            Assert.Contains("DrawString 147 199 42 12 \"160万円\"", lines);
        }
    }
}

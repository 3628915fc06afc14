/*
 * Draws the tenant-related panels of the sub form, choosing one by type_: a seven-page shop list,
 * a two-page income and expense summary, an animated level-up result, a bonus-point sharing panel
 * and a skill list. Each branch lays out its window, draws rows from the shop data or list vectors
 * the constructor and Init_panel filled, and registers touch areas through GameView.AddTouch for
 * the input side to read. Scrolling and selection come from scrollValue_, select_ and page_, and
 * the level-up panel times its steps from tempAnime_cnt, which Update advances once a frame. Any
 * type not handled here goes to Draw_skillEquipPanels.
 */
using System;
using main;
using java.util;
using data_kasa;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using java.lang;

namespace form{
public partial class SubForm : MyFormBase {

    /// <summary>
    /// Draws whichever panel type_ selects: the shop list, the income summary, the level-up result,
    /// bonus sharing or the skill list. Any other type is passed on to Draw_skillEquipPanels.
    /// </summary>
    private void Draw_tenantPanels(Graphics g){
        // Shop list: eight rows of 16 px starting at y 67, with row r showing tenant_v element
        // scrollValue_ + r; page_ 0 to 6 picks which two right-hand columns are shown.
        if(type_ == SubForm.TYPE_TENANT_ALL){
            // Writes 10 into the static TestForm.tenantAllNow on every frame this panel is drawn.
            global::form.TestForm.tenantAllNow = 10;
            string str = MyFormBase.LT("施設一覧");
            // page_ is zero-based, so page_ 2 shows as "3/7".
            this.apdat_.DrawWindow(g, 230, 192, 0, str + " " + (this.page_ + 1) + "/7");
            this.apdat_.DrawBox(g, 13, 64, 228, 199);
            TenantData data = null;
            // The two page arrows move outward together: frame_ % 20 / 5 runs 0 to 3 and changes
            // every 5 frames, so with ARROR_WIDTH 40 the left arrow's x goes 74, 73, 72, 71 and
            // the right arrow's x goes 163 to 166 over each 20-frame cycle.
            surface.GameView.AddTouch(g, 1, (120 - this.ARROR_WIDTH - 6 - (this.frame_ % 20 / 5)), 30, this.apdat_.resCom2_.seb[11], 3, 16);
            surface.GameView.AddTouch(g, 1, (120 + this.ARROR_WIDTH + 3 + (this.frame_ % 20 / 5)), 30, this.apdat_.resCom2_.seb[11], 2, 18);
            int posY = 49;
            g.DrawImage(this.apdat_.resCom2_.img[101], (float)(28), (float)((posY - 4)), 16, 0, 16, 20);
            g.SetColor(form.MyFormBase.SC_WINDOW_GRAY);
            // LF("11,-6,") parses to {11, -6, 0}: font size 11, shifted 6 px left, no vertical
            // shift.
            g.DrawString(this.LF("11,-6,"), "店舗名", (float)(69), (float)(posY));
            // The header labels for each page must line up with the value columns drawn in the row
            // loop below, at colX - 48 and colX with offsets.
            if (this.page_ == 0){
                g.DrawString(this.LF("11,,"), "Lv", (float)(144), (float)(posY));
                g.DrawString(this.LF("11,-5,"), "最大在庫", (float)(174), (float)(posY));
            }
            else{
                if (this.page_ == 1){
                    g.DrawString(this.LF("11,-6,"), "次のﾚﾍﾞﾙまで", (float)(144), (float)(posY));
                }
                else{
                    if (this.page_ == 2){
                        g.DrawString(this.LF("11,,"), "品質", (float)(138), (float)(posY));
                        g.DrawString(this.LF("11,,"), "評判", (float)(186), (float)(posY));
                    }
                    else{
                        if (this.page_ == 3){
                            g.DrawString(this.LF("11,,"), "価格", (float)(138), (float)(posY));
                            g.DrawString(this.LF("11,,"), "維持", (float)(186), (float)(posY));
                        }
                        else{
                            if (this.page_ == 4){
                                g.DrawString(this.LF("11,,"), "ｻｰﾋﾞｽ数", (float)(130), (float)(posY));
                                g.DrawString(this.LF("11,,"), "ﾎﾞｰﾅｽ数", (float)(178), (float)(posY));
                            }
                            else{
                                if (this.page_ == 5){
                                    g.DrawString(this.LF("11,,"), "月間利益", (float)(146), (float)(posY));
                                }
                                else{
                                    if (this.page_ == 6){
                                        g.DrawString(this.LF("11,,"), "年間利益", (float)(146), (float)(posY));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Footer at y 202 with totals for shops, stairs and, once those chip models have been
            // found, escalators and elevators.
            posY = 202;
            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
            g.DrawString("店舗", (float)(14), (float)(posY));
            g.DrawString("階段", (float)(68), (float)(posY));
            // The escalator label and count appear only when chipModel_find[3] is true; index 4
            // controls the elevator in the same way.
            if (this.p_data.chipModel_find[3]){
                g.DrawString("ｴｽｶﾚｰﾀ", (float)(116), (float)(posY));
            }
            if (this.p_data.chipModel_find[4]){
                g.DrawString("ｴﾚﾍﾞｰﾀ", (float)(176), (float)(posY));
            }
            g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
            // Anchor 4 right-aligns the text at x, the same rule DrawCommand applies to anchor 4,
            // so each count ends at the column's right edge.
            g.DrawString("" + this.p_data.tenantData_v.Size(), (float)(62), (float)(posY), 4);
            g.DrawString("" + this.p_data.num_stair, (float)(110), (float)(posY), 4);
            if (this.p_data.chipModel_find[3]){
                g.DrawString("" + this.p_data.num_escalator, (float)(170), (float)(posY), 4);
            }
            if (this.p_data.chipModel_find[4]){
                g.DrawString("" + this.p_data.num_elevator, (float)(230), (float)(posY), 4);
            }
            posY = 67;
            for (int i = 0; i < 8; i++){
                // Stops early when fewer than eight shops remain past scrollValue_, so an empty
                // list draws no rows.
                if ((this.scrollValue_ + i) >= this.tenant_v.Size()){
                    break;
                }
                data = (TenantData)this.tenant_v.ElementAt(this.scrollValue_ + i);
                // Highlights the row whose absolute index equals select_.
                if (i == (this.select_ - this.scrollValue_)){
                    g.SetColor(form.MyFormBase.SC_WINDOW_SELECT);
                    g.FillRect((23), (float)(((posY + (i * 16)) + 1) - 2), (191), (16));
                }
                // A shop whose customer count has reached the model's threshold for its current
                // level gets the img[56] marker; otherwise the img[93] marker appears if
                // ChSlotRelease returns true. The two markers never appear together.
                int nextLvUp = data.parent.chip_tenant.GetNumNextLvUp(data.tenant_lv);
                if (data.tenant_numCustomer >= nextLvUp){
                    g.DrawImage(this.apdat_.resCom2_.img[56], (17), (float)((posY + (i * 16))), 0, 0, 14, 14);
                }
                else{
                    if (data.ChSlotRelease()){
                        g.DrawImage(this.apdat_.resCom2_.img[93], (17), (float)(((posY + (i * 16)) + 3)), 2, 2, 12, 8);
                    }
                }
                g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                string floorStr = "";
                // Floors below 5 are basements: floor 3 gives "B2F", floor 5 gives "1F" and floor
                // 7 gives "3F". Outside Japanese the LT templates put the number into "<0>".
                if (data.parent.floor < 5){
                    if (form.MyFormBase.Jp()){
                        floorStr += "B" + (5 - data.parent.floor) + "F";
                    }
                    else{
                        floorStr += MyFormBase.LT("B<0>F", (long)(5 - data.parent.floor));
                    }
                }
                else{
                    if (form.MyFormBase.Jp()){
                        floorStr += ((data.parent.floor - 5) + 1) + "F";
                    }
                    else{
                        floorStr += MyFormBase.LT("<0>階", (long)((data.parent.floor - 5) + 1));
                    }
                }
                // A new Font is created here only to read the current size and, for zh-CN, to set
                // the size to 7 and lower the floor label 3 px. The old size is restored before
                // the shop name is drawn, and the Font object is disposed at the end.
                bririlin.unity.ui.Font font = new bririlin.unity.ui.Font();
                int size = font.GetSize();
                int up = 0;
                if (bririlin.unity.util.Language.GetLanguageCode() == "zh-CN"){
                    font.SetSize(7, true);
                    g.SetFont(font);
                    up = 3;
                }
                g.DrawString(floorStr, (53), (float)((((posY + (i * 16)) + 1) + up)), 4);
                if (bririlin.unity.util.Language.GetLanguageCode() == "zh-CN"){
                    font.SetSize(size, true);
                    g.SetFont(font);
                }
                font.Dispose();
                g.DrawString(this.LF("10,-4"), data.parent.chip_tenant.name_, (63), (float)(((posY + (i * 16)) + 2)));
                // Right-hand value column at x 199 plus numOffset 10, with a second column 48 px
                // to its left; level is stored zero-based and shown plus one.
                int colX = 199;
                int numOffset = 10;
                if (this.page_ == 0){
                    this.apdat_.DrawNumImage(g, 6, (long)(data.tenant_lv + 1), ((colX - 48) + numOffset), (posY + (i * 16)) + 1, 0, 20);
                    this.apdat_.DrawNumImage(g, 6, (long)data.GetStock_max(), (colX + numOffset), (posY + (i * 16)) + 1, 0, 20);
                }
                else{
                    if (this.page_ == 1){
                        // Customers still needed for the next level. This is zero or negative once
                        // the threshold is reached, and those rows already carry the marker.
                        int remain = data.parent.chip_tenant.GetNumNextLvUp(data.tenant_lv) - data.tenant_numCustomer;
                        this.apdat_.DrawNumImage(g, 6, (long)remain, (colX + numOffset), (posY + (i * 16)) + 1, 0, 20);
                    }
                    else{
                        if (this.page_ == 2){
                            this.apdat_.DrawNumImage(g, 6, (long)data.GetQuality(), ((colX - 48) + numOffset), (posY + (i * 16)) + 1, 0, 20);
                            this.apdat_.DrawNumImage(g, 6, (long)data.GetTopic(), (colX + numOffset), (posY + (i * 16)) + 1, 0, 20);
                        }
                        else{
                            if (this.page_ == 3){
                                // Outside Japanese, with sysSave_.ints[14] at 0, income and upkeep
                                // are multiplied by 10 before drawing (35 is drawn as 350), and
                                // both the scaled and unscaled values sit 6 px right of the
                                // Japanese column positions.
                                if (form.MyFormBase.Jp() == false){
                                    if (this.apdat_.sysSave_.ints[14] == 0){
                                        this.apdat_.DrawMoneyNumImage2(g, 6, (long)(data.GetIncome() * 10), ((colX - 48) + 6), (posY + (i * 16)) + 1, 0, 20);
                                        this.apdat_.DrawMoneyNumImage2(g, 6, (long)(data.GetUpkeep() * 10), (colX + 6), (posY + (i * 16)) + 1, 0, 20);
                                    }
                                    else{
                                        this.apdat_.DrawMoneyNumImage2(g, 6, (long)data.GetIncome(), ((colX - 48) + 6), (posY + (i * 16)) + 1, 0, 20);
                                        this.apdat_.DrawMoneyNumImage2(g, 6, (long)data.GetUpkeep(), (colX + 6), (posY + (i * 16)) + 1, 0, 20);
                                    }
                                }
                                else{
                                    this.apdat_.DrawMoneyNumImage2(g, 6, (long)data.GetIncome(), ((colX - 48)), (posY + (i * 16)) + 1, 0, 20);
                                    this.apdat_.DrawMoneyNumImage2(g, 6, (long)data.GetUpkeep(), (colX), (posY + (i * 16)) + 1, 0, 20);
                                }
                            }
                            else{
                                if (this.page_ == 4){
                                    // Counts how many entries of service_onOff are true; bonus_num
                                    // is drawn unchanged beside it.
                                    int serviceCount = 0;
                                    for (int j = 0; j < data.service_onOff.Length; j++){
                                        if (data.service_onOff[j]){
                                            ++serviceCount;
                                        }
                                    }
                                    this.apdat_.DrawNumImage(g, 6, (long)serviceCount, ((colX - 48) + numOffset), (posY + (i * 16)) + 1, 0, 20);
                                    this.apdat_.DrawNumImage(g, 6, (long)data.bonus_num, (colX + numOffset), (posY + (i * 16)) + 1, 0, 20);
                                }
                                else{
                                    if (this.page_ == 5){
                                        if (form.MyFormBase.Jp() == false){
                                            if (this.apdat_.sysSave_.ints[14] == 0){
                                                // Monthly profit for the month in save_.ints[2] is
                                                // report_month_plus minus report_month_minus in
                                                // report row 0, scaled by 10 under the same language
                                                // and ints[14] rule as page 3.
                                                this.apdat_.DrawMoneyNumImage(g, 6, (long)((data.report_month_plus[0][this.apdat_.save_.ints[2]] - data.report_month_minus[0][this.apdat_.save_.ints[2]]) * 10), colX, (posY + (i * 16)) + 1, 0, 20);
                                            }
                                            else{
                                                this.apdat_.DrawMoneyNumImage(g, 6, (long)(data.report_month_plus[0][this.apdat_.save_.ints[2]] - data.report_month_minus[0][this.apdat_.save_.ints[2]]), colX, (posY + (i * 16)) + 1, 0, 20);
                                            }
                                        }
                                        else{
                                            this.apdat_.DrawMoneyNumImage(g, 6, (long)(data.report_month_plus[0][this.apdat_.save_.ints[2]] - data.report_month_minus[0][this.apdat_.save_.ints[2]]), colX, (posY + (i * 16)) + 1, 0, 20);
                                        }
                                    }
                                    else{
                                        if (this.page_ == 6){
                                            // Yearly profit sums plus minus minus over all 12
                                            // months of report row 0, then uses the same scaling
                                            // rule.
                                            int yearProfit = 0;
                                            for (int j = 0; j < 12; j++){
                                                yearProfit += data.report_month_plus[0][j] - data.report_month_minus[0][j];
                                            }
                                            if (form.MyFormBase.Jp() == false){
                                                if (this.apdat_.sysSave_.ints[14] == 0){
                                                    this.apdat_.DrawMoneyNumImage(g, 6, (long)(yearProfit * 10), colX, (posY + (i * 16)) + 1, 0, 20);
                                                }
                                                else{
                                                    this.apdat_.DrawMoneyNumImage(g, 6, (long)yearProfit, colX, (posY + (i * 16)) + 1, 0, 20);
                                                }
                                            }
                                            else{
                                                this.apdat_.DrawMoneyNumImage(g, 6, (long)yearProfit, colX, (posY + (i * 16)) + 1, 0, 20);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                int rowHeight = 16;
                // One touch strip 206 px wide per visible row; its value is 131072 ORed with the
                // row's absolute list index, so the handler can tell which shop was touched.
                surface.GameView.AddTouch(g, 11, 18, posY + (rowHeight * i), (206), rowHeight, 131072 | (this.scrollValue_ + i));
                // Pulls select_ back to the last shop if it has run past the end of the list. This
                // runs only when at least one row is drawn.
                if (this.select_ >= this.tenant_v.Size()){
                    this.select_ = (this.tenant_v.Size() - 1);
                }
            }
            int scrollX = 229;
            int scrollY = 68;
            // The scroll bar takes the last index (size - 1) and 8 visible rows; it is skipped for
            // a null or empty list.
            if (this.tenant_v != null && this.tenant_v.Size() > 0){
                this.apdat_.DrawVerticalScroll2(g, scrollX, scrollY, 4, 127, this.scrollValue_, this.tenant_v.Size() - 1, 8);
            }
            // The cursor sprite follows the selected row: 73 + 16 times its on-screen row.
            int cursorRow = this.select_ - this.scrollValue_;
            this.apdat_.resCom2_.seb[0].Draw(g, (float)(220), (float)((73 + (cursorRow * 16)))
            , this.apdat_.resCom2_.img, -1);
        }
        else{
            // Income summary: page_ 0 shows the month in save_.ints[2], page_ 1 the sums over all
            // 12 months. The first five labels are categories 0 to 4 of player_income, and the
            // sixth row is their total.
            if (type_ == SubForm.TYPE_TENANT_INCOME){
                string title = bririlin.unity.util.Language.TranslateText("収支一覧", true);
                this.apdat_.DrawWindow(g, 221, 161, 0, title + " " + (this.page_ + 1) + "/2");
                this.apdat_.DrawBox(g, 18, 70, 224, 180);
                surface.GameView.AddTouch(g, 1, (120 - this.ARROR_WIDTH - 6 - (this.frame_ % 20 / 5)), 48, this.apdat_.resCom2_.seb[11], 3, 16);
                surface.GameView.AddTouch(g, 1, (120 + this.ARROR_WIDTH + 3 + (this.frame_ % 20 / 5)), 48, this.apdat_.resCom2_.seb[11], 2, 18);
                int posY = 74;
                g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                if (this.page_ == 0){
                    g.DrawString("月間", (float)(29), (float)(posY));
                }
                else{
                    if (this.page_ == 1){
                        g.DrawString("年間", (float)(29), (float)(posY));
                    }
                }
                g.SetColor(form.MyFormBase.SC_WINDOW_GRAY);
                g.DrawString(this.LF(",+8"), "収入", (float)(98), (float)(posY));
                g.DrawString(this.LF(",-8"), "支出", (float)(174), (float)(posY));
                int rowY = 88;
                string[] labels = new string[6]{"建設費", "店舗", "店員", "投資", "その他", "合計"};
                int sum = 0;
                int incomeTotal = 0;
                int expenseTotal = 0;
                // Five separator lines, one under each of the first five rows, at 16 px steps
                // starting 14 px below rowY.
                g.SetColor(Graphics.GetColorOfRGB(200, 200, 245));
                for (int j = 0; j < (labels.Length - 1); j++){
                    g.DrawLine((float)(24), (float)(((rowY + ((j + 1) * 16)) - 2)), (216), (float)(((rowY + ((j + 1) * 16)) - 2)), (1));
                }
                if (this.page_ == 0){
                    for (int k = 0; k < labels.Length; k++){
                        // The last label row shows the incomeTotal and expenseTotal built up from
                        // the five category rows drawn before it, so the total row must come last
                        // in labels.
                        if (k == (labels.Length - 1)){
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                            g.DrawString(this.LF("11"), labels[k], (29), (float)((rowY + (k * 16))));
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                            g.DrawString(MyFormBase.YEN("万", incomeTotal), (148), (float)(((rowY + (k * 16)))), 4);
                            g.SetColor(form.MyFormBase.SC_WINDOW_RED);
                            g.DrawString(MyFormBase.YEN("万", expenseTotal), (220), (float)(((rowY + (k * 16)))), 4);
                        }
                        else{
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                            g.DrawString(this.LF("11"), labels[k], (29), (float)((rowY + (k * 16))));
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                            // player_income[0][k][month] holds income in [0] and expense in [1];
                            // both are drawn right-aligned in the blue and red columns and added
                            // to the running totals.
                            g.DrawString(MyFormBase.YEN("万", this.p_data.player_income[0][k][this.apdat_.save_.ints[2]][0]), (148), (float)(((rowY + (k * 16)))), 4);
                            incomeTotal += this.p_data.player_income[0][k][this.apdat_.save_.ints[2]][0];
                            g.SetColor(form.MyFormBase.SC_WINDOW_RED);
                            g.DrawString(MyFormBase.YEN("万", this.p_data.player_income[0][k][this.apdat_.save_.ints[2]][1]), (220), (float)(((rowY + (k * 16)))), 4);
                            expenseTotal += this.p_data.player_income[0][k][this.apdat_.save_.ints[2]][1];
                        }
                    }
                    posY = 184;
                    g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                    g.DrawString("来客数", (48), (float)(posY));
                    // The "<0>人" template gets the month's customer count from
                    // depart_month_numCostomer, indexed by the same save_.ints[2] month.
                    g.DrawString(bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>人"), java.lang.JString.ValueOf(this.p_data.depart_month_numCostomer[this.apdat_.save_.ints[2]])), (194), (float)(posY), 4);
                }
                else{
                    for (int k = 0; k < labels.Length; k++){
                        if (k == (labels.Length - 1)){
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                            g.DrawString(this.LF("11"), labels[k], (29), (float)((rowY + (k * 16))));
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                            for (int j = 0; j < 12; j++){
                                sum += this.p_data.player_income[0][k][j][0];
                            }
                            g.DrawString(MyFormBase.YEN("万", incomeTotal), (148), (float)(((rowY + (k * 16)))), 4);
                            g.SetColor(form.MyFormBase.SC_WINDOW_RED);
                            sum = 0;
                            for (int j = 0; j < 12; j++){
                                sum += this.p_data.player_income[0][k][j][1];
                            }
                            g.DrawString(MyFormBase.YEN("万", expenseTotal), (220), (float)(((rowY + (k * 16)))), 4);
                        }
                        else{
                            // sum is reset before each category's 12-month income loop and again
                            // before its expense loop, so each cell holds only its own category.
                            sum = 0;
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                            g.DrawString(this.LF("11"), labels[k], (29), (float)((rowY + (k * 16))));
                            g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                            for (int j = 0; j < 12; j++){
                                sum += this.p_data.player_income[0][k][j][0];
                            }
                            g.DrawString(MyFormBase.YEN("万", sum), (148), (float)(((rowY + (k * 16)))), 4);
                            incomeTotal += sum;
                            sum = 0;
                            g.SetColor(form.MyFormBase.SC_WINDOW_RED);
                            for (int j = 0; j < 12; j++){
                                sum += this.p_data.player_income[0][k][j][1];
                            }
                            g.DrawString(MyFormBase.YEN("万", sum), (220), (float)(((rowY + (k * 16)))), 4);
                            expenseTotal += sum;
                        }
                    }
                    sum = 0;
                    posY = 184;
                    g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                    g.DrawString("来客数", (48), (float)(posY));
                    // The yearly page takes its customer count from numCustomer_year rather than
                    // adding up the monthly counts.
                    g.DrawString(bririlin.unity.util.StringUtil.Replace(MyFormBase.LT("<0>人"), java.lang.JString.ValueOf(this.p_data.numCustomer_year)), (194), (float)(posY), 4);
                }
            }
            else{
                // Level-up result for this.tenant. GetTenantParamLv is called with tenant_lv and
                // tenant_lv - 1 to compare the new level's params with the level before, so
                // tenant_lv must be at least 1 here.
                if (type_ == SubForm.TYPE_TENANT_LVUP){
                    this.apdat_.DrawWindow(g, 222, 155, 0, "レベルアップ");
                    this.apdat_.DrawBox(g, 19, 65, 224, 176);
                    this.apdat_.DrawBox2(g, 24, 114, 217, 167, 0);
                    TenantData tenantData = this.tenant.tenantData;
                    int posX = 0;
                    int posY = 72;
                    int tenant_lv = tenantData.tenant_lv;
                    int[] arraynum = this.GetTenantParamLv(tenantData, tenant_lv);
                    int[] next_arraynum = this.GetTenantParamLv(tenantData, tenant_lv - 1);
                    int clip_x = 56;
                    int clip_y = 76;
                    // The model image is clipped to 64 by 32 px. posX centres narrow models:
                    // size_yoko_ 1 gives 16, size 2 gives 0, and size 3 gives -16, which is
                    // clamped to 0 so the model is left-aligned and cut off by the clip.
                    g.SetClip((clip_x), (clip_y), (64), 32);
                    posX = 32 - (32 * this.temp_model.size_yoko_ / 2);
                    if (posX < 0){
                        posX = 0;
                    }
                    g.DrawImage(this.apdat_.resCom_.img[this.temp_model.img_], (float)((clip_x + posX)), (float)(clip_y));
                    g.ClearClip();
                    g.DrawImage(this.apdat_.resCom2_.img[26], (float)((clip_x + 32 - 24)), (float)((clip_y - 6)));
                    g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                    g.DrawString(this.temp_model.name_, (167), (77), 2);
                    g.DrawImage(this.apdat_.resCom2_.img[17], (154), (93));
                    this.apdat_.DrawNumImage(g, 6, (long)(tenantData.tenant_lv + 1), 171, 94, 0, 17);
                    posX = 60;
                    posY = 124;
                    this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resCom2_.seb[20], this.apdat_.resCom2_.img[75], 2);
                    posY += 23;
                    int koOffset = 0;
                    // For Korean the second label moves 5 px right, cancelling the -5 applied to
                    // its x.
                    if (bririlin.unity.util.Language.GetLanguageCode() == "ko"){
                        koOffset = 5;
                    }
                    this.apdat_.DrawSeb(g, posX - 5 + koOffset, posY, this.apdat_.resCom2_.seb[20], this.apdat_.resCom2_.img[75], 3);
                    // When sysSave_.ints[14] is 0, one more sprite is drawn at (130, 124) beside
                    // the first param row.
                    if (this.apdat_.sysSave_.ints[14] == 0){
                        main.AppData.GetInstance().DrawSeb(g, 130, 124, main.AppData.GetInstance()
                        .resCom2_.seb[6], main.AppData.GetInstance().resCom2_.img[5], 16);
                    }
                    // In en-US or ja-JP the displayed stock values and their 999 cap are scaled
                    // together: by 100 when sysSave_.ints[14] is 1, otherwise by 10 unless
                    // Language.Japanese() is true. A cap of 999 therefore becomes 99900 or 9990,
                    // and other languages keep raw values.
                    int maxValue = 999;
                    int prevStock = next_arraynum[2];
                    int nowStock = arraynum[2];
                    if (bririlin.unity.util.Language.GetLanguageCode() == "en-US" || bririlin.unity.util.Language.GetLanguageCode() == "ja-JP"){
                        if (this.apdat_.sysSave_.ints[14] == 1){
                            prevStock *= 100;
                            maxValue *= 100;
                        }
                        else{
                            if (!bririlin.unity.util.Language.Japanese()){
                                prevStock *= 10;
                                maxValue *= 10;
                            }
                        }
                        if (this.apdat_.sysSave_.ints[14] == 1){
                            nowStock *= 100;
                        }
                        else{
                            if (!bririlin.unity.util.Language.Japanese()){
                                nowStock *= 10;
                            }
                        }
                    }
                    posY = 124;
                    int paramX = posX + 68;
                    // Value counting uses equipChange_animeTime {10, 30, 40, 70, 80}: before frame
                    // 40 it shows the old values, from 40 to 70 it counts toward the new ones, and
                    // after that it shows the new values capped. At frame 55, elapsed 15 of 30
                    // puts the count halfway.
                    if (this.tempAnime_cnt < this.equipChange_animeTime[2]){
                        this.Draw_paramEffect(g, paramX, posY, 0, prevStock, null);
                        this.Draw_paramEffect(g, paramX, posY + 23, 0, next_arraynum[1], null);
                    }
                    else{
                        if (this.tempAnime_cnt < this.equipChange_animeTime[3]){
                            int elapsed = this.tempAnime_cnt - this.equipChange_animeTime[2];
                            int duration = this.equipChange_animeTime[3] - this.equipChange_animeTime[2];
                            this.Draw_paramEffect(g, paramX, posY, 3, prevStock, new int[]{elapsed, duration, main.AppData.ClampMax(nowStock, maxValue)});
                            this.Draw_paramEffect(g, paramX, posY + 23, 3, next_arraynum[1], new int[]{elapsed, duration, main.AppData.ClampMax(arraynum[1], 999)});
                        }
                        else{
                            this.Draw_paramEffect(g, paramX, posY, 0, main.AppData.ClampMax(nowStock, maxValue), null);
                            this.Draw_paramEffect(g, paramX, posY + 23, 0, main.AppData.ClampMax(arraynum[1], 999), null);
                        }
                    }
                    posY = 124;
                    int diffX = posX + 118;
                    // Difference labels stay hidden before frame 10. From 10 to 30 they ride
                    // tempAnime_jampObj, whose jump Update starts at frame 10, and after that they
                    // rest at y 124 and 147.
                    if (this.tempAnime_cnt < this.equipChange_animeTime[0]){
                    }
                    else{
                        if (this.tempAnime_cnt < this.equipChange_animeTime[1]){
                            // jumpY falls as py rises. Past the midpoint of the jump (frame over
                            // 20), any jumpY below 124 is snapped to 124 so the label lands, and
                            // Draw_paramEffect mode 2 also keeps it no lower than posY + 10.
                            int jumpY = 132 - this.tempAnime_jampObj.py / 10000;
                            if ((this.tempAnime_cnt - this.equipChange_animeTime[0]) > ((this.equipChange_animeTime[1] - this.equipChange_animeTime[0]) / 2) && jumpY > 124){
                                jumpY = 124;
                            }
                            this.Draw_paramEffect(g, diffX, jumpY, 2, nowStock - prevStock, new int[]{posY + 10}, true
                            , 21);
                            this.Draw_paramEffect(g, diffX, jumpY + 23, 2, arraynum[1] - next_arraynum[1], new int[]{posY + 10 + 23}, true
                            , 21);
                        }
                        else{
                            this.Draw_paramEffect(g, diffX, posY, 0, nowStock - prevStock, null, true, 21);
                            this.Draw_paramEffect(g, diffX, posY + 23, 0, arraynum[1] - next_arraynum[1], null, true, 21);
                        }
                    }
                    // The "次へ" button and its touch area appear only from frame 80, after every
                    // animation step has finished.
                    if (this.tempAnime_cnt >= this.equipChange_animeTime[4]){
                        posY = 178;
                        g.SetColor(form.MyFormBase.SC_WINDOW_SELECT);
                        g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                        string label = "次へ";
                        // DrawCommand returns the drawn rectangle {x, y, w, h}, which is passed
                        // straight to AddTouch so the touch area matches the button's width for
                        // any label.
                        int[] framePos = this.DrawCommand(g, label, 120, posY + 3, 2, true, 1, true);
                        surface.GameView.AddTouch(g, 2, framePos[0], framePos[1], framePos[2], framePos[3], 0, bririlin.unity.surface.TouchOption.Create(2));
                        this.apdat_.resCom2_.seb[0].Draw(g, (float)(145), (float)((posY + 8)), this.apdat_.resCom2_.img, -1);
                    }
                }
                else{
                    // Bonus sharing: three rows for the params listed in TBONUS_ELEMENT_ID, with
                    // temp_paramArray[5] holding the points left and temp_paramArray[id] the
                    // points added. select_ 0 to 2 picks a row and 3 picks the done button.
                    if (type_ == SubForm.TYPE_TENANT_BONUS){
                        this.apdat_.DrawWindow(g, 222, 172, 0, "ボーナス配分");
                        this.apdat_.DrawBox(g, 17, 50, 224, 188);
                        this.apdat_.DrawBox2(g, 96, 76, 220, 163, 0);
                        TenantData tenantData = this.tenant.tenantData;
                        int[] arraynum = this.GetTenantParamLv(tenantData, tenantData.tenant_lv);
                        int posY = 75;
                        int clip_x = 25;
                        int clip_y = 105;
                        g.SetClip((clip_x), (clip_y), (64), 32);
                        // posY is reused here as the horizontal offset that centres the model
                        // inside its 64 px clip, with the same size_yoko_ rule and clamp as the
                        // level-up panel.
                        posY = 32 - (32 * this.temp_model.size_yoko_ / 2);
                        if (posY < 0){
                            posY = 0;
                        }
                        g.DrawImage(this.apdat_.resCom_.img[this.temp_model.img_], (float)((clip_x + posY)), (float)(clip_y));
                        g.ClearClip();
                        g.DrawImage(this.apdat_.resCom2_.img[56], (float)((clip_x + 32 - 26)), (float)((clip_y - 10)));
                        posY = 57;
                        int posX = -1;
                        string text = "ﾎﾞｰﾅｽﾎﾟｲﾝﾄを割り振れます";
                        int stringLength = this.GetStringLength(g, text);
                        posX = 34;
                        g.DrawImage(this.apdat_.resCom2_.img[101], (float)(posX), (float)(posY), 16, 0, 16, 19);
                        posX += 23;
                        g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                        g.DrawString(text, (float)(posX), (float)((posY + 5)));
                        g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                        g.DrawString("残り", (135), (80));
                        // Remaining points come from temp_paramArray[5], which Init_panel seeds
                        // from the shop's bonus_num.
                        this.apdat_.DrawNumImage(g, 6, (long)this.temp_paramArray[5], 186, 81, 0, 20);
                        posY = 96;
                        g.SetColor(Graphics.GetColorOfRGB(197, 227, 243));
                        g.DrawLine((98), (float)(posY), (217), (float)(posY), (1));
                        posY = 112;
                        for (int i = 0; i < this.TBONUS_ELEMENT_ID.Length; i++){
                            int elementId = this.TBONUS_ELEMENT_ID[i];
                            // TBONUS_IMG_ID maps a param id to its label frame, so ids 0, 1 and 4
                            // use frames 0, 3 and 1.
                            this.apdat_.DrawSeb(g, 108, posY + (16 * i), this.apdat_.resCom2_.seb[20], this.apdat_.resCom2_.img[75], this.TBONUS_IMG_ID[elementId]);
                            g.SetColor(form.MyFormBase.SC_WINDOW_SELECT);
                            g.DrawRect((140), (float)(((posY - 3) + (16 * i))), (40), (16));
                            if (i == this.select_){
                                g.SetColor(form.MyFormBase.SC_WINDOW_SELECT);
                                g.FillRect((140), (float)(((posY - 3) + (16 * i))), (40), (16));
                            }
                            int width = 28;
                            // Left and right arrow touch areas for row i carry 131072 ORed with i,
                            // the same row-index form the shop list uses. The arrows bob with
                            // frame_ like the page arrows.
                            surface.GameView.AddTouch(g, 26, 119 - this.frame_ % 20 / 5, posY + 4 + (16 * i) - 15, 60, width, 131072 | i
                            , bririlin.unity.surface.TouchOption.Create().ExtendValues(65552).Margin(10, -10, 0, 0));
                            
                            surface.GameView.AddTouch(g, 25, 168 + this.frame_ % 20 / 5, posY + 4 + (16 * i) - 15, 60, width, 131072 | i
                            , bririlin.unity.surface.TouchOption.Create().ExtendValues(65554).Margin(10, 10, 0, 0));
                            
                            // Shows the base param plus the points added, capped at 999.
                            this.apdat_.DrawNumImage(g, 6, (long)main.AppData.ClampMax(arraynum[elementId] + this.temp_paramArray[elementId], 999), 172, posY + (16 * i), 0, 20);
                            if (this.temp_paramArray[elementId] > 0){
                                string plusStr = "" + this.temp_paramArray[elementId];
                                // The plus sign sits 8 px left for each digit of the added points,
                                // so "12" puts it at x 188.
                                int plusX = 204 - (java.lang.StringEx.Length(plusStr) * 8);
                                this.apdat_.DrawSeb(g, plusX, posY + (16 * i), this.apdat_.resCom2_.seb[21], this.apdat_.resCom2_.img[80], 10);
                                this.apdat_.DrawNumImage(g, 21, (long)this.temp_paramArray[elementId], 215, posY + (16 * i), 0, 20);
                            }
                        }
                        posY = 165;
                        int elementKind = 0;
                        // A select_ past the last param row selects the done button, marked by
                        // elementKind -1.
                        if (this.select_ < this.TBONUS_ELEMENT_ID.Length){
                            elementKind = this.TBONUS_ELEMENT_ID[this.select_];
                        }
                        else{
                            elementKind = -1;
                        }
                        g.SetColor(Graphics.GetColorOfRGB(197, 227, 243));
                        g.DrawLine((19), (float)(posY), (221), (float)(posY), (1));
                        string explain = "";
                        // Only kinds 0, 1, 4 and -1 have explanation text; any other kind leaves
                        // it empty.
                        if (elementKind == 0){
                            explain = "多くの商品が売れやすくなります";
                        }
                        else{
                            if (elementKind == 1){
                                explain = "来客数に影響します";
                            }
                            else{
                                if (elementKind == 4){
                                    explain = "在庫があると品切れになりにくい";
                                }
                                else{
                                    if (elementKind == -1){
                                        explain = "ﾎﾞｰﾅｽ配分を終了します";
                                    }
                                }
                            }
                        }
                        g.SetColor(form.MyFormBase.SC_WINDOW_GRAY);
                        g.DrawString(explain, (120), (float)(((posY + 5))), 2);
                        posY = 188;
                        g.SetColor(form.MyFormBase.SC_WINDOW_SELECT);
                        // TBONUS_ELEMENT_ID.Length + 1 - 1 is 3, the done button's select_ value.
                        if (this.select_ == ((this.TBONUS_ELEMENT_ID.Length + 1) - 1)){
                            g.FillRect((101), (float)(posY), (40), (16));
                        }
                        surface.GameView.AddTouch(g, 11, 75, posY - 2, 90, 20, 0x20002);
                        g.DrawRect((101), (float)(posY), (40), (16));
                        g.SetColor(0, 0, 0);
                        string doneLabel = "完了";
                        if (bririlin.unity.util.Language.GetLanguageCode() == "en-US"){
                            g.DrawString(this.LF(",-4"), doneLabel, (110), (float)(((posY + 3))));
                        }
                        else{
                            g.DrawString(doneLabel, (110), (float)(((posY + 3))));
                        }
                        if (this.select_ == ((this.TBONUS_ELEMENT_ID.Length + 1) - 1)){
                            this.apdat_.resCom2_.seb[0].Draw(g, (float)(145), (float)((posY + 8)), this.apdat_.resCom2_.img, -1);
                        }
                    }
                    else{
                        // Skill list: six rows of 16 px from y 64 over service_v, which the
                        // constructor fills from apdat_.service for this type.
                        if (type_ == SubForm.TYPE_SKILL_ALL){
                            this.apdat_.DrawWindow(g, 222, 170, 0, "ｽｷﾙ一覧");
                            this.apdat_.DrawBox(g, 17, 61, 224, 168);
                            int posY = 64;
                            Service service = null;
                            for (int i = 0; i < 6; i++){
                                int index = this.scrollValue_ + i;
                                if (index >= this.service_v.Size()){
                                    break;
                                }
                                service = (Service)this.service_v.ElementAt(index);
                                g.SetColor(form.MyFormBase.SC_WINDOW_GRAY);
                                g.DrawString("No," + (service.id_ + 1), (30), (float)(((posY + (i * 16)) + 1)));
                                // The kind icon is cut from img[16] at source x 16 * (kind_ + 1),
                                // so kind 0 uses the second 16 px cell.
                                g.DrawImage(this.apdat_.resCom2_.img[16], (66), (float)(((posY + (i * 16)) - 2)), 16 * (service.kind_ + 1), 0, 16, 16);
                                if (i == (this.select_ - this.scrollValue_)){
                                    g.SetColor(form.MyFormBase.SC_WINDOW_SELECT);
                                    g.FillRect((82), (float)(((posY + (i * 16)) - 2)), (137), (16));
                                }
                                int id_ = service.id_;
                                // Skills the player owns none of are greyed out, and their "0個"
                                // count is still shown.
                                if (this.p_data.item_numHave[id_] != 0){
                                    g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                                }
                                else{
                                    g.SetColor(form.MyFormBase.SC_WINDOW_GRAY);
                                }
                                g.DrawString(service.name_, (88), (float)((posY + (i * 16))));
                                g.DrawString(this.p_data.item_numHave[id_] + "個", (212), (float)(((posY + (i * 16)) + 1)), 4);
                            }
                            // The detail area is drawn only when select_ indexes a skill, so an
                            // empty list shows no explanation.
                            if (this.select_ < this.service_v.Size()){
                                service = (Service)this.service_v.ElementAt(this.select_);
                                var equip = this.serviceSelect_equip;
                                // GetItemSub gives the selected skill's quality, topic and stock
                                // minus those of serviceSelect_equip, or the raw values when that
                                // is null; Draw_equipParam colours each value by its sign.
                                int[] paramArray = this.GetItemSub(service, equip);
                                posY = 172;
                                g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                                g.DrawString(service.explain_, (120), (float)(posY), 2);
                                posY += 17;
                                g.SetColor(form.MyFormBase.SC_WINDOW_BLUE);
                                g.DrawString("品質", (14), (float)(posY));
                                g.DrawString("話題", (85), (float)(posY));
                                g.DrawString("在庫", (156), (float)(posY));
                                g.SetColor(form.MyFormBase.SC_WINDOW_BLACK);
                                this.Draw_equipParam(g, 72, posY + 1, paramArray[0]);
                                this.Draw_equipParam(g, 144, posY + 1, paramArray[1]);
                                this.Draw_equipParam(g, 227, posY + 1, paramArray[2]);
                            }
                            int scrollX = 225;
                            int scrollY = 63;
                            // Unlike the shop list, this scroll bar is drawn even when service_v
                            // is empty, with a last index of -1 and 6 visible rows.
                            this.apdat_.DrawVerticalScroll2(g, scrollX, scrollY, 4, 110, this.scrollValue_, this.service_v.Size() - 1, 6);
                            int cursorRow = this.select_ - this.scrollValue_;
                            this.apdat_.resCom2_.seb[0].Draw(g, (float)(220), (float)((71 + (cursorRow * 16)))
                            , this.apdat_.resCom2_.img, -1);
                        }
                        else{
                            // Every other panel type is drawn by Draw_skillEquipPanels.
                            Draw_skillEquipPanels(g);
                        }
                    }
                }
            }
        }
    }

}
}

/*
 * Draws three SubForm screens: a four-page panel for the surrounding areas, a rival summary, and a
 * paged list of bonuses on a tenant. Draw_areaTop2 draws a scrolling strip of sky tiles and area
 * buildings placed by AREAAPART_CX and AREA_CAMERA_PX, then the current page's name, stats,
 * arrows, menu and development task. Draw_areaRivalInfo reads Rival.GetInstance() and p_data to
 * draw stars, an income bar chart, area shares and the summed income. Init_tenantBonusInfo must
 * run before Draw_tenantBonusInfo: it fills tBonusInfo_v with int arrays whose first element picks
 * the row's kind. The draw method then reads six of those arrays per page.
 */
using data_kasa;
using game_kasa;
using bririlin.unity.ui;
using bririlin.unity.util;
using bririlin.unity.surface;
using ProtoBuf;
using ProtoBuf.Meta;
using surface;
using System;

namespace form
{
	public partial class SubForm : MyFormBase
	{
        /// <summary>
        /// Draws one page of the area panel, selected by page_ (0 to 3), and registers touch areas
        /// through GameView.AddTouch. err_line is set to increasing values as drawing moves through
        /// its stages. Touch setup stops early during the rival events or while AREA_CAMERA_CNT is
        /// above zero, so only the strip, page name, stats and cursor are drawn then.
        /// </summary>
        public void Draw_areaTop2(Graphics g)
        {
            string s = LT("周辺地域");
            apdat_.DrawWindow(g, 234, 189, 0, s + " " + (page_ + 1) + "/4");
            apdat_.DrawBox(g, 11, 64, 230, 211);
            data_kasa.ApartProject2 apart2 = null;
            int y = 0;
            data_kasa.ApartArea[] aa = apdat_.apart_area;
            err_line = 1;
            y = 36;
            int x1 = 14;
            int x2 = 226;
            // Everything up to PopClip is clipped to the strip from x 14 to 226 and y 70 to 150,
            // so sky tiles and buildings that overhang the edges are cut off.
            g.ClipRect(14, 70, x2 - x1, 80, true);
            // World X values are in units of 1/10000 pixel: a tile of 800000 units is 80 pixels
            // wide, and TOP_SKY_W sets a margin of 106 pixels on either side of the camera.
            int skyTileW = 800000;
            int TOP_SKY_W = 106 * 10000;
            // Tiling starts one margin to the left of the first building's X and steps one tile
            // width at a time. A tile is drawn only when it overlaps camera ± margin, and the loop
            // ends once a tile starts past the right margin.
            int i2 = AREAAPART_CX[0] - TOP_SKY_W;
            while (true)
            {
                if (i2 + skyTileW >= AREA_CAMERA_PX - TOP_SKY_W && i2 <= AREA_CAMERA_PX + TOP_SKY_W)
                {
                    // Screen X is (world X − camera + 1200000) / 10000. With i2 equal to the
                    // camera X the tile is drawn at x 120.
                    g.DrawImage(apdat_.resArea_.img[0], ((i2 - AREA_CAMERA_PX + 1200000) / 10000), 70);
                }
                else if (i2 > AREA_CAMERA_PX + TOP_SKY_W)
                {
                    break;
                }

                i2 += skyTileW;
            }

            err_line = 2;
            int imgX = 0;
            int imgW = 0;
            int imgH = 0;
            // There are four building slots per area: bi / 4 is the area index and bi % 4 the
            // slot, so bi 6 means area 1, slot 2. AREAAPART_CX is indexed by bi and needs at least
            // four entries per area.
            for (int bi = 0; bi < apdat_.apart_area.Length * 4; bi++)
            {
                int aai = bi / 4;
                int sai = bi % 4;
                int img_id = aa[aai].apart_img_id[sai];
                // The area's current ApartProject2 is fetched once, at slot 0, and reused for its
                // other three slots. The first branch below relies on it.
                if (bi % 4 == 0)
                {
                    apart2 = (data_kasa.ApartProject2)aa[aai].task_data.ElementAt(aa[aai].task_index);
                }

                // While this area's task is in progress (task_state 1) and the project's event_id_
                // is 1, the slot matching block_id_ shows img[2] whatever its own img_id is. The
                // negative and zero ids below choose other special images, and any other id
                // indexes resArea_.img directly.
                if (aa[aai].task_state == 1 && apart2.event_id_ == 1 && apart2.block_id_ == sai)
                {
                    imgW = apdat_.resArea_.img[2].GetWidth();
                    imgH = apdat_.resArea_.img[2].GetHeight();
                    // Each building is centred on its X and bottom-aligned at y + 92, which is 128
                    // with y at 36. It is drawn only if any part falls between x1 and x2.
                    imgX = (AREAAPART_CX[bi] - AREA_CAMERA_PX + 1200000) / 10000 - (imgW / 2);
                    if (imgX + imgW >= x1 && imgX <= x2)
                    {
                        g.DrawImage(apdat_.resArea_.img[2], imgX, y + 92 - imgH);
                    }
                }
                else if (-1 == img_id)
                {
                    imgW = apdat_.resArea_.img[4].GetWidth();
                    imgH = apdat_.resArea_.img[4].GetHeight();
                    imgX = (AREAAPART_CX[bi] - AREA_CAMERA_PX + 1200000) / 10000 - (imgW / 2);
                    if (imgX + imgW >= x1 && imgX <= x2)
                    {
                        g.DrawImage(apdat_.resArea_.img[4], imgX, y + 92 - imgH);
                    }
                }
                else if (-3 == img_id)
                {
                }
                else if (-2 == img_id)
                {
                    imgW = apdat_.resArea_.img[1].GetWidth();
                    imgH = apdat_.resArea_.img[1].GetHeight();
                    imgX = (AREAAPART_CX[bi] - AREA_CAMERA_PX + 1200000) / 10000 - (imgW / 2);
                    if (imgX + imgW >= x1 && imgX <= x2)
                    {
                        g.DrawImage(apdat_.resArea_.img[1], imgX, y + 92 - imgH);
                    }
                }
                else if (img_id == 0)
                {
                    // The player's own building picks one image per two levels: depart_lv 5 gives
                    // img[25 − 3] = img[22].
                    Image myAreaMainImg = apdat_.resArea_.img[20 + p_data.depart_lv / 2];
                    imgW = myAreaMainImg.GetWidth();
                    imgH = myAreaMainImg.GetHeight();
                    imgX = (AREAAPART_CX[bi] - AREA_CAMERA_PX + 1200000) / 10000 - (imgW / 2);
                    if (imgX + imgW >= x1 && imgX <= x2)
                    {
                        g.DrawImage(myAreaMainImg, imgX, y + 92 - imgH);
                    }
                }
                else if (-4 == img_id)
                {
                    // A rival slot (−4) is drawn only while the rival exists, using img[23 +
                    // rival_departLv / 2], the same formula used for the rival info icon.
                    if (Rival.GetInstance().ChExistNow())
                    {
                        Image rivalAreaMainImg = apdat_.resArea_.img[23 + Rival.GetInstance().rival_departLv / 2];
                        imgW = rivalAreaMainImg.GetWidth();
                        imgH = rivalAreaMainImg.GetHeight();
                        imgX = (AREAAPART_CX[bi] - AREA_CAMERA_PX + 1200000) / 10000 - (imgW / 2);
                        if (imgX + imgW >= x1 && imgX <= x2)
                        {
                            g.DrawImage(rivalAreaMainImg, imgX, y + 92 - imgH);
                        }
                    }
                }
                else
                {
                    imgW = apdat_.resArea_.img[img_id].GetWidth();
                    imgH = apdat_.resArea_.img[img_id].GetHeight();
                    imgX = (AREAAPART_CX[bi] - AREA_CAMERA_PX + 1200000) / 10000 - (imgW / 2);
                    if (imgX + imgW >= x1 && imgX <= x2)
                    {
                        g.DrawImage(apdat_.resArea_.img[img_id], imgX, y + 92 - imgH);
                    }
                }
            }

            g.PopClip();
            err_line = 3;
            y = 49;
            // The stats and task below describe apart_area[page_], so page_ must be a valid index
            // into apart_area.
            ApartArea my_apart = apdat_.apart_area[page_];
            string target_name = string.Empty;
            if (page_ == 0)
            {
                target_name = "住宅街";
            }
            else if (page_ == 1)
            {
                // Page 1 shows the rival's name during the rival appear or escape events and
                // otherwise apdat_.save_.strs[0]. It is centred at x 120 (alignment 2) and, unlike
                // the other pages, shows no customer counts.
                if (type_ == TYPE_EVENT_RIVALAPPEAR || type_ == TYPE_EVENT_RIVALESCAPE)
                {
                    target_name = Rival.GetInstance().name_;
                }
                else
                {
                    target_name = apdat_.save_.strs[0];
                }
            }
            else if (page_ == 2)
            {
                target_name = "オフィス街";
            }
            else if (page_ == 3)
            {
                target_name = "公園";
            }

            if (page_ == 1)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(LF(" 11 "), target_name, 120f, 49f, 2);
            }
            else
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(LF(" 11 "), target_name, 17f, 49f);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(LF(" 11 "), "利用者", 97f, y);
                g.DrawString("人", 150f, y);
                // Only the "en-US" code uses a font modifier for the regular-customer label and
                // count; other languages draw them in the current font.
                if (Language.GetLanguageCode() != "en-US")
                {
                    g.DrawString("常連", 174f, y);
                }
                else
                {
                    g.DrawString(LF(" 11, -10 "), "常連", 174f, y);
                }

                g.DrawString("人", 215f, y);
                g.SetColor(SC_WINDOW_BLUE);
                // Counts are drawn with alignment 4 at x 150 and 215, ending just before the unit
                // text drawn at those X values.
                g.DrawString(string.Empty + my_apart.num_customer, 150f, y, 4);
                if (Language.GetLanguageCode() != "en-US")
                {
                    g.DrawString(string.Empty + my_apart.num_regular, 215f, y, 4);
                }
                else
                {
                    g.DrawString(LF(",+16"), string.Empty + my_apart.num_regular, 215f, y, 4);
                }
            }

            err_line = 4;
            err_line = 5;
            int _y = 75;
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 0));
            // The cursor bobs on a 12-frame cycle with offsets 0 to 6: frame2_ 18 gives 7 × 6 / 12
            // = 3 pixels down.
            int cur_pos = 7 * (frame2_ % 12) / 12;
            // value1_ 0 means the strip and arrows are active; value1_ 1 means the two-row command
            // menu further down is open.
            if (value1_ == 0)
            {
                g.DrawImage(apdat_.resCom2_.img[26], 117f, _y + cur_pos);
            }

            err_line = 6;
            if (type_ == TYPE_EVENT_RIVALAPPEAR || type_ == TYPE_EVENT_RIVALESCAPE)
            {
                return;
            }

            if (AREA_CAMERA_CNT > 0)
            {
                return;
            }

            if (value1_ == 0)
            {
                GameView.AddTouch(2);
            }

            err_line = 7;
            // page_k maps a page to the arrow frame that names it, and page_x holds that frame's
            // width offset. For page_ 0 the right arrow uses frame page_k[1] = 3, drawn at x 215 −
            // page_x[3] = 174.
            int[] page_k = new int[] { 0, 3, 1, 2 };
            int[] page_x = new int[] { 41, 54, 31, 41, 54 };
            // A left arrow appears only on pages 1 to 3. Its touch X moves from 18 down to 15 in
            // steps of five frames, while the right arrow's moves from 222 to 225.
            if (page_ - 1 >= 0)
            {
                apdat_.resCom2_.seb[43].DrawFrame(g, 27f, 81f, apdat_.resCom2_.img, page_k[page_ - 1]);
                if (value1_ == 0)
                {
                    GameView.AddTouch(g, 1, 18 - frame2_ % 20 / 5, 81, apdat_.resCom2_.seb[11], 3, 16);
                }
            }

            // A right arrow appears only on pages 0 to 2, as page_k has four entries.
            if (page_ + 1 <= page_k.Length - 1)
            {
                int apk = page_k[page_ + 1];
                apdat_.resCom2_.seb[43].DrawFrame(g, (float)(215 - page_x[apk]), 81f, apdat_.resCom2_.img, apk);
                if (value1_ == 0)
                {
                    GameView.AddTouch(g, 1, 222 + frame2_ % 20 / 5, 81, apdat_.resCom2_.seb[11], 2, 18);
                }
            }

            err_line = 8;
            err_line = 9;
            // Each step value gives up to two icons: at 100 or more both checks pass, so the rain
            // icons at x 21 and 15 both appear, while 50 to 99 gives only the one at x 15. The
            // same holds for business at x 55 and 49.
            if (aa[page_].step_rain >= 100)
            {
                apdat_.DrawSeb(g, 21, 126, apdat_.resCom2_.seb[22], apdat_.resCom2_.img[69], 4);
            }

            if (aa[page_].step_rain >= 50)
            {
                apdat_.DrawSeb(g, 15, 126, apdat_.resCom2_.seb[22], apdat_.resCom2_.img[69], 4);
            }

            if (aa[page_].step_business >= 100)
            {
                apdat_.DrawSeb(g, 55, 126, apdat_.resCom2_.seb[22], apdat_.resCom2_.img[69], 5);
            }

            if (aa[page_].step_business >= 50)
            {
                apdat_.DrawSeb(g, 49, 126, apdat_.resCom2_.seb[22], apdat_.resCom2_.img[69], 5);
            }

            err_line = 10;
            err_line = 11;
            // The open menu has two rows 27 pixels apart at y 103 and 130. select_ picks the
            // highlighted row, and each row's touch carries the id 131072 or 131073.
            if (value1_ == 1)
            {
                int[] section = null;
                GameView.AddTouch(4, 22, TouchOption.Create(2));
                for (int i = 0; i < 2; i++)
                {
                    g.SetColor(Graphics.GetColorOfRGB(142, 193, 212));
                    g.DrawRect(142f, 103 + 27 * i, 73f, 17f);
                    g.SetColor(Graphics.GetColorOfRGB(228, 246, 253));
                    g.FillRect(143f, 104 + 27 * i, 72f, 16f);
                    if (i == select_)
                    {
                        g.SetColor(Graphics.GetColorOfRGB(248, 193, 108));
                        g.FillRect(145f, 105 + 27 * i, 68f, 14f);
                        apdat_.resCom2_.seb[0].Draw(g, 218f, 111 + 27 * i, apdat_.resCom2_.img);
                    }

                    g.SetColor(SC_WINDOW_BLACK);
                    if (i == 0)
                    {
                        string infoStr = "投資する";
                        int[] pos = DrawCommand(g, infoStr, 179, 105 + 27 * i + 1, 2);
                        if (page_ == 1)
                        {
                            if (!Rival.GetInstance().ChExistNow())
                            {
                                // When no rival exists on page 1, the invest touch rectangle uses
                                // DrawCommand's second value minus 5 and fourth value minus 8
                                // instead of the values as returned.
                                GameView.AddTouch(g, 2, pos[0], pos[1] - 5, pos[2], pos[3] - 8, 131072, TouchOption.Create(2));
                            }
                            else
                            {
                                GameView.AddTouch(g, 2, pos[0], pos[1], pos[2], pos[3], 131072, TouchOption.Create(2));
                            }
                        }
                        else
                        {
                            GameView.AddTouch(g, 2, pos[0], pos[1], pos[2], pos[3], 131072, TouchOption.Create(2));
                        }
                    }
                    else if (i == 1)
                    {
                        // On page 1 the second row always reads the rival info label, with or
                        // without a rival; the other pages show the residents command instead.
                        if (page_ == 1)
                        {
                            if (!Rival.GetInstance().ChExistNow())
                            {
                                string otherStr = "ﾗｲﾊﾞﾙ情報";
                                section = DrawCommand(g, otherStr, 179, 105 + 27 * i + 1, 2);
                                GameView.AddTouch(g, 2, section[0], section[1], section[2], section[3], 131073, TouchOption.Create(2));
                            }
                            else
                            {
                                string otherStr2 = "ﾗｲﾊﾞﾙ情報";
                                section = DrawCommand(g, otherStr2, 179, 105 + 27 * i + 1, 2);
                                GameView.AddTouch(g, 2, section[0], section[1], section[2], section[3], 131073, TouchOption.Create(2));
                            }
                        }
                        else
                        {
                            string otherStr3 = "住民を見る";
                            section = DrawCommand(g, otherStr3, 179, 105 + 27 * i + 1, 2);
                            GameView.AddTouch(g, 2, section[0], section[1], section[2], section[3], 131073, TouchOption.Create(2));
                        }
                    }
                }
            }

            err_line = 12;
            err_line = 13;
            // The task panel uses the project at task_index of the current page's area. Its
            // content follows task_state: 1 is in progress, 2 or −1 has no open plan, and any
            // other value shows the plan on offer.
            apart2 = (data_kasa.ApartProject2)aa[page_].task_data.ElementAt(aa[page_].task_index);
            apdat_.DrawBox2(g, 22, 151, 219, 188);
            apdat_.resCom2_.seb[16].DrawFrame(g, 177f, 185f, apdat_.resCom2_.img, 4);
            if (aa[page_].task_state == 1)
            {
                y = 156;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(StringUtil.Replace(LT("現在<0>を開発中です。"), java.lang.JString.ValueOf(apart2.name_)), 120f, y, 2);
                y += 16;
                g.DrawString("しばらくお待ちください。", 120f, y, 2);
                y += 20;
                g.DrawString("姫山ﾃﾞﾊﾟｰｺ", 120f, y, 2);
                g.DrawImage(apdat_.resCom2_.img[101], 190f, y - 3, 0, 0, 16, 19);
            }
            else if (aa[page_].task_state == 2 || aa[page_].task_state == -1)
            {
                // With no open plan, task_lv equal to the size of task_data means every plan has
                // been done; any smaller value gives the no-new-plan message instead.
                if (aa[page_].task_lv == aa[page_].task_data.Size())
                {
                    y = 156;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("全ての計画を達成しました。", 120f, y + 8, 2);
                    y += 16;
                    y += 20;
                    g.DrawString("姫山ﾃﾞﾊﾟｰｺ", 120f, y, 2);
                    g.DrawImage(apdat_.resCom2_.img[101], 190f, 189f, 0, 0, 16, 19);
                }
                else
                {
                    y = 156;
                    g.SetColor(SC_WINDOW_BLACK);
                    g.DrawString("新しい開発計画がないようです。", 120f, y + 8, 2);
                    y += 16;
                    y += 20;
                    g.DrawString("姫山ﾃﾞﾊﾟｰｺ", 120f, y, 2);
                    g.DrawImage(apdat_.resCom2_.img[101], 190f, 189f, 0, 0, 16, 19);
                }
            }
            else
            {
                y = 156;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(apart2.comment_, 120f, y, 2);
                y += 16;
                g.DrawString("費用", 70f, y);
                g.DrawString(YEN("万円", apart2.cost_), 170f, y, 4);
                y += 20;
                // A c_id of −1 credits the plan to a fixed label, touchable only while value1_ is
                // 0. Otherwise the requester's name is always touchable and the portrait comes
                // from customer[c_id].imgId_, so c_id must index apdat_.customer.
                if (apart2.c_id == -1)
                {
                    if (value1_ == 0)
                    {
                        string infoStr2 = "姫山ﾃﾞﾊﾟｰｺ";
                        int[] pos = DrawCommand(g, infoStr2, 120, y, 2, true);
                        GameView.AddTouch(g, 2, pos[0], pos[1], pos[2], pos[3], 0, TouchOption.Create(2));
                    }
                    else
                    {
                        g.DrawString("姫山ﾃﾞﾊﾟｰｺ", 120f, y, 2);
                    }

                    g.DrawImage(apdat_.resCom2_.img[101], 190, y - 4, 0, 0, 16, 20);
                }
                else
                {
                    string infoStr3 = apart2.name_request_;
                    int[] pos = DrawCommand(g, infoStr3, 120, y, 2, true);
                    GameView.AddTouch(g, 2, pos[0], pos[1], pos[2], pos[3], 0, TouchOption.Create(2));
                    g.DrawImage(apdat_.resHuman_.img[apdat_.customer[apart2.c_id].imgId_], 190, y - 7, 0, 0, 14, 23);
                }

                // Queued customers are drawn in a row 17 pixels tall from y 191, 14 pixels apart
                // starting at x 30 (the fourth at x 72). Each uses the part of its sprite from row
                // 23 down, and the clip cuts off anything below.
                if (nextCustomer_v.Size() > 0)
                {
                    y = 191;
                    g.ClipRect(0, y, 240, 17, true);
                    for (int k3 = 0; k3 < nextCustomer_v.Size(); k3++)
                    {
                        data_kasa.Customer customer_k = (data_kasa.Customer)nextCustomer_v.ElementAt(k3);
                        g.DrawImage(apdat_.resHuman_.img[customer_k.imgId_], 30 + (k3 * 14), y, 0, 23, 14, 17);
                    }

                    g.PopClip();
                }
            }

            err_line = 14;
            err_line = 99;
        }

        /// <summary>
        /// Draws the rival summary from Rival.GetInstance() and p_data: name with level stars, area
        /// icon, a monthly income chart, the three area shares and total income. It then registers
        /// touch 2 with no rectangle.
        /// </summary>
        public void Draw_areaRivalInfo(Graphics g)
        {
            apdat_.DrawWindow(g, 234, 190, 0, "ライバル情報");
            apdat_.DrawBox(g, 11, 64, 230, 194);
            apdat_.DrawBox2(g, 18, 132, 223, 189);
            Rival rival = Rival.GetInstance();
            int y = 48;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(rival.name_, 36f, y);
            // Five star slots: rival_departLv 3 gives three animated stars and two blank star
            // images cut from img[18].
            for (int i = 0; i < 5; i++)
            {
                if (rival.rival_departLv > i)
                {
                    DrawStar(g, 146 + (13 * i) + 5, y + 5, frame_);
                }
                else
                {
                    g.DrawImage(apdat_.resCom2_.img[18], 146 + (13 * i), y - 1, 11, 0, 11, 12);
                }
            }

            Image areaIcon = apdat_.resArea_.img[23 + (rival.rival_departLv / 2)];
            g.DrawImage(areaIcon, 50 - (areaIcon.GetWidth() / 2), 122 - areaIcon.GetHeight());
            g.SetColor(Graphics.GetColorOfRGB(168, 190, 173));
            g.DrawRect(85f, 74f, 136f, 53f);
            g.SetColor(Graphics.GetColorOfRGB(228, 246, 253));
            g.FillRect(86f, 75f, 135f, 52f);
            // The chart scale is the largest absolute monthly income, so positive and negative
            // bars share one scale.
            int maxMoney = 0;
            for (int j = 0; j < rival.rival_income.Length; j++)
            {
                if (maxMoney < java.lang.JMath.Abs(rival.rival_income[j]))
                {
                    maxMoney = java.lang.JMath.Abs(rival.rival_income[j]);
                }
            }

            int height = 0;
            int baseline = 42;
            int minus = 6;
            g.SetColor(Graphics.GetColorOfRGB(34, 93, 170));
            int i2 = 0;
            // The newest month drawn is exist_month − 1, capped at the last array index, and bars
            // run from it back to index 0, left to right 11 pixels apart. An exist_month of 0 or
            // less draws no bars.
            int top = rival.exist_month - 1;
            if (top > rival.rival_income.Length - 1)
            {
                top = rival.rival_income.Length - 1;
            }

            for (int i3 = top; i3 >= 0; i3--)
            {
                if (rival.rival_income[i3] >= 0)
                {
                    // Positive bars rise from y 119 (77 + baseline) with up to 42 pixels for the
                    // scale's top. Negative bars hang below y 119 with up to 6 pixels, so losses
                    // read at a far smaller scale than gains.
                    height = GameUtil.RateConvert(java.lang.JMath.Abs(rival.rival_income[i3]), 0, maxMoney, 0, baseline, true);
                    g.SetColor(Graphics.GetColorOfRGB(32, 255, 74));
                    g.FillRect(90 + (11 * i2), 77 + baseline - height, 6f, height);
                }
                else
                {
                    height = GameUtil.RateConvert(java.lang.JMath.Abs(rival.rival_income[i3]), 0, maxMoney, 0, minus, true);
                    g.SetColor(Graphics.GetColorOfRGB(255, 32, 76));
                    g.FillRect(90 + (11 * i2), 77 + baseline, 6f, height);
                }

                i2++;
            }

            g.SetColor(Graphics.GetColorOfRGB(172, 172, 172));
            g.DrawLine(85f, 118f, 221f, 118f, 1f);
            g.SetColor(Graphics.GetColorOfRGB(159, 175, 203));
            g.DrawRect(129f, 69f, 59f, 12f);
            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
            g.FillRect(130f, 70f, 58f, 11f);
            g.DrawImage(apdat_.resCom2_.img[105], 134, 70);
            string[] areaName = new string[] { "住宅街", "ｵﾌｨｽ街", "公園" };
            g.SetColor(SC_WINDOW_BLUE);
            g.DrawString(LF("10,-3"), "ｼｪｱ率", 23f, 155f);
            y = 139;
            for (int k = 0; k < 3; k++)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(LF("10,-13"), areaName[k], 63f, y);
                g.DrawImage(apdat_.resCom2_.img[95], 107f, y + 1, 0, 0, 77, 9);
                // Each row shows 100 minus p_data.depart_share[k] as the rival's figure. For a
                // share of 30, 70 is drawn, and the filled part of the 75-pixel gauge comes from
                // RateConvert over 0 to 100. The gauge frame comes from img[95] rows 0 to 8 and
                // the fill from row 9.
                int offX = GameUtil.RateConvert(100 - p_data.depart_share[k], 0, 100, 0, 75, true);
                g.DrawImage(apdat_.resCom2_.img[95], 108f, (float)(y + 1 + 1), 1, 9, offX, 7);
                apdat_.DrawNumImage(g, 15, 100 - p_data.depart_share[k], 220 - 14, y, 0, 20);
                apdat_.resCom2_.seb[15].DrawFrame(g, 206f, y, apdat_.resCom2_.img, 10);
                y += 16;
            }

            // The total adds every entry of rival_income, not only the months up to exist_month
            // that the chart shows.
            int sumMoney = 0;
            for (int l = 0; l < rival.rival_income.Length; l++)
            {
                sumMoney += rival.rival_income[l];
            }

            y = 199;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("年間利益", 51f, y);
            g.DrawString(YEN("万円", sumMoney), 189f, y, 4);
            GameView.AddTouch(2);
        }

        /// <summary>
        /// Rebuilds tBonusInfo_v for the current tenant. Each element is an int array whose first
        /// value gives the kind: 0 special floor, 1 clerk, 3 equipment, 4 liked floor, 5 floor
        /// height. The remaining values are (name or floor, then parameter id and value pairs) read
        /// by Draw_tenantBonusInfo. No kind-2 entries are added here.
        /// </summary>
        private void Init_tenantBonusInfo()
        {
            if (tBonusInfo_v.Size() > 0)
            {
                tBonusInfo_v.RemoveAllElements();
            }

            TenantData tenantData = tenant.tenantData;
            // SetParamData is called before the flags are read, so flg_spFloor and flg_equipBonus
            // reflect the tenant's current state.
            tenantData.SetParamData();
            for (int i = 0; i < apdat_.spFloor.Length; i++)
            {
                // Bit i of flg_spFloor marks spFloor[i]: a value of 5 (binary 101) adds entries
                // for indices 0 and 2.
                if ((tenantData.flg_spFloor & (1 << i)) != 0)
                {
                    // Up to two (parameter id, value) pairs are filled in order: quality as id 0,
                    // topic as id 1, income as id 2, each only when above zero.
                    int[][] spInfo = java.util.JTool.MakeArray<int[][]>(2, 2);
                    int lNum = 0;
                    if (apdat_.spFloor[i].quality_ > 0)
                    {
                        spInfo[lNum][0] = 0;
                        spInfo[lNum][1] = apdat_.spFloor[i].quality_;
                        lNum++;
                    }

                    if (apdat_.spFloor[i].topic_ > 0)
                    {
                        spInfo[lNum][0] = 1;
                        spInfo[lNum][1] = apdat_.spFloor[i].topic_;
                        lNum++;
                    }

                    if (apdat_.spFloor[i].income_ > 0)
                    {
                        spInfo[lNum][0] = 2;
                        spInfo[lNum][1] = apdat_.spFloor[i].income_;
                        lNum++;
                    }

                    tBonusInfo_v.AddElement(new int[6] { 0, i, spInfo[0][0], spInfo[0][1], spInfo[1][0], spInfo[1][1] });
                }
            }

            int clerkid = p_data.GetClerkIdFromFloor(tenant.floor);
            // A clerk bonus is added only when a clerk is assigned to this floor (id not −1) and
            // the tenant's kind equals that clerk's bonus_tenantKind_. The entry is [1, 0,
            // bonus_param_], giving parameter id 0.
            if (clerkid != -1 && tenant.chip_tenant.kind_ == apdat_.clerk[clerkid].bonus_tenantKind_)
            {
                tBonusInfo_v.AddElement(new int[3] { 1, 0, apdat_.clerk[clerkid].bonus_param_ });
            }

            if (tenantData.flg_equipBonus != 0)
            {
                int equipBuildNum = p_data.equipBuild_v.Size();
                for (int j = 0; j < equipBuildNum; j++)
                {
                    // Bit j of flg_equipBonus refers to the j-th entry of equipBuild_v. Bits at or
                    // above its size are never checked.
                    if ((tenantData.flg_equipBonus & (1 << j)) == 0)
                    {
                        continue;
                    }

                    ChipModel equipData = p_data.GetEquipBuildModel(j);
                    int topic = 0;
                    // The topic value is the highest GetTopic among tenants on this floor whose
                    // chip id equals the equipment's id. It is 0 if none match. The entry holds
                    // parameter id 1 with that topic.
                    for (int j2 = 0; j2 < p_data.tenantData_v.Size(); j2++)
                    {
                        TenantData td = (TenantData)p_data.tenantData_v.ElementAt(j2);
                        if (td.parent.floor == tenantData.parent.floor)
                        {
                            if (td.parent.chip_tenant.id_ == equipData.id_)
                            {
                                if (td.GetTopic() > topic)
                                {
                                    topic = td.GetTopic();
                                }
                            }
                        }
                    }

                    tBonusInfo_v.AddElement(new int[5] { 3, equipData.id_, tenantData.parent.floor, 1, topic });
                }
            }

            // One entry is added per matching element of like_floor, so a floor listed twice gives
            // two identical rows. Its pairs come from FLOOR_BOUNUS_LIKE[floor] as ids 0 and 1.
            for (int i2 = 0; i2 < tenant.chip_tenant.like_floor.Length; i2++)
            {
                if (tenant.floor == tenant.chip_tenant.like_floor[i2])
                {
                    tBonusInfo_v.AddElement(new int[6] { 4, tenant.floor, 0, TenantData.FLOOR_BOUNUS_LIKE[tenant.floor][0], 1, TenantData.FLOOR_BOUNUS_LIKE[tenant.floor][1] });
                }
            }

            // Tenants of kind 5 get no height bonus. Otherwise floor codes 14 and above use
            // FLOOR_BOUNUS_FLOOR[0], 9 to 13 use [1], and below 5 use [2], while 5 to 8 get none.
            // The bands match the labels drawn for kind 5.
            if (tenant.chip_tenant.kind_ != 5)
            {
                if (tenant.floor >= 14)
                {
                    tBonusInfo_v.AddElement(new int[4] { 5, tenant.floor, 1, TenantData.FLOOR_BOUNUS_FLOOR[0] });
                }
                else if (tenant.floor >= 9)
                {
                    tBonusInfo_v.AddElement(new int[4] { 5, tenant.floor, 1, TenantData.FLOOR_BOUNUS_FLOOR[1] });
                }
                else if (tenant.floor < 5)
                {
                    tBonusInfo_v.AddElement(new int[4] { 5, tenant.floor, 1, TenantData.FLOOR_BOUNUS_FLOOR[2] });
                }
            }
        }

        /// <summary>
        /// Draws six rows from tBonusInfo_v, 16 pixels apart from y 88, with page_ counting from 1:
        /// page 1 shows entries 0 to 5 and page 2 entries 6 to 11. It stops early at the list's
        /// end, so Init_tenantBonusInfo must have run first.
        /// </summary>
        private void Draw_tenantBonusInfo(Graphics g)
        {
            int plus = 0;
            int target = 0;
            target = (page_ - 1) * 6;
            int y = 88;

            for (int i = 0; i < 6; i++)
            {
                // plus is reset per row and walks the array: index 0 is the kind, then each case
                // reads its own fields. The parameter ids index TenantData.PID_STR to get the
                // label shown with each value.
                plus = 0;
                if (target + i >= tBonusInfo_v.Size())
                {
                    break;
                }

                int[] p_info = (int[])tBonusInfo_v.ElementAt(target + i);
                int k = p_info[plus++];
                switch (k)
                {
                    case 2:
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("SALEﾎﾞｰﾅｽ", 31f, y);
                        Draw_tenantBonusInfoParam1(g, y, 0, TenantData.PID_STR[p_info[plus]], p_info[plus + 1]);
                        plus += 2;
                        break;
                    // A special-floor row [0, index, id, value, id, value] shows the spFloor's
                    // name and both pairs.
                    case 0:
                        {
                            int index = p_info[plus++];
                            SpFloor sp = apdat_.spFloor[index];
                            g.SetColor(SC_WINDOW_BLACK);
                            g.DrawString(sp.name_, 31f, y);
                            Draw_tenantBonusInfoParam2(g, y, 0, TenantData.PID_STR[p_info[plus]], p_info[plus + 1], TenantData.PID_STR[p_info[plus + 2]], p_info[plus + 3]);
                            plus += 4;
                            break;
                        }
                    // A clerk row [1, 0, param] shows PID_STR[0] with the clerk's bonus value.
                    case 1:
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString("店員ﾎﾞｰﾅｽ", 31f, y);
                        Draw_tenantBonusInfoParam1(g, y, 0, TenantData.PID_STR[p_info[plus]], p_info[plus + 1]);
                        plus += 2;
                        break;
                    case 3:
                        {
                            // An equipment row [3, id, floor, 1, topic] looks up the name in
                            // chipModels_K_. Floor codes count from 5 as ground level: code 5
                            // shows 1F and code 3 shows B2F. The above- or below-ground form is
                            // chosen from tenant.floor.
                            int equipId = p_info[plus++];
                            ChipModel cm = apdat_.chipModels_K_[equipId];
                            int floor = p_info[plus++];
                            string nameFloor = string.Empty;
                            g.SetColor(SC_WINDOW_BLACK);
                            if (Jp())
                            {
                                if (tenant.floor >= 5)
                                {
                                    nameFloor = floor - 5 + 1 + "F";
                                }
                                else
                                {
                                    nameFloor = "B" + -(floor - 5) + "F";
                                }
                            }
                            else if (tenant.floor >= 5)
                            {
                                nameFloor = LT("<0>階", floor - 5 + 1);
                            }
                            else
                            {
                                nameFloor = LT("B<0>F", -(floor - 5));
                            }

                            g.DrawString(nameFloor + " " + cm.name_, 31f, y);
                            Draw_tenantBonusInfoParam1(g, y, 0, TenantData.PID_STR[p_info[plus]], p_info[plus + 1]);
                            plus += 4;
                            break;
                        }
                    case 4:
                        {
                            // Floor code 7 gives 3; codes below 5 give the basement depth, so code
                            // 2 also gives 3.
                            int floorCode = p_info[plus++];
                            int floor = floorCode - 5 + 1;
                            if (floorCode < 5)
                            {
                                floor = (floorCode - 5) * -1;
                            }

                            g.SetColor(SC_WINDOW_BLACK);
                            if (Language.GetLanguageCode() != "en-US")
                            {
                                string nameFloor2 = string.Empty;
                                if (floorCode >= 5)
                                {
                                    nameFloor2 = StringUtil.Replace((!Jp()) ? LT("<0>階") : "<0>F", floor.ToString());
                                }
                                else
                                {
                                    nameFloor2 = StringUtil.Replace(LT("地下<0>階"), floor.ToString());
                                }

                                Font myfont = new Font();
                                int f_size = myfont.GetSize();
                                int q = 0;
                                // For "zh-CN" and "ko" the font is set to size 10 and the text
                                // moved down 1 pixel. The size is restored before the Font is
                                // disposed so later rows use the old size.
                                if (Language.GetLanguageCode() == "zh-CN" || Language.GetLanguageCode() == "ko")
                                {
                                    myfont.SetSize(10, true);
                                    g.SetFont(myfont);
                                    q = 1;
                                }

                                g.DrawString(StringUtil.Replace(LT("<0>相性抜群"), nameFloor2 + " "), 31f, y + q);
                                if (Language.GetLanguageCode() == "zh-CN" || Language.GetLanguageCode() == "ko")
                                {
                                    myfont.SetSize(f_size, true);
                                    g.SetFont(myfont);
                                }

                                myfont.Dispose();
                            }
                            else if (floorCode >= 5)
                            {
                                g.DrawString(LF("11"), floor + "F Compatibility", 21f, y);
                            }
                            else
                            {
                                g.DrawString(LF("11"), "B" + floor + "F Compatibility", 21f, y);
                            }

                            Draw_tenantBonusInfoParam2(g, y, 0, TenantData.PID_STR[p_info[plus]], p_info[plus + 1], TenantData.PID_STR[p_info[plus + 2]], p_info[plus + 3]);
                            plus += 4;
                            break;
                        }
                    // A floor-height row [5, floor, 1, value] picks its label by the same bands
                    // Init_tenantBonusInfo used, so a code from 5 to 8 would draw no label.
                    case 5:
                        int floorCode2 = p_info[plus++];
                        g.SetColor(SC_WINDOW_BLACK);
                        if (floorCode2 >= 14)
                        {
                            g.DrawString("高層ボーナス", 31f, y);
                        }
                        else if (floorCode2 >= 9)
                        {
                            g.DrawString("中層ボーナス", 31f, y);
                        }
                        else if (floorCode2 < 5)
                        {
                            g.DrawString("地下ボーナス", 31f, y);
                        }

                        Draw_tenantBonusInfoParam1(g, y, 0, TenantData.PID_STR[p_info[plus]], p_info[plus + 1]);
                        plus += 3;
                        break;
                }

                y += 16;
            }
        }
    }
}

/*
 * Draws the shop-side sub-windows of SubForm, picking one by the current type_ value and passing
 * anything unmatched down a chain: Draw_skillEquipPanels, then Draw_skillBuyPanels, then
 * Draw_areaAndBonusInfo. Every branch reads shared form state (tenant, select_, scrollValue_,
 * tempAnime_cnt, frame_, the apdat_ resources) and only paints or registers touch areas. A few
 * branches also change state: the store list resets scroll and selection when value_reset is set,
 * the secret list clamps select_, and rows write huwatype_. The equip-change window is a timed
 * animation driven by tempAnime_cnt against the equipChange_animeTime thresholds.
 */
using java.lang;
using System;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;
using surface;
using data_kasa;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Draws the skill-equip list and the equip-change result window. Any other type falls
		/// through to Draw_skillBuyPanels, which in turn falls through to Draw_areaAndBonusInfo.
		/// </summary>
		private void Draw_skillEquipPanels(Graphics g)
		{
			// The equip list lays slots out in columns of five. Slot i goes to column i/5 (100 px
			// apart) and row i%5 (16 px apart). For example, i = 7 lands in column 1 at x 116 and
			// row 2 at y 84+32-2.
			if (this.type_ == SubForm.TYPE_SKILL_EQUIP)
			{
				this.apdat_.DrawWindow(g, 222, 170, 0, "ｽｷﾙ装備");
				this.apdat_.DrawBox(g, 17, 76, 224, 168);
				TenantData tenantData = this.tenant.tenantData;
				int num = 60;
				g.SetColor(MyFormBase.SC_WINDOW_BLACK);
				string text = string.Empty;
				// Floors at index 5 and above count up from 1F, and lower ones count down as
				// basement floors. For example, floor 5 gives "1F", floor 7 gives "3F", floor 4
				// gives "B1F" and floor 3 gives "B2F".
				if (this.tenant.floor >= 5)
				{
					text = JString.ValueOf(this.tenant.floor - 5 + 1);
				}
				else
				{
					text = "B" + JString.ValueOf(5 - this.tenant.floor);
				}
				g.DrawString(text + "F", 29f, (float)num);
				g.DrawString(string.Empty + this.tenant.chip_tenant.name_, 53f, (float)num);
				g.DrawImage(this.apdat_.resCom2_.img[17], 143f, (float)(num - 1));
				// Level, shop number and similar counters are stored from zero, so one is added
				// before display.
				this.apdat_.DrawNumImage(g, 6, (long)(tenantData.tenant_lv + 1), 160, num, 0, 17);
				g.DrawString(StringUtil.Replace(MyFormBase.LT("<0>号店"), JString.ValueOf(this.tenant.tenantData.number_shop + 1)), 215f, (float)num, 4);
				int num2 = 84;
				for (int i = 0; i < tenantData.num_serviceEquip; i++)
				{
					// An id of -1 marks an empty slot. It draws the first 16x16 icon cell, while a
					// filled slot picks the cell (kind_ + 1) * 16 px across the strip.
					if (tenantData.service_id[i] == -1)
					{
						g.DrawImage(this.apdat_.resCom2_.img[16], (float)(16 + i / 5 * 100), (float)(num2 + i % 5 * 16 - 2), 0, 0, 16, 16);
					}
					else
					{
						g.DrawImage(this.apdat_.resCom2_.img[16], (float)(16 + i / 5 * 100), (float)(num2 + i % 5 * 16 - 2), 16 * (this.apdat_.service[tenantData.service_id[i]].kind_ + 1), 0, 16, 16);
					}
					if (i == this.select_)
					{
						g.SetColor(MyFormBase.SC_WINDOW_SELECT);
						g.FillRect((float)(40 + i / 5 * 100), (float)(num2 + i % 5 * 16 - 2), 80f, 17f);
					}
					if (tenantData.service_id[i] == -1)
					{
						g.SetColor(MyFormBase.SC_WINDOW_GRAY);
						g.DrawString("装備無し", (float)(44 + i / 5 * 100), (float)(num2 + i % 5 * 16));
					}
					else
					{
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString(this.apdat_.service[tenantData.service_id[i]].name_, (float)(44 + i / 5 * 100), (float)(num2 + i % 5 * 16));
					}
				}
				// The cursor position uses the same column and row formula as the slots, so it
				// follows select_ across columns.
				this.apdat_.resCom2_.seb[0].Draw(g, (float)(122 + this.select_ / 5 * 100), (float)(num2 + 6 + this.select_ % 5 * 16), this.apdat_.resCom2_.img, -1);
				num2 = 172;
				// This indexes service_id by select_ directly, so select_ must already be a valid
				// slot index when this runs.
				if (tenantData.service_id[this.select_] != -1)
				{
					int id = tenantData.service_id[this.select_];
					Service service = this.apdat_.service[id];
					g.SetColor(MyFormBase.SC_WINDOW_BLACK);
					g.DrawString(service.explain_, 120f, (float)num2, 2);
					num2 += 17;
					g.SetColor(MyFormBase.SC_WINDOW_BLUE);
					g.DrawString("品質", 14f, (float)num2);
					g.DrawString("話題", 85f, (float)num2);
					g.DrawString("在庫", 156f, (float)num2);
					g.SetColor(MyFormBase.SC_WINDOW_BLACK);
					this.Draw_equipParam(g, 72, num2 + 1, service.quality_);
					this.Draw_equipParam(g, 144, num2 + 1, service.topic_);
					this.Draw_equipParam(g, 227, num2 + 1, service.stockMax_);
				}
				// The hint only appears for an empty slot inside the equipped count. When the
				// selected slot holds a service, the description and stats are shown instead.
				if (tenantData.service_id[this.select_] == -1 && this.select_ < tenantData.num_serviceEquip)
				{
					g.SetColor(MyFormBase.SC_WINDOW_BLACK);
					g.DrawString("決定ｷｰで装備を追加します。", 120f, (float)num2, 2);
				}
			}
			else if (this.type_ == SubForm.TYPE_SKILL_EQUIPCHANGE)
			{
				this.apdat_.DrawWindow(g, 222, 145, 0, "装備変更");
				this.apdat_.DrawBox(g, 17, 66, 224, 189);
				int num3 = 72;
				Service service2 = this.service_change;
				Service serviceSelect_equip = this.serviceSelect_equip;
				// itemSub holds four stat changes in the order quality, topic, stock, upkeep,
				// which matches the labels and columns used below.
				int[] itemSub = this.GetItemSub(service2, serviceSelect_equip);
				// The width of the title line is estimated as icon (19) + 6 px per name byte + gap
				// (9) + 60 for the trailing text. Half of it is taken from 120 to center the line.
				// For example, a 10-byte name gives 148 px and a start x of 46.
				int num4 = 19 + StringEx.GetBytes(service2.name_).Length * 6 + 9 + 60;
				int num5 = 120 - num4 / 2;
				g.DrawImage(this.apdat_.resCom2_.img[16], (float)num5, (float)num3, 16 * (service2.kind_ + 1), 0, 16, 16);
				num5 += 19;
				g.SetColor(MyFormBase.SC_WINDOW_BLACK);
				g.DrawString(service2.name_, (float)num5, (float)(num3 + 3));
				num5 += StringEx.GetBytes(service2.name_).Length * 6 + 9;
				g.DrawString("を装備した", (float)num5, (float)(num3 + 3));
				int origin_x = 88;
				int origin_y = 93;
				g.SetClip((float)origin_x, (float)origin_y, 64f, 32f);
				// The tenant sprite is centered in a 64 px clip. A width of 1 gives an offset of
				// 32 - 16 = 16, and a width of 2 gives 0.
				num5 = 32 - 32 * this.tenant.size_yoko[0] / 2;
				g.DrawImage(this.apdat_.resCom_.img[this.tenant.chip_tenant.img_], (float)(origin_x + num5), (float)origin_y);
				g.ClearClip();
				num5 = 36;
				num3 = 130;
				g.SetColor(MyFormBase.SC_WINDOW_BLUE);
				g.DrawString("品質", (float)num5, (float)num3, 2);
				g.DrawString("話題", (float)num5, (float)(num3 + 18), 2);
				g.DrawString("在庫", (float)(num5 + 101), (float)num3, 2);
				g.DrawString("維持費", (float)(num5 + 101), (float)(num3 + 18), 2);
				num3 = 130;
				// num6 and num7 are the x positions of the current-value columns. num10 and num11
				// below sit a further 19 px to the right for the change values.
				int num6 = num5 + 12 + 3 + 16;
				int num7 = num5 + 101 + 18 + 3 + 16;
				// Stage boundaries come from equipChange_animeTime. Before index 2 the current
				// stats show unchanged. Between index 2 and 3 mode 3 animates toward the target,
				// with progress num8 out of num9 frames. From index 3 on the final values are
				// drawn.
				if (this.tempAnime_cnt < this.equipChange_animeTime[2])
				{
					this.Draw_paramEffect(g, num6, num3, 0, this.tenant.tenantData.GetQuality(), null);
					this.Draw_paramEffect(g, num6, num3 + 18, 0, this.tenant.tenantData.GetTopic(), null);
					this.Draw_paramEffect(g, num7, num3, 0, this.tenant.tenantData.GetStock_max(), null);
					this.Draw_paramEffect(g, num7, num3 + 18, 0, this.tenant.tenantData.GetUpkeep(), null);
				}
				else if (this.tempAnime_cnt < this.equipChange_animeTime[3])
				{
					int num8 = this.tempAnime_cnt - this.equipChange_animeTime[2];
					int num9 = this.equipChange_animeTime[3] - this.equipChange_animeTime[2];
					this.Draw_paramEffect(g, num6, num3, 3, this.tenant.tenantData.GetQuality(), new int[]
					{
						num8,
						num9,
						AppData.ClampMax(this.tenant.tenantData.GetQuality(false) + itemSub[0], 999)
					});
					this.Draw_paramEffect(g, num6, num3 + 18, 3, this.tenant.tenantData.GetTopic(), new int[]
					{
						num8,
						num9,
						AppData.ClampMax(this.tenant.tenantData.GetTopic(false) + itemSub[1], 999)
					});
					this.Draw_paramEffect(g, num7, num3, 3, this.tenant.tenantData.GetStock_max(), new int[]
					{
						num8,
						num9,
						AppData.ClampMax(this.tenant.tenantData.GetStock_max(false) + itemSub[2], 999)
					});
					this.Draw_paramEffect(g, num7, num3 + 18, 3, this.tenant.tenantData.GetUpkeep(), new int[]
					{
						num8,
						num9,
						AppData.ClampMax(this.tenant.tenantData.GetUpkeep(false) + itemSub[3], 999)
					});
				}
				else
				{
					this.Draw_paramEffect(g, num6, num3, 0, AppData.ClampMax(this.tenant.tenantData.GetQuality(false) + itemSub[0], 999), null);
					this.Draw_paramEffect(g, num6, num3 + 18, 0, AppData.ClampMax(this.tenant.tenantData.GetTopic(false) + itemSub[1], 999), null);
					this.Draw_paramEffect(g, num7, num3, 0, AppData.ClampMax(this.tenant.tenantData.GetStock_max(false) + itemSub[2], 999), null);
					this.Draw_paramEffect(g, num7, num3 + 18, 0, AppData.ClampMax(this.tenant.tenantData.GetUpkeep(false) + itemSub[3], 999), null);
				}
				num3 = 130;
				int num10 = num5 + 12 + 3 + 16 + 3 + 16;
				int num11 = num5 + 101 + 18 + 3 + 16 + 3 + 16;
				// Change values stay hidden before threshold 0. Between thresholds 0 and 1 they
				// bounce, using the jump object's py scaled down by 10000. After threshold 1 they
				// sit still at y 130.
				if (this.tempAnime_cnt < this.equipChange_animeTime[0])
				{
				}
				else if (this.tempAnime_cnt < this.equipChange_animeTime[1])
				{
					int num12 = 138;
					num12 -= this.tempAnime_jampObj.py / 10000;
					// Once past the midpoint of the bounce stage, the y position can no longer
					// drop below the resting row (130). This stops the numbers from overshooting
					// below their final place.
					if (this.tempAnime_cnt - this.equipChange_animeTime[0] > (this.equipChange_animeTime[1] - this.equipChange_animeTime[0]) / 2 && num12 > 130)
					{
						num12 = 130;
					}
					this.Draw_paramEffect(g, num10, num12, 2, itemSub[0], new int[]
					{
						num3 + 10
					}, true, 21);
					this.Draw_paramEffect(g, num10, num12 + 18, 2, itemSub[1], new int[]
					{
						num3 + 10 + 18
					}, true, 21);
					this.Draw_paramEffect(g, num11, num12, 2, itemSub[2], new int[]
					{
						num3 + 10
					}, true, 21);
					this.Draw_paramEffect(g, num11, num12 + 18, 2, itemSub[3], new int[]
					{
						num3 + 10 + 18
					}, true, 21);
				}
				else if (this.tempAnime_cnt < this.equipChange_animeTime[2])
				{
					this.Draw_paramEffect(g, num10, num3, 0, itemSub[0], null, true, 21);
					this.Draw_paramEffect(g, num10, num3 + 18, 0, itemSub[1], null, true, 21);
					this.Draw_paramEffect(g, num11, num3, 0, itemSub[2], null, true, 21);
					this.Draw_paramEffect(g, num11, num3 + 18, 0, itemSub[3], null, true, 21);
				}
				else if (this.tempAnime_cnt < this.equipChange_animeTime[3])
				{
					this.Draw_paramEffect(g, num10, num3, 0, itemSub[0], null, true, 21);
					this.Draw_paramEffect(g, num10, num3 + 18, 0, itemSub[1], null, true, 21);
					this.Draw_paramEffect(g, num11, num3, 0, itemSub[2], null, true, 21);
					this.Draw_paramEffect(g, num11, num3 + 18, 0, itemSub[3], null, true, 21);
				}
				else
				{
					this.Draw_paramEffect(g, num10, num3, 0, itemSub[0], null, true, 21);
					this.Draw_paramEffect(g, num10, num3 + 18, 0, itemSub[1], null, true, 21);
					this.Draw_paramEffect(g, num11, num3, 0, itemSub[2], null, true, 21);
					this.Draw_paramEffect(g, num11, num3 + 18, 0, itemSub[3], null, true, 21);
				}
				// After threshold 4 the continue mark blinks. It shows when frame_ % 40 is 21 to
				// 39, which is 19 of every 40 frames.
				if (this.tempAnime_cnt >= this.equipChange_animeTime[4] && this.frame_ % 40 > 20)
				{
					this.apdat_.DrawSeb(g, 211, 181, this.apdat_.resCom2_.seb[16], this.apdat_.resCom2_.img[48], 0);
				}
			}
			else
			{
				this.Draw_skillBuyPanels(g);
			}
			// err_line is set after every branch, including the fall-through to
			// Draw_skillBuyPanels.
			this.err_line = 299;
		}
		/// <summary>
		/// Draws the trading company's top menu, store purchase list, secret item list, skill-get
		/// notice and service-introduce dialog. Any other type is handled by Draw_areaAndBonusInfo.
		/// </summary>
		private void Draw_skillBuyPanels(Graphics g)
		{
			// This is the font active when the method starts. Only the service-introduce branch
			// uses it, to measure the service name.
			Font font = g.GetFont(null);
			if (this.type_ == SubForm.TYPE_SKILL_BUY_TOP)
			{
				this.apdat_.DrawWindow(g, 210, 151, 0, "ﾊﾟﾝﾌﾟｷﾝ商会");
				this.apdat_.DrawBox(g, 20, 84, 222, 193);
				int num = 66;
				g.SetColor(MyFormBase.SC_WINDOW_BLACK);
				g.DrawString("パンプキン商会", 120f, (float)num, 2);
				g.DrawImage(this.apdat_.resCom2_.img[101], 48f, (float)(num - 3), 16, 0, 16, 19);
				num = 91;
				// The four menu rows are spaced 16 px apart but each box is 22 px tall, so
				// neighbouring boxes overlap. The selected row is drawn in black on the highlight
				// with a cursor, and the others are drawn in blue.
				for (int i = 0; i < 4; i++)
				{
					g.SetColor(Graphics.GetColorOfRGB(215, 205, 227));
					g.DrawRect(34f, (float)(num + 16 * i), 176f, 22f);
					g.SetColor(Graphics.GetColorOfRGB(239, 232, 248));
					g.FillRect(35f, (float)(num + 1 + 16 * i), 175f, 21f);
					if (i == this.select_)
					{
						g.SetColor(MyFormBase.SC_WINDOW_SELECT);
						g.FillRect(70f, (float)(num + 3 + 16 * i), 100f, 17f);
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString(SubForm.SKILLBUYTOP_ELEMENTNAME[i], 120f, (float)(num + 6 + 16 * i), 2);
						this.apdat_.resCom2_.seb[0].Draw(g, 175f, (float)(num + 11 + 16 * i), this.apdat_.resCom2_.img, -1);
					}
					else
					{
						g.SetColor(MyFormBase.SC_WINDOW_BLUE);
						g.DrawString(SubForm.SKILLBUYTOP_ELEMENTNAME[i], 120f, (float)(num + 6 + 16 * i), 2);
					}
				}
				return;
			}
			// When type_ is 40, nothing is drawn and control does not reach Draw_areaAndBonusInfo.
			if (this.type_ != 40)
			{
				if (this.type_ == SubForm.TYPE_SKILL_BUY_TENANT)
				{
					this.apdat_.DrawWindow(g, 222, 200, 0, "ﾊﾟﾝﾌﾟｷﾝ商会");
					this.apdat_.DrawBox(g, 17, 52, 224, 201);
					int num2 = 0;
					int num3 = 0;
					int num4 = 0;
					string str = string.Empty;
					num3 = 42;
					g.SetColor(MyFormBase.SC_WINDOW_BLACK);
					// str is always empty here, so the width is 80 px.
					num4 = 80 + str.Length * 8;
					num2 = 120 - num4 / 2;
					g.DrawString(this.LF(",-20"), "現在", (float)num2, (float)num3);
					num2 += 26;
					g.DrawImage(this.apdat_.resCom2_.img[14], (float)num2, (float)(num3 - 2), 0, 0, 15, 15);
					num2 += 18;
					this.apdat_.DrawNumImage(g, 6, (long)this.p_data.num_heart, num2, num3 + 1);
					// value_reset is a one-shot flag. The first draw after it is set puts the list
					// back at the top, and it is then cleared.
					if (this.value_reset)
					{
						this.scrollValue_ = 0;
						this.select_ = 0;
						this.value_reset = false;
					}
					num2 = 28;
					num3 = 55;
					for (int j = 0; j < 4; j++)
					{
						// Four rows 36 px apart are shown, starting at scrollValue_. The loop
						// stops early when the list runs out, so a short model_v draws fewer rows.
						int num5 = this.scrollValue_ + j;
						if (num5 >= this.model_v.Size())
						{
							break;
						}
						data_kasa.ChipModel chipModel = (data_kasa.ChipModel)this.model_v.ElementAt(num5);
						if (j == this.select_ - this.scrollValue_)
						{
							g.SetColor(MyFormBase.SC_WINDOW_SELECT);
							g.FillRect((float)(num2 + 69), (float)(num3 + 36 * j), 83f, 15f);
						}
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString(chipModel.name_, (float)(num2 + 69 + 3), (float)(num3 + 36 * j + 1));
						int size_yoko_ = chipModel.size_yoko_;
						// A sprite wider than two cells would give a negative offset, so it is
						// pinned to 0. For example, width 3 gives 32 - 48 = -16, which becomes 0.
						int num6 = 32 - 32 * size_yoko_ / 2;
						if (num6 < 0)
						{
							num6 = 0;
						}
						int num7 = 0;
						g.ClipRect((float)num2, (float)(num3 + 36 * j), 64f, 32f, true);
						g.DrawImage(this.apdat_.resCom_.img[chipModel.img_], (float)(num2 + num6), (float)(num3 + num7 + 36 * j));
						g.PopClip();
						// Image 24 is a vertical strip of 11 px tiles. The tenant width selects
						// the tile, so width 1 reads y 0 and width 2 reads y 11.
						g.DrawImage(this.apdat_.resCom2_.img[24], (float)(num2 - 4), (float)(num3 + 22 + 36 * j), 0, 11 * (chipModel.size_yoko_ - 1), 16, 11);
						bool flag = false;
						// The item counts as a share-unlock entry if its id appears anywhere in
						// AppData.shareBlockTenantID. Such entries show a share message instead of
						// a price.
						for (int k = 0; k < AppData.shareBlockTenantID.Length; k++)
						{
							if (AppData.shareBlockTenantID[k] == chipModel.id_)
							{
								flag = true;
							}
						}
						if (flag)
						{
							// Entry 16 of the system save decides which share text is shown.
							// Nonzero shows the shared and free wording, and zero shows the orange
							// share prompt.
							if (this.apdat_.sysSave_.ints[16] != 0)
							{
								g.SetColor(MyFormBase.SC_WINDOW_BLUE);
								g.DrawString2(MyFormBase.LT("[シェア済]"), (float)(num2 + 184 + 3), (float)(num3 + 36 * j + 1), 4);
								g.DrawString2(MyFormBase.LT("無料で購入できます。"), (float)(num2 + 69 + 3), (float)(num3 + 36 * j + 18));
							}
							else
							{
								g.SetColor(Graphics.GetColorOfRGB(255, 192, 128));
								g.DrawString2(MyFormBase.LT("シェアするとGET!"), (float)(num2 + 69 + 3), (float)(num3 + 36 * j + 18));
							}
						}
						else
						{
							g.DrawImage(this.apdat_.resCom2_.img[14], (float)(num2 + 148), (float)(num3 + 17 + 36 * j), 0, 0, 15, 15);
							// The price is drawn in number style 6 when the player's hearts cover
							// it, and in style 24 when they do not.
							if (this.p_data.num_heart >= chipModel.buy_price_)
							{
								this.apdat_.DrawNumImage(g, 6, (long)chipModel.buy_price_, num2 + 188, num3 + 19 + 1 + 36 * j, 0, 4);
							}
							else
							{
								this.apdat_.DrawNumImage(g, 24, (long)chipModel.buy_price_, num2 + 188, num3 + 19 + 1 + 36 * j, 0, 4);
							}
						}
						// No separator is drawn under the fourth visible row.
						if (j != 3)
						{
							g.SetColor(Graphics.GetColorOfRGB(185, 229, 245));
							g.DrawLine(18f, (float)(num3 + 36 * j + 32 + 1), 222f, (float)(num3 + 36 * j + 32 + 1), 1f);
						}
						this.huwatype_ = SubForm.TYPE_SKILL_BUY_TENANT;
						// The touch value ORs the absolute list index (scrollValue_ + j) into a
						// fixed high bit, so a tap identifies the model entry and not just the
						// visible row.
						GameView.AddTouch(g, 11, num2 + 65, num3 + 36 * j, 85, 16, 131072 | this.scrollValue_ + j, TouchOption.Create(16).Margin(num2 + 12, 123 - num3 - 69 + 13, 1, 19));
					}
					num2 = 225;
					int num9 = 53;
					// The scroll bar receives the last index (Size - 1) and a page of 4, matching
					// the four rows drawn above.
					this.apdat_.DrawVerticalScroll2(g, num2, num9, 4, 144, this.scrollValue_, this.model_v.Size() - 1, 4);
					num3 = 204;
					g.SetColor(MyFormBase.SC_WINDOW_BLACK);
					g.DrawString("どの店舗を導入しますか", 64f, (float)num3);
					g.DrawImage(this.apdat_.resCom2_.img[102], 35f, (float)(num3 - 3), 18, 0, 18, 18);
					// The cursor y is taken from the selection's position relative to the scroll,
					// at 36 px per row.
					num3 = this.select_ - this.scrollValue_;
					this.apdat_.resCom2_.seb[0].Draw(g, 181f, (float)(69 + num3 * 36), this.apdat_.resCom2_.img, -1);
					return;
				}
				else if (this.type_ == SubForm.TYPE_SKILL_BUY_SECRET)
				{
					this.apdat_.DrawWindow(g, 222, 136, 0, "ﾊﾟﾝﾌﾟｷﾝ商会");
					this.apdat_.DrawBox(g, 17, 89, 224, 184);
					int num10 = 70;
					g.DrawImage(this.apdat_.resCom2_.img[102], 20f, (float)(num10 - 5), 18, 0, 18, 19);
					g.SetColor(MyFormBase.SC_WINDOW_BLACK);
					g.DrawString("名称", 56f, (float)num10);
					g.DrawString("価格", 175f, (float)num10);
					num10 = 98;
					// The secret list shows up to five rows 16 px apart, again starting at
					// scrollValue_.
					for (int k = 0; k < 5; k++)
					{
						int num11 = this.scrollValue_ + k;
						if (num11 >= this.service_v.Size())
						{
							break;
						}
						SpFloor spFloor = (SpFloor)this.service_v.ElementAt(num11);
						g.DrawImage(this.apdat_.resCom2_.img[60], 28f, (float)(num10 + k * 16 - 2));
						if (k == this.select_ - this.scrollValue_)
						{
							g.SetColor(MyFormBase.SC_WINDOW_SELECT);
							g.FillRect(44f, (float)(num10 + k * 16 - 2), 175f, 16f);
						}
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString(spFloor.name_, 50f, (float)(num10 + k * 16));
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString(MyFormBase.YEN("万", (long)spFloor.buy_price_), 207f, (float)(num10 + k * 16), 4);
						int num12 = 16;
						GameView.AddTouch(g, 11, 44, num10 + num12 * k - 2, 176, num12, 131072 | this.scrollValue_ + k, TouchOption.Create(16).Margin(0, 0, 0, 0));
						// select_ is pulled back to the last entry if it runs past the list. This
						// only happens when at least one row was drawn.
						if (this.select_ >= this.service_v.Size())
						{
							this.select_ = this.service_v.Size() - 1;
						}
					}
					num10 = 225;
					int num13 = 91;
					int num14 = 5;
					// Both size checks leave num15 equal to service_v.Size() in every case. For
					// example, 3 gives 3, 5 gives 5 and 8 gives 8.
					int num15 = num14;
					if (this.service_v.Size() > num15)
					{
						num15 = this.service_v.Size();
					}
					if (this.service_v.Size() < num14)
					{
						num15 = this.service_v.Size();
					}
					int num16 = 4;
					int num17 = 91;
					// The scroll-track touch area is 91 + 91 - 91 - 2 + 5 - 4 = 90 px tall. Its
					// option carries the total count, the page size (5) and the row touch base
					// value.
					GameView.AddTouch(g, 12, num10 - 3 + 4, num13 + 1, 2, num13 + num17 - num13 - 2 + num14 - num16, 262144, TouchOption.Create(new int[]
					{
						num15,
						num14,
						131072
					}));
					num10 = this.select_ - this.scrollValue_;
					this.apdat_.resCom2_.seb[0].Draw(g, 220f, (float)(num13 + 12 + num10 * 16), this.apdat_.resCom2_.img, -1);
					return;
				}
				else
				{
					if (this.type_ == SubForm.TYPE_SKILL_SELL)
					{
						// The sell type draws nothing here and returns before the later types are
						// checked.
						return;
					}
					if (this.type_ == SubForm.TYPE_SKILL_GET)
					{
						this.apdat_.DrawWindow(g, 222, 128, 0, "ｽｷﾙ入手");
						this.apdat_.DrawBox(g, 17, 78, 224, 181);
						int num26 = 86;
						// The skill-get window uses a fixed list of four names with a count of 1
						// each. It does not read any save or tenant data.
						string[] array = new string[]
						{
							"J_POP有線放送",
							"店員の名札表示",
							"ｽﾎﾟｰﾂ根性教育",
							"夢見がちの心"
						};
						int[] array2 = new int[]
						{
							1,
							1,
							1,
							1
						};
						for (int m = 0; m < 4; m++)
						{
							g.SetColor(Graphics.GetColorOfRGB(57, 255, 112));
							g.FillRect(51f, (float)(num26 + m * 16 - 2), 15f, 15f);
							g.SetColor(Graphics.GetColorOfRGB(0, 88, 112));
							g.DrawRect(51f, (float)(num26 + m * 16 - 2), 15f, 15f);
							g.SetColor(MyFormBase.SC_WINDOW_BLACK);
							g.DrawString(array[m], 74f, (float)(num26 + m * 16));
							g.SetColor(MyFormBase.SC_WINDOW_BLACK);
							g.DrawString(array2[m] + "個", 187f, (float)(num26 + m * 16), 4);
						}
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString("を手にいれました。", 120f, 164f, 2);
						return;
					}
					else if (this.type_ == SubForm.TYPE_SERVICE_INTRODUCE || this.type_ == SubForm.TYPE_SERVICE_INTRODUCE2)
					{
						this.apdat_.DrawWindow(g, 222, 155, 0, "ｻｰﾋﾞｽ導入");
						this.apdat_.DrawBox(g, 17, 81, 224, 177);
						this.apdat_.DrawBox2(g, 21, 85, 218, 137, 0);
						TenantData tenantData = this.tenant.tenantData;
						this.apdat_.resCom2_.seb[16].DrawFrame(g, 176f, 134f, this.apdat_.resCom2_.img, 4, -1);
						int num27 = 66;
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						string text = string.Empty;
						// Japanese builds the floor label itself. Other languages use localized
						// templates with the same floor mapping as Draw_skillEquipPanels.
						if (MyFormBase.Jp())
						{
							if (this.tenant.floor >= 5)
							{
								text = JString.ValueOf(this.tenant.floor - 5 + 1) + "F";
							}
							else
							{
								text = "B" + JString.ValueOf(5 - this.tenant.floor) + "F";
							}
						}
						else if (this.tenant.floor >= 5)
						{
							text = MyFormBase.LT("<0>階", JString.ValueOf(this.tenant.floor - 5 + 1));
						}
						else
						{
							text = MyFormBase.LT("B<0>F", JString.ValueOf(5 - this.tenant.floor));
						}
						Font font2 = new Font();
						int size = font2.GetSize();
						int y = 0;
						// For zh-CN the floor label is drawn at size 7 and moved down 3 px. The
						// original size is then restored before the temporary Font is disposed.
						if (Language.GetLanguageCode().Equals("zh-CN"))
						{
							font2.SetSize(7, true);
							g.SetFont(font2);
							y = 3;
						}
						g.DrawString(this.LF(",-7,"), text, 29f, (float)(num27 + y));
						if (Language.GetLanguageCode().Equals("zh-CN"))
						{
							font2.SetSize(size, true);
							g.SetFont(font2);
						}
						font2.Dispose();
						g.DrawString(string.Empty + this.tenant.chip_tenant.name_, 53f, (float)num27);
						g.DrawImage(this.apdat_.resCom2_.img[17], 143f, (float)(num27 - 1));
						this.apdat_.DrawNumImage(g, 6, (long)(tenantData.tenant_lv + 1), 160, num27, 0, 17);
						g.DrawString(this.LF(",+8"), StringUtil.Replace(MyFormBase.LT("<0>号店"), JString.ValueOf(this.tenant.tenantData.number_shop + 1)), 215f, (float)num27, 4);
						int origin_x2 = 146;
						int origin_y = 139;
						g.SetClip((float)origin_x2, (float)origin_y, 64f, 32f);
						int num28 = 32 - 32 * this.tenant.size_yoko[0] / 2;
						if (num28 < 0)
						{
							num28 = 0;
						}
						g.DrawImage(this.apdat_.resCom_.img[this.tenant.chip_tenant.img_], (float)(origin_x2 + num28), (float)origin_y);
						g.ClearClip();
						// These four single pixels are drawn after the clip is cleared, at x + 30
						// to x + 32 along the top edge of the sprite area.
						g.SetColor(Graphics.GetColorOfRGB(201, 204, 208));
						g.FillRect((float)(origin_x2 + 30), (float)origin_y, 1f, 1f);
						g.SetColor(Graphics.GetColorOfRGB(245, 242, 225));
						g.FillRect((float)(origin_x2 + 30 + 1), (float)origin_y, 1f, 1f);
						g.SetColor(Graphics.GetColorOfRGB(201, 204, 208));
						g.FillRect((float)(origin_x2 + 30 + 2), (float)origin_y, 1f, 1f);
						g.SetColor(Graphics.GetColorOfRGB(201, 204, 208));
						g.FillRect((float)(origin_x2 + 30 + 1), (float)(origin_y + 1), 1f, 1f);
						int index;
						// TYPE_SERVICE_INTRODUCE takes the tenant's current slot, while
						// TYPE_SERVICE_INTRODUCE2 takes the slot passed in through value1_.
						if (this.type_ == SubForm.TYPE_SERVICE_INTRODUCE)
						{
							index = tenantData.slot_nowIndex;
						}
						else if (this.type_ == SubForm.TYPE_SERVICE_INTRODUCE2)
						{
							index = this.value1_;
						}
						else
						{
							index = 0;
						}
						int id = this.tenant.chip_tenant.service_id[index];
						Service service = this.apdat_.service[id];
						num27 = 96;
						num27 += 8;
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						int num29 = font.StringWidth(service.name_);
						// The sentence is centered on x 120 using the measured name width plus 106
						// px for the surrounding text. For example, a 60 px name starts at 120 -
						// 83 = 37.
						int num30 = 120 - (num29 + 10 + 96) / 2;
						string str = StringUtil.Replace(MyFormBase.LT("<0>を導入したいです"), JString.ValueOf(service.name_));
						g.DrawString(str, (float)num30, (float)num27);
						num27 = 141;
						g.SetColor(MyFormBase.SC_WINDOW_BLUE);
						g.DrawString(this.LF("11,-15"), "難度", 36f, (float)num27);
						string strServiceIntroduce = this.GetStrServiceIntroduce(service, this.tenant.tenantData);
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						g.DrawString(this.LF("11"), strServiceIntroduce, 102f, (float)num27, 2);
						num27 += 18;
						g.SetColor(MyFormBase.SC_WINDOW_BLUE);
						g.DrawString(this.LF("11,-15"), "費用", 36f, (float)num27);
						g.SetColor(MyFormBase.SC_WINDOW_BLACK);
						int val = service.challenge_cost_;
						// For the first introduce type the shown cost is a quarter of
						// challenge_cost_, using integer division. For example, 100 gives 25 and
						// 10 gives 2.
						if (this.type_ == SubForm.TYPE_SERVICE_INTRODUCE)
						{
							val /= 4;
						}
						g.DrawImage(this.apdat_.resCom2_.img[14], 78f, (float)(num27 - 2), 0, 0, 15, 15);
						this.apdat_.DrawNumImage(g, 6, (long)val, 111, num27 + 1, 0, 2);
						num27 = 165;
						// In en-US the number and its label swap order: the level number sits
						// right of the label at 212 instead of left of it at 198.
						if (Language.GetLanguageCode().Equals("en-US"))
						{
							this.apdat_.DrawNumImage(g, 6, (long)(tenantData.service_knowhow + 1), 212, num27, 0, 20);
							this.apdat_.DrawSeb(g, 180, num27, this.apdat_.resCom2_.seb[6], this.apdat_.resCom2_.img[5], 18);
						}
						else
						{
							this.apdat_.DrawNumImage(g, 6, (long)(tenantData.service_knowhow + 1), 198, num27, 0, 20);
							this.apdat_.DrawSeb(g, 200, num27, this.apdat_.resCom2_.seb[6], this.apdat_.resCom2_.img[5], 18);
						}
						num27 = 181;
						// select_ 0 highlights the left command and select_ 1 highlights the right
						// command. Any other value highlights neither.
						if (this.select_ == 0)
						{
							g.SetColor(MyFormBase.SC_WINDOW_SELECT);
							g.FillRect(45f, (float)(num27 - 2), 60f, 16f);
							this.apdat_.resCom2_.seb[0].Draw(g, 111f, (float)(num27 + 5), this.apdat_.resCom2_.img, -1);
						}
						if (this.select_ == 1)
						{
							g.SetColor(MyFormBase.SC_WINDOW_SELECT);
							g.FillRect(141f, (float)(num27 - 2), 48f, 16f);
							this.apdat_.resCom2_.seb[0].Draw(g, 195f, (float)(num27 + 5), this.apdat_.resCom2_.img, -1);
						}
						string str2 = "導入する";
						// DrawCommand returns the drawn command's rectangle as x, y, width,
						// height, and this is reused as its touch area. The two commands register
						// touch values one apart so a tap tells them apart.
						int[] array3 = this.DrawCommand(g, str2, 70, num27, 2, false, 1, true);
						GameView.AddTouch(g, 2, array3[0], array3[1], array3[2], array3[3], 131072, TouchOption.Create(2));
						str2 = "見送る";
						array3 = this.DrawCommand(g, str2, 166, num27, 2, false, 1, true);
						GameView.AddTouch(g, 2, array3[0], array3[1], array3[2], array3[3], 131073, TouchOption.Create(2));
						return;
					}
					else
					{
						// Types not matched in either method end up here.
						this.Draw_areaAndBonusInfo(g);
					}
				}
			}
		}
	}
}

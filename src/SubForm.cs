using System;
using bririlin.unity.ui;
using data_kasa;
using game_kasa;
using java.util;
using main;

namespace form
{
    /// <summary>
    /// The game's panel dialog: the panel types, the state the panels read, setting it up, the frame update and
    /// the drawing helpers the panels share. The SubForm.*.cs parts draw the panels.
    /// </summary>
    public partial class SubForm : MyFormBase
    {
        // Panel types.
        public const int TYPE_TENANT_ALL = 32;
        public const int TYPE_TENANT_INCOME = 1;
        public const int TYPE_TENANT_LVUP = 2;
        public const int TYPE_TENANT_BONUS = 36;
        public const int TYPE_TENANT_INFO_2 = 28;
        public const int TYPE_SKILL_ALL = 34;
        public const int TYPE_SKILL_EQUIP = 22;
        public const int TYPE_SKILL_EQUIPCHANGE = 3;
        public const int TYPE_SKILL_BUY_TOP = 4;
        public const int TYPE_SKILL_BUY_TENANT = 42;
        public const int TYPE_SKILL_BUY_SECRET = 20;
        public const int TYPE_SKILL_GET = 56;
        public const int TYPE_SKILL_SELL = 80;
        public const int TYPE_SERVICE_INTRODUCE = 12;
        public const int TYPE_SERVICE_INTRODUCE2 = 13;
        public const int TYPE_AREA_TOP2 = 63;
        public const int TYPE_AREA_RIVAL_INFO = 64;
        public const int TYPE_EVENT_RIVALAPPEAR = 73;
        public const int TYPE_EVENT_RIVALESCAPE = 5;

        public static string[] SKILLBUYTOP_ELEMENTNAME = { "店舗を導入する", "ｽｷﾙを購入する", "ｼｰｸﾚｯﾄ購入", "ｽｷﾙを売却する" };

        public Tenant tenant;
        public ChipModel temp_model;
        public Service service_change;
        public Service serviceSelect_equip;
        public JumpObj tempAnime_jampObj = new JumpObj();
        public Vector tenant_v = new Vector();
        public Vector service_v = new Vector();
        public Vector model_v = new Vector();
        public Vector nextCustomer_v = new Vector();
        public Vector tBonusInfo_v = new Vector();
        public bool value_reset;
        public int huwatype_;
        public int tempAnime_cnt;
        // Frame counts of the change animations: [0] the changes jump in, [1] they rest, [2] the count-up
        // starts, [3] it ends, [4] the panel waits for the player.
        public int[] equipChange_animeTime = { 10, 30, 40, 70, 80 };
        // [0..4] points added to each param on the bonus panel, [5] points left.
        public int[] temp_paramArray = new int[6];
        public int ARROR_WIDTH = 40;
        public int[] TBONUS_ELEMENT_ID = { 0, 1, 4 };
        public int[] TBONUS_IMG_ID = { 0, 3, 2, 4, 1 };
        public int[] AREAAPART_CX = new int[16];
        public int AREA_CAMERA_PX;
        public int AREA_CAMERA_CNT;

        public SubForm(int type)
        {
            type_ = type;
            // Four blocks an area, 50 px apart, areas 250 px apart.
            for (int i = 0; i < AREAAPART_CX.Length; i++)
            {
                AREAAPART_CX[i] = (i / 4 * 250 + i % 4 * 50 + 45) * 10000;
            }
            if (p_data.tenantData_v.Size() > 0)
            {
                tenant = ((TenantData)p_data.tenantData_v.ElementAt(0)).parent;
            }
            if (type == TYPE_TENANT_ALL)
            {
                tenant_v = p_data.tenantData_v;
            }
            else if (type == TYPE_SKILL_ALL)
            {
                foreach (Service s in apdat_.service)
                {
                    service_v.AddElement(s);
                }
            }
            else if (type == TYPE_SKILL_BUY_SECRET)
            {
                foreach (SpFloor sp in apdat_.spFloor)
                {
                    service_v.AddElement(sp);
                }
            }
            else if (type == TYPE_SKILL_BUY_TENANT)
            {
                foreach (ChipModel model in apdat_.chipModels_K_)
                {
                    if (model.buy_price_ > 0)
                    {
                        model_v.AddElement(model);
                    }
                }
                value_reset = true;
            }
            else if (type == TYPE_TENANT_INFO_2)
            {
                page_ = 1;
            }
            Init_panel();
        }

        /// <summary>
        /// Fills what the panel reads from its shop and page. The constructor calls it for the first shop
        /// and page; whoever opens the panel calls it again after choosing them.
        /// </summary>
        public void Init_panel()
        {
            if (tenant != null)
            {
                temp_model = tenant.chip_tenant;
                temp_paramArray = new int[6];
                temp_paramArray[5] = tenant.tenantData.bonus_num;
                if (type_ == TYPE_TENANT_INFO_2)
                {
                    Init_tenantBonusInfo();
                }
            }
            if (type_ == TYPE_AREA_TOP2 || type_ == TYPE_EVENT_RIVALAPPEAR || type_ == TYPE_EVENT_RIVALESCAPE)
            {
                AREA_CAMERA_PX = (AREAAPART_CX[page_ * 4] + AREAAPART_CX[page_ * 4 + 3]) / 2;
                nextCustomer_v.RemoveAllElements();
                ApartArea area = apdat_.apart_area[page_];
                ApartProject2 project = (ApartProject2)area.task_data.ElementAt(area.task_index);
                foreach (int id in project.customer_id_)
                {
                    nextCustomer_v.AddElement(apdat_.customer[id]);
                }
            }
        }

        public void Update()
        {
            frame_++;
            frame2_++;
            tempAnime_cnt++;
            if (tempAnime_cnt == equipChange_animeTime[0])
            {
                // Up and back down in the frames between [0] and [1].
                tempAnime_jampObj.Jump(JumpObj.GRAVITY * (equipChange_animeTime[1] - equipChange_animeTime[0]) / 2);
            }
            tempAnime_jampObj.Update();
        }

        public void Draw(Graphics g)
        {
            Draw_tenantPanels(g);
        }

        private void Draw_areaAndBonusInfo(Graphics g)
        {
            if (type_ == TYPE_AREA_TOP2 || type_ == TYPE_EVENT_RIVALAPPEAR || type_ == TYPE_EVENT_RIVALESCAPE)
            {
                Draw_areaTop2(g);
            }
            else if (type_ == TYPE_AREA_RIVAL_INFO)
            {
                Draw_areaRivalInfo(g);
            }
            else if (type_ == TYPE_TENANT_INFO_2)
            {
                int pages = Math.Max(1, (tBonusInfo_v.Size() + 5) / 6);
                apdat_.DrawWindow(g, 222, 180, 0, LT("ﾎﾞｰﾅｽ一覧") + " " + page_ + "/" + pages);
                apdat_.DrawBox(g, 17, 56, 224, 204);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(tenant.chip_tenant.name_, 120f, 64f, 2);
                Draw_tenantBonusInfo(g);
            }
        }

        /// <summary>A layout spec "size,dx,dy", each part optional and spaces ignored: {size, dx, dy}, size 0
        /// for the current one.</summary>
        public int[] LF(string spec)
        {
            int[] lf = new int[3];
            string[] parts = spec.Replace(" ", "").Split(',');
            for (int i = 0; i < parts.Length && i < 3; i++)
            {
                if (parts[i].Length > 0)
                {
                    lf[i] = int.Parse(parts[i]);
                }
            }
            return lf;
        }

        /// <summary>Draws a command label at x,y by anchor, on the selection colour when selected and in a
        /// frame when framed (style 1 a white button), and returns its touch rectangle {x, y, w, h}.</summary>
        public int[] DrawCommand(Graphics g, string text, int x, int y, int anchor, bool selected = false, int style = 0, bool framed = false)
        {
            int w = GetStringLength(g, text) + 8;
            int h = 16;
            int left = anchor == 2 ? x - w / 2 : anchor == 4 ? x - w : x;
            int top = y - 2;
            if (style == 1)
            {
                g.SetColor(255, 255, 255);
                g.FillRect(left, top, w, h);
            }
            if (selected)
            {
                g.SetColor(SC_WINDOW_SELECT);
                g.FillRect(left, top, w, h);
            }
            if (framed)
            {
                g.SetColor(SC_WINDOW_BLUE);
                g.DrawRect(left, top, w, h);
            }
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(text, x, y, anchor);
            return new int[] { left, top, w, h };
        }

        public int GetStringLength(Graphics g, string text)
        {
            return g.GetFont(null).StringWidth(text);
        }

        /// <summary>
        /// Draws a param value. mode 0: value as it is; mode 3: counting from value towards args[2], args[0]
        /// of args[1] frames done; mode 2: a label jumping in at y, never below its rest at args[0].
        /// sign puts "+" before a positive value; style is the number style.
        /// </summary>
        public void Draw_paramEffect(Graphics g, int x, int y, int mode, int value, int[] args, bool sign = false, int style = 0)
        {
            if (mode == 3)
            {
                value += (int)((long)(args[2] - value) * args[0] / args[1]);
            }
            else if (mode == 2)
            {
                y = Math.Min(y, args[0]);
            }
            if (sign && value > 0)
            {
                apdat_.DrawSeb(g, x, y, apdat_.resCom2_.seb[21], apdat_.resCom2_.img[80], 10);
                x += 8;
            }
            apdat_.DrawNumImage(g, style, value, x, y, 0, 1);
        }

        /// <summary>A signed change, right edge at x: blue when up, red when down.</summary>
        public void Draw_equipParam(Graphics g, int x, int y, int value)
        {
            g.SetColor(value > 0 ? SC_WINDOW_BLUE : value < 0 ? SC_WINDOW_RED : SC_WINDOW_BLACK);
            g.DrawString((value > 0 ? "+" : "") + value, x, y, 4);
        }

        /// <summary>A twinkling star centred on x,y; frame picks the sprite.</summary>
        public void DrawStar(Graphics g, int x, int y, int frame)
        {
            apdat_.resCom2_.seb[18].DrawFrame(g, x - 6, y - 6, apdat_.resCom2_.img, frame / 5 % 4);
        }

        public void Draw_tenantBonusInfoParam1(Graphics g, int y, int a, string name, int value)
        {
            g.SetColor(SC_WINDOW_BLUE);
            g.DrawString(name + "+" + value, 134 + a, y);
        }

        public void Draw_tenantBonusInfoParam2(Graphics g, int y, int a, string name1, int value1, string name2, int value2)
        {
            Draw_tenantBonusInfoParam1(g, y, a, name1, value1);
            Draw_tenantBonusInfoParam1(g, y, a + 46, name2, value2);
        }

        /// <summary>{quality, topic, stock, upkeep} of service less those of equip; an empty slot counts as zero.</summary>
        public int[] GetItemSub(Service service, Service equip)
        {
            int[] sub = { service.quality_, service.topic_, service.stockMax_, service.upkeep_ };
            if (equip != null)
            {
                sub[0] -= equip.quality_;
                sub[1] -= equip.topic_;
                sub[2] -= equip.stockMax_;
                sub[3] -= equip.upkeep_;
            }
            return sub;
        }

        /// <summary>The shop model's base params at level lv, by param id.</summary>
        public int[] GetTenantParamLv(TenantData data, int lv)
        {
            return (int[])data.parent.chip_tenant.param_[lv].Clone();
        }

        /// <summary>How hard introducing service is at the shop's know-how.</summary>
        public string GetStrServiceIntroduce(Service service, TenantData data)
        {
            int over = service.difficulty_ - data.service_knowhow;
            if (over <= 0)
            {
                return LT("かんたん");
            }
            if (over <= 2)
            {
                return LT("ふつう");
            }
            if (over <= 4)
            {
                return LT("むずかしい");
            }
            return LT("ほぼ無理");
        }
    }
}

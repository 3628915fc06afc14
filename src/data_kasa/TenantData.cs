using main;

namespace data_kasa
{
    /// <summary>
    /// A shop's running data. Params by id: 0 quality, 1 topic, 2 income, 3 upkeep, 4 stock. A param is the
    /// model's base at the shop's level plus its equipped skills, plus (with bonus) the bonus that
    /// SetParamData works out.
    /// </summary>
    public class TenantData
    {
        public static string[] PID_STR = { "品質", "話題", "収入", "維持費", "在庫" };
        // {quality, topic} a shop gets on a floor it likes, by floor.
        public static int[][] FLOOR_BOUNUS_LIKE =
        {
            new[] { 20, 5 }, new[] { 20, 5 }, new[] { 15, 5 }, new[] { 15, 10 }, new[] { 10, 10 },
            new[] { 10, 15 }, new[] { 10, 10 }, new[] { 10, 10 }, new[] { 10, 10 }, new[] { 15, 10 },
            new[] { 15, 10 }, new[] { 15, 10 }, new[] { 15, 15 }, new[] { 15, 15 }, new[] { 20, 15 },
            new[] { 20, 15 }, new[] { 20, 20 }, new[] { 20, 20 }, new[] { 25, 20 }, new[] { 25, 25 },
        };
        // Topic a shop gets for its floor: {high (14 and up), middle (9 and up), basement}.
        public static int[] FLOOR_BOUNUS_FLOOR = { 30, 15, 10 };

        public Tenant parent;
        public int tenant_lv;
        public int tenant_numCustomer;
        public bool[] service_onOff = new bool[0];
        public int slot_nowIndex;
        public int service_knowhow;
        public int[] service_id = new int[0];
        public int num_serviceEquip;
        public int number_shop;
        public int bonus_num;
        public int[] param_bonus = new int[5];
        public int flg_spFloor;
        public int flg_equipBonus;
        public int[][] report_month_plus = { new int[12] };
        public int[][] report_month_minus = { new int[12] };
        private int[] bonus_ = new int[5];

        public int GetQuality(bool withBonus = true)
        {
            return GetParam(0, withBonus);
        }

        public int GetTopic(bool withBonus = true)
        {
            return GetParam(1, withBonus);
        }

        public int GetIncome(bool withBonus = true)
        {
            return GetParam(2, withBonus);
        }

        public int GetUpkeep(bool withBonus = true)
        {
            return GetParam(3, withBonus);
        }

        public int GetStock_max(bool withBonus = true)
        {
            return GetParam(4, withBonus);
        }

        private int GetParam(int pid, bool withBonus)
        {
            int value = parent.chip_tenant.param_[tenant_lv][pid];
            AppData apdat = AppData.GetInstance();
            for (int i = 0; i < num_serviceEquip; i++)
            {
                if (service_id[i] == -1)
                {
                    continue;
                }
                Service s = apdat.service[service_id[i]];
                value += pid == 0 ? s.quality_ : pid == 1 ? s.topic_ : pid == 3 ? s.upkeep_ : pid == 4 ? s.stockMax_ : 0;
            }
            return withBonus ? value + bonus_[pid] : value;
        }

        /// <summary>
        /// Works out the bonus from what SubForm.Init_tenantBonusInfo lists (special floors, the clerk on
        /// the floor, equipment, a liked floor, the floor's height) plus the bonus points assigned.
        /// </summary>
        public void SetParamData()
        {
            AppData apdat = AppData.GetInstance();
            PlayerData p_data = apdat.p_data;
            int[] bonus = (int[])param_bonus.Clone();
            for (int i = 0; i < apdat.spFloor.Length; i++)
            {
                if ((flg_spFloor & (1 << i)) != 0)
                {
                    bonus[0] += apdat.spFloor[i].quality_;
                    bonus[1] += apdat.spFloor[i].topic_;
                    bonus[2] += apdat.spFloor[i].income_;
                }
            }
            int clerkid = p_data.GetClerkIdFromFloor(parent.floor);
            if (clerkid != -1 && parent.chip_tenant.kind_ == apdat.clerk[clerkid].bonus_tenantKind_)
            {
                bonus[0] += apdat.clerk[clerkid].bonus_param_;
            }
            for (int j = 0; j < p_data.equipBuild_v.Size(); j++)
            {
                if ((flg_equipBonus & (1 << j)) == 0)
                {
                    continue;
                }
                int topic = 0;
                for (int k = 0; k < p_data.tenantData_v.Size(); k++)
                {
                    TenantData td = (TenantData)p_data.tenantData_v.ElementAt(k);
                    if (td.parent.floor == parent.floor && td.parent.chip_tenant.id_ == p_data.GetEquipBuildModel(j).id_ && td.GetTopic() > topic)
                    {
                        topic = td.GetTopic();
                    }
                }
                bonus[1] += topic;
            }
            foreach (int like in parent.chip_tenant.like_floor)
            {
                if (like == parent.floor)
                {
                    bonus[0] += FLOOR_BOUNUS_LIKE[parent.floor][0];
                    bonus[1] += FLOOR_BOUNUS_LIKE[parent.floor][1];
                }
            }
            if (parent.chip_tenant.kind_ != 5)
            {
                if (parent.floor >= 14)
                {
                    bonus[1] += FLOOR_BOUNUS_FLOOR[0];
                }
                else if (parent.floor >= 9)
                {
                    bonus[1] += FLOOR_BOUNUS_FLOOR[1];
                }
                else if (parent.floor < 5)
                {
                    bonus[1] += FLOOR_BOUNUS_FLOOR[2];
                }
            }
            bonus_ = bonus;
        }

        /// <summary>True when a service slot of the shop's model is open at its level and not yet taken.</summary>
        public bool ChSlotRelease()
        {
            for (int i = 0; i < parent.chip_tenant.slot_lv_.Length; i++)
            {
                if (parent.chip_tenant.slot_lv_[i] <= tenant_lv && !service_onOff[i])
                {
                    return true;
                }
            }
            return false;
        }
    }
}

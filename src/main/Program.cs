/*
 * Reads a save and a set of master tables into the shared AppData singleton and the static Rival,
 * opens one SubForm panel and writes out what its last frame drew. Run checks the arguments in
 * order (panel name, key=value pairs, then indexes against the loaded data) and returns 1 at the
 * first bad one. Only then does it build the form, set its fields and call Init_panel. After that,
 * GameView.Frame runs once per frame. Load fills every table before any shop's SetParamData runs,
 * because the bonus reads clerks, special floors and equipment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using bririlin.unity.ui;
using bririlin.unity.util;
using data_kasa;
using form;
using game_kasa;
using java.util;
using surface;

namespace main
{
    /// <summary>
    /// The start: dotnet run --project src -- SAVE.json PANEL [key=value ...]. Loads the master tables and
    /// the save, opens the panel, runs its frames and prints the last one: its Graphics calls, one a line,
    /// then its touch areas.
    /// </summary>
    public class Program
    {
        /// <summary>
        /// Panel names must match these keys exactly; any other name is rejected before anything is
        /// loaded.
        /// </summary>
        private static readonly Dictionary<string, int> PANELS = new Dictionary<string, int>
        {
            { "TENANT_ALL", SubForm.TYPE_TENANT_ALL }, { "TENANT_INCOME", SubForm.TYPE_TENANT_INCOME },
            { "TENANT_LVUP", SubForm.TYPE_TENANT_LVUP }, { "TENANT_BONUS", SubForm.TYPE_TENANT_BONUS },
            { "TENANT_INFO_2", SubForm.TYPE_TENANT_INFO_2 }, { "SKILL_ALL", SubForm.TYPE_SKILL_ALL },
            { "SKILL_EQUIP", SubForm.TYPE_SKILL_EQUIP }, { "SKILL_EQUIPCHANGE", SubForm.TYPE_SKILL_EQUIPCHANGE },
            { "SKILL_BUY_TOP", SubForm.TYPE_SKILL_BUY_TOP }, { "SKILL_BUY_TENANT", SubForm.TYPE_SKILL_BUY_TENANT },
            { "SKILL_BUY_SECRET", SubForm.TYPE_SKILL_BUY_SECRET }, { "SKILL_GET", SubForm.TYPE_SKILL_GET },
            { "SERVICE_INTRODUCE", SubForm.TYPE_SERVICE_INTRODUCE }, { "SERVICE_INTRODUCE2", SubForm.TYPE_SERVICE_INTRODUCE2 },
            { "AREA_TOP2", SubForm.TYPE_AREA_TOP2 }, { "EVENT_RIVALAPPEAR", SubForm.TYPE_EVENT_RIVALAPPEAR },
            { "EVENT_RIVALESCAPE", SubForm.TYPE_EVENT_RIVALESCAPE }, { "AREA_RIVAL_INFO", SubForm.TYPE_AREA_RIVAL_INFO },
        };
        /// <summary>
        /// Only these keys are accepted, and every one except lang must parse as an int.
        /// </summary>
        private static readonly string[] KEYS = { "page", "select", "scroll", "value1", "tenant", "slot", "service", "lang", "frames" };

        public static int Main(string[] args)
        {
            return Run(args, Console.Out, Console.Error);
        }

        public static int Run(string[] args, TextWriter output, TextWriter error)
        {
            if (args.Length < 2)
            {
                error.WriteLine("usage: SAVE.json PANEL [key=value ...]");
                return 1;
            }
            if (!PANELS.ContainsKey(args[1]))
            {
                error.WriteLine("unknown panel: " + args[1]);
                return 1;
            }
            Dictionary<string, string> keys = new Dictionary<string, string>();
            foreach (string arg in args.Skip(2))
            {
                // The split stops at the first '=', so "lang=a=b" gives key lang with value "a=b".
                // An argument with no '=' is rejected, and when a key is repeated the last value
                // wins.
                string[] kv = arg.Split('=', 2);
                if (kv.Length != 2 || !KEYS.Contains(kv[0]) || (kv[0] != "lang" && !int.TryParse(kv[1], out _)))
                {
                    error.WriteLine("bad key=value: " + arg);
                    return 1;
                }
                keys[kv[0]] = kv[1];
            }
            try
            {
                // master.json is looked for under data next to the built program, while the save
                // path is used as given. Only IO, JSON and access errors are turned into exit code
                // 1.
                Load(Path.Combine(AppContext.BaseDirectory, "data", "master.json"), args[0]);
            }
            catch (Exception e) when (e is IOException || e is JsonException || e is UnauthorizedAccessException)
            {
                error.WriteLine("cannot load " + args[0] + ": " + e.Message);
                return 1;
            }
            Language.SetLanguageCode(keys.GetValueOrDefault("lang", "ja-JP"));
            // int.Parse cannot fail here, since every non-lang value was checked with TryParse
            // above.
            int Key(string name, int fallback = 0) => keys.ContainsKey(name) ? int.Parse(keys[name]) : fallback;
            AppData apdat = AppData.GetInstance();
            Vector shops = apdat.p_data.tenantData_v;
            int tenant = Key("tenant");
            int slot = Key("slot");
            // Out of range, this gives an empty array, so the slot check below still has something
            // to test against.
            int[] equipped = tenant >= 0 && tenant < shops.Size() ? ((TenantData)shops.ElementAt(tenant)).service_id : new int[0];
            // Index 0 passes even when there are no shops or slots, because "tenant > 0 && tenant
            // >= Size()" lets 0 through. The service key defaults to 0, so the master needs at
            // least one service for any run to pass.
            if (tenant < 0 || tenant > 0 && tenant >= shops.Size() || slot < 0 || slot > 0 && slot >= equipped.Length
                || Key("service") < 0 || Key("service") >= apdat.service.Length || Key("frames") < 0)
            {
                error.WriteLine("bad key=value: tenant, slot, service or frames out of range");
                return 1;
            }
            SubForm form = new SubForm(PANELS[args[1]]);
            // page keeps the form's own starting page when it is not given, while select, scroll
            // and value1 fall back to 0.
            form.page_ = Key("page", form.page_);
            form.select_ = Key("select");
            form.scrollValue_ = Key("scroll");
            form.value1_ = Key("value1");
            form.service_change = apdat.service[Key("service")];
            // This guard is needed because tenant 0 is let through with no shops.
            // serviceSelect_equip stays null when the slot is empty (-1) or beyond the shop's
            // slots.
            if (shops.Size() > 0)
            {
                form.tenant = ((TenantData)shops.ElementAt(tenant)).parent;
                form.serviceSelect_equip = slot < equipped.Length && equipped[slot] != -1 ? apdat.service[equipped[slot]] : null;
            }
            form.Init_panel();
            StringWriter frame = new StringWriter();
            // At least one frame runs, even with frames=0. Each pass replaces the writer and
            // GameView.Frame clears the touches, so with frames=3 only the third pass is printed.
            for (int i = 0; i < Math.Max(1, Key("frames")); i++)
            {
                frame = new StringWriter();
                GameView.Frame(form, new Graphics(frame));
            }
            output.Write(frame);
            GameView.PrintTouches(output);
            return 0;
        }

        /// <summary>Reads the master tables and a save into AppData, its PlayerData, the areas and the Rival.</summary>
        public static void Load(string masterPath, string savePath)
        {
            // IncludeFields is needed because the model classes use public fields, not properties.
            JsonSerializerOptions o = new JsonSerializerOptions { IncludeFields = true };
            JsonNode master = JsonNode.Parse(File.ReadAllText(masterPath));
            JsonNode save = JsonNode.Parse(File.ReadAllText(savePath));
            AppData a = AppData.GetInstance();
            a.service = master["service"].Deserialize<Service[]>(o);
            a.spFloor = master["spFloor"].Deserialize<SpFloor[]>(o);
            a.clerk = master["clerk"].Deserialize<Clerk[]>(o);
            a.customer = master["customer"].Deserialize<Customer[]>(o);
            a.chipModels_K_ = master["chipModels_K_"].Deserialize<ChipModel[]>(o);
            a.save_ = save["save_"].Deserialize<SaveData>(o);
            a.sysSave_ = save["sysSave_"].Deserialize<SaveData>(o);
            a.p_data = save["p_data"].Deserialize<PlayerData>(o);
            // equipBuild holds indexes into chipModels_K_. With no such array, no equipment is
            // added.
            foreach (JsonNode id in save["equipBuild"]?.AsArray() ?? new JsonArray())
            {
                a.p_data.equipBuild_v.AddElement(a.chipModels_K_[(int)id]);
            }
            JsonArray areas = master["apart_area"].AsArray();
            a.apart_area = new ApartArea[areas.Count];
            for (int i = 0; i < areas.Count; i++)
            {
                // The master's blocks and projects, with the save's state of the area put over them.
                JsonObject area = areas[i].DeepClone().AsObject();
                // The projects are taken out, deserialized one by one as ApartProject2 and added
                // to the area's Vector. Each remaining save key then replaces the master key of
                // the same name.
                JsonArray tasks = area["task_data"].AsArray();
                area.Remove("task_data");
                foreach (KeyValuePair<string, JsonNode> kv in save["apart_area"][i].AsObject())
                {
                    area[kv.Key] = kv.Value?.DeepClone();
                }
                a.apart_area[i] = area.Deserialize<ApartArea>(o);
                foreach (JsonNode task in tasks)
                {
                    a.apart_area[i].task_data.AddElement(task.Deserialize<ApartProject2>(o));
                }
            }
            foreach (JsonNode node in save["tenants"].AsArray())
            {
                // The same node is read twice, once as Tenant and once as TenantData. The model
                // comes from the "model" index. The parent link lets GetParam and SetParamData
                // reach the floor and model.
                Tenant t = node.Deserialize<Tenant>(o);
                t.chip_tenant = a.chipModels_K_[(int)node["model"]];
                t.tenantData = node.Deserialize<TenantData>(o);
                t.tenantData.parent = t;
                a.p_data.tenantData_v.AddElement(t.tenantData);
            }
            // Equipment bonuses read other shops' topic, so the shops without one are worked out first.
            foreach (bool equipped in new[] { false, true })
            {
                for (int i = 0; i < a.p_data.tenantData_v.Size(); i++)
                {
                    TenantData td = (TenantData)a.p_data.tenantData_v.ElementAt(i);
                    // For example, shop A with flg_equipBonus 0 and shop B with 1: A is worked out
                    // in the first pass, so B's equipment bonus reads A's topic with A's bonus
                    // already applied.
                    if ((td.flg_equipBonus != 0) == equipped)
                    {
                        td.SetParamData();
                    }
                }
            }
            // With no rival in the save, a new Rival with exist_month 0 replaces the static
            // instance, so ChExistNow is false.
            Rival.instance_ = save["rival"]?.Deserialize<Rival>(o) ?? new Rival();
        }
    }
}

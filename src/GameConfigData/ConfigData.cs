/*
 * Loads every configuration table from one protobuf-encoded resource into static lookup
 * dictionaries keyed by record ID. Init gets the raw bytes from the resource manager and
 * deserializes them as a single All_Table message. It then copies each of that message's five item
 * lists into the matching CFG_ dictionary. Callers must run Init before reading any CFG_
 * dictionary, because the dictionaries start empty.
 */
using System.Collections.Generic;
using System.IO;
using ProtoBuf;
using ResourceLibrary;
using proto_sg;

namespace GameConfigData
{
    public partial class ConfigData
    {
        /// <summary>
        /// Shared lookup tables filled by Init. They are never cleared, so a second Init call
        /// overwrites entries with matching IDs and keeps all others.
        /// </summary>
        public static Dictionary<uint, proto_sg.Sky_Game> CFG_Sky_Game = new Dictionary<uint, proto_sg.Sky_Game>();
        public static Dictionary<uint, proto_sg.Sky_Hero> CFG_Sky_Hero = new Dictionary<uint, proto_sg.Sky_Hero>();
        public static Dictionary<uint, proto_sg.Sky_Level> CFG_Sky_Level = new Dictionary<uint, proto_sg.Sky_Level>(); 
        public static Dictionary<uint, proto_sg.Sky_Pay> CFG_Sky_Pay = new Dictionary<uint, proto_sg.Sky_Pay>(); 
        public static Dictionary<uint, proto_sg.Sky_Sound> CFG_Sky_Sound = new Dictionary<uint, proto_sg.Sky_Sound>(); 
    }

    public partial class ConfigData
    {
        public const string ExcelConfigPath = "Config/all_table.bytes";

        public static void Init()
        {
            // If the loaded content is not a BinaryObject, the as-cast yields null and reading
            // Data throws.
            byte[] buffer = (Singleton<ResourceManager>.GetInstance().GetResource(ExcelConfigPath, typeof(object), ResourceType.Numeric, false, true).content as BinaryObject).Data;
            MemoryStream ms = new MemoryStream(buffer);

	        proto_sg.All_Table all_table =  ProtoBuf.Serializer.Deserialize<proto_sg.All_Table>(ms);

            // Each loop needs its array field to be present in the data, because an absent
            // optional field stays null and the Count access throws. The indexer assignment
            // overwrites, so if two rows both have ID 7, the later row is the one kept.
            for (int Sky_GameIdx = 0; Sky_GameIdx < all_table.sky_game_array.sky_game_items.Count; ++Sky_GameIdx)
            {
                CFG_Sky_Game[(uint)(all_table.sky_game_array.sky_game_items[Sky_GameIdx].ID)] = all_table.sky_game_array.sky_game_items[Sky_GameIdx];
            }
	
            for (int Sky_HeroIdx = 0; Sky_HeroIdx < all_table.sky_hero_array.sky_hero_items.Count; ++Sky_HeroIdx)
            {
                CFG_Sky_Hero[(uint)(all_table.sky_hero_array.sky_hero_items[Sky_HeroIdx].ID)] = all_table.sky_hero_array.sky_hero_items[Sky_HeroIdx];
            }
	
            for (int Sky_LevelIdx = 0; Sky_LevelIdx < all_table.sky_level_array.sky_level_items.Count; ++Sky_LevelIdx)
            {
                CFG_Sky_Level[(uint)(all_table.sky_level_array.sky_level_items[Sky_LevelIdx].ID)] = all_table.sky_level_array.sky_level_items[Sky_LevelIdx];
            }
	
            for (int Sky_PayIdx = 0; Sky_PayIdx < all_table.sky_pay_array.sky_pay_items.Count; ++Sky_PayIdx)
            {
                // Sky_Pay.ID is an int, so an ID of -1 converts unchecked to the key 4294967295.
                CFG_Sky_Pay[(uint)(all_table.sky_pay_array.sky_pay_items[Sky_PayIdx].ID)] = all_table.sky_pay_array.sky_pay_items[Sky_PayIdx];
            }
	
            for (int Sky_SoundIdx = 0; Sky_SoundIdx < all_table.sky_sound_array.sky_sound_items.Count; ++Sky_SoundIdx)
            {
                CFG_Sky_Sound[(uint)(all_table.sky_sound_array.sky_sound_items[Sky_SoundIdx].ID)] = all_table.sky_sound_array.sky_sound_items[Sky_SoundIdx];
            }
	
        }

    }

}

using System;
using System.IO;
using System.Linq;
using Config;
using Config.ConfigObj;
using UnityEngine;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class ConfigLanguageTests
    {
        public ConfigLanguageTests()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "Resources", "Language.txt")))
                dir = Path.GetDirectoryName(dir);
            EngineLoop.ResourcesPath = Path.Combine(dir, "Resources");
        }

        [Fact]
        public void GameConfigGivesRowsOrNull()
        {
            Assert.Equal("5", ConfigManager.Instance.GetGameConfig("FlashUnlockLevel").Key);
            Assert.Same(GameConfig.Get("IsNewSound"), ConfigManager.Instance.GetGameConfig("IsNewSound"));
            Assert.Null(ConfigManager.Instance.GetGameConfig("NoSuchKey"));
            Assert.True(GameConfig.Check("IsKeyNameOpen"));
            Assert.False(GameConfig.Check("NewPlayerID"));
            Assert.False(GameConfig.Check("NoSuchKey"));
        }

        [Fact]
        public void LanguageFormatsAndSharesIds()
        {
            Assert.Equal("Unlocks at shop level 3", LanguageManager.GetLanguage(4966, 3));
            Assert.Equal(LanguageManager.GetLanguage(4966, 3), LanguageManager.GetLanguage("4966", 3));
            Assert.Equal(LanguageManager.GetLanguage(707), LanguageManager.GetLanguage("707"));
            Assert.Equal(LanguageManager.GetLanguage("1"), LanguageManager.GetLanguage(1u));
            Assert.Equal("Local Server 1", LanguageManager.GetLanguage("server_1"));
            Assert.Equal("no_such_key", LanguageManager.GetLanguage("no_such_key", 1));
        }

        [Fact]
        public void FilterLocalisesOnlyAtKeys()
        {
            var root = new GameObject("root");
            var child = new GameObject("child");
            child.transform.SetParent(root.transform);
            child.SetActive(false);
            UILabel keyed = child.AddComponent<UILabel>();
            keyed.text = "@236";
            UILabel plain = root.AddComponent<UILabel>();
            plain.text = "236";
            LanguageManager.FilterUILable(root.transform);
            Assert.Equal("Enter your name", keyed.text);
            Assert.Equal("236", plain.text);
            UnityEngine.Object.Destroy(root);
        }

        [Fact]
        public void ShopLevelsGroupByTens()
        {
            Assert.Equal(new[] { 1, 2, 3 }, ShopConfig.EquipLevelDic[10].Keys.OrderBy(k => k));
            Assert.Equal(new[] { 101, 102, 103 }, ShopConfig.EquipLevelDic[10].Values.Select(s => s.Id).OrderBy(i => i));
            Assert.Same(ShopConfig.getEquip(102), ShopConfig.EquipLevelDic[10][2]);
            Assert.Same(ShopConfig.getEquip(101), ShopConfig.getEquip(10));
            Assert.False(ShopConfig.EquipLevelDic.ContainsKey(1));
            Assert.Equal(2, ShopConfig.getEquip(11).EquipType);
            Assert.Equal(10, ShopConfig.getEquip(102).Formula[1010]);
            Assert.Empty(ShopConfig.getEquip(11).Formula);
            Assert.True(ShopConfig.getEquip(41).StartTime < ShopConfig.getEquip(41).EndTime);
            Assert.Null(ShopConfig.getEquip(99));
        }

        [Fact]
        public void CheckinDaysCycleRewards()
        {
            var months = CheckinConfig.CheckinYearDic[DateTime.Now.Year];
            Assert.Equal(12, months.Count);
            Assert.Equal(31, months[11].Days.Count);
            Assert.Equal(new[] { 1002, 1010, 11, 1002 }, months[1].Days.Take(4).Select(d => d.Normal.ID));
            Assert.True(CheckinConfig.CheckinYearDic.ContainsKey(DateTime.Now.Year + 1));
        }

        [Fact]
        public void ServersPointAtLocalhost()
        {
            Assert.Equal(new[] { "server_1", "server_2" }, ServerConfig.Get().Keys);
            Assert.Contains("openteam", ServerConfig.Get()["server_1"].res);
            foreach (ServerConfig s in ServerConfig.Get().Values)
            {
                Assert.StartsWith("127.0.0.1:", s.game);
                Assert.StartsWith("127.0.0.1:", s.team);
                Assert.Equal("127.0.0.1", new Uri(s.account).Host);
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class TestPanel : BaseUIPanel
    {
        public int opened;
        public override void Open() { base.Open(); opened++; }
    }

    public class TestPop : BaseUIPopPanel
    {
    }

    public class TestItem : MonoBehaviour
    {
    }

    [Collection("Engine")]
    public class UiFrameworkTests : IDisposable
    {
        readonly string realResources = EngineLoop.ResourcesPath;
        readonly string dir = Path.Combine(Path.GetTempPath(), "ui-" + Guid.NewGuid().ToString("N"));

        public UiFrameworkTests()
        {
            EngineLoop.Reset();
            Input.touchCount = 0;
            new GameObject("Loom").AddComponent<Loom>();
            ResManager.GetGameObj("UI Root");
            Directory.CreateDirectory(dir);
            foreach (string name in new[] { "Relation", "Rank" })
                File.WriteAllText(Path.Combine(dir, name + ".json"), "{ \"name\": \"" + name + "\", \"components\": [ { \"type\": \"Tests.TestPanel\" } ] }");
            File.WriteAllText(Path.Combine(dir, "LadderRankPop.json"), "{ \"name\": \"LadderRankPop\", \"components\": [ { \"type\": \"Tests.TestPop\" } ] }");
            File.WriteAllText(Path.Combine(dir, "Tests.TestItem.json"), "{ \"name\": \"Item\", \"children\": [ { \"name\": \"Icon\" } ] }");
        }

        public void Dispose()
        {
            EngineLoop.ResourcesPath = realResources;
            Resources.ClearCache();
            Input.touchCount = 0;
        }

        void UseTestPrefabs()
        {
            LanguageManager.GetLanguage(0);
            EngineLoop.ResourcesPath = dir;
            Resources.ClearCache();
        }

        [Fact]
        public void PopMessageShowsTextThatGoesAway()
        {
            PopMessageUIItem.Show(8091);
            PopMessageUIItem.Show("plain text");
            Transform root = UICenter.instance.Root;
            var texts = new List<string>();
            foreach (UILabel label in root.GetComponentsInChildren<UILabel>())
                texts.Add(label.text);
            Assert.Contains(LanguageManager.GetLanguage(8091), texts);
            Assert.Contains("plain text", texts);
            EngineLoop.Frames((int)(2.1f / Time.deltaTime));
            Assert.Null(root.Find("PopMessageUIItem"));
        }

        [Fact]
        public void MessageBoxOkRunsCallbackAndCloses()
        {
            MessageBoxUIPanel box = MessageBoxUIPanel.instance;
            Assert.False(box.gameObject.activeSelf);
            int ok = 0;
            box.Open("Delete?", () => ok++);
            box.SetOKButtonColor(false);
            Assert.True(box.gameObject.activeInHierarchy);
            Assert.Equal("Delete?", box.TextLabel.text);
            Assert.False(box.CancelButton.activeSelf);
            Assert.Equal("btn_red", box.OKSprite.spriteName);
            UICamera.Click(box.OKButton);
            Assert.Equal(1, ok);
            Assert.False(box.gameObject.activeSelf);

            box.Open("Mic", null, null, false, "Allow");
            Assert.Equal("Allow", box.OKLabel.text);
            Assert.Equal("btn_green", box.OKSprite.spriteName);
            box.Open("Sure?", null, () => ok = -1);
            Assert.True(box.CancelButton.activeSelf);
            UICamera.Click(box.CancelButton);
            Assert.Equal(-1, ok);
        }

        [Fact]
        public void ChangePanelAndPopupsFollowTheCurrentOnes()
        {
            UseTestPrefabs();
            UICenter center = UICenter.instance;
            center.ChangePanel(UIPanelType.Relation);
            var relation = center.Root.Find("Relation").GetComponent<TestPanel>();
            Assert.Equal(UIPanelType.Relation, center.CurUIPanel);
            Assert.Equal(1, relation.opened);

            center.ChangePanel(UIPanelType.Rank);
            Assert.False(relation.gameObject.activeSelf);
            Assert.True(center.Root.Find("Rank").gameObject.activeSelf);
            center.ChangePanel(UIPanelType.Relation);
            Assert.True(relation.gameObject.activeSelf);
            Assert.Equal(2, relation.opened);
            Assert.False(center.Root.Find("Rank").gameObject.activeSelf);

            center.OpenPopPanel(UIPopPanelType.LadderRankPop);
            GameObject pop = center.Root.Find("LadderRankPop").gameObject;
            Assert.Equal(UIPopPanelType.LadderRankPop, center.CurUIPopPanel);
            Assert.True(pop.activeSelf);
            center.OpenPopPanel(UIPopPanelType.None);
            Assert.Equal(UIPopPanelType.None, center.CurUIPopPanel);
            Assert.False(pop.activeSelf);
        }

        [Fact]
        public void WaitingIndicatorAndTrims()
        {
            UICenter center = UICenter.instance;
            center.ShowHideWaiting(true);
            Assert.True(center.Waiting.activeSelf);
            center.ClearWaiting();
            Assert.False(center.Waiting.activeSelf);

            Assert.Equal("Ball  King", UICenter.Trim("  Ball  King \t"));
            Assert.Equal("Ball King", UICenter.Trim(" Ball \t King ", true));
            Assert.Equal("", UICenter.TrimAll(" \t \u3000"));
            Assert.Equal("BallKing", UICenter.TrimAll(" Ball King "));
            Assert.Equal("", UICenter.Trim(null));
        }

        [Fact]
        public void RoomNamesVipStylingAndShaders()
        {
            Assert.Equal(LanguageManager.GetLanguage(707), GameUtils.GetRoomTypeStr(RoomType.Team));
            Assert.Equal(LanguageManager.GetLanguage(706), GameUtils.GetRoomTypeStr(RoomType.Free));
            Assert.Equal(LanguageManager.GetLanguage(1693), GameUtils.GetRoomTypeStr(RoomType.Flash));

            UILabel label = new GameObject("Name").AddComponent<UILabel>();
            GameUtils.SetVipColor(1, 3, label, Color.black, UILabel.Effect.None);
            Assert.True(label.applyGradient);
            Assert.Equal(UILabel.Effect.Outline, label.effectStyle);
            Assert.Equal(Color.white, label.color);
            GameUtils.SetVipColor(1, 0, label, Color.yellow, UILabel.Effect.None);
            Assert.False(label.applyGradient);
            Assert.Equal(Color.yellow, label.color);
            Assert.Equal(UILabel.Effect.None, label.effectStyle);

            UITexture tex = new GameObject("Tex").AddComponent<UITexture>();
            GameUtils.SetTextureGray(tex, true);
            Assert.Equal("Unlit/Transparent Colored Gray", tex.shader.name);
            GameUtils.SetTextureGray(tex, false);
            Assert.Equal("Unlit/Transparent Colored", tex.shader.name);
        }

        [Fact]
        public void LoadHelpersInstantiatePrefabsUnderTheParent()
        {
            UseTestPrefabs();
            GameObject parent = new GameObject("Grid");
            TestItem item = GameUtils.GetUIItem<TestItem>(parent.transform);
            Assert.Same(parent.transform, item.transform.parent);
            Assert.NotNull(item.transform.Find("Icon"));

            TestItem shop = GameUtils.LoadShopItem<TestItem>(parent, "Tests.TestItem");
            Assert.Same(parent.transform, shop.transform.parent);
            Assert.Equal(Vector3.zero, shop.transform.localPosition);

            Assert.NotNull(GameUtils.LoadRes<GameObject>("Shop", "Tests.TestItem"));
            Assert.Null(GameUtils.LoadRes<GameObject>("Shop", "Missing"));
        }

        [Fact]
        public void LogToolCountsLinesAndFiveTouchHoldTogglesFps()
        {
            string data = Path.Combine(Path.GetTempPath(), "logtool-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("GAME_DATA_DIR", data);
            try
            {
                PlayerPrefs.Reload();
                PlayerPrefs.SetString("LastDebug", "Last:previous run");
                GameObject host = new GameObject("Tool");
                host.SetActive(false);
                GameLogTool tool = host.AddComponent<GameLogTool>();
                host.SetActive(true);
                Assert.False(Debuger.EnableLog);
                tool.EnabelTool = true;
                EngineLoop.Frame();
                Assert.True(Debuger.EnableLog);

                Debuger.Log("same");
                Debuger.Log("same");
                EngineLoop.Frame();
                Assert.Contains("Label: Last:previous run--- Count=1", GUILayout.Drawn);
                Assert.Contains("Label: Log:same--- Count=2", GUILayout.Drawn);
                Assert.Equal("LastLog:same", PlayerPrefs.GetString("LastDebug"));

                MessageBoxUIPanel.instance.Open("box");
                Input.touchCount = 5;
                EngineLoop.Frames(121);
                Assert.Null(host.GetComponent<FpsTool>());
                EngineLoop.Frame();
                Assert.NotNull(host.GetComponent<FpsTool>());
                Assert.False(MessageBoxUIPanel.instance.gameObject.activeSelf);
                EngineLoop.Frames(122);
                Assert.Null(host.GetComponent<FpsTool>());
            }
            finally
            {
                Application.RegisterLogCallback(null);
                Debuger.EnableLog = true;
                Environment.SetEnvironmentVariable("GAME_DATA_DIR", null);
                PlayerPrefs.Reload();
            }
        }
    }
}

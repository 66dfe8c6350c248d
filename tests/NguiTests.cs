using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class ClickCounter : MonoBehaviour
    {
        public int clicks;
        public List<string> messages = new List<string>();
        public void Count() { clicks++; }
        void OnPress(bool pressed) { messages.Add("press " + pressed + " " + Input.GetMouseButton(0)); }
        void OnDrag(Vector2 delta) { messages.Add("drag " + delta.y); }
    }

    [Collection("Engine")]
    public class NguiTests
    {
        public NguiTests()
        {
            EngineLoop.Reset();
        }

        static T Make<T>(string name, Transform parent = null) where T : Component
        {
            var go = new GameObject(name);
            if (parent != null)
                go.transform.SetParent(parent, false);
            return go.AddComponent<T>();
        }

        [Fact]
        public void ClickOnPrefabButtonCallsWiredMethodOfTheCopy()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ngui-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "Lobby.json"), @"{ ""name"": ""Lobby"", ""components"": [ { ""type"": ""Tests.ClickCounter"" } ],
                ""children"": [ { ""name"": ""Start"", ""components"": [ { ""type"": ""UIButton"",
                    ""onClick"": [ { ""target"": ""/#Tests.ClickCounter"", ""methodName"": ""Count"" } ] } ] } ] }");
            string old = EngineLoop.ResourcesPath;
            try
            {
                EngineLoop.ResourcesPath = dir;
                Resources.ClearCache();
                GameObject prefab = Resources.Load<GameObject>("Lobby");
                GameObject lobby = UnityEngine.Object.Instantiate(prefab);
                GameObject button = lobby.transform.Find("Start").gameObject;

                Assert.True(UICamera.Click(button));
                Assert.Equal(1, lobby.GetComponent<ClickCounter>().clicks);
                Assert.Equal(0, prefab.GetComponent<ClickCounter>().clicks);

                button.SetActive(false);
                Assert.False(UICamera.Click(button));
                Assert.Equal(1, lobby.GetComponent<ClickCounter>().clicks);
            }
            finally
            {
                EngineLoop.ResourcesPath = old;
                Resources.ClearCache();
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void DragPressesDragsAndReleasesMouseButton()
        {
            ClickCounter c = Make<ClickCounter>("Target");
            UICamera.Drag(c.gameObject, new Vector2(0, 10));
            UICamera.Release(c.gameObject);
            Assert.Equal(new[] { "press True True", "drag 10", "press False False" }, c.messages);
        }

        [Fact]
        public void InputFiresOnChangeForNewTextAndOnSubmitWhenActive()
        {
            UIInput input = Make<UIInput>("Input");
            var seen = new List<string>();
            input.onChange.Add(new EventDelegate(() => seen.Add("change " + UIInput.current.value)));
            input.onSubmit.Add(new EventDelegate(() => seen.Add("submit " + UIInput.current.value)));

            input.value = "abc";
            input.value = "abc";
            input.Submit();
            input.gameObject.SetActive(false);
            input.Submit();

            Assert.Equal(new[] { "change abc", "submit abc" }, seen);
            Assert.Null(UIInput.current);
        }

        [Fact]
        public void PopupValueSelectsDataAndFiresOnChangeEachTime()
        {
            UIPopupList pop = Make<UIPopupList>("Pop");
            pop.AddItem("Server A", "a");
            pop.AddItem("Server B", "b");
            var seen = new List<string>();
            pop.onChange.Add(new EventDelegate(() => seen.Add(UIPopupList.current.data)));

            pop.value = "Server B";
            pop.value = "Server B";
            pop.items[1] = "Server B 40MS";
            Assert.Equal("b", pop.data);
            pop.value = "Unknown";
            Assert.Null(pop.data);
            Assert.Equal(new[] { "b", "b", null }, seen);

            pop.Clear();
            Assert.Empty(pop.items);
            Assert.Empty(pop.itemData);
        }

        [Fact]
        public void GridRepositionPlacesActiveChildrenRowByRow()
        {
            UIGrid grid = Make<UIGrid>("Grid");
            grid.cellWidth = 100;
            grid.cellHeight = 50;
            grid.maxPerLine = 2;
            var items = new List<Transform>();
            for (int i = 0; i < 4; i++)
                items.Add(NGUITools.AddChild(grid.gameObject).transform);
            items[1].gameObject.SetActive(false);

            grid.Reposition();

            Assert.Equal(new Vector3(0, 0, 0), items[0].localPosition);
            Assert.Equal(new Vector3(100, 0, 0), items[2].localPosition);
            Assert.Equal(new Vector3(0, -50, 0), items[3].localPosition);
        }

        [Fact]
        public void TweenRunsOverFramesThenFiresOnFinishedAndStops()
        {
            UISprite sprite = Make<UISprite>("Fade");
            TweenAlpha tween = sprite.gameObject.AddComponent<TweenAlpha>();
            tween.from = 1;
            tween.to = 0;
            tween.duration = 10.5f * Time.deltaTime;
            int finished = 0;
            tween.onFinished.Add(new EventDelegate(() => finished++));

            EngineLoop.Frames(5);
            Assert.Equal(1 - 5 / 10.5f, sprite.alpha, 4);
            EngineLoop.Frames(5);
            Assert.Equal(0, finished);
            EngineLoop.Frames(3);
            Assert.Equal(1, finished);
            Assert.Equal(0, sprite.alpha);
            Assert.False(tween.enabled);

            // A play tween restarts it from the beginning and reports when it has finished.
            UIPlayTween play = sprite.gameObject.AddComponent<UIPlayTween>();
            play.resetOnPlay = true;
            int playDone = 0;
            play.onFinished.Add(new EventDelegate(() => playDone++));
            play.Play(tweenForward: true);
            Assert.Equal(1, sprite.alpha);
            EngineLoop.Frames(12);
            Assert.Equal(1, playDone);
            Assert.Equal(2, finished);
        }

        [Fact]
        public void TweenPositionBeginMovesFromCurrentPosition()
        {
            GameObject go = Make<UISprite>("Push").gameObject;
            go.transform.localPosition = new Vector3(-850, 10, 0);
            TweenPosition.Begin(go, 10 * Time.deltaTime, new Vector3(-510, 10));
            EngineLoop.Frames(5);
            Assert.Equal(new Vector3(-680, 10, 0), go.transform.localPosition);
            EngineLoop.Frames(6);
            Assert.Equal(new Vector3(-510, 10, 0), go.transform.localPosition);
        }

        [Fact]
        public void RelativeWidgetBoundsSpanActiveWidgetsUnderContent()
        {
            Transform content = new GameObject("Level").transform;
            content.localScale = new Vector3(2, 2, 1);
            UILabel label = Make<UILabel>("Label", content);
            label.width = 100;
            label.height = 20;
            UISprite badge = Make<UISprite>("Badge", content);
            badge.transform.localPosition = new Vector3(100, 0, 0);
            badge.width = 50;
            badge.height = 40;
            Make<UISprite>("Hidden", content).transform.localPosition = new Vector3(1000, 0, 0);
            content.Find("Hidden").gameObject.SetActive(false);

            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(content, content);

            Assert.Equal(new Vector3(175, 40, 0), b.size);
            Assert.Equal(new Vector3(37.5f, 0, 0), b.center);
        }
    }
}

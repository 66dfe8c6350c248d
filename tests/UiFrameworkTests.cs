using System;
using System.Reflection;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    [Collection("Engine")]
    public class UiFrameworkTests : IDisposable
    {
        public UiFrameworkTests()
        {
            EngineLoop.Reset();
            Input.touchCount = 0;
            new GameObject("Loom").AddComponent<Loom>();
            ResManager.GetGameObj("UI Root");
        }

        public void Dispose()
        {
            Input.touchCount = 0;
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
        public void LogToolCountsLinesAndFiveTouchHoldTogglesFps()
        {
            try
            {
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
            }
        }
    }
}

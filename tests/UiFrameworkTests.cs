/*
 * Checks the UI helpers for room names, VIP label styling and gray textures. It then checks the
 * log tool that Driver starts without a server: repeated lines are counted, the previous run's
 * last line is shown, and a five-finger hold toggles the FPS overlay. Input.touchCount is zeroed
 * on creation and in Dispose, so the held touches never reach another test.
 */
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
            // With 3 as the second argument, the passed black colour and no-effect are overridden
            // by a gradient, an outline and white; with 0 below, the passed yellow and effect are
            // applied as given.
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
                // A first start: no settings, no player's data and no earlier scene's log tool hearing the log.
                ServerFixture.ClearPrefs();
                UINetData.Instance.ReLogin();
                // Detaching any earlier log callback leaves this Driver's log tool as the only
                // listener, so the counts below start from zero.
                Application.RegisterLogCallback(null);
                PlayerPrefs.SetString("LastDebug", "Last:previous run");
                GameObject host = new GameObject("Driver");
                host.AddComponent<Driver>();
                // Logging stays off until the first frame runs after Driver is added.
                Assert.False(Debuger.EnableLog);
                EngineLoop.Frame();
                Assert.True(Debuger.EnableLog);
                // Without a server the lobby's request for the player's details fails: the reconnect box.
                Assert.True(ServerFixture.Until(() => MessageBoxUIPanel.instance.gameObject.activeSelf));

                Debuger.Log("same");
                Debuger.Log("same");
                // Two identical lines keep one LastDebug entry and are drawn once with Count=2,
                // beside the stored previous line with Count=1.
                Assert.Equal("LastLog:same", PlayerPrefs.GetString("LastDebug"));
                EngineLoop.Frame();
                Assert.Contains("Label: Last:previous run--- Count=1", GUILayout.Drawn);
                Assert.Contains("Label: Log:same--- Count=2", GUILayout.Drawn);

                MessageBoxUIPanel.instance.Open("box");
                Input.touchCount = 5;
                // The hold toggles on its 122nd frame: there is no overlay after 121 frames, and
                // it appears after one more. That frame also closes the box opened above, and
                // another 122 held frames remove the overlay.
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
                // These are restored even when an assertion fails, so later tests in the
                // collection still log.
                Application.RegisterLogCallback(null);
                Debuger.EnableLog = true;
            }
        }
    }
}

/*
 * Checks the program's start in three ways. One test runs the built Host.exe as a child process
 * under mono and reads the lobby it prints. The other two drive the in-process engine loop to
 * check the FPS overlay and the shader lookup. The constructor resets that loop, so each test
 * starts on an empty scene.
 */
using System;
using System.Diagnostics;
using System.IO;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Test classes in the shared Engine collection run one at a time under xUnit, because they all
    /// use the same static engine state.
    /// </summary>
    [Collection("Engine")]
    public class StartTests
    {
        public StartTests()
        {
            EngineLoop.Reset();
        }

        [Fact]
        public void HostProcessStartsOnTheLobby()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Host.exe");
            // The path is quoted so a base directory with spaces stays one argument, and the
            // redirected streams need UseShellExecute turned off.
            var info = new ProcessStartInfo("mono", "\"" + exe + "\"")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = Path.GetTempPath(),
            };
            info.EnvironmentVariables["GAME_DATA_DIR"] = Path.Combine(Path.GetTempPath(), "host-start-test");
            using (Process p = Process.Start(info))
            {
                p.StandardInput.WriteLine("frames 3");
                p.StandardInput.WriteLine("dump UI Root/GameName");
                p.StandardInput.WriteLine("quit");
                // Reading to the end before waiting lets the child finish even if its output would
                // fill the pipe, and the quit command ends it.
                string output = p.StandardOutput.ReadToEnd();
                Assert.True(p.WaitForExit(20000), "the host process did not end");
                Assert.Contains("Version label=\"1.0.0(1*)\"", output);
                Assert.Matches("NameInput sprite=input_back input=\"\\w+\"", output);
                Assert.Contains("ServerList items=[Local Server 1, Local Server 2]", output);
            }
        }

        [Fact]
        public void FpsOverlayShowsLoomFps()
        {
            new GameObject("Loom").AddComponent<Loom>();
            new GameObject("Fps").AddComponent<FpsTool>();
            EngineLoop.Frames(2);
            Assert.Contains(GUILayout.Drawn, s => s.Contains("FPS:32"));
        }

        [Fact]
        public void FindShaderFindsEachShaderAgainByName()
        {
            var go = new GameObject("Ball");
            // Shaders made with new are not the ones Shader.Find returns, so Assert.Same below
            // passes only if ResetShader swapped in each shader by name.
            var stale = new[] { new Material(new Shader { name = "Unlit/Texture" }), new Material(new Shader { name = "Diffuse" }) };
            go.AddComponent<Renderer>().sharedMaterials = stale;
            UICenter.ResetShader(go);
            Assert.Same(Shader.Find("Unlit/Texture"), stale[0].shader);
            Assert.Same(Shader.Find("Diffuse"), stale[1].shader);
        }
    }
}

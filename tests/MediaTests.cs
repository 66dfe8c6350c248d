/*
 * Exercises picture and audio loading, uploads, panel lookups and voice control against the
 * ServerFixture's GameServer. Device calls arrive through the static AndroidDevice.OnCall event
 * and are kept as text in calls, so tests can compare them in order. Asynchronous work is awaited
 * with Until or by pumping EngineLoop frames, while a synchronous answer is checked right after
 * the call with no wait. Static settings such as the cookie, NetworkUpdater fields and
 * PlayerManager.instance are shared between tests, and some are set back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using LitJson;
using UnityEngine;
using UnityNetwork;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>Pictures, audio files, uploads, UI lookups and voice control against the in-process server stand-in.</summary>
    [Collection("Engine")]
    public class MediaTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly ServerFixture fixture;
        readonly GameServer server;
        readonly DXLoad load;
        /// <summary>
        /// Device calls seen by this instance; Mic() empties it so voice tests compare only their
        /// own calls.
        /// </summary>
        readonly List<string> calls = new List<string>();
        /// <summary>
        /// Base address of the server's HTTP port, used for full-URL picture names and for an
        /// upload address the server answers with 404.
        /// </summary>
        string Url { get { return "http://127.0.0.1:" + server.HttpPort + "/"; } }

        public MediaTests(ServerFixture fixture)
        {
            this.fixture = fixture;
            server = fixture.Server;
            // Subscribed before StartLoggedIn so that start-up device calls are recorded too.
            AndroidDevice.OnCall += Record;
            // Wiping both folders keeps a file written by an earlier test from being read as a
            // local copy.
            foreach (string dir in new[] { DXLoad.PhotoPath, DXLoad.AudioPath })
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            Assert.True(fixture.StartLoggedIn());
            load = GameObject.Find("Driver").GetComponent<DXLoad>();
            // A known session, set again by each new instance; tests that want the server to
            // reject the user switch it to sid=nobody.
            HttpClient.SelfCookie["Cookie"] = "sid=t1";
            EngineLoop.Frame();
        }

        public void Dispose()
        {
            // OnCall is static, so without this every finished test object would keep recording
            // calls.
            AndroidDevice.OnCall -= Record;
        }

        /// <summary>A call to the device, as the method and its comma-joined arguments.</summary>
        void Record(string method, object[] args)
        {
            calls.Add(method + (args.Length > 0 ? " " + string.Join(",", args) : ""));
        }

        static byte[] Jpg(int w, int h)
        {
            // Only the size matters, since the tests check widths.
            return new Texture2D(w, h).EncodeToJPG();
        }

        static void PutPhoto(string name, int w = 4, int h = 4)
        {
            File.WriteAllBytes(DXLoad.PhotoPath + "/" + name, Jpg(w, h));
        }

        /// <summary>DownLoadTexture's answer (a list, so that a null answer counts).</summary>
        List<Texture2D> Load(string name, bool small = false)
        {
            var got = new List<Texture2D>();
            // The answer comes through the callback, possibly on a later frame; the list's Count
            // tells an answer apart from a null texture, and callers use Single to demand exactly
            // one answer.
            load.DownLoadTexture(name, t => got.Add(t), null, small);
            Assert.True(Until(() => got.Count > 0));
            return got;
        }

        JsonData Files(string folder)
        {
            // Uploads the server holds for a folder, keyed by name, with base64 content.
            return server.Store["media"][folder];
        }

        // ---- Picture loading ----

        [Fact]
        public void PictureIsDownloadedCachedAndWrittenThenServedFromMemory()
        {
            // The first load of photo_1.png goes to the server, whose copy is 4 pixels wide.
            Texture2D tex = Load("photo_1.png").Single();
            Assert.Equal(4, tex.width);
            Assert.Same(tex, load.CacheDic["photo_1.png"]);
            // The file write can finish after the answer, hence Until.
            Assert.True(Until(() => File.Exists(DXLoad.PhotoPath + "/photo_1.png")));

            Texture2D again = null;
            // No Until here: from the cache the callback must run before DownLoadTexture returns.
            load.DownLoadTexture("photo_1.png", t => again = t);
            Assert.Same(tex, again);
        }

        [Theory]
        [InlineData("12", "Icon_7")]
        public void NumericNameGivesTheBuiltInIconClampedTo0To7(string name, string icon)
        {
            // A numeric name skips the download; "12" is above 7, so it is clamped to Icon_7 and
            // answered synchronously.
            Texture2D got = null;
            load.DownLoadTexture(name, t => got = t);
            Assert.Equal(icon, got.name);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FileUnderPhotoPathIsLoadedWithoutDownload(bool small)
        {
            PutPhoto("local.png", 6, 3);
            Texture2D tex = Load("local.png", small).Single();
            // Width 6 shows that the local file was read rather than a server copy.
            Assert.Equal(6, tex.width);
            // The cache entry can land after the answer, so it is awaited.
            Assert.True(Until(() => load.CacheDic.ContainsKey("local.png")));
            Assert.Same(tex, load.CacheDic["local.png"]);
        }

        [Fact]
        public void FailedDownloadAnswersNull()
        {
            Assert.Null(Load("missing.png").Single());
            Assert.False(load.CacheDic.ContainsKey("missing.png"));
        }

        [Fact]
        public void WidePictureIsNotCachedButWrittenAndAnOutsideNameIsNotWritten()
        {
            // A 256-wide picture is answered but kept out of the memory cache, while its file is
            // still written.
            Assert.Equal(256, Load("wide_1.png").Single().width);
            Assert.False(load.CacheDic.ContainsKey("wide_1.png"));
            Assert.True(Until(() => File.Exists(DXLoad.PhotoPath + "/wide_1.png")));

            // A full URL whose query string climbs with ../ segments to /tmp; the server still
            // serves photo_2.png, which is 8 pixels wide.
            string name = Url + "files/photo_2.png?x=/../../../../../../../../../../tmp/media-outside.png";
            File.Delete("/tmp/media-outside.png");
            Assert.Equal(8, Load(name).Single().width);
            Assert.True(load.CacheDic.ContainsKey(name));
            // The pause and frame let any pending write finish before checking that nothing landed
            // outside PhotoPath.
            Thread.Sleep(200);
            EngineLoop.Frame();
            Assert.False(File.Exists("/tmp/media-outside.png"));
        }

        [Fact]
        public void MoreThan32CachedNamesEvictTheOldest()
        {
            for (int i = 0; i < 33; i++)
            {
                PutPhoto("c" + i + ".png");
                Load("c" + i + ".png", true);
                // Until runs inside the same iteration, so the captured i still holds this pass's
                // value.
                Assert.True(Until(() => load.CacheDic.ContainsKey("c" + i + ".png")));
            }
            Assert.Equal(32, load.CacheDic.Count);
            Assert.False(load.CacheDic.ContainsKey("c0.png"));
            // 33 names against 32 slots: c0 went first, so c1 now heads the eviction queue.
            Assert.Equal("c1.png", load.CacheQueue.Peek());
        }

        [Theory]
        [InlineData(9, "Icon_5")]
        public void DownLoadIconGivesBuiltInIcon0To5WithoutPassIcon(int icon, string name)
        {
            Texture2D got = null;
            // With an empty pass icon the number is used, and 9 is clamped down to Icon_5.
            load.DownLoadIcon(icon, "", t => got = t);
            Assert.Equal(name, got.name);
        }

        [Fact]
        public void IconsWithPassIconAreDownloaded()
        {
            var got = new List<Texture2D>();
            load.DownLoadIcon(3, "photo_2.png", got.Add);
            load.DownLoadZhanDuiIcon(3, "photo_1.png", got.Add);
            Assert.True(Until(() => got.Count == 2));
            // The two answers may arrive in either order, so widths are sorted; photo_1 is 4 wide
            // and photo_2 is 8 wide.
            Assert.Equal(new[] { 4, 8 }, got.Select(t => t.width).OrderBy(w => w));
        }

        [Fact]
        public void ZhanDuiIconIsBuiltInUnder10ElseTheTintedDiyMarkCachedUpTo30()
        {
            Texture2D got = null;
            load.DownLoadZhanDuiIcon(9, null, t => got = t);
            Assert.Equal("zhanduiIcon_9", got.name);

            // mark 1, front colour 2 (green), back colour 3 (dark red)
            load.DownLoadZhanDuiIcon(1002003, null, t => got = t);
            Color[] px = got.GetPixels();
            // The pixel at index 5 must carry the front colour and the first pixel the back
            // colour.
            Assert.Equal(new Color(0, 1, 0, 1), px[1 * 4 + 1]);
            Assert.Equal(new Color(0.5f, 0, 0, 1), px[0]);
            Texture2D first = got;
            load.DownLoadZhanDuiIcon(1002003, null, t => got = t);
            // The same code a second time gives back the cached texture.
            Assert.Same(first, got);

            for (int i = 0; i < 30; i++)
                load.DownLoadZhanDuiIcon(1004000 + i / 8 * 1000 + i % 8, null, t => { });
            load.DownLoadZhanDuiIcon(1002003, null, t => got = t);
            Assert.NotSame(first, got);
        }

        // ---- Photo pick ----

        [Theory]
        [InlineData(false, "selectphoto")]
        [InlineData(true, "takePhoto")]
        public void PhotoPickAsksTheDeviceAndItsAnswerIsHandedBack(bool take, string mode)
        {
            var got = new List<Texture2D>();
            if (take)
                load.TakePhoto(got.Add);
            else
                load.SelectPhoto(got.Add);
            // Both pick kinds go through the device's TakePhoto call and differ only in the mode.
            Assert.Equal("TakePhoto " + string.Join(",", mode, "1000", "1000", DXLoad.PhotoPath, "100"), calls.Last());
            // ShowLostCheck stays off while the pick is pending.
            Assert.False(NetworkUpdater.ShowLostCheck);

            PutPhoto("pick.png", 5, 5);
            DateTime before = DateTime.Now;
            // The device answers by message to the Driver object with a file name under PhotoPath;
            // this turns the check back on and stamps cutTime.
            GameObject.Find("Driver").SendMessage("SelectPhotoOK", "pick.png");
            Assert.True(NetworkUpdater.ShowLostCheck);
            Assert.True(NetworkUpdater.cutTime >= before);
            // Then the named file is loaded and handed to the callback given at pick time.
            Assert.True(Until(() => got.Count == 1));
            Assert.Equal(5, got[0].width);
        }

        [Fact]
        public void EmptyPhotoAnswerPicksNothingButRestoresTheCheck()
        {
            bool called = false;
            load.SelectPhoto(t => called = true);
            // cutTime is cleared so that a new stamp can be seen even with an empty answer.
            NetworkUpdater.cutTime = DateTime.MinValue;
            load.SelectPhotoOK("");
            // Five frames give any scheduled callback a chance to run.
            EngineLoop.Frames(5);
            Assert.False(called);
            Assert.True(NetworkUpdater.ShowLostCheck);
            Assert.NotEqual(DateTime.MinValue, NetworkUpdater.cutTime);
        }

        // ---- Audio files ----

        [Theory]
        [InlineData("audio_7.amr", 0, 0)]
        [InlineData("audio_8.amr", 1, 16)]
        public void AudioIsDownloadedByTypeWrittenThenHandedBack(string name, int type, int first)
        {
            string path = null;
            byte[] data = null;
            bool existed = false;
            // Whether the file exists is read inside the callback, which proves it was written
            // before the answer.
            load.DownLoadAudio(name, (p, d) => { path = p; data = d; existed = File.Exists(p); }, type);
            Assert.True(Until(() => data != null));
            Assert.Equal(DXLoad.AudioPath + "/" + name, path);
            Assert.True(existed);
            // Byte 6 differs between the two served files, 0 for type 0 and 16 for type 1, which
            // shows that the type chose the file.
            Assert.Equal(first, data[6]);
        }

        [Fact]
        public void LocalAudioIsReadAndAnOutsideNameRefused()
        {
            // A file already under AudioPath is read without a download.
            File.WriteAllBytes(DXLoad.AudioPath + "/mine.amr", new byte[] { 9, 8, 7 });
            string path = null;
            byte[] data = null;
            load.DownLoadAudio("mine.amr", (p, d) => { path = p; data = d; });
            Assert.True(Until(() => data != null));
            Assert.Equal(new byte[] { 9, 8, 7 }, data);
            Assert.Equal(DXLoad.AudioPath + "/mine.amr", path);

            bool called = false;
            // A name that reaches out of AudioPath gets no answer at all, checked over 20 frames.
            load.DownLoadAudio("../audio_7.amr", (p, d) => called = true);
            EngineLoop.Frames(20);
            Assert.False(called);
        }

        // ---- Uploads ----

        [Theory]
        [InlineData(1, "files")]
        [InlineData(2, "bugs")]
        public void PictureUploadPostsTheJpegToItsTypesUrlWithProgress(int type, string folder)
        {
            int before = Files(folder).Count;
            string reply = null;
            // The texture is sent as a JPEG; the type picks the server folder, 1 for files and 2
            // for bugs.
            DXUpload.Upload(new Texture2D(4, 4), t => reply = t, type);
            EngineLoop.Frame();
            // The progress window appears one frame after the upload starts and is gone once the
            // reply arrives.
            Assert.NotNull(GameObject.Find("UploadProgressUI"));
            Assert.True(Until(() => reply != null));
            JsonData json = JsonMapper.ToObject(reply);
            Assert.Equal(0, (int)json["ErrCode"]);
            Assert.Equal(before + 1, Files(folder).Count);
            // Stored content is base64; FF D8 is the JPEG start-of-image marker.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, Convert.FromBase64String((string)Files(folder)[(string)json["Name"]]).Take(2));
            Assert.Null(GameObject.Find("UploadProgressUI"));
            // Uploads to files are also loaded back by their new name.
            if (folder == "files")
                Assert.Equal(4, Load((string)json["Name"]).Single().width);
        }

        [Fact]
        public void PictureUploadErrorShowsTheErrCodeTip()
        {
            // An unknown session makes the server answer with an error code; its tip text is
            // shown, and the callback is never called.
            HttpClient.SelfCookie["Cookie"] = "sid=nobody";
            bool called = false;
            DXUpload.Upload(new Texture2D(4, 4), t => called = true);
            Assert.True(Until(() => GameObject.Find("PopMessageUIItem") != null));
            Assert.False(called);
            Assert.Equal("Please log in again.", GameObject.Find("PopMessageUIItem").GetComponentInChildren<UILabel>().text);
            Assert.Null(GameObject.Find("UploadProgressUI"));
        }

        [Theory]
        [InlineData(0, "files")]
        [InlineData(1, "tempfiles")]
        public void AudioUploadCallsBackTrueWithTheReply(int type, string folder)
        {
            bool? ok = null;
            string text = null;
            // Three bytes with 4 as the second argument; type 0 stores in files and type 1 in
            // tempfiles.
            DXUpload.Upload(new byte[] { 1, 2, 3 }, 4, (o, t) => { ok = o; text = t; }, type);
            Assert.True(Until(() => ok != null));
            Assert.True(ok.Value);
            string name = (string)JsonMapper.ToObject(text)["Name"];
            Assert.Equal(Convert.ToBase64String(new byte[] { 1, 2, 3 }), (string)Files(folder)[name]);
        }

        [Fact]
        public void AudioUploadFailureCallsBackFalseWithTheError()
        {
            // The server answers this route with 404, and the failure text begins with that
            // status.
            NetworkUpdater.UploadAudioURL = Url + "nowhere?";
            bool? ok = null;
            string text = null;
            DXUpload.Upload(new byte[] { 1 }, 1, (o, t) => { ok = o; text = t; }, 0);
            Assert.True(Until(() => ok != null));
            Assert.False(ok.Value);
            Assert.StartsWith("404", text);
        }

        [Fact]
        public void AudioUploadErrorCodeCallsBackFalse()
        {
            HttpClient.SelfCookie["Cookie"] = "sid=nobody";
            bool? ok = null;
            string text = null;
            DXUpload.Upload(new byte[] { 1 }, 1, (o, t) => { ok = o; text = t; }, 0);
            Assert.True(Until(() => ok != null));
            Assert.False(ok.Value);
            // With an error code the text is language entry 1781 instead of the reply.
            Assert.Equal(LanguageManager.GetLanguage(1781), text);
        }

        // ---- UI lookups ----

        static GameObject Child(GameObject parent, string name)
        {
            // Makes a named object and parents it, so name lookups have something to find.
            GameObject go = new GameObject(name);
            go.transform.parent = parent.transform;
            return go;
        }

        [Fact]
        public void PanelLookupFindsAndCachesChildrenAndTheirWidgets()
        {
            GameObject panel = Child(GameObject.Find("UI Root"), "Panel");
            Child(panel, "Title").AddComponent<UILabel>().text = "hi";
            Child(Child(panel, "Box"), "Icon").AddComponent<UISprite>();
            UITexture pic = Child(panel, "Pic").AddComponent<UITexture>();

            // A panel name with no object leaves m_gameObj null.
            Assert.Null(new OPLogicBase("Nothing").m_gameObj);
            var op = new OPLogicBase("Panel");
            Assert.Same(panel, op.m_gameObj);
            Assert.Equal("hi", op.GetUILabel("Title").text);
            // Icon sits two levels down, under Box, so the lookup reaches past direct children.
            Assert.NotNull(op.GetUISprite("Icon"));
            Assert.Same(pic, op.GetUITexture("Pic"));
            // Icon has a UISprite, not a UILabel, so asking it for a label answers null.
            Assert.Null(op.GetUILabel("Icon"));

            // A name that is missing at first gives null, but a child added later is found on the
            // next call.
            Assert.Null(op.GetGameObject("Late"));
            GameObject late = Child(panel, "Late");
            Assert.Same(late, op.GetGameObject("Late"));
            // The dictionary lookup then returns the same object, so the later find was stored.
            Assert.Same(late, op.OnGetGameObjectByDic("Late"));

            // Loads photo_1.png and sets it as pic's texture once it is downloaded.
            op.OnChangeUITexture("photo_1.png", pic);
            Assert.True(Until(() => pic.mainTexture != null));
            Assert.Equal(4, pic.mainTexture.width);
        }

        [Fact]
        public void AFoundDuplicateNameIsLoggedAndTheFirstKept()
        {
            GameObject panel = Child(GameObject.Find("UI Root"), "Panel");
            GameObject first = Child(panel, "Dup");
            GameObject second = Child(panel, "Dup");
            var op = new OPLogicBase("Panel");
            // Of two children named Dup, the first is returned.
            Assert.Same(first, op.GetGameObject("Dup"));
            UnityEngine.Object.Destroy(first);
            var logs = new List<string>();
            // The log callback is installed only around the second lookup and removed in finally,
            // so other tests see no handler.
            Application.RegisterLogCallback((text, stack, type) => logs.Add(text));
            try
            {
                // Once the first is destroyed, the lookup falls to the second and logs the
                // duplicate.
                Assert.Same(second, op.GetGameObject("Dup"));
            }
            finally
            {
                Application.RegisterLogCallback(null);
            }
            Assert.Contains(logs, l => l.Contains("the same uigameobject named == Dup"));
        }

        [Theory]
        [InlineData("pass.png", "pass.png")]
        [InlineData("", "6")]
        public void IconNameIsPassIconBeforeIcon(string pass, string name)
        {
            var user = new usercmd.RetLoveList.LoveUser { Icon = 6, PassIcon = pass };
            // A non-empty PassIcon wins; an empty one falls back to Icon, here 6, as text.
            Assert.Equal(name, new OPLogicBase("Nothing").GetIconName(user));
        }

        // ---- Voice control ----

        MicPhoneCenterPlugins Mic()
        {
            // Every voice test starts outside live, with full music volume and an empty call list.
            UINetData.Instance.IsLiving = false;
            SoundManager.instance.setAllVol(1f);
            MicPhoneCenterPlugins mic = GameObject.Find("Driver").GetComponent<MicPhoneCenterPlugins>();
            calls.Clear();
            return mic;
        }

        string[] Calls()
        {
            return calls.ToArray();
        }

        [Fact]
        public void AwakeReadsTheVoiceSettingsFromConfig()
        {
            // Both flags are cleared so that only the restart below can set them again.
            MicPhoneCenterPlugins.isUsePluginsAudio = MicPhoneCenterPlugins.isUseNoMicNew = false;
            calls.Clear();
            Assert.True(fixture.StartLoggedIn());
            Assert.True(MicPhoneCenterPlugins.isUsePluginsAudio);
            Assert.True(MicPhoneCenterPlugins.isUseNoMicNew);
            Assert.Contains("SetCheckMicOpen 1", Calls());
        }

        [Fact]
        public void LiveMutesMusicStartsTheRecorderAfterHalfASecondAndStopRestores()
        {
            MicPhoneCenterPlugins mic = Mic();
            // isRecord is set but isRecording stays false; the recorder itself starts later.
            mic.StartLive();
            Assert.Equal(new[] { "StartLive" }, Calls());
            Assert.Equal(0f, SoundManager.instance.Volume);
            Assert.True(mic.isLiving && mic.isRecord && !mic.isRecording);
            // The recorder start lands between the 15th and the 18th frame.
            EngineLoop.Frames(15);
            Assert.DoesNotContain("StartMicRecoder", Calls());
            EngineLoop.Frames(3);
            Assert.Contains("StartMicRecoder", Calls());
            Assert.InRange(mic.RecordVolume, 0.3f, 1f);

            mic.StopLive();
            // Skip(2) drops StartLive and StartMicRecoder, leaving the stop calls in order.
            Assert.Equal(new[] { "StopLive", "StopMicRecoder" }, Calls().Skip(2));
            Assert.Equal(1f, SoundManager.instance.Volume);
            Assert.False(mic.isLiving || mic.isRecord);
        }

        [Fact]
        public void EndingARecordingKeepsTheMusicDownWhileTheLiveMicIsOn()
        {
            MicPhoneCenterPlugins mic = Mic();
            UINetData.Instance.IsLiving = true;
            mic.StartRecordMic(0);
            mic.EndRecordMic();
            Assert.Equal(0f, SoundManager.instance.Volume);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void TimedRecordingEndsAfterItsTimeAndRestartsLiveWhenLiving(bool living)
        {
            MicPhoneCenterPlugins mic = Mic();
            UINetData.Instance.IsLiving = living;
            // A timed recording first stops any live mic, so StopLive and StopMicRecoder come
            // before anything else.
            mic.StartRecordMic(1);
            Assert.True(mic.isRecording && mic.isRecord);
            Assert.Equal(new[] { "StopLive", "StopMicRecoder" }, Calls());
            Assert.Equal(0f, SoundManager.instance.Volume);
            // The one-unit recording is still on after 30 frames and over by 34.
            EngineLoop.Frames(30);
            Assert.True(mic.isRecording);
            EngineLoop.Frames(4);
            Assert.False(mic.isRecording);
            // At the end, music and the live mic come back only when living.
            Assert.Equal(living ? 0f : 1f, SoundManager.instance.Volume);
            Assert.Equal(living, Calls().Contains("StartLive"));
            Assert.Equal(living, mic.isLiving);
        }

        [Theory]
        [InlineData(false, 0.3f, 1f)]
        [InlineData(true, 1f, 1f)]
        public void IncomingSpeechDucksTheMusicForItsTimeOutsideLive(bool living, float during, float after)
        {
            MicPhoneCenterPlugins mic = Mic();
            UINetData.Instance.IsLiving = living;
            mic.StartReciveNetSpeak(1);
            // Outside live the music drops to 0.3; in live it stays at 1.
            Assert.Equal(during, SoundManager.instance.Volume);
            Assert.Equal(new[] { "NoticeStartSpeak" }, Calls());
            // By 34 frames the one-unit speech is over and its stop notice has been sent.
            EngineLoop.Frames(34);
            Assert.Equal(after, SoundManager.instance.Volume);
            Assert.Equal(new[] { "NoticeStartSpeak", "NoticeStopSpeak" }, Calls());
        }

        [Fact]
        public void IncomingSpeechDuringATimedRecordingKeepsBothTimes()
        {
            MicPhoneCenterPlugins mic = Mic();
            // A recording of 1 and speech of 3 keep separate timers: the recording ends by frame
            // 34, and the speech stop lands between frames 94 and 100.
            mic.StartRecordMic(1);
            mic.StartReciveNetSpeak(3);
            EngineLoop.Frames(34);
            Assert.False(mic.isRecording);
            EngineLoop.Frames(60);
            Assert.DoesNotContain("NoticeStopSpeak", Calls());
            EngineLoop.Frames(6);
            Assert.Contains("NoticeStopSpeak", Calls());
        }

        [Theory]
        [InlineData(3u, true, 0ul, "1001|3|0")]
        [InlineData(0u, false, 42ul, "1001|0|42")]
        public void RegisterMicSendsRoomTeamPlayer(uint team, bool realSelf, ulong player, string sent)
        {
            MicPhoneCenterPlugins mic = Mic();
            // PlayerManager.instance is replaced for this test and set back to null in finally.
            PlayerManager.instance = new PlayerManager { RoomID = 1001, TeamID = team, isRealSelf = realSelf, SelfPlayerID = player };
            try
            {
                mic.RegisterMic();
                mic.DegisterMic();
            }
            finally
            {
                PlayerManager.instance = null;
            }
            // RegisterMic sends room|team|player, so 1001, 3, 0 becomes "1001|3|0"; DegisterMic
            // sends only the room and is followed by NoticeStopSpeak.
            Assert.Equal(new[] { "RegisterMic " + sent, "DegisterMic 1001", "NoticeStopSpeak" }, Calls());
        }

        [Fact]
        public void UdpIpAndShieldCallsGoToTheDevice()
        {
            MicPhoneCenterPlugins mic = Mic();
            ulong id = LocalDataManager.ID;
            // LocalDataManager.ID is static, so the old value is restored in finally.
            LocalDataManager.ID = 77;
            try
            {
                mic.SetUDPIP("10.0.0.5|9000|http");
                mic.ShieldSpeakMic(8);
                mic.BackShieldSpeakMic(8);
            }
            finally
            {
                LocalDataManager.ID = id;
            }
            // SetUDPIP passes its text unchanged; both shield calls send the own ID and then the
            // target, 77|8.
            Assert.Equal(new[] { "SetUDPIP 10.0.0.5|9000|http", "ShieldSpeakMic 77|8", "BackShieldSpeakMic 77|8" }, Calls());
        }

        [Fact]
        public void MicTipShowsOnEveryCallAfterTheFirst()
        {
            MicPhoneCenterPlugins mic = Mic();
            // ClearPrefs wipes stored preferences so that the next call counts as the first.
            ClearPrefs();
            GameObject box = MessageBoxUIPanel.instance.gameObject;
            GameObject.Find("Driver").SendMessage("CheckOpenMicTip", "");
            // The first call shows nothing; every later one opens the message box with language
            // entry 4235.
            Assert.False(box.activeSelf);
            GameObject.Find("Driver").SendMessage("CheckOpenMicTip", "");
            Assert.True(box.activeSelf);
            Assert.Equal(LanguageManager.GetLanguage(4235), MessageBoxUIPanel.instance.TextLabel.text);
        }
    }
}

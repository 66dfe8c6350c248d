/*
 * Runs the album, ladder, protection-item, spectator and microphone screens against an in-process
 * server, and checks both the UI and the server's JSON store. AlbumScene, the base class of these
 * tests and of the panel tests, builds a fresh ServerFixture for each test, removes cached photos,
 * starts the program logged in, and provides helpers that find, read, click and probe objects by
 * their path under UI Root. Dispose drops the static PlayerManager and disposes the fixture.
 * AlbumTests opens the album with OpenAlbum, which waits first for the thumbnail and then for the
 * full picture, and reads like and view counts back with Stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityNetwork;
using usercmd;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>
    /// Scene and server for the album area's tests: a fresh in-process server stand-in (its store is
    /// changed by the requests) and the program started, logged in as player 1.
    /// </summary>
    public abstract class AlbumScene : IDisposable
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so every test gets its own fixture and
        /// server.
        /// </summary>
        readonly ServerFixture fixture = new ServerFixture();
        protected readonly GameServer server;

        protected AlbumScene()
        {
            server = fixture.Server;
            // Resets the touch count, which the drag test sets.
            Input.touchCount = 0;
            // Pictures left on disk by earlier runs would be loaded instead of the server's.
            if (Directory.Exists(DXLoad.PhotoPath))
                Directory.Delete(DXLoad.PhotoPath, true);
            // The start and login must succeed first. The session cookie is then set for HTTP
            // requests, ReLogin runs, and one frame lets its first results be handled.
            Assert.True(fixture.StartLoggedIn());
            HttpClient.SelfCookie["Cookie"] = "sid=t1";
            UINetData.Instance.ReLogin();
            EngineLoop.Frame();
        }

        public void Dispose()
        {
            // PlayerManager.instance is static, and some tests set or replace it, so it is cleared
            // before the fixture goes.
            PlayerManager.instance = null;
            fixture.Dispose();
        }

        protected static GameObject Find(string path)
        {
            Transform t = UICenter.instance.Root.Find(path);
            // Returns null for a missing path, which lets Shown report false instead of throwing.
            return t == null ? null : t.gameObject;
        }

        protected static string Text(string path)
        {
            // Throws if the path or its UILabel is missing, which fails the calling test.
            return Find(path).GetComponent<UILabel>().text;
        }

        protected static void Click(string path)
        {
            // Asserts that the click hit an object, naming the path on failure. It then runs one
            // frame so the click's effects are processed before the next check.
            Assert.True(UICamera.Click(Find(path)), path);
            EngineLoop.Frame();
        }

        protected static bool Shown(string path)
        {
            GameObject go = Find(path);
            // Uses activeInHierarchy, so an object under a hidden parent counts as hidden.
            return go != null && go.activeInHierarchy;
        }

        /// <summary>The labels under UI Root (the toasts among them).</summary>
        protected static string[] Labels()
        {
            return UICenter.instance.Root.GetComponentsInChildren<UILabel>().Select(l => l.text).ToArray();
        }
    }

    [Collection("Engine")]
    public class AlbumTests : AlbumScene
    {
        /// <summary>
        /// Path prefix of the album page inside the home-page popup.
        /// </summary>
        const string Page = "lt_zhuyebt/PhotoHomePage/";

        PhotoHomePage OpenAlbum(ulong player)
        {
            // The home page takes the player whose album it shows from this static, so the id must
            // be set before the popup opens.
            PersonalHomePage.m_playerID = player;
            UICenter.instance.OpenPopPanel(UIPopPanelType.lt_zhuyebt);
            Click("lt_zhuyebt/Album");
            PhotoHomePage page = Find("lt_zhuyebt/PhotoHomePage").GetComponent<PhotoHomePage>();
            // The thumbnail (4 wide) first, then the full picture (256 wide).
            Assert.True(Until(() => page.MainPhoto.mainTexture != null));
            Assert.Equal(4, page.MainPhoto.mainTexture.width);
            Assert.True(Until(() => page.MainPhoto.mainTexture.width == 256));
            return page;
        }

        int Items(PhotoHomePage page)
        {
            // Counts only active items, since the list can hold items that are switched off.
            return page.PhotoList.Count(p => p.gameObject.activeSelf);
        }

        JsonPhoto Stored(string owner, string id)
        {
            // Searches the owner's photo array by Id and returns null when no photo has it.
            foreach (LitJson.JsonData p in server.Store["photos"][owner])
                if ((string)p["Id"] == id)
                    return new JsonPhoto { Laud = (int)p["LaudNum"], Show = (int)p["ShowNum"] };
            return null;
        }

        class JsonPhoto { public int Laud, Show; }

        [Fact]
        public void OwnAlbumListsPhotosWithAddAndDelete()
        {
            // Points the second photo at a new file name with the same content. Its picture is
            // then not cached when the album opens, so it arrives later.
            server.Store["photos"]["1"][1]["UploadUrl"] = "late.png";
            server.Store["media"]["files"]["late.png"] = (string)server.Store["media"]["files"]["photo_2.png"];
            PhotoHomePage page = OpenAlbum(1);
            Assert.Equal(PersonalHomePage.HomePageType.PhotoHomePage, PersonalHomePage.Instance.m_HomePageType);
            Assert.Equal(LanguageManager.GetLanguage(1773), page.TitleLable.text);
            // Three photos: page 1 of 3, and the first photo's likes and views as the page formats
            // them.
            Assert.Equal(3, Items(page));
            Assert.Equal(new[] { "1", "/3", "1.50K", "999" }, new[] { Text(Page + "Page"), Text(Page + "MaxPage"), Text(Page + "Like/LikeNum"), Text(Page + "Like/LookNum") });
            Assert.Equal(-232f, page.AddPhotoItem.transform.localPosition.y);
            Assert.True(Shown(Page + "Scroll/Add") && Shown(Page + "Delete") && !Shown(Page + "Other") && !Shown(Page + "Null"));
            Assert.True(page.PhotoList[0].SelectGO.activeSelf && !page.PhotoList[1].SelectGO.activeSelf);

            // The second photo is under review, the third was refused: marks instead of counts.
            UICamera.Click(page.PhotoList[1].gameObject);
            // The second photo's like area shows the Checking mark instead of counts.
            Assert.True(Shown(Page + "Like/Checking") && !Shown(Page + "Like/CheckFail") && !Shown(Page + "Like/LikeNum"));
            Assert.Equal("2", Text(Page + "Page"));
            UICamera.Click(page.PhotoList[2].gameObject);
            Assert.True(Shown(Page + "Like/CheckFail") && !Shown(Page + "Like/Checking"));
            // The second photo's picture, come after the click on the third, is not shown.
            Assert.True(Until(() => DXLoad.instance.CacheDic.ContainsKey("late.png")));
            // Page 3 is selected, and the main photo still has the 4-wide thumbnail even though
            // the late picture is now in the cache.
            Assert.Equal(new object[] { "3", 4 }, new object[] { Text(Page + "Page"), page.MainPhoto.mainTexture.width });

            // Delete asks first, then the server deletes and the album reloads.
            Click(Page + "Delete");
            // The confirm box uses the red OK sprite, and the store still holds all three photos
            // until OK is clicked.
            Assert.Equal("btn_red", MessageBoxUIPanel.instance.OKSprite.spriteName);
            Assert.Equal(3, server.Store["photos"]["1"].Count);
            Click("MessageBoxUIPanel/OK");
            // After OK, the album reloads with two items and toast 1829 appears.
            Assert.True(Until(() => Items(page) == 2 && Labels().Contains(LanguageManager.GetLanguage(1829))));
            Assert.Equal(2, server.Store["photos"]["1"].Count);
            // The add item moves up to its place for two photos.
            Assert.Equal(176f - 272f, page.AddPhotoItem.transform.localPosition.y);
        }

        [Fact]
        public void VisitorLikesViewsOnceAndReports()
        {
            PhotoHomePage page = OpenAlbum(2);
            Assert.Equal(LanguageManager.GetLanguage(1820), page.TitleLable.text);
            Assert.True(Shown(Page + "Other") && !Shown(Page + "Delete") && !Shown(Page + "Scroll/Add"));
            // Showing the main photo counts one view, once per photo.
            Assert.True(Until(() => Stored("2", "p21").Show == 8 && page.PhotoList[0].SelectGO.activeSelf));
            // Clicks the photo that is already shown, then runs frames with a short sleep so that
            // any view request would have reached the server. The count stays at 8.
            UICamera.Click(page.PhotoList[0].gameObject);
            EngineLoop.Frames(5);
            Thread.Sleep(100);
            EngineLoop.Frame();
            Assert.Equal(8, Stored("2", "p21").Show);

            // Like and unlike change the flag and count only once the server confirms.
            Assert.Equal("3", Text(Page + "Like/LikeNum"));
            Assert.False(page.LikeSprite.enabled);
            Click(Page + "Like/LikeButton");
            // Right after the click the count is still 3, because it changes only when the reply
            // is handled.
            Assert.Equal("3", Text(Page + "Like/LikeNum"));
            Assert.True(Until(() => Text(Page + "Like/LikeNum") == "4"));
            Assert.True(page.LikeSprite.enabled);
            Assert.Equal(4, Stored("2", "p21").Laud);
            Click(Page + "Like/LikeButton");
            Assert.True(Until(() => Text(Page + "Like/LikeNum") == "3" && !page.LikeSprite.enabled));
            Assert.Equal(3, Stored("2", "p21").Laud);

            // Not reported: the menu offers the report, which the server keeps and the cache holds.
            Click(Page + "Other");
            Assert.True(Until(() => Shown("OtherUIPanel")));
            Assert.Equal(LanguageManager.GetLanguage(1882), Text("OtherUIPanel/Button/Label"));
            Click("OtherUIPanel/Button");
            Assert.Contains("player2", Text("ReportUIPanel/Title"));
            Click("ReportUIPanel/OK");
            // The client cache marks p21 reported at once. The server appends p21 to player 1's
            // list, which already held one entry.
            Assert.True(UINetData.Instance.CheckReproted("p21"));
            Assert.True(Until(() => server.Store["reported"]["1"].Count == 2 && (string)server.Store["reported"]["1"][1] == "p21"));
            Click(Page + "Other");
            Assert.Equal(LanguageManager.GetLanguage(1930), Text("OtherUIPanel/Button/Label"));
            Click("OtherUIPanel/Mask");

            // After a restart (an empty cache) the server's answer says reported and goes into the cache.
            UINetData.Instance.ReLogin();
            Click(Page + "Other");
            Assert.True(Until(() => Shown("OtherUIPanel")));
            Assert.Equal(LanguageManager.GetLanguage(1930), Text("OtherUIPanel/Button/Label"));
            Assert.True(UINetData.Instance.CheckReproted("p21"));
            Click("OtherUIPanel/Mask");
            // The second photo shows 1.00K views, and its like flag is already set from the
            // server's data.
            UICamera.Click(page.PhotoList[1].gameObject);
            Assert.Equal("1.00K", Text(Page + "Like/LookNum"));
            Assert.True(page.LikeSprite.enabled);
        }

        [Fact]
        public void AddingUploadsThePickedPictureAndReloads()
        {
            PhotoHomePage page = OpenAlbum(1);
            Click(Page + "Scroll/Add");
            var asked = new List<string>();
            // Records each Android call as its method name plus its first argument while the Album
            // button is clicked.
            Action<string, object[]> onCall = (method, args) => asked.Add(method + " " + args.FirstOrDefault());
            AndroidDevice.OnCall += onCall;
            Click("SelectAddPhotoPanel/Album");
            AndroidDevice.OnCall -= onCall;
            Assert.Null(Find("SelectAddPhotoPanel"));
            Assert.Contains("TakePhoto selectphoto", asked);
            // Writes a 6 by 6 JPG into the photo folder, as the device picker would, then hands
            // the file name back through SelectPhotoOK.
            Directory.CreateDirectory(DXLoad.PhotoPath);
            Texture2D tex = new Texture2D(6, 6);
            File.WriteAllBytes(Path.Combine(DXLoad.PhotoPath, "picked.png"), tex.EncodeToJPG());
            DXLoad.instance.SelectPhotoOK("picked.png");
            Assert.True(Until(() => Items(page) == 4 && Labels().Contains(LanguageManager.GetLanguage(1822))));
            Assert.Equal(4, server.Store["photos"]["1"].Count);
            // The new photo is the fourth in the store, with State 0.
            Assert.Equal(0, (int)server.Store["photos"]["1"][3]["State"]);
        }

        [Fact]
        public void DragMovesThePictureVerticallyAndItEasesToItsPlace()
        {
            PhotoHomePage page = OpenAlbum(1);
            Vector3 start = page.TextureTF.localPosition;
            // One touch, so the drag is taken as a single-finger move.
            Input.touchCount = 1;
            UICamera.Drag(page.MainPhoto.gameObject, new Vector2(30, 40));
            EngineLoop.Frame();
            // While the drag lasts, the follow transform stays hidden but matches the picture's
            // position.
            Assert.False(page.FollowTF.gameObject.activeSelf);
            // 40 screen pixels are 40 × 720 / 720 UI units; x stays.
            Assert.Equal(start + new Vector3(0, 40, 0), page.TextureTF.localPosition);
            Assert.Equal(page.TextureTF.localPosition, page.FollowTF.localPosition);
            Input.touchCount = 0;
            UICamera.Release();
            // Moves the picture 100 units off its rest place at start.y + 40. Each frame then
            // closes the gap by 5 × deltaTime of it, so after one frame 100 becomes 100 × (1 −
            // 5Δt), and after 200 frames it is near zero.
            page.TextureTF.localPosition += new Vector3(0, 100, 0);
            EngineLoop.Frame();
            Assert.True(page.FollowTF.gameObject.activeSelf);
            Assert.Equal(start.y + 40 + 100 * (1 - 5 * Time.deltaTime), page.TextureTF.localPosition.y, 3);
            EngineLoop.Frames(200);
            Assert.Equal(start.y + 40, page.TextureTF.localPosition.y, 1);
        }

        [Fact]
        public void LadderOpensWithTheFriendsSortedByFloor()
        {
            // A remark for player 2 shows in brackets after the name, as in player2(Buddy).
            UINetData.Instance.RemarkDic[2] = "Buddy";
            LadderRankPop.Show();
            // Show asks the server first, so the popup becomes current only after the answer
            // arrives.
            Assert.NotEqual(UIPopPanelType.LadderRankPop, UICenter.instance.CurUIPopPanel);
            Assert.True(Until(() => UICenter.instance.CurUIPopPanel == UIPopPanelType.LadderRankPop));
            Transform scroll = Find("LadderRankPop/Scroll").transform;
            string[] rows = scroll.Cast<Transform>().Select(r => r.Find("Rank").GetComponent<UILabel>().text + " " + r.Find("Name").GetComponent<UILabel>().text
                + " " + r.Find("Floor").GetComponent<UILabel>().text + " " + r.Find("Back").GetComponent<UISprite>().spriteName).ToArray();
            // Rows are ordered by floor, highest first. The viewer's own row, player1 in third
            // place, uses the xuanze_2 back.
            Assert.Equal(new[] { "1 player2(Buddy) 30 ltkd_1", "2 player4 20 ltkd_1", "3 player1 12 xuanze_2", "4 player3 5 ltkd_1" }, rows);
            Assert.Equal(new[] { "diyi", "dier", "disan" }, scroll.Cast<Transform>().Take(3).Select(r => r.Find("RankIcon").GetComponent<UISprite>().spriteName));
            // Only the top three rows have a rank icon.
            Assert.False(scroll.GetChild(3).Find("RankIcon").GetComponent<UISprite>().enabled);
            Assert.Equal(new[] { "sex_female", "sex_female", "sex_male" }, scroll.Cast<Transform>().Take(3).Select(r => r.Find("Sex").GetComponent<UISprite>().spriteName));
            // The viewer's own row has no Friends mark.
            Assert.False(scroll.GetChild(2).Find("Friends").gameObject.activeSelf);
            Assert.Equal(new[] { "3", "player1", "xuanze_2" }, new[] { Text("LadderRankPop/SelfItem/Rank"), Text("LadderRankPop/SelfItem/Name"), Find("LadderRankPop/SelfItem/Back").GetComponent<UISprite>().spriteName });

            // Rank 0 reads "--".
            Find("LadderRankPop/SelfItem").GetComponent<LadderRankItem>().SetInfo(UINetData.SelfLadderInfo, 0);
            Assert.Equal("--", Text("LadderRankPop/SelfItem/Rank"));

            // A click on an icon opens the player's card.
            UICamera.Click(scroll.GetChild(0).Find("Icon").gameObject);
            // The card shows the account followed by the player id in brackets.
            Assert.Equal("player2 (2)", Text("PlayerMiniInfoUIPanel/Name"));
            Click("PlayerMiniInfoUIPanel/Close");

            // Close plays the tween and closes half a second later, unless another popup opened.
            Click("LadderRankPop/Close");
            // 8 frames after Close the popup is still current, and 10 frames later it is gone. In
            // the second run another popup opens before the delay ends, and it stays current.
            EngineLoop.Frames(8);
            Assert.Equal(UIPopPanelType.LadderRankPop, UICenter.instance.CurUIPopPanel);
            EngineLoop.Frames(10);
            Assert.Equal(UIPopPanelType.None, UICenter.instance.CurUIPopPanel);
            UICenter.instance.OpenPopPanel(UIPopPanelType.LadderRankPop);
            Click("LadderRankPop/Close");
            UICenter.instance.OpenPopPanel(UIPopPanelType.lt_zhuyebt);
            EngineLoop.Frames(20);
            Assert.Equal(UIPopPanelType.lt_zhuyebt, UICenter.instance.CurUIPopPanel);
        }

        [Fact]
        public void ProtectionItemIsSpentOnTheServerAndInBothCopies()
        {
            // A blank detail record, so the test can check that FState is copied into it.
            UINetData.Instance.SelfPlayerDetailInfo = new RetDetailInfo();
            int done = 0;
            // The callback counts successful uses.
            ProtectUsePopUI.Show(() => done++);
            Assert.True(Until(() => Shown("ProtectUsePopUI")));
            Assert.Equal("2", Text("ProtectUsePopUI/Count"));
            Click("ProtectUsePopUI/Use");
            Assert.True(Until(() => done == 1));
            Assert.Equal(1u, UINetData.SelfLadderInfo.GuardBar);
            // The bit with value 2 is set in FState after the use.
            Assert.Equal(2u, UINetData.SelfLadderInfo.FState & 2);
            Assert.Equal(UINetData.SelfLadderInfo.FState, UINetData.Instance.SelfPlayerDetailInfo.FState);
            Assert.Contains(LanguageManager.GetLanguage(4447), Labels());
            EngineLoop.Frame();
            Assert.Null(Find("ProtectUsePopUI"));
            // The store's count has gone from 2 to 1.
            Assert.Equal(1, (int)server.Store["ladder"]["1"]["GuardBar"]);

            // Built again on the next Show, with the server's count; with none left nothing is asked.
            server.Store["ladder"]["1"]["GuardBar"] = 0;
            ProtectUsePopUI.Show();
            Assert.True(Until(() => Shown("ProtectUsePopUI")));
            Assert.Equal("0", Text("ProtectUsePopUI/Count"));
            // With none left, Use only shows toast 4438. After a short wait the popup is still
            // there, until Cancel closes it.
            Click("ProtectUsePopUI/Use");
            Assert.Contains(LanguageManager.GetLanguage(4438), Labels());
            Thread.Sleep(100);
            EngineLoop.Frame();
            Assert.True(Shown("ProtectUsePopUI"));
            Click("ProtectUsePopUI/Cancel");
            EngineLoop.Frame();
            Assert.Null(Find("ProtectUsePopUI"));
        }

        [Fact]
        public void SpectatorListsTheRoomAndSwitchesToAnotherPlayer()
        {
            // Watching player 2 switches to the ViewerInGame panel once the room data arrives.
            NetworkUpdater.instance.LoginWatchFriend(2);
            Assert.True(Until(() => UICenter.instance.CurUIPanel == UIPanelType.ViewerInGame));
            ViewerInGameUIPanel panel = ViewerInGameUIPanel.instance;
            Assert.Equal(new[] { ViewerInGameButton.ButtonType.ExitWatch, ViewerInGameButton.ButtonType.JoinGame, ViewerInGameButton.ButtonType.NotMic },
                new[] { "ViewerInGame/Skills/ExitWatch", "ViewerInGame/Skills/JoinGame", "ViewerInGame/Micing/MicBG" }.Select(p => Find(p).GetComponent<ViewerInGameButton>().Button).ToArray());
            Assert.Equal(RoomType.Team, PlayerManager.instance.curRoomType);
            // While watching, SelfPlayerID holds the watched player's id.
            Assert.Equal(2ul, PlayerManager.instance.SelfPlayerID);
            Assert.Equal(4, (int)server.Store["rooms"]["9"]["Players"][0]["WNum"]);
            Assert.True(Shown("ViewerInGame/ListButton") && !Shown("ViewerInGame/PlayerList"));

            // The viewer's own entry gets no row; the rows after it still come.
            server.Store["rooms"]["9"]["Players"].Add(LitJson.JsonMapper.ToObject("{\"UID\":1,\"Account\":\"player1\",\"WNum\":2}"));
            Click("ViewerInGame/ListButton");
            // Rows are the active labels under Center, with " green" added to the row of the
            // watched player.
            Func<string[]> rows = () => Find("ViewerInGame/PlayerList/Center").transform.Cast<Transform>().Where(t => t.gameObject.activeSelf)
                .Select(t => t.GetComponent<UILabel>().text + (t.GetComponent<UILabel>().color.Equals(new Color(0f, 1f, 0f)) ? " green" : "")).ToArray();
            Assert.True(Until(() => rows().Length == 3));
            // Player1's own entry gets no row, and player4 shows no count. The rows follow the
            // store's order.
            Assert.Equal(new[] { "player2(4) green", "player5(1)", "player4" }, rows());

            // A click on another player watches them: the list comes again with them first.
            UICamera.Click(Find("ViewerInGame/PlayerList/Center").transform.Cast<Transform>().First(t => t.GetComponent<UILabel>().text == "player4").gameObject);
            // Waits until the manager is back with 4 as the watched id and the list has been
            // rebuilt. Player2's count has dropped from 4 to 3, and player4 now shows 1.
            Assert.True(Until(() => PlayerManager.instance != null && PlayerManager.instance.SelfPlayerID == 4 && rows().Length == 3 && rows()[0] == "player4(1) green"));
            Assert.Equal(new[] { "player4(1) green", "player2(3)", "player5(1)" }, rows());
            // The panel is the same instance: only the list and the watched id change.
            Assert.Same(panel, ViewerInGameUIPanel.instance);

            // The list button toggles the list off without asking.
            Click("ViewerInGame/ListButton");
            Assert.False(Shown("ViewerInGame/PlayerList"));
        }

        [Theory]
        [InlineData(RoomType.Team, "0", false)]
        [InlineData(RoomType.Free, "1", false)]
        public void PlayerListButtonShowsInTeamRoomsUnlessTurnedOff(RoomType type, string setting, bool shown)
        {
            // Sets the ON_GuanZhanShiJiao config value for this case, and restores it in finally
            // because config rows are shared.
            Config.ConfigObj.GameConfig row = Config.ConfigObj.GameConfig.Get("ON_GuanZhanShiJiao");
            string old = row.Key;
            row.Key = setting;
            try
            {
                // A new PlayerManager with only the room type set is enough for the panel to
                // decide whether the list button shows.
                PlayerManager.instance = new PlayerManager { curRoomType = type };
                UICenter.instance.ChangePanel(UIPanelType.ViewerInGame);
                Assert.Equal(shown, Shown("ViewerInGame/ListButton"));
            }
            finally
            {
                row.Key = old;
            }
        }

        [Fact]
        public void MicButtonTogglesTheLiveVoiceAndTip()
        {
            // The microphone plugin sits on the Driver object.
            MicPhoneCenterPlugins mic = GameObject.Find("Driver").GetComponent<MicPhoneCenterPlugins>();
            PlayerManager.instance = new PlayerManager { curRoomType = RoomType.Free };
            UICenter.instance.ChangePanel(UIPanelType.ViewerInGame);
            Assert.False(Shown("ViewerInGame/LiveTip"));
            Click("ViewerInGame/Micing/MicBG");
            Assert.True(mic.isLiving && Shown("ViewerInGame/LiveTip"));
            // A timed recording stops the live voice, which comes back when it ends.
            mic.StartRecordMic(1);
            Assert.False(mic.isLiving);
            EngineLoop.Frames(40);
            Assert.True(mic.isLiving);
            // Off, the music plays again; off during a timed recording stays off and the music comes back when it ends.
            Click("ViewerInGame/Micing/MicBG");
            Assert.False(mic.isLiving || UINetData.Instance.IsLiving || Shown("ViewerInGame/LiveTip"));
            // Volume is back at 1 once the live voice is off.
            Assert.Equal(1f, SoundManager.instance.Volume);
            Click("ViewerInGame/Micing/MicBG");
            mic.StartRecordMic(1);
            Click("ViewerInGame/Micing/MicBG");
            EngineLoop.Frames(40);
            Assert.False(mic.isLiving || UINetData.Instance.IsLiving || Shown("ViewerInGame/LiveTip"));
            Assert.Equal(1f, SoundManager.instance.Volume);
            // The danmu input stays hidden throughout.
            Assert.False(Find("ViewerInGame/DanMu/Input").activeSelf);
        }
    }
}

/*
 * Drives the game's pay, report, price, Facebook and invite-picker code through a Host that
 * executes text commands such as call, send and click. Each outcome is checked three ways: the
 * server's Store for orders, reports, accounts and Facebook bindings; the device calls captured
 * from AndroidDevice.OnCall; and the UI tree under UICenter's root. The constructor resets the
 * Store, starts the host and waits until its login has finished. Dispose unhooks the device
 * listener and clears the environment variables the tests set. Settle runs frames for a fixed
 * time, so a test can then show that something did not happen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Config.ConfigObj;
using LitJson;
using UnityEngine;
using UnityNetwork;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>Purchase, pay-step reports, product prices, Facebook and the invite picker: the host's call and send against the server stand-in.</summary>
    [Collection("Engine")]
    public class PayTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly GameServer server;
        /// <summary>
        /// The host writes into this writer; its text is passed along with some of the Until waits.
        /// </summary>
        readonly StringWriter log = new StringWriter();
        readonly Host host;
        /// <summary>The device's calls: method and arguments.</summary>
        readonly List<KeyValuePair<string, object[]>> calls = new List<KeyValuePair<string, object[]>>();

        public PayTests(ServerFixture fixture)
        {
            server = fixture.Server;
            host = new Host(log);
            NewScene();
            // OnCall is a static event, so the handler is removed again in Dispose; otherwise it
            // would keep recording into a finished instance.
            AndroidDevice.OnCall += OnCall;
            // Reports and orders are emptied, Facebook bindings reset to an empty object, and
            // player1 restored to Id 1 with password pw1. This undoes the bind and change-password
            // tests, which replace that entry with Id and PasswordMd5.
            lock (server.Lock)
            {
                server.Store["reports"].Clear();
                server.Store["orders"].Clear();
                server.Store["facebook"] = JsonMapper.ToObject("{}");
                server.Store["accounts"]["player1"] = JsonMapper.ToObject("{\"Id\":1,\"Password\":\"pw1\"}");
            }
            fixture.PointServerConfig();
            // The report host reaches the stand-in through the proxy setting, as in the README's start command.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + server.HttpPort);
            // The start logs in again with the saved server, account and password: player1.
            ClearPrefs();
            LocalDataManager.Server = "server_1";
            LocalDataManager.PlayerAccount = "player1";
            LocalDataManager.PlayerPassword = "pw1";
            host.Start();
            // No test runs until the login has set ID to 1 and LogoPassword is empty again.
            Assert.True(Until(() => LocalDataManager.ID == 1 && NetworkUpdater.LogoPassword.Length == 0), log.ToString());
            // OrderID is static and shows up in reports, so it is cleared in case an earlier test
            // left a value.
            GameReportTool.OrderID = string.Empty;
        }

        public void Dispose()
        {
            AndroidDevice.OnCall -= OnCall;
            Environment.SetEnvironmentVariable("http_proxy", null);
            Environment.SetEnvironmentVariable("UMENG_CHANNEL", null);
        }

        /// <summary>Runs frames for a short while, for things that must not happen.</summary>
        static void Settle()
        {
            Stopwatch sw = Stopwatch.StartNew();
            // The condition only becomes true after 300 ms, so frames keep running until then.
            Until(() => sw.ElapsedMilliseconds > 300);
        }

        /// <summary>The reports received, as "type:params", in step order.</summary>
        List<string> Reports()
        {
            // Sorting the "Type:Params" strings puts steps in order only while they compare as
            // text. That holds for 88:1, 88:2 and 88:3, since only the single step digit differs.
            lock (server.Lock)
                return server.Store["reports"].Cast<JsonData>().Select(r => r["Type"] + ":" + r["Params"]).OrderBy(s => s).ToList();
        }

        JsonData Order()
        {
            // Only the first stored order is checked; each test starts with an empty list.
            lock (server.Lock)
                return server.Store["orders"].Count > 0 ? server.Store["orders"][0] : null;
        }

        void OnCall(string method, object[] args)
        {
            // The same lock guards both the writes here and the reads in Device and the tests.
            lock (calls)
                calls.Add(new KeyValuePair<string, object[]>(method, args));
        }

        /// <summary>The arguments of each call of the method.</summary>
        List<object[]> Device(string method)
        {
            lock (calls)
                return calls.Where(c => c.Key == method).Select(c => c.Value).ToList();
        }

        static List<string> Pops()
        {
            // Each pop-up is a PopMessageUIItem, and its text is read from the first UILabel under
            // it. The true argument includes inactive objects.
            return UICenter.instance.Root.GetComponentsInChildren<Transform>(true)
                .Where(t => t.name == "PopMessageUIItem").Select(t => t.GetComponentInChildren<UILabel>().text).ToList();
        }

        static GameObject Find(string path)
        {
            // Returns null when the path is missing, which tests use to show that a panel was
            // never made or has been destroyed.
            Transform t = UICenter.instance.Root.Find(path);
            return t == null ? null : t.gameObject;
        }

        [Fact]
        public void PurchaseGetsAnOrderHandsItToTheDeviceAndReportsThreeSteps()
        {
            // Config 1 is candy_60. The loading mask is already up right after the call, before
            // the order reply arrives.
            host.Execute("call PayTool.GetOrdId 1");
            Assert.True(Find("ChongZhiLoadingPanel").activeSelf);
            // Step 1 carries an empty order id; steps 2 and 3 carry the id the server returned.
            Assert.True(Until(() => Reports().Count == 3), log.ToString());

            JsonData order = Order();
            string id = (string)order["OrderId"], keychain = NetworkUpdater.instance.GetKeyChainID();
            // These are the order fields as the server stored them. Amount 6, candy_60 and its
            // name come from config 1, Extra is the key chain id, and Vendor_params is 1.1.1 with
            // no channel set.
            Assert.Equal(new[] { "norravel", "1", "6", "2", "candy_60", "60 Candy Beans", Uri.EscapeDataString(SystemInfo.deviceModel), NetworkUpdater.instance.GetDeviceInfo(), keychain, "", "1.1.1" },
                new[] { "Vendor", "Vendor_Lang", "Amount", "PayCode", "Product_id", "Product_name", "Device_id", "Trace", "Extra", "Extra2", "Vendor_params" }.Select(k => (string)order[k]));
            Assert.Equal(id, PayTool.OrderId);
            object[] buy = Assert.Single(Device("BuyMoney"));
            // BuyMoney's first argument joins amount, product id, product name, CNY, key chain id
            // and order id with "|". Its second argument is JSON holding orderId.
            Assert.Equal("6|candy_60|60 Candy Beans|CNY|" + keychain + "|" + id, buy[0]);
            Assert.Equal(id, (string)JsonMapper.ToObject((string)buy[1])["orderId"]);
            List<string> r = Reports();
            Assert.StartsWith("88:1,,candy_60,,1,player1,", r[0]);
            Assert.StartsWith("88:2," + id + ",candy_60,,1,player1,", r[1]);
            Assert.StartsWith("88:3," + id + ",candy_60,,1,player1,", r[2]);
            // The device answers unpaid: nothing is bought and the mask stays up.
            Assert.False((bool)order["Paid"]);
            Assert.True(Find("ChongZhiLoadingPanel").activeSelf);
        }

        [Theory]
        [InlineData("TestChannel", "1.1.0")]
        [InlineData("yingyongbao", "1.1.2")]
        public void OrderVendorParameterFollowsTheChannel(string channel, string vendorParams)
        {
            // The channel alone changes Vendor_params: TestChannel gives 1.1.0 and yingyongbao
            // gives 1.1.2.
            Environment.SetEnvironmentVariable("UMENG_CHANNEL", channel);
            host.Execute("call PayTool.GetOrdId 2");
            Assert.True(Until(() => Reports().Count == 3));
            Assert.Equal(vendorParams, (string)Order()["Vendor_params"]);
        }

        [Fact]
        public void PurchaseWithoutConfigShowsItsMessageAndAsksNothing()
        {
            // A null config id pops up one message and stops before any request or mask is made.
            host.Execute("call PayTool.GetOrdId null");
            Assert.Equal(new[] { LanguageManager.GetLanguage(7944) }, Pops());
            Settle();
            Assert.Null(Order());
            Assert.Empty(Reports());
            Assert.Null(Find("ChongZhiLoadingPanel"));
        }

        [Theory]
        [InlineData("", "x", "支付参数为空(0)")]
        [InlineData("ORD9", "", "支付参数为空(1)")]
        public void EmptyOrderIdOrExtraShowsItsMessageAndStops(string orderId, string extra, string message)
        {
            // The PayGetOrder handler is swapped for one returning the given OrderId and Extra.
            // The finally block restores it, so other tests get real orders even if the wait
            // fails.
            Func<HttpCall, object> real = server.HttpHandlers[MessageData.PayGetOrder];
            server.HttpHandlers[MessageData.PayGetOrder] = c => new usercmd.ReqGetOrder { OrderId = orderId, Extra = extra };
            try
            {
                host.Execute("call PayTool.GetOrdId 1");
                // An empty OrderId gives the message ending (0); an empty Extra gives the one
                // ending (1).
                Assert.True(Until(() => Pops().Contains(message)));
            }
            finally
            {
                server.HttpHandlers[MessageData.PayGetOrder] = real;
            }
            // Only step 1 was reported, nothing reached the device, and the mask exists but is
            // hidden.
            Settle();
            Assert.StartsWith("88:1,", Assert.Single(Reports()));
            Assert.Empty(Device("BuyMoney"));
            Assert.False(Find("ChongZhiLoadingPanel").activeSelf);
        }

        [Fact]
        public void OrderErrorHidesTheMaskAndReportsStepTwoWithTheCode()
        {
            // Without the session cookie the order request fails with ErrNotLoggedIn. Step 2 then
            // carries an empty order id and that code in its fourth field.
            HttpClient.SelfCookie.Remove("Cookie");
            host.Execute("call PayTool.GetOrdId 1");
            Assert.True(Until(() => Reports().Count == 2));
            Assert.StartsWith("88:2,,candy_60," + GameServer.ErrNotLoggedIn + ",", Reports()[1]);
            Assert.False(Find("ChongZhiLoadingPanel").activeSelf);
            Assert.Empty(Device("BuyMoney"));
        }

        [Fact]
        public void PayStepReportSendsOneGetWithTheCommaJoinedFields()
        {
            // With OrderID and Product_id set directly, BuyMoney with code 42 reports step 3. The
            // fields follow in order: order, product, 42, 1, player1, a positive number, then
            // version, channel, device model, Android and WiFi.
            Environment.SetEnvironmentVariable("UMENG_CHANNEL", "TestChannel");
            GameReportTool.OrderID = "ORD7";
            GameReportTool.Product_id = "candy_300";
            host.Execute("call GameReportTool.SendPayStep BuyMoney 42");
            Assert.True(Until(() => Reports().Count == 1));
            string[] f = Reports()[0].Split(new[] { ':' }, 2)[1].Split(',');
            Assert.Equal(new[] { "3", "ORD7", "candy_300", "42", "1", "player1" }, f.Take(6));
            // The number is parsed with the invariant culture, so the check does not depend on the
            // machine's decimal separator.
            Assert.True(float.Parse(f[6], System.Globalization.CultureInfo.InvariantCulture) > 0);
            Assert.Equal(new[] { Driver.VERSION, "TestChannel", SystemInfo.deviceModel, "Android", "WiFi" }, f.Skip(7));
        }

        [Fact]
        public void PayStepWithoutTheStartObjectSendsNothing()
        {
            // Unity destroys the object at the end of the frame, so one frame runs before
            // SendPayStep is called.
            UnityEngine.Object.Destroy(Driver.Instance.gameObject);
            EngineLoop.Frame();
            GameReportTool.SendPayStep(GameReportTool.PayStep.PayGetOrder);
            Settle();
            Assert.Empty(Reports());
        }

        [Fact]
        public void ProductPricesComeFromTheStoreListElseFromTheConfig()
        {
            // The list holds "id|price#" entries; candy_60|CN¥6.00 yields ¥6.00 for config 1.
            host.Execute("send Driver ParseProductList candy_60|CN¥6.00#");
            Assert.Equal("¥6.00", PayTool.GetProductPrice(MushroomConfig.Get(1)));
            // Config 2 has no list entry yet, so its price is language text 4842 formatted with
            // 30.
            Assert.Equal(LanguageManager.GetLanguage(4842, 30), PayTool.GetProductPrice(MushroomConfig.Get(2)));
            Assert.Equal(string.Empty, PayTool.GetProductPrice(null));

            // A list sent again keeps the newer prices.
            host.Execute("send Driver ParseProductList candy_60|CN¥6.00#candy_300|CN¥28.00#");
            Assert.Equal("¥28.00", PayTool.GetProductPrice(MushroomConfig.Get(2)));
        }

        [Fact]
        public void FacebookLoginLogoutShareAndInviteGoToTheDevice()
        {
            // The login saved the player's share link from the server; a second start reuses the saved link.
            string link = "http://127.0.0.1:" + server.HttpPort + "/share?id=1";
            Assert.True(Until(() => LocalDataManager.GetShortLink("player1") == link));
            LocalDataManager.SetShortLink("player1", "http://saved.example/1");
            NewScene();
            new Host(log).Start();
            Assert.True(Until(() => ShareTool.Instance.ShortQRShareUrl == "http://saved.example/1"));
            Settle();
            // Calls made during the start are cleared, so the four commands below produce the only
            // calls, in the same order.
            lock (calls)
                calls.Clear();
            host.Execute("call FacebookSDKTool.LoginFacebook None");
            host.Execute("call FacebookSDKTool.LoginOutFacebook");
            host.Execute("call FacebookSDKTool.ShareFacebook");
            host.Execute("call FacebookSDKTool.FacebookInvitFriends");
            Assert.Equal(new[] { "LoginFacebook", "LoginOutFacebook", "ShareFacebook", "FacebookInvitFriends" }, calls.Select(c => c.Key));
            // The share call gets the saved link, a non-empty second argument and the SHARE_ICON
            // config key.
            object[] share = calls[2].Value;
            Assert.Equal("http://saved.example/1", share[0]);
            Assert.NotEmpty((string)share[1]);
            Assert.Equal(Config.ConfigManager.Instance.GetGameConfig("SHARE_ICON").Key, share[2]);
        }

        [Fact]
        public void BindFacebookLinksTheAccountAndLogsInWithTheNewPassword()
        {
            // BindFB mode; the device then reports id fb42 with token42 through SetFBUserInfo.
            host.Execute("call FacebookSDKTool.LoginFacebook BindFB");
            host.Execute("send Driver SetFBUserInfo fb42|token42");
            Assert.True(Until(() => Pops().Contains(LanguageManager.GetLanguage(4404))));
            Assert.True(Until(() => NetworkUpdater.LogoPassword.Length == 0));
            string password = LocalDataManager.PlayerPassword;
            // The new password is 24 characters long and passes isFirstPassword.
            Assert.Equal(24, password.Length);
            Assert.True(LocalDataManager.isFirstPassword(password));
            lock (server.Lock)
            {
                // fb42 is bound to Id 1, and player1 now holds only its Id and the MD5 of the new
                // password, with the plain Password gone.
                Assert.Equal(1, (int)server.Store["facebook"]["fb42"]);
                Assert.Equal(new[] { "Id", "PasswordMd5" }, server.Store["accounts"]["player1"].Keys);
                Assert.Equal(SecretInfo.ToMd5(password), (string)server.Store["accounts"]["player1"]["PasswordMd5"]);
            }
        }

        [Fact]
        public void ChangePasswordThroughFacebookLogsInTheBoundAccount()
        {
            // fb7 is bound to Id 1 beforehand, while the local account is someone else, so success
            // shows as PlayerAccount switching to player1.
            lock (server.Lock)
                server.Store["facebook"]["fb7"] = 1;
            LocalDataManager.PlayerAccount = "someone";
            host.Execute("call FacebookSDKTool.LoginFacebook ChangePasswdFB");
            host.Execute("send Driver SetFBUserInfo fb7|token7");
            Assert.True(Until(() => Pops().Contains(LanguageManager.GetLanguage("242"))));
            Assert.True(Until(() => LocalDataManager.PlayerAccount == "player1" && NetworkUpdater.LogoPassword.Length == 0));
            lock (server.Lock)
            {
                Assert.Equal(new[] { "Id", "PasswordMd5" }, server.Store["accounts"]["player1"].Keys);
                Assert.Equal(SecretInfo.ToMd5(LocalDataManager.PlayerPassword), (string)server.Store["accounts"]["player1"]["PasswordMd5"]);
            }
            // The new password logged in above; the old one is refused.
            usercmd.RetErrorMsg refused = null;
            // A direct login with the old pw1 is refused with ErrWrongPassword.
            NetworkUpdater.instance.HttpReqLogo((m, e) => refused = e, "player1", "pw1");
            Assert.True(Until(() => refused != null));
            Assert.Equal(GameServer.ErrWrongPassword, refused.RetCode);
        }

        [Theory]
        [InlineData("None", "fb42|token")]
        [InlineData("BindFB", "fb42|")]
        [InlineData("ChangePasswdFB", "unbound|token")]
        public void FacebookUserInfoChangesNothingInNoneModeOrWhenTheServerRefuses(string mode, string info)
        {
            // The three rows are None mode with a full id and token, BindFB with an empty token,
            // and ChangePasswdFB with an id bound to no account. Each must leave the account,
            // password, pop-ups and bindings as they were.
            string password = LocalDataManager.PlayerPassword;
            host.Execute("call FacebookSDKTool.LoginFacebook " + mode);
            host.Execute("send Driver SetFBUserInfo " + info);
            Settle();
            Assert.Equal("player1", LocalDataManager.PlayerAccount);
            Assert.Equal(password, LocalDataManager.PlayerPassword);
            Assert.Empty(Pops());
            lock (server.Lock)
                Assert.Equal(0, server.Store["facebook"].Count);
        }

        void OpenPicker()
        {
            // testJsonData lists two friends, so the picker is ready once its grid has two rows.
            host.Execute("send Driver FacebookFriendsResult " + FacebookSDKTool.testJsonData);
            Assert.True(Until(() => Rows().Count == 2), log.ToString());
        }

        static List<InviteSelectItem> Rows()
        {
            GameObject grid = Find("InviteChoosePanel/Scroll/Grid");
            // Returns an empty list while no grid exists, so Rows can be polled before the panel
            // is built.
            return grid == null ? new List<InviteSelectItem>() : grid.GetComponentsInChildren<InviteSelectItem>().ToList();
        }

        static bool[] Selected()
        {
            // A row counts as selected when its IsSelect child is active.
            return Rows().Select(r => r.transform.Find("IsSelect").gameObject.activeSelf).ToArray();
        }

        [Fact]
        public void InvitePickerListsEveryoneSelectedAndSendsTheChosenIds()
        {
            OpenPicker();
            Assert.Equal(new[] { "Alex Sample", "Jordan Example" }, Rows().Select(r => r.GetComponentInChildren<UILabel>().text));
            // Every friend starts selected, and the first row's Back shows sprite xuanze_2.
            Assert.Equal(new[] { true, true }, Selected());
            Assert.Equal("xuanze_2", Rows()[0].transform.Find("Back").GetComponent<UISprite>().spriteName);

            // Clicking a row's Back toggles it off, and the sprite becomes gs_1.
            UICamera.Click(Rows()[0].transform.Find("Back").gameObject);
            Assert.Equal(new[] { false, true }, Selected());
            Assert.Equal("gs_1", Rows()[0].transform.Find("Back").GetComponent<UISprite>().spriteName);
            host.Execute("click UI Root/InviteChoosePanel/SureButton");
            // Only the second friend's id goes to GameRequestFacebook, and the panel is destroyed.
            Assert.Equal("TEST_USER_ID_2", Assert.Single(Device("GameRequestFacebook"))[0]);
            Assert.Null(Find("InviteChoosePanel"));
        }

        [Fact]
        public void InvitePickerSelectAllTogglesAndAnEmptyChoiceStaysOpen()
        {
            OpenPicker();
            // With every row selected, SelectAll clears all rows and hides its own Check.
            host.Execute("click UI Root/InviteChoosePanel/SelectAllButton");
            Assert.Equal(new[] { false, false }, Selected());
            Assert.False(Find("InviteChoosePanel/SelectAllButton/Check").activeSelf);
            // Sure with nothing chosen pops message 8091, keeps the panel open and calls nothing
            // on the device.
            host.Execute("click UI Root/InviteChoosePanel/SureButton");
            Assert.Contains(LanguageManager.GetLanguage(8091), Pops());
            Assert.NotNull(Find("InviteChoosePanel"));
            Assert.Empty(Device("GameRequestFacebook"));

            host.Execute("click UI Root/InviteChoosePanel/SelectAllButton");
            Assert.Equal(new[] { true, true }, Selected());
            host.Execute("click UI Root/InviteChoosePanel/SureButton");
            // The chosen ids go out comma-joined in row order.
            Assert.Equal("TEST_USER_ID_1,TEST_USER_ID_2", Assert.Single(Device("GameRequestFacebook"))[0]);
        }

        [Fact]
        public void InvitePickerClosesWithoutInviting()
        {
            OpenPicker();
            host.Execute("click UI Root/InviteChoosePanel/CloseButton");
            Assert.Null(Find("InviteChoosePanel"));
            Assert.Empty(Device("GameRequestFacebook"));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Config.ConfigObj;
using UnityEngine;
using usercmd;
using Xunit;
using static Tests.ServerFixture;

namespace Tests
{
    /// <summary>The shop tiles, the sign-in day cells and the survey questions, in the panels that build them.</summary>
    [Collection("Engine")]
    public class AlbumPanelTests : AlbumScene
    {
        /// <summary>
        /// Switches to the shop panel and waits until both the instance and its item list exist,
        /// since the list is filled after the panel opens. If Until gives up, the assertion fails
        /// the test.
        /// </summary>
        ShopUIPanel OpenShop()
        {
            UICenter.instance.ChangePanel(UIPanelType.ShopUIPanel);
            Assert.True(Until(() => ShopUIPanel.instance != null && ShopUIPanel.instance.curShopList != null));
            return ShopUIPanel.instance;
        }

        /// <summary>
        /// Only active tiles count, because ShopItems can hold tiles that are switched off. First
        /// throws if no active tile carries that config id, which fails the test.
        /// </summary>
        static ShopItem Tile(ShopUIPanel shop, int id)
        {
            return shop.ShopItems.First(t => t.gameObject.activeSelf && t.curconfig.Id == id);
        }

        /// <summary>A limited sale like item 41's, between start and end.</summary>
        static ShopConfig Limited(DateTime start, DateTime end)
        {
            // The language ids 9041 and 9042 are passed as Name and HowToGetJueBan, so a test can
            // tell which of the two texts a tile shows. ShopLevel 3 and Limit 1 keep it a limited
            // item above the default shop level.
            return new ShopConfig { Id = 41, EquipType = 5, Name = 9041, HowToGetJueBan = 9042, MoneyType = 1, Money = 200, ShopLevel = 3, Limit = 1, StartTime = start, EndTime = end };
        }

        [Fact]
        public void ShopTilesShowTheirStatesAndClicksOpenTheTips()
        {
            ShopUIPanel shop = OpenShop();
            // The store's shop list comes back in this id order. The tests below take 11, 21 and
            // 31 as the in-use, for-sale and owned items, 41 and 51 as the locked ones and 101 as
            // the key-name avatar.
            Assert.Equal(new[] { 11, 21, 31, 41, 51, 101 }, shop.curShopList.Select(c => c.Id));
            ShopItem inUse = Tile(shop, 11), forSale = Tile(shop, 21), owned = Tile(shop, 31), avatar = Tile(shop, 101);
            Assert.True(inUse.UsedGO.activeSelf && !inUse.BuyGO.activeSelf);
            Assert.Equal(LanguageManager.GetLanguage("763"), inUse.State.text);
            Assert.True(inUse.xingjiGO.activeSelf);
            Assert.Equal("2", inUse.xingjiLabel.text);
            Assert.True(forSale.BuyGO.activeSelf && !forSale.State.enabled && !forSale.UsedGO.activeSelf);
            // The expected time text is made with QQMath.getShopTime(604800) rather than written
            // out, so the assertion follows that helper's format whatever it is.
            Assert.Equal(new[] { "50", "bbtang", QQMath.getShopTime(604800) }, new[] { forSale.Money.text, forSale.MoneyType.spriteName, forSale.TimeLable.text });
            Assert.Equal(LanguageManager.GetLanguage("764"), owned.State.text);
            Assert.Equal(LanguageManager.GetLanguage(9021), forSale.Name.text);

            // The key-name avatar: its stars, its name, and the compose progress of its formula.
            Assert.True(avatar.StarsGO.activeSelf && avatar.ComposeGO.activeSelf && !avatar.BuyGO.activeSelf);
            // All three stars use xing_1. An owned tile turns one of them into xing_2, as the
            // theory below counts.
            Assert.Equal(new[] { "xing_1", "xing_1", "xing_1" }, avatar.StarList.Select(s => s.spriteName));
            // The time label holds language entry 1948 formatted with entry 9100. The progress
            // reads 0 of the 5 fragments needed, and the state is entry 9104, the same as the
            // zero-fragment case of the theory below.
            Assert.Equal(new[] { LanguageManager.GetLanguage("1948", LanguageManager.GetLanguage(9100)), "0/5", LanguageManager.GetLanguage(9104) },
                new[] { avatar.TimeLable.text, avatar.ComposePercent.text, avatar.State.text });

            // Locked above the shop level: hidden items show the question mark, visible ones greyed.
            ShopItem hidden = Tile(shop, 51), greyed = Tile(shop, 41);
            // A hidden item does not show its own icon: it uses the mfwwenhao texture at width
            // 128.
            Assert.Equal("mfwwenhao", hidden.Icon.mainTexture.name);
            Assert.Equal(128, hidden.Icon.width);
            Assert.Equal("Unlit/Transparent Colored Gray", greyed.Icon.shader.name);
            // The lock text is entry 4966 formatted with 3, the shop level item 41 asks for. Item
            // 51's hidden tile later shows the same entry with 5.
            Assert.Equal(LanguageManager.GetLanguage(4966, 3), greyed.KeyName.text);
            Assert.False(greyed.BuyGO.activeSelf || greyed.TimeBack.activeSelf);

            // A click on a for-sale tile opens BuyTips with the item's name, and the price
            // followed by the currency sprite name.
            UICamera.Click(forSale.gameObject);
            Assert.True(shop.BuyTips.activeSelf);
            Assert.Equal(new[] { LanguageManager.GetLanguage(9021), "50 bbtang" }, new[] { Text("ShopUIPanel/ShopBuyTips/Name"), Text("ShopUIPanel/ShopBuyTips/Text") });
            Click("ShopUIPanel/ShopBuyTips/Close");
            Assert.False(shop.BuyTips.activeSelf);
            // A greyed tile still opens the tips, but they show its lock text in place of the
            // price, and they have no Buy button.
            UICamera.Click(greyed.gameObject);
            Assert.Equal(LanguageManager.GetLanguage(4966, 3), Text("ShopUIPanel/ShopBuyTips/Text"));
            Assert.False(Shown("ShopUIPanel/ShopBuyTips/Buy"));
            // Clicking the hidden tile puts its lock text, formatted with 5, among the labels
            // under the root.
            UICamera.Click(hidden.gameObject);
            Assert.Contains(LanguageManager.GetLanguage(4966, 5), Labels());
            // The star-level badge of the in-use tile opens a HowTipsItem titled with entry 4986.
            UICamera.Click(inUse.xingjiGO);
            Assert.Equal(LanguageManager.GetLanguage(4986), Text("HowTipsItem/Title"));
        }

        // Level 1 needs 5 fragments (1010); owned, the progress is towards level 2, which needs 10.
        [Theory]
        [InlineData(0, false, "0/5", "jljingdu_2", 9104)]
        [InlineData(5, false, "5/5", "jljingdu_5", 4748)]
        [InlineData(12, true, "12/10", "jljingdu_5", 4754)]
        public void KeyNameTileShowsComposeAndUpgradeProgress(int fragments, bool owned, string count, string bar, int state)
        {
            ShopUIPanel shop = OpenShop();
            // Writes the fragment count for widget 1010 straight into the panel's dictionary,
            // which SetInfo reads when it builds the tile. With 12 fragments and the item owned,
            // the tile shows 12/10, the full jljingdu_5 bar with its arrow, one lit star and state
            // 4754.
            shop.MyWidgetDic[1010] = new RetWidgetShop.WidNode { Id = 1010, Num = (uint)fragments };
            ShopItem tile = Tile(shop, 101);
            // The second argument is 1 for an owned item, which moves the progress target from
            // level 1 to level 2.
            tile.SetInfo(ShopConfig.getEquip(101), owned ? 1 : 0);
            Assert.Equal(count, tile.ComposePercent.text);
            Assert.Equal(bar, tile.ComposeSlider.transform.Find("Bar").GetComponent<UISprite>().spriteName);
            // The arrow shows exactly when the bar uses the full jljingdu_5 sprite.
            Assert.Equal(bar == "jljingdu_5", tile.ComposeSlider.transform.Find("Arrow").gameObject.activeSelf);
            Assert.Equal(owned ? 1 : 0, tile.StarList.Count(st => st.spriteName == "xing_2"));
            Assert.Equal(LanguageManager.GetLanguage(state), tile.State.text);
        }

        [Fact]
        public void KeyNameTileIsInUseOnlyUnderItsName()
        {
            ShopUIPanel shop = OpenShop();
            ShopItem tile = Tile(shop, 101);
            // Saved so the finally block can restore it. An empty name is restored as player1
            // instead.
            string name = LocalDataManager.PlayerName;
            // Records 101 as the key name in use for the icon id that CheckIcon gives the name
            // Dragon. The tile then counts as in use only while the player name matches that
            // record.
            LocalDataManager.SetUsedKeyNameID(CheckIcon.Instance.CheckIconWithName("Dragon"), 101);
            try
            {
                LocalDataManager.PlayerName = "Dragon";
                tile.SetInfo(ShopConfig.getEquip(101), 1);
                Assert.True(tile.UsedGO.activeSelf);
                Assert.Equal(LanguageManager.GetLanguage("763"), tile.State.text);
                // The record is unchanged, but the name no longer matches it, so the tile loses
                // its in-use mark.
                LocalDataManager.PlayerName = "Other";
                tile.SetInfo(ShopConfig.getEquip(101), 1);
                Assert.False(tile.UsedGO.activeSelf);
            }
            finally
            {
                // Clears the Dragon record to 0 and puts the player name back, so later tests see
                // neither.
                LocalDataManager.SetUsedKeyNameID(CheckIcon.Instance.CheckIconWithName("Dragon"), 0);
                LocalDataManager.PlayerName = string.IsNullOrEmpty(name) ? "player1" : name;
            }
        }

        [Fact]
        public void ShopTileLimitedSaleGiftModeAndCountdowns()
        {
            ShopUIPanel shop = OpenShop();
            ShopItem tile = Tile(shop, 21);
            // The sale windows below are set relative to the server time, not the local clock, so
            // the cases hold whatever the date is.
            DateTime now = UINetData.SeverTime;

            // Not started: no buying; on sale for a day: the countdown; open-ended: none.
            tile.SetInfo(Limited(now.AddDays(1), now.AddDays(2)), 0);
            // The sale has not started: the state shows entry 1962, and the tile has neither a buy
            // button nor a countdown.
            Assert.Equal(LanguageManager.GetLanguage(1962), tile.State.text);
            Assert.False(tile.BuyGO.activeSelf || tile.isshowLimitTime);
            UICamera.Click(tile.gameObject);
            Assert.False(Shown("ShopUIPanel/ShopBuyTips/Buy"));
            Click("ShopUIPanel/ShopBuyTips/Close");
            // The sale ends within a day: the limit countdown replaces the plain time label. One
            // frame later the countdown text has been written.
            tile.SetInfo(Limited(now.AddDays(-1), now.AddDays(1)), 0);
            Assert.True(tile.isshowLimitTime && !tile.TimeLable.enabled);
            EngineLoop.Frame();
            // Entry 1960 is formatted with an empty argument and trimmed, so only its fixed part
            // is compared with the start of the countdown.
            Assert.StartsWith(LanguageManager.GetLanguage("1960", "").Trim(), tile.LimitLable.text);
            // An end 30000 days away counts as open-ended: there is no countdown, and the limit
            // label is emptied.
            tile.SetInfo(Limited(now.AddDays(-1), now.AddDays(30000)), 0);
            Assert.False(tile.isshowLimitTime);
            Assert.Equal(string.Empty, tile.LimitLable.text);

            // No longer sold: the badge, and the lock says how it was got.
            tile.SetInfo(Limited(now.AddDays(-2), now.AddDays(-1)), 0);
            // After SetInfo with a window that has already ended, SetLock shows the JueBan badge
            // and puts HowToGetJueBan (9042) into KeyName.
            tile.SetLock();
            Assert.True(tile.transform.Find("JueBan").gameObject.activeSelf);
            Assert.Equal(LanguageManager.GetLanguage(9042), tile.KeyName.text);

            // Gift mode: the price always shows and a click opens nothing.
            ShopUIPanel.CurPresentPlayer = 5;
            try
            {
                // With a gift target set, the tile shows the gift price labels in place of Money
                // and State.
                tile.SetInfo(ShopConfig.getEquip(21), 0);
                Assert.True(tile.PresentLable.enabled && tile.BuyGO.activeSelf && !tile.Money.enabled && !tile.State.enabled);
                Assert.Equal(new[] { "50", "bbtang" }, new[] { tile.PMoneyLable.text, tile.PCoinSprite.spriteName });
                UICamera.Click(tile.gameObject);
                Assert.False(shop.BuyTips.activeSelf);
            }
            finally
            {
                // Reset in finally, so that later tests do not build tiles in gift mode.
                ShopUIPanel.CurPresentPlayer = 0;
            }

            // An owned item's use time runs out: the tile turns unowned and its open tips close.
            shop.MyWidgetDic[21] = new RetWidgetShop.WidNode { Id = 21, Num = 1, Cd = 1 };
            // The owned widget gets a Cd of 1. Once that runs out during the next frames, the tile
            // goes back to the buyable state and the open tips close.
            tile.SetInfo(ShopConfig.getEquip(21), 1);
            UICamera.Click(tile.gameObject);
            Assert.True(shop.BuyTips.activeSelf);
            EngineLoop.Frame();
            Assert.True(Until(() => tile.BuyGO.activeSelf));
            Assert.False(tile.State.enabled || shop.BuyTips.activeSelf);
        }

        [Fact]
        public void SigninClickMovesTheSelection()
        {
            SigninPopUIPanel.Show();
            SigninPopUIPanel panel = SigninPopUIPanel.instance;
            // curTime is the panel's idea of today. The list holds one cell per day of that month,
            // in day order from the 1st, which is why index Day - 1 is today's cell.
            DateTime today = SigninPopUIPanel.curTime;
            Assert.Equal(DateTime.DaysInMonth(today.Year, today.Month), panel.OnShowList.Count);
            SigninBoxItem cell = panel.OnShowList[today.Day - 1];
            Assert.True(cell.TodayGO.activeSelf && cell.isSelect && cell.CanCheck);
            Assert.Equal("xuanze_2", cell.BackSprite.spriteName);
            // Picks another day of the same month: the day before today, or the 2nd when today is
            // the 1st.
            int other = today.Day == 1 ? 2 : today.Day - 1;
            // Clicking a cell's back sprite moves the xuanze_2 highlight to it, turns the old cell
            // back to ltkd_1, and sets the static SelectDay.
            UICamera.Click(panel.OnShowList[other - 1].BackSprite.gameObject);
            Assert.Equal(new[] { "ltkd_1", "xuanze_2" }, new[] { cell.BackSprite.spriteName, panel.OnShowList[other - 1].BackSprite.spriteName });
            Assert.Equal(other, SigninPopUIPanel.SelectDay);
            // Looks up that day's normal reward in the check-in table by year, month index from 0
            // and day index from 0. The text line then shows the date as yyyy-MM-dd followed by
            // the reward's name.
            int reward = CheckinConfig.CheckinYearDic[today.Year][today.Month - 1].Days[other - 1].Normal.ID;
            Assert.Equal(new DateTime(today.Year, today.Month, other).ToString("yyyy-MM-dd") + " " + LanguageManager.GetLanguage(ShopConfig.getEquip(reward).Name),
                Text("SigninPopUIPanel/Text"));
            Click("SigninPopUIPanel/Close");
            // Close destroys the panel, which also clears its static instance.
            Assert.Null(SigninPopUIPanel.instance);
        }

        // Today is April 2nd, the first sign-in was on March 4th, and the 5th is signed (rewards cycle 1002, 1010, 11):
        // March 1st is more than 30 days back, March 3rd before the first sign-in.
        [Theory]
        [InlineData(3, 1, "grey")]
        [InlineData(3, 3, "grey")]
        [InlineData(3, 4, "bu money")]
        [InlineData(3, 5, "sign")]
        [InlineData(4, 2, "today money")]
        [InlineData(4, 3, "")]
        public void SigninCellShowsItsDay(int month, int day, string shows)
        {
            // Only the year comes from the clock. Today is fixed at April 2nd, the first sign-in
            // at March 4th and the signed days at {5}, all before the panel is built.
            int year = DateTime.Now.Year;
            SigninPopUIPanel.curTime = new DateTime(year, 4, 2);
            SigninPopUIPanel.Today = 2;
            SigninPopUIPanel.SelectMonth = month;
            SigninPopUIPanel.SelectDay = 1;
            SigninPopUIPanel.SelectTime = new DateTime(year, month, 1);
            SigninPopUIPanel.FirstCheckTime = new DateTime(year, 3, 4);
            SigninPopUIPanel.CurDays = new List<int> { 5 };
            // GetUIItem builds the panel under the root, and the panel reads the static fields
            // just set.
            SigninPopUIPanel panel = GameUtils.GetUIItem<SigninPopUIPanel>(UICenter.instance.Root);
            SigninBoxItem cell = panel.OnShowList[day - 1];
            // Collects the visible marks in a fixed order, so each case compares one string. March
            // 4th, for example, gives "bu money": it can be made up, it shows its coin, and its
            // back stays white.
            List<string> got = new List<string>();
            if (cell.TodayGO.activeSelf) got.Add("today");
            if (cell.SignGO.activeSelf) got.Add("sign");
            if (cell.BuTexture.gameObject.activeSelf && cell.BuLable.activeSelf) got.Add("bu");
            if (!cell.BackSprite.color.Equals(Color.white)) got.Add("grey");
            if (cell.Money.enabled) got.Add("money");
            Assert.Equal(shows, string.Join(" ", got));
            // A cell can be checked only when it can be made up or is today. Signed, grey and
            // future days cannot.
            Assert.Equal(shows.Contains("bu") || shows.Contains("today"), cell.CanCheck);
        }

        [Fact]
        public void ShopBuyTakesThePriceOrRefusesTooLittle()
        {
            // This is the live JSON object in the server store, so changing it affects the next
            // request, and reading it shows what the server did.
            LitJson.JsonData stored = server.Store["profiles"]["1"]["Shop"];
            // Shop level 3 makes item 41, greyed earlier at level 3, buyable in the second part of
            // this test.
            stored["Level"] = 3;
            ShopUIPanel shop = OpenShop();
            // 20 bbtang for the 50 bbtang skin: refused, nothing changes.
            UICamera.Click(Tile(shop, 21).gameObject);
            Click("ShopUIPanel/ShopBuyTips/Buy");
            // The refusal appears as a toast with ErrCode_131. The tile stays buyable, the tips
            // stay open, and the stored balance is untouched.
            Assert.True(Until(() => Labels().Contains(LanguageManager.GetLanguage("ErrCode_131"))));
            Assert.True(Tile(shop, 21).BuyGO.activeSelf && shop.BuyTips.activeSelf);
            Assert.Equal(20, (int)stored["EMoney"]);
            // With 70 in the store, the same open Buy goes through. The 50 is taken, and both the
            // client copy and the store then read 20.
            stored["EMoney"] = 70;
            Click("ShopUIPanel/ShopBuyTips/Buy");
            Assert.True(Until(() => !shop.BuyTips.activeSelf));
            Assert.Equal(LanguageManager.GetLanguage("764"), Tile(shop, 21).State.text);
            Assert.Equal(20u, UINetData.Instance.WidgetShop.EMoney);
            Assert.Equal(20, (int)stored["EMoney"]);

            // A double tap on Buy of a permanent item buys it once: the second is refused.
            UICamera.Click(Tile(shop, 41).gameObject);
            GameObject buy = Find("ShopUIPanel/ShopBuyTips/Buy");
            // Two clicks with no frame between them: the server accepts one purchase of the
            // permanent item and refuses the other with ErrCode_132.
            UICamera.Click(buy);
            UICamera.Click(buy);
            Assert.True(Until(() => Labels().Contains(LanguageManager.GetLanguage("ErrCode_132"))));
            // Money after exactly one purchase of item 41.
            Assert.Equal(300, (int)stored["Money"]);
        }

        [Fact]
        public void SigninSignsTodayAndAMadeUpDayOnceEach()
        {
            // Today is the 15th, so that past days of the month can be made up.
            DateTime now = DateTime.Now;
            // Noon on the 15th of the current month, converted to Unix seconds with the local
            // offset of that date.
            UINetData.SetSeverTime((uint)new DateTimeOffset(new DateTime(now.Year, now.Month, 15, 12, 0, 0)).ToUnixTimeSeconds());
            SigninPopUIPanel.Show();
            SigninPopUIPanel panel = SigninPopUIPanel.instance;
            // The first sign-in in the store is in 2023.
            Assert.True(Until(() => SigninPopUIPanel.FirstCheckTime.Year == 2023));

            // A double tap: one sign-in shows the reward, the second is refused.
            GameObject sign = Find("SigninPopUIPanel/SignButton");
            UICamera.Click(sign);
            UICamera.Click(sign);
            // Day 15 is index 14. The ErrCode_130 toast comes from the second tap.
            Assert.True(Until(() => panel.OnShowList[14].SignGO.activeSelf && Labels().Contains(LanguageManager.GetLanguage("ErrCode_130"))));
            int reward = CheckinConfig.CheckinYearDic[now.Year][now.Month - 1].Days[14].Normal.ID;
            Assert.Equal(LanguageManager.GetLanguage(ShopConfig.getEquip(reward).Name), Text("RewardLittlePop/Item"));
            // The sign button hides once today has been signed.
            Assert.False(sign.activeSelf);

            // The 10th made up.
            UICamera.Click(panel.OnShowList[9].BackSprite.gameObject);
            // With the 10th selected, the same button makes up that day instead of signing today.
            Click("SigninPopUIPanel/SignButton");
            Assert.True(Until(() => panel.OnShowList[9].SignGO.activeSelf));
            // Its reward, the Candy Beans, adds to the currency.
            Assert.Equal(501, (int)server.Store["profiles"]["1"]["Shop"]["Money"]);

            // A second start shows both from the server.
            Click("SigninPopUIPanel/Close");
            // Empties the client's list of signed days, so after reopening the marks can only come
            // from the server's data.
            SigninPopUIPanel.CurDays = new List<int>();
            SigninPopUIPanel.Show();
            Assert.True(Until(() => SigninPopUIPanel.instance.OnShowList[9].SignGO.activeSelf && SigninPopUIPanel.instance.OnShowList[14].SignGO.activeSelf));
        }

        [Fact]
        public void SurveyQuestionsTakeSingleAndMultipleAnswers()
        {
            WenJuan2PopPanel.Show();
            WenJuan2PopPanel panel = WenJuan2PopPanel.instance;
            Assert.Equal(2, panel.Items.Count);
            // Options are the active children whose names start with XuanXiang, taken in child
            // order.
            Func<int, GameObject[]> options = q => panel.Items[q].transform.Cast<Transform>().Where(t => t.gameObject.activeSelf && t.name.StartsWith("XuanXiang"))
                .Select(t => t.gameObject).ToArray();
            WenJuanItem single = panel.Items[0], multi = panel.Items[1];
            Assert.Equal("1.How often do you play?", single.titleLabel.text);
            Assert.Equal(new[] { "Every day", "A few times a week", "Rarely" }, options(0).Select(o => o.transform.Find("titleLabel").GetComponent<UILabel>().text));
            // Options are spaced 50 units apart under their question, and the next question sits
            // 200 units below the previous one.
            Assert.Equal(new[] { -50f, -100f, -150f }, options(0).Select(o => o.transform.localPosition.y));
            Assert.Equal(single.transform.localPosition.y - 200, multi.transform.localPosition.y);
            Assert.False(Shown("WenJuan2PopPanel/Submit"));

            // Single choice keeps one mark; multiple choice toggles.
            UICamera.Click(options(0)[0]);
            // The third option is clicked twice. In a single-choice question the second click
            // keeps it chosen, and the first option's mark is gone, so the answer is 3, counted
            // from 1.
            UICamera.Click(options(0)[2]);
            UICamera.Click(options(0)[2]);
            Assert.Equal("3", single.GetAnswerIndex());
            Assert.False(Shown("WenJuan2PopPanel/Submit"));
            Assert.Equal(string.Empty, multi.GetAnswerIndex());
            UICamera.Click(options(1)[0]);
            UICamera.Click(options(1)[2]);
            // Multiple answers are joined with *, counting from 1. Clicking option 1 again removes
            // it.
            Assert.Equal("1*3", multi.GetAnswerIndex());
            // Submit shows only once every question has an answer.
            Assert.True(Shown("WenJuan2PopPanel/Submit"));
            UICamera.Click(options(1)[0]);
            Assert.Equal("3", multi.GetAnswerIndex());
            Click("WenJuan2PopPanel/Submit");
            Assert.Null(WenJuan2PopPanel.instance);
            Assert.True(Until(() => server.Store["wenjuan"].Keys.Contains("1")));
            // The store keeps the answers under player 1, keyed by question number.
            Assert.Equal("{\"1\":\"3\",\"2\":\"3\"}", server.Store["wenjuan"]["1"].ToJson());
        }
    }
}

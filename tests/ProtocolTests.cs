using System.IO;
using ProtoBuf;
using usercmd;
using Xunit;

namespace Tests
{
    public class ProtocolTests
    {
        static byte[] Write<T>(T msg) { MemoryStream ms = new MemoryStream(); Serializer.Serialize(ms, msg); return ms.ToArray(); }
        static T Read<T>(byte[] bytes) { return Serializer.Deserialize<T>(new MemoryStream(bytes)); }

        [Fact]
        public void RequiredFieldsAreWrittenAtDefaultOptionalOnesAreNot()
        {
            // WatchedPlayer: UID (1) required, Sex (2) and Account (3) optional.
            Assert.Equal(new byte[] { 0x08, 0x00 }, Write(new WatchedPlayer()));
            Assert.Equal(new byte[] { 0x08, 0x05, 0x10, 0x02, 0x1A, 0x01, 0x61 }, Write(new WatchedPlayer { UID = 5, Sex = 2, Account = "a" }));
            // RetLoginMsg: fields 1..6 required, Reward (7) absent when null.
            Assert.Equal(new byte[] { 0x08, 0x00, 0x12, 0x00, 0x18, 0x00, 0x22, 0x00, 0x2A, 0x00, 0x30, 0x00 }, Write(new RetLoginMsg()));
        }

        [Fact]
        public void LoginReplyReadsBackEqual()
        {
            RetLoginMsg msg = new RetLoginMsg { Id = 1234567890123UL, Account = "player", IsNewbie = true, Address = "127.0.0.1:7000", Key = "k", TimeNow = 1500000000,
                Reward = new RetCheckSeason { OldSeason = 3, OldLevel = 4, OldScores = 5, NewLevel = 6, NewScores = 7, Medal = 8 } };
            RetLoginMsg back = Read<RetLoginMsg>(Write(msg));
            Assert.Equal(new object[] { msg.Id, msg.Account, true, msg.Address, msg.Key, msg.TimeNow },
                new object[] { back.Id, back.Account, back.IsNewbie, back.Address, back.Key, back.TimeNow });
            Assert.Equal(new uint[] { 3, 4, 5, 6, 7, 0, 8, 0 }, new[] { back.Reward.OldSeason, back.Reward.OldLevel, back.Reward.OldScores,
                back.Reward.NewLevel, back.Reward.NewScores, back.Reward.EMoney, back.Reward.Medal, back.Reward.IconBox });
            Assert.Null(Read<RetLoginMsg>(Write(new RetLoginMsg())).Reward);
        }

        [Fact]
        public void ListsReadBackInOrder()
        {
            RetPhotoList photos = new RetPhotoList();
            photos.Data.Add(new RetPhotoList.PhotoInfo { Id = "p1", UploadUrl = "u1", Thumb198 = "t1", State = 1, LaudNum = 9, ShowNum = 30, IsPraise = true });
            photos.Data.Add(new RetPhotoList.PhotoInfo { Id = "p2", State = 2, IsShow = true });
            RetPhotoList back = Read<RetPhotoList>(Write(photos));
            Assert.Equal(2, back.Data.Count);
            RetPhotoList.PhotoInfo a = back.Data[0], b = back.Data[1];
            Assert.Equal(new object[] { "p1", "u1", "t1", 1u, 9u, 30u, true, false }, new object[] { a.Id, a.UploadUrl, a.Thumb198, a.State, a.LaudNum, a.ShowNum, a.IsPraise, a.IsShow });
            Assert.Equal(new object[] { "p2", "", 2u, false, true }, new object[] { b.Id, b.UploadUrl, b.State, b.IsPraise, b.IsShow });
        }
    }
}

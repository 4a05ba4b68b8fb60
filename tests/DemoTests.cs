/*
 * Checks each pattern's demo by capturing what it writes to the console, either by calling the
 * classes directly or by starting the program's entry point with a pattern name. Capture swaps
 * Console.Out for a StringWriter and splits the text on Environment.NewLine. Because each printed
 * line ends in a newline, the array has one more entry than there are lines, or a single empty
 * string when nothing was printed. Console.Out is shared by the whole process, hence no parallel
 * runs.
 */
using Com.Design.Gof.ChainOfResponsibility;
using Com.Design.Gof.Mediator;
using Com.Design.Gof.Observer;
using Com.Design.Gof.State;
using Com.Design.Gof.Strategy;
using Com.Design.Gof.Visitor;
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

//控制台是共用的，测试不能并行
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Com.Design.Gof.Tests
{
    public class DemoTests
    {
        //捕获控制台输出，按行返回
        private static string[] Capture(Action action)
        {
            var output = new StringWriter();
            // Console.Out is left pointing at this writer afterwards; the next Capture replaces
            // it.
            Console.SetOut(output);
            action();
            return output.ToString().Split(Environment.NewLine);
        }

        //像用户一样以参数启动 Main
        private static string[] Run(string name)
        {
            // Invokes the entry point of the assembly that defines TV, with a one-element args
            // array holding the pattern name.
            return Capture(() => typeof(TV).Assembly.EntryPoint.Invoke(null, new object[] { new[] { name } }));
        }

        [Fact]
        public void TVPlaysTheCurrentChannel()
        {
            var tv = new TV();
            var lines = Capture(() =>
            {
                // The second item starts earlier but is listed second, and the expected output
                // keeps list order.
                tv.Current = new HuNan() { TVSchedule = new TVSchedule() { ChannelName = "湖南卫视", Schedule = new List<Item>() { new Item() { Name = "我们约会吧", Start = DateTime.Parse("2012-08-04 07:30"), End = DateTime.Parse("2012-08-04 08:30") }, new Item() { Name = "湖南新闻联播", Start = DateTime.Parse("2012-08-04 07:00"), End = DateTime.Parse("2012-08-04 07:30") } } } };
                tv.Play();
                tv.Current = new CCTV5() { TVSchedule = new TVSchedule() { ChannelName = "CCTV5", Schedule = new List<Item>() { new Item() { Name = "奥运赛事集锦", Start = DateTime.Parse("2012-08-04 11:00"), End = DateTime.Parse("2012-08-04 12:25") } } } };
                tv.Play();
            });
            // Five printed lines, plus the empty entry after the last newline.
            Assert.Equal(new[] { "湖南卫视", "我们约会吧\t07:30-08:30", "湖南新闻联播\t07:00-07:30", "CCTV5", "奥运赛事集锦\t11:00-12:25", "" }, lines);
        }

        [Fact]
        public void TeachersReadTheScoreInTheOrderAdded()
        {
            var lines = Run("Observer");
            // Four teacher lines plus the trailing empty entry; the first three show the
            // subscription order Chinese, English, Mathematics.
            Assert.Equal(5, lines.Length);
            Assert.Contains("牛顿", lines[0]);
            Assert.Contains("语文成绩是60", lines[0]);
            Assert.Contains("英语成绩是90", lines[1]);
            Assert.Contains("数学成绩是100", lines[2]);
            Assert.Contains("班主任", lines[3]);
            Assert.Contains("总分250", lines[3]);
        }

        [Fact]
        public void NotifyWithoutTeachersPrintsNothing()
        {
            var score = new Score() { Chinese = 60, student = new Student() { Name = "牛顿" } };
            // A single empty string means nothing at all was written.
            Assert.Equal(new[] { "" }, Capture(score.Notify));
        }

        [Fact]
        public void FiveJudgesFindTheRealMonkeyKing()
        {
            var lines = Run("ChainOfResponsibility");
            Assert.Equal(8, lines.Length);
            Assert.StartsWith("观音菩萨", lines[0]);
            Assert.StartsWith("李天王", lines[1]);
            Assert.StartsWith("唐僧", lines[2]);
            Assert.StartsWith("谛听", lines[3]);
            Assert.StartsWith("如来佛祖", lines[4]);
            Assert.Equal("Then,真正的美猴王是：SunWuKong孙悟空", lines[6]);
        }

        [Fact]
        public void RuLaiFindsTheRealMonkeyKingWhenTheRolesAreSwapped()
        {
            // The judges are linked by hand because JudgementTheKingOfMonkey does not link them
            // itself.
            var man = new JudgementTheKingOfMonkey() { GuangYinBodhisattva = new GuangYinBodhisattva(), LiTianWang = new LiTianWang(), TangSeng = new TangSeng(), YanLuoDianDiTing = new YanLuoDianDiTing(), RuLai = new RuLai() };
            man.GuangYinBodhisattva.NextHandler = man.LiTianWang;
            man.LiTianWang.NextHandler = man.TangSeng;
            man.TangSeng.NextHandler = man.YanLuoDianDiTing;
            man.YanLuoDianDiTing.NextHandler = man.RuLai;
            // Starts at the wrong answer, so the assertion passes only if Judge's return value was
            // stored.
            var result = TheRealMonkeyKing.SixEarMacaque;
            var lines = Capture(() => result = man.Judge("SixEarMacaque", "SunWuKong"));
            Assert.Equal(TheRealMonkeyKing.SunWuKong, result);
            Assert.StartsWith("观音菩萨：SixEarMacaque和SunWuKong", lines[0]);
        }

        [Fact]
        public void SecurityIsSwappedOnOneObject()
        {
            var ml = new MilitaryIntelligence6() { Security = new MD5(), ClassifiedInfomation = "abc" };
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ml.Encrypt());

            ml.Security = new RSA();
            // Both calls go through the same RSA instance, so its one key pair serves both.
            Assert.Equal("abc", ml.Decrypt(ml.Encrypt()));

            ml.Security = new DES() { SymmetricKey = "AfricaArea" };
            var secret = ml.Encrypt();
            Assert.Equal("abc", ml.Decrypt(secret));

            ml.Security = new DES() { SymmetricKey = "EuropeArea" };
            // A different first eight characters, "EuropeAr", gives a different key, and
            // decrypting the earlier ciphertext is expected to fail with a CryptographicException.
            Assert.ThrowsAny<System.Security.Cryptography.CryptographicException>(() => ml.Decrypt(secret));
        }

        [Fact]
        public void EachTouristPlaysEveryAttractionInOrder()
        {
            var lines = Run("Visitor");
            Assert.Equal(10, lines.Length);
            Assert.StartsWith("游客1", lines[0]);
            Assert.StartsWith("游客1", lines[1]);
            Assert.StartsWith("----", lines[2]);
            Assert.StartsWith("游客2", lines[3]);
            Assert.StartsWith("游客3", lines[7]);
            // Substring(3) drops the three-character tourist label, so each pair compares only
            // what two tourists say about the same attraction.
            Assert.NotEqual(lines[0].Substring(3), lines[3].Substring(3));
            Assert.NotEqual(lines[3].Substring(3), lines[6].Substring(3));
            Assert.NotEqual(lines[4].Substring(3), lines[7].Substring(3));
        }

        [Fact]
        public void YuanFenDeliversToTheNamedMembersOnly()
        {
            var lines = Run("Mediator");
            Assert.StartsWith("刘诗诗 收到消息：程序员1  对刘诗诗说", lines[0]);
            Assert.StartsWith("蒋琴琴 收到消息：程序员1  对蒋琴琴说", lines[1]);
            Assert.Equal("", lines[2]);
            Assert.StartsWith("程序员1 收到消息：语嫣  对程序员1说", lines[7]);
            Assert.StartsWith("程序员3 收到消息：语嫣  对程序员3说", lines[9]);
        }

        [Fact]
        public void AMessageToNobodyIsNotDelivered()
        {
            var yuanfen = new YuanFen() { Boys = new List<Boys>(), Girls = new List<Girls>() };
            var boy = new Boys() { Name = "程序员1", YuanFen = yuanfen };
            yuanfen.Boys.Add(boy);
            yuanfen.Girls.Add(new Girls() { Name = "刘诗诗", YuanFen = yuanfen });
            // The first key names a boy and the second names no one. A boy's message is looked up
            // only among the girls, so neither text is delivered and nothing is printed.
            var lines = Capture(() => boy.SendMessage(new Dictionary<string, string>() { { "程序员1", "自己" }, { "白富美", "你好" } }));
            Assert.Equal(new[] { "" }, lines);
        }
    }
}

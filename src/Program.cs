/*
 * Picks a demo from the first command-line argument and runs it. The Observer,
 * ChainOfResponsibility, Strategy, Visitor and Mediator routines each build their objects, connect
 * them and print to the console. Any other argument, or none, runs the TV demo instead: three
 * channel objects are assigned to tv.Current in turn, Play is called after each assignment, and
 * the program then waits for a key. Each routine builds all of its objects itself, so running one
 * never depends on another having run first.
 */
using Com.Design.Gof.ChainOfResponsibility;
using Com.Design.Gof.Mediator;
using Com.Design.Gof.Observer;
using Com.Design.Gof.State;
using Com.Design.Gof.Strategy;
using Com.Design.Gof.Visitor;
using System;
using System.Collections.Generic;

namespace Com.Design.Gof.Test
{
    /// <summary>
    /// Holds only static demo routines, and Main chooses which one runs, so no instance state is
    /// shared between them.
    /// </summary>
    class Program
    {
        /// <summary>
        /// 观察者模式的测试
        /// </summary>
        static void Observer()
        {
            //学生 考试打分
            Score score = new Score() { Chinese = 60, Mathematics = 100, English = 90, student = new Student() { Name = "牛顿" } };

            // Four separate handlers are created; each one is added to the event once below.
            var tChinese = new TeacherChinese();
            var tEnglish = new TeacherEnglish();
            var tMathematics = new TeacherMathematics();
            var tTeacherHead = new TeacherTeacherHead();

            //叫老师读考试结果
            score.NotifyEvent += tChinese.Receive;
            // Each += appends to the event's invocation list, so adding the same handler twice
            // would make it run twice.
            score.NotifyEvent += tEnglish.Receive;
            score.NotifyEvent += tMathematics.Receive;
            score.NotifyEvent += tTeacherHead.Receive;


            // Notify comes after all four subscriptions, so every teacher is already on the list
            // when it runs.
            score.Notify();

        }

        /// <summary>
        /// 责任链模式的测试
        /// </summary>
        static void ChainOfResponsibility()
        {
            //变爬出来开始做判官

            var man = new JudgementTheKingOfMonkey()
            {
                GuangYinBodhisattva = new GuangYinBodhisattva(),
                LiTianWang = new LiTianWang(),
                TangSeng = new TangSeng(),
                YanLuoDianDiTing = new YanLuoDianDiTing(),
                RuLai = new RuLai()
            };

            //设置判官的派出人员
            man.GuangYinBodhisattva.NextHandler = man.LiTianWang;
            // These links go GuangYinBodhisattva, LiTianWang, TangSeng, YanLuoDianDiTing, RuLai;
            // RuLai is given no NextHandler here, so it is the last link set up.
            man.LiTianWang.NextHandler = man.TangSeng;
            man.TangSeng.NextHandler = man.YanLuoDianDiTing;
            man.YanLuoDianDiTing.NextHandler = man.RuLai;

            // Both strings go to Judge, which returns a TheRealMonkeyKing value.
            string claim = "SunWuKong"; //真正的美猴王
            string mk = "SixEarMacaque"; //六耳猕猴
            //开始比武 判官判断那个才是真正的猴子呢？
            TheRealMonkeyKing rMk = man.Judge(claim, mk);

            Console.WriteLine();
            // String concatenation calls rMk's ToString; a null rMk would add an empty string
            // instead of throwing.
            Console.WriteLine("Then,真正的美猴王是：" + rMk + "孙悟空");
        }
        /// <summary>
        /// 策略模式的测试
        /// </summary>
        public static void Strategy()
        {

            // Security is the swappable algorithm that Encrypt and Decrypt use;
            // ClassifiedInfomation is the stored text.
            var ml = new MilitaryIntelligence6()
            {
                Security = new MD5() { },
                ClassifiedInfomation = "+30/SxY2HZ0UtqUVNGMsad0zfajsHQmja1NVC+639zC6y0dE/8XDZJefMl0NwBJ+sUA8LC8k/IPEeTtFqW6OWaaZH9A+TNWzrJ6MSV2qiM3px6wFAyDkJsMKex0mJNe5"
            };

            // Encrypt takes no argument, so its input comes from the object's own state and the
            // Security that is current at the call.
            var MD5Ret = ml.Encrypt(); //首先采用MD5加密

            Console.WriteLine("用MD5破解敌*人机密文件：" + MD5Ret);
            Console.WriteLine("MD5加密后，还是一团乱麻，机密文件无法破解");

            Console.WriteLine();

            // Replacing Security between calls changes the algorithm without rebuilding ml.
            ml.Security = new RSA(); //采用RSA加密
            var rsaRet = ml.Encrypt();
            Console.WriteLine(rsaRet);

            var desPwd = "AfricaArea";
            // The DES instance gets its SymmetricKey in the initializer, before Decrypt is called
            // at the line that prints the result.
            ml.Security = new DES() { SymmetricKey = desPwd };//获取到007获取到加密密码了, 使用了SymmetricSecurity加密方式获取到了密码

            Console.WriteLine();

            // Unlike Encrypt, Decrypt receives its input explicitly, here the stored
            // ClassifiedInfomation string.
            Console.WriteLine("007获取到了DES解密密码，打开了 军-事-机-密文件，内容如下：" + ml.Decrypt(ml.ClassifiedInfomation));

        }

        /// <summary>
        /// 
        /// 访问者模式
        /// </summary>
        public static void Visitor()
        {

            // Typing the list as ITourist lets the loop call Play on all three concrete tourist
            // classes through the interface.
            List<ITourist> list = new List<ITourist>() 
            {
                new TouristOne(),
                new TouristTwo(),
                new TouristThree()
            };


            //创建长龙游乐世界
            ChangLongHappyWorld world = new ChangLongHappyWorld();

            //让每个游客游玩这个世界
            foreach (var item in list)
            {
                // The same world instance goes to each tourist in list order, and a separator line
                // is printed after each one.
                item.Play(world);
                Console.WriteLine("------------------------------------------------");
            }


        }

        /// <summary>
        /// 
        /// 中介者模式
        /// </summary>
        public static void Mediator()
        {
            //创建缘分中介
            var yuanfen = new YuanFen() { Boys = new List<Boys>(), Girls = new List<Girls>() };

            #region 初始化 创建成员

            //创建程序员社群
            var boyOne = new Boys() { Name = "程序员1", YuanFen = yuanfen };
            // Every member gets a reference to the same yuanfen, which lets members reach one
            // another through it.
            var boyTwo = new Boys() { Name = "程序员2", YuanFen = yuanfen };
            var boyThree = new Boys() { Name = "程序员3", YuanFen = yuanfen };

            //加入相亲名单
            yuanfen.Boys.Add(boyOne);
            // Adding to yuanfen.Boys works only because that list was created in the YuanFen
            // initializer; without it this line would throw NullReferenceException.
            yuanfen.Boys.Add(boyTwo);
            yuanfen.Boys.Add(boyThree);


            //创建女生社群
            var girlOne = new Girls() { Name = "刘诗诗", YuanFen = yuanfen };
            var girlTwo = new Girls() { Name = "白富美", YuanFen = yuanfen };
            var girlThree = new Girls() { Name = "蒋琴琴", YuanFen = yuanfen };
            var girlFour = new Girls() { Name = "舒淇", YuanFen = yuanfen };
            var girlFive = new Girls() { Name = "朱莉", YuanFen = yuanfen };
            var girlSix = new Girls() { Name = "语嫣", YuanFen = yuanfen };

            //加入相亲名单
            yuanfen.Girls.Add(girlOne);
            // Six girls are registered, in the same way the boys were.
            yuanfen.Girls.Add(girlTwo);
            yuanfen.Girls.Add(girlThree);
            yuanfen.Girls.Add(girlFour);
            yuanfen.Girls.Add(girlFive);
            yuanfen.Girls.Add(girlSix);
            #endregion

            #region 1、常规消息投递

            //A男给A女发消息
            var Message = new Dictionary<string, string>();
            // The dictionary is keyed by recipient Name, and Add throws ArgumentException on a
            // duplicate key, so each send carries at most one message per recipient.
            Message.Add(girlOne.Name, boyOne.Name + "  对刘诗诗说： 诗诗诗诗  我爱你，就像老鼠爱大米");
            Message.Add(girlThree.Name, boyOne.Name + "  对蒋琴琴说： 我希望每天睡前最后看到的人是你...... ");

            // The whole dictionary is passed at once; recipients are named only by their Name
            // strings.
            boyOne.SendMessage(Message);

            // Clearing lets the dictionary be reused. Without it, the messages already sent would
            // go out again with the next send, and a key reused later would make Add throw. For
            // example, boyOne.Name, added before the girlSix send, is added again after the clear
            // that follows that send.
            Message.Clear();
            Console.WriteLine();

            //B男给B女发消息
            Message.Add(girlSix.Name, boyTwo.Name + "  对语嫣说：  地球仍然转动，世界依旧善变，而我永远爱你");
            Message.Add(girlFive.Name, boyTwo.Name + "  对朱莉说：  每天都 ...很想妳... ");
            Message.Add(girlFour.Name, boyTwo.Name + "  对舒淇说：  曾经迷惘的心中，是你牵引我走出寂寞 ");

            // boyTwo sends three messages, keyed by girlSix, girlFive and girlFour.
            boyTwo.SendMessage(Message);
            Message.Clear();
            Console.WriteLine();

            //女生给男生回复消息
            Message.Add(boyOne.Name, girlSix.Name + "  对程序员1说：  想想和我一起看日升日落的喜悦吧！...嘻嘻");
            Message.Add(boyTwo.Name, girlSix.Name + "  对程序员2说：  我的世界只有你懂.... ");
            Message.Add(boyThree.Name, girlSix.Name + "  对程序员3说：  因为知道不能没有你，所以会更珍惜 ");

            // The message direction is reversed here: the keys are boys' names and the sender is a
            // girl.
            girlSix.SendMessage(Message);
            Message.Clear();
            Console.WriteLine();
            #endregion

            #region 2.消息代理

            //A女给A男回复
            Message.Add(boyOne.Name, girlThree.Name + "  对程序员1说：  爱你一生伴你一世，你的心跳只有我听得到");
            // girlThree sends a single message to boyOne; the dictionary is not cleared afterward
            // because the method ends here.
            girlThree.SendMessage(Message);

            #endregion

        }

        /// <summary>
        /// Runs at most one routine chosen by args[0]; with no arguments the empty string matches
        /// no case.
        /// </summary>
        static void Main(string[] args)
        {
            //按第一个参数运行其他模式的测试，没有参数就播放电视
            switch (args.Length > 0 ? args[0] : "")
            {
                // The match is exact and case-sensitive, so "observer" falls through to the TV
                // demo. Each case returns at once, skipping the TV code and the final ReadKey.
                case "Observer": Observer(); return;
                case "ChainOfResponsibility": ChainOfResponsibility(); return;
                case "Strategy": Strategy(); return;
                case "Visitor": Visitor(); return;
                case "Mediator": Mediator(); return;
            }

            //创建一个电视机
            var tv = new TV();

            #region 湖南 8-4 卫视频道
            {
                //创建湖南卫视的频道
                HuNan hn40802 = new HuNan()
                {
                    TVSchedule = new TVSchedule()
                    {
                        ChannelName = "湖南卫视",
                        Schedule = new List<Item>()
                        {
                            new Item(){Name="我们约会吧(重播)",Start=DateTime.Parse("2012-08-04 00:00"),End=DateTime.Parse("2012-08-04 02:00")},
                            new Item(){Name="向上吧！少年\t",Start=DateTime.Parse("2012-08-04 02:00"),End=DateTime.Parse("2012-08-04 03:00")},
                            new Item(){Name="湖南新闻联播",Start=DateTime.Parse("2012-08-04 07:00"),End=DateTime.Parse("2012-08-04 07:30")},
                            new Item(){Name="我们约会吧",Start=DateTime.Parse("2012-08-04 07:30"),End=DateTime.Parse("2012-08-04 08:30")},
                            new Item(){Name="电视剧：还珠格格Ⅲ(37)",Start=DateTime.Parse("2012-08-04 08:30"),End=DateTime.Parse("2012-08-04 09:20")},
                            new Item(){Name="电视剧：还珠格格Ⅲ(38)",Start=DateTime.Parse("2012-08-04 09:27"),End=DateTime.Parse("2012-08-04 10:25")}
                        }
                    }
                };



                //当前电视是湖南卫视
                tv.Current = hn40802;

                //播放
                tv.Play();

            }
            #endregion

            #region CCTV5 8-4 体育频道
            {
                //创建CCTV5频道
                CCTV5 cctv5408002 = new CCTV5()
                {
                    TVSchedule = new TVSchedule()
                    {
                        ChannelName = "CCTV5",
                        Schedule = new List<Item>()
                        {
                            new Item(){Name="录像：女子射箭团体决赛",Start=DateTime.Parse("2012-08-04 01:45"),End=DateTime.Parse("2012-08-04 02:50")},
                            new Item(){Name="直播：男篮预赛(阿根廷-立陶宛)",Start=DateTime.Parse("2012-08-04 05:15"),End=DateTime.Parse("2012-08-04 07:00")},
                            new Item(){Name="早安奥林匹克",Start=DateTime.Parse("2012-08-04 07:00"),End=DateTime.Parse("2012-08-04 07:30")},
                            new Item(){Name="奥运风云会",Start=DateTime.Parse("2012-08-04 08:30"),End=DateTime.Parse("2012-08-04 09:00")},
                            new Item(){Name="录像：男子举重56公斤级决赛",Start=DateTime.Parse("2012-08-04 09:00"),End=DateTime.Parse("2012-08-04 11:00")},
                            new Item(){Name="奥运赛事集锦",Start=DateTime.Parse("2012-08-04 11:00"),End=DateTime.Parse("2012-08-04 12:25")}
                        }
                    }
                };

                //当前电视是CCTV5
                tv.Current = cctv5408002;
                //播放
                tv.Play();

            }
            #endregion

            #region CCTV10 8-4 科技频道
            {
                //创建CCTV10频道
                CCTV10 cctv10408002 = new CCTV10()
                {
                    TVSchedule = new TVSchedule()
                    {
                        ChannelName = "CCTV10",
                        Schedule = new List<Item>()
                        {
                            new Item(){Name="百家讲坛",Start=DateTime.Parse("2012-08-04 12:40"),End=DateTime.Parse("2012-08-04 14:10")},
                            new Item(){Name="动物探秘I1",Start=DateTime.Parse("2012-08-04 14:25"),End=DateTime.Parse("2012-08-04 15:00")},
                            new Item(){Name="欣赏",Start=DateTime.Parse("2012-08-04 15:07"),End=DateTime.Parse("2012-08-04 16:00")},
                            new Item(){Name="奥秘Ⅱ38",Start=DateTime.Parse("2012-08-04 15:12"),End=DateTime.Parse("2012-08-04 16:50")},
                            new Item(){Name="探索·发现",Start=DateTime.Parse("2012-08-04 16:00"),End=DateTime.Parse("2012-08-04 16:40")},
                            new Item(){Name="自然传奇",Start=DateTime.Parse("2012-08-04 16:45"),End=DateTime.Parse("2012-08-04 17:25")},
                            new Item(){Name="茶叶之路22",Start=DateTime.Parse("2012-08-04 20:30"),End=DateTime.Parse("2012-08-04 20:40")},
                            new Item(){Name="探索·发现",Start=DateTime.Parse("2012-08-04 20:40"),End=DateTime.Parse("2012-08-04 21:20")}
                        }
                    }
                };

                //当前电视是CCTV10
                tv.Current = cctv10408002;
                //播放
                tv.Play();
            }
            #endregion

            // Reached only on the TV path, so the console waits for a key press only after the
            // three channels have played.
            Console.ReadKey();

        }


    }
}

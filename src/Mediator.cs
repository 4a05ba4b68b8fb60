/*
 * Routes messages between two groups through one shared YuanFen object, so members never hold
 * references to each other. SendMessage hands a dictionary to Relay, and the sender's type picks
 * the overload, which delivers to the opposite list. Each member's YuanFen and both lists must be
 * set before anything is sent.
 */
using System;
using System.Collections.Generic;

namespace Com.Design.Gof.Mediator
{
    /// <summary>
    /// 缘分（中介者）
    /// </summary>
    public class YuanFen
    {
        public List<Boys> Boys { get; set; }
        public List<Girls> Girls { get; set; }

        //男生的消息转给女生
        public void Relay(Boys boy, Dictionary<string, string> message)
        {
            Deliver(Girls, message);
        }

        //女生的消息转给男生
        public void Relay(Girls girl, Dictionary<string, string> message)
        {
            Deliver(Boys, message);
        }

        //键是收信人的名字，值是给收信人的话；没有这个人就不投递
        private static void Deliver<T>(List<T> members, Dictionary<string, string> message) where T : Member
        {
            foreach (var item in message)
            {
                // Find returns the first member with a matching Name, or null. Unknown names are
                // therefore skipped, only the first of several duplicate names receives the text,
                // and names from the sender's own group are never found.
                members.Find(m => m.Name == item.Key)?.Receive(item.Value);
            }
        }
    }

    /// <summary>
    /// 相亲成员（同事）
    /// </summary>
    public abstract class Member
    {
        public string Name { get; set; }
        public YuanFen YuanFen { get; set; }

        public void Receive(string text)
        {
            Console.WriteLine(Name + " 收到消息：" + text);
        }
    }

    public class Boys : Member
    {
        public void SendMessage(Dictionary<string, string> message)
        {
            YuanFen.Relay(this, message);
        }
    }

    public class Girls : Member
    {
        public void SendMessage(Dictionary<string, string> message)
        {
            YuanFen.Relay(this, message);
        }
    }
}

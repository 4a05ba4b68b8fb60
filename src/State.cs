/*
 * Lets a TV print the schedule of whichever Channel object is in Current, so switching channels
 * just means assigning a different object. The three channel subclasses add no behaviour: what
 * they print comes from the TVSchedule each instance is given. Current, its TVSchedule and that
 * schedule's list must all be set before Play is called.
 */
using System;
using System.Collections.Generic;

namespace Com.Design.Gof.State
{
    /// <summary>
    /// 节目
    /// </summary>
    public class Item
    {
        public string Name { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
    }

    /// <summary>
    /// 频道节目单
    /// </summary>
    public class TVSchedule
    {
        public string ChannelName { get; set; }
        public List<Item> Schedule { get; set; }
    }

    /// <summary>
    /// 频道（状态）
    /// </summary>
    public abstract class Channel
    {
        public TVSchedule TVSchedule { get; set; }

        //按节目单顺序播放
        public void Play()
        {
            Console.WriteLine(TVSchedule.ChannelName);
            foreach (var item in TVSchedule.Schedule)
            {
                // Items print in list order, not sorted by Start. Each line is the name, a tab and
                // 24-hour start-end times such as 07:30-08:30; the date part is dropped.
                Console.WriteLine(item.Name + "\t" + item.Start.ToString("HH:mm") + "-" + item.End.ToString("HH:mm"));
            }
        }
    }

    public class HuNan : Channel
    {
    }

    public class CCTV5 : Channel
    {
    }

    public class CCTV10 : Channel
    {
    }

    /// <summary>
    /// 电视机（环境）
    /// </summary>
    public class TV
    {
        public Channel Current { get; set; }

        //播放当前频道
        public void Play()
        {
            Current.Play();
        }
    }
}

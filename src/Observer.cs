/*
 * Pushes a filled Score to each teacher whose Receive method has been added to NotifyEvent. Notify
 * raises the event with the Score itself, and handlers run in the order they were added; each
 * handler prints one line from the fields it reads. Every handler reads score.student.Name, so
 * student must be set before Notify whenever any handler is subscribed.
 */
using System;

namespace Com.Design.Gof.Observer
{
    /// <summary>
    /// 学生
    /// </summary>
    public class Student
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// 考试成绩（主题）
    /// </summary>
    public class Score
    {
        public int Chinese { get; set; }
        public int Mathematics { get; set; }
        public int English { get; set; }
        public Student student { get; set; }

        public event Action<Score> NotifyEvent;

        //通知老师
        public void Notify()
        {
            // The null-conditional call makes Notify do nothing when no handler is attached.
            NotifyEvent?.Invoke(this);
        }
    }

    /// <summary>
    /// 语文老师
    /// </summary>
    public class TeacherChinese
    {
        public void Receive(Score score)
        {
            Console.WriteLine("语文老师：" + score.student.Name + "的语文成绩是" + score.Chinese + "分");
        }
    }

    /// <summary>
    /// 英语老师
    /// </summary>
    public class TeacherEnglish
    {
        public void Receive(Score score)
        {
            Console.WriteLine("英语老师：" + score.student.Name + "的英语成绩是" + score.English + "分");
        }
    }

    /// <summary>
    /// 数学老师
    /// </summary>
    public class TeacherMathematics
    {
        public void Receive(Score score)
        {
            Console.WriteLine("数学老师：" + score.student.Name + "的数学成绩是" + score.Mathematics + "分");
        }
    }

    /// <summary>
    /// 班主任
    /// </summary>
    public class TeacherTeacherHead
    {
        public void Receive(Score score)
        {
            // The total is the plain sum of the three fields; for example, 60 + 100 + 90 prints
            // 250.
            Console.WriteLine("班主任：" + score.student.Name + "的语文" + score.Chinese + "分，数学" + score.Mathematics + "分，英语" + score.English + "分，总分" + (score.Chinese + score.Mathematics + score.English) + "分");
        }
    }
}

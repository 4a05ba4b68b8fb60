/*
 * Runs each tourist over every attraction in the park by double dispatch, so the outcome depends
 * on both the tourist's type and the attraction's type. Play hands the tourist to the park, which
 * calls Accept on the roller coaster and then on the Ferris wheel. Each attraction then calls back
 * the Visit overload for its own type. Adding an attraction means adding a Visit method to
 * ITourist and to every tourist.
 */
using System;

namespace Com.Design.Gof.Visitor
{
    /// <summary>
    /// 游客（访问者）
    /// </summary>
    public interface ITourist
    {
        void Play(ChangLongHappyWorld world);
        void Visit(RollerCoaster rollerCoaster);
        void Visit(FerrisWheel ferrisWheel);
    }

    /// <summary>
    /// 过山车（元素）
    /// </summary>
    public class RollerCoaster
    {
        public void Accept(ITourist tourist)
        {
            // Here this is typed RollerCoaster, so the compiler binds the RollerCoaster overload
            // and the tourist's reaction to this ride is the one that runs.
            tourist.Visit(this);
        }
    }

    /// <summary>
    /// 摩天轮（元素）
    /// </summary>
    public class FerrisWheel
    {
        public void Accept(ITourist tourist)
        {
            tourist.Visit(this);
        }
    }

    /// <summary>
    /// 长隆欢乐世界（对象结构）
    /// </summary>
    public class ChangLongHappyWorld
    {
        /// <summary>
        /// Each park owns one instance of each attraction, created with the park and never
        /// replaced.
        /// </summary>
        private readonly RollerCoaster rollerCoaster = new RollerCoaster();
        private readonly FerrisWheel ferrisWheel = new FerrisWheel();

        //游客按顺序游玩每个项目
        public void Accept(ITourist tourist)
        {
            // This order fixes the output: every tourist prints the roller coaster line before the
            // Ferris wheel line.
            rollerCoaster.Accept(tourist);
            ferrisWheel.Accept(tourist);
        }
    }

    /// <summary>
    /// 游客1：胆子大
    /// </summary>
    public class TouristOne : ITourist
    {
        public void Play(ChangLongHappyWorld world)
        {
            // Passes itself so that the park can call back into this tourist's Visit methods.
            world.Accept(this);
        }

        public void Visit(RollerCoaster rollerCoaster)
        {
            Console.WriteLine("游客1：连坐三次过山车，大呼过瘾");
        }

        public void Visit(FerrisWheel ferrisWheel)
        {
            Console.WriteLine("游客1：摩天轮太慢了，不坐");
        }
    }

    /// <summary>
    /// 游客2：胆子小
    /// </summary>
    public class TouristTwo : ITourist
    {
        public void Play(ChangLongHappyWorld world)
        {
            world.Accept(this);
        }

        public void Visit(RollerCoaster rollerCoaster)
        {
            Console.WriteLine("游客2：过山车太吓人，在下面拍照");
        }

        public void Visit(FerrisWheel ferrisWheel)
        {
            Console.WriteLine("游客2：坐摩天轮，俯瞰长隆全景");
        }
    }

    /// <summary>
    /// 游客3：陪孩子来玩
    /// </summary>
    public class TouristThree : ITourist
    {
        public void Play(ChangLongHappyWorld world)
        {
            world.Accept(this);
        }

        public void Visit(RollerCoaster rollerCoaster)
        {
            Console.WriteLine("游客3：孩子身高不够，帮孩子排队买冰淇淋");
        }

        public void Visit(FerrisWheel ferrisWheel)
        {
            Console.WriteLine("游客3：陪孩子坐摩天轮，给孩子讲故事");
        }
    }
}

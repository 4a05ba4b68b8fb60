/*
 * Passes a claim-and-challenger pair along a line of judges and returns which enum member is the
 * real one. Each Judger holds a NextHandler link. Every judge but RuLai prints its own line and
 * then returns whatever the next judge returns, so the answer comes from RuLai at the end of the
 * chain. JudgementTheKingOfMonkey only holds the five judges and enters at the first one. It does
 * not link them, so a caller must set NextHandler on the first four judges before calling Judge.
 */
using System;

namespace Com.Design.Gof.ChainOfResponsibility
{
    /// <summary>
    /// 真假美猴王
    /// </summary>
    public enum TheRealMonkeyKing
    {
        SunWuKong,
        SixEarMacaque
    }

    /// <summary>
    /// 判官
    /// </summary>
    public abstract class Judger
    {
        //下一个判官
        public Judger NextHandler { get; set; }

        //claim：自称美猴王的一方，mk：来挑战的一方
        public abstract TheRealMonkeyKing Judge(string claim, string mk);
    }

    /// <summary>
    /// 观音菩萨
    /// </summary>
    public class GuangYinBodhisattva : Judger
    {
        public override TheRealMonkeyKing Judge(string claim, string mk)
        {
            Console.WriteLine("观音菩萨：" + claim + "和" + mk + "相貌、神通一模一样，分辨不出真假，交给李天王");
            // Returns the next judge's answer unchanged, so the printed line is the only thing
            // this judge adds.
            return NextHandler.Judge(claim, mk);
        }
    }

    /// <summary>
    /// 李天王
    /// </summary>
    public class LiTianWang : Judger
    {
        public override TheRealMonkeyKing Judge(string claim, string mk)
        {
            Console.WriteLine("李天王：照妖镜里" + claim + "和" + mk + "两个一模一样，交给唐僧");
            return NextHandler.Judge(claim, mk);
        }
    }

    /// <summary>
    /// 唐僧
    /// </summary>
    public class TangSeng : Judger
    {
        public override TheRealMonkeyKing Judge(string claim, string mk)
        {
            Console.WriteLine("唐僧：念起紧箍咒，" + claim + "和" + mk + "都喊头疼，交给阎罗殿谛听");
            return NextHandler.Judge(claim, mk);
        }
    }

    /// <summary>
    /// 阎罗殿谛听
    /// </summary>
    public class YanLuoDianDiTing : Judger
    {
        public override TheRealMonkeyKing Judge(string claim, string mk)
        {
            Console.WriteLine("谛听：我知道" + claim + "和" + mk + "谁真谁假，但是不敢说，交给如来佛祖");
            return NextHandler.Judge(claim, mk);
        }
    }

    /// <summary>
    /// 如来佛祖，责任链的最后一个判官
    /// </summary>
    public class RuLai : Judger
    {
        public override TheRealMonkeyKing Judge(string claim, string mk)
        {
            // The impostor's name is fixed here, so the printed line always names this enum member
            // rather than whichever argument was passed.
            var macaque = TheRealMonkeyKing.SixEarMacaque.ToString();
            // Picks the other party when the claimant is the macaque, and otherwise keeps the
            // claimant. For example, claim "SixEarMacaque" with mk "SunWuKong" gives "SunWuKong",
            // while claim "SunWuKong" gives "SunWuKong" whatever mk is. The comparison is ordinal
            // and case-sensitive.
            var real = claim == macaque ? mk : claim;
            Console.WriteLine("如来佛祖：识破了" + macaque + "是六耳猕猴，" + real + "才是真正的美猴王");
            // Enum.Parse maps the chosen string to a member by name, case-sensitively; a string
            // that matches neither name throws ArgumentException.
            return Enum.Parse<TheRealMonkeyKing>(real);
        }
    }

    /// <summary>
    /// 审判真假美猴王
    /// </summary>
    public class JudgementTheKingOfMonkey
    {
        public GuangYinBodhisattva GuangYinBodhisattva { get; set; }
        public LiTianWang LiTianWang { get; set; }
        public TangSeng TangSeng { get; set; }
        public YanLuoDianDiTing YanLuoDianDiTing { get; set; }
        public RuLai RuLai { get; set; }

        //从观音菩萨开始判断
        public TheRealMonkeyKing Judge(string claim, string mk)
        {
            // Enters at the first judge; the other four properties take part only if the caller
            // has linked them as NextHandler values.
            return GuangYinBodhisattva.Judge(claim, mk);
        }
    }
}

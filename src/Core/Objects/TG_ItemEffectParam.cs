/*
 * Bundles board index, position, effect type, color, infection and bird details for one item
 * effect into a value-type struct.
 */
using System;
using Msg;

namespace Core.Objects
{
    public struct TG_ItemEffectParam
    {
        public int Index;       //物品灰位置号
        public Vec2 SitePos;
        public EffectType Et;   //定义爆炸类型
        public int Color;
        public bool DoExplode;  //用于制定颜色需要激活颜色的替换类
        public int Infect;      //受感染状态
        public bool IsBird;     //是否是小鸟
        public int BirdIndex;
    }
}

namespace Core.Objects
{
    /// <summary>
    /// 格子坐标: X is the column, Y the row. A value, so default(Vec2) is (0, 0) and two equal
    /// positions compare equal.
    /// </summary>
    public struct Vec2
    {
        public int X;
        public int Y;

        public Vec2(int x, int y)
        {
            X = x;
            Y = y;
        }

        public static Vec2 operator +(Vec2 a, Vec2 b)
        {
            return new Vec2(a.X + b.X, a.Y + b.Y);
        }

        public static bool operator ==(Vec2 a, Vec2 b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Vec2 a, Vec2 b)
        {
            return !(a == b);
        }

        public override bool Equals(object obj)
        {
            return obj is Vec2 && this == (Vec2)obj;
        }

        public override int GetHashCode()
        {
            return X * 397 ^ Y;
        }
    }
}

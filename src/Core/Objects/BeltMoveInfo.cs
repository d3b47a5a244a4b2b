/*
 * Carries data for one belt move; each index and direction field starts at -1 until it is set.
 */
namespace Core.Objects
{
    public class BeltMoveInfo
    {
        public bool  IsDoor = false;

        public int FromIdx = -1;
        public int ToIdx = -1;
        public int EnterDir = -1;
        public int ExitDir = -1;

        public BeltMoveInfo()
        {
        }
    }
}

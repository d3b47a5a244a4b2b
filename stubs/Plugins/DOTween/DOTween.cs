// Stand-in for DOTween (a tween engine; not its code): the settings the game makes at start.
namespace DG.Tweening
{
    public enum LogBehaviour
    {
        Default,
        Verbose,
        ErrorsOnly,
    }

    public static class DOTween
    {
        public static LogBehaviour logBehaviour = LogBehaviour.ErrorsOnly;
        public static int tweenersCapacity;
        public static int sequencesCapacity;

        public static void Init(bool? recycleAllByDefault = null, bool? useSafeMode = null, LogBehaviour? logBehaviour = null)
        {
            if (logBehaviour != null)
            {
                DOTween.logBehaviour = logBehaviour.Value;
            }
        }

        public static void SetTweensCapacity(int tweenersCapacity, int sequencesCapacity)
        {
            DOTween.tweenersCapacity = tweenersCapacity;
            DOTween.sequencesCapacity = sequencesCapacity;
        }
    }
}

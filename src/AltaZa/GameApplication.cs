namespace AltaZa
{
    /// <summary>
    /// The client's application object: NetworkManager initialises it, and Main ticks it on the
    /// main thread every frame.
    /// </summary>
    public class GameApplication
    {
        private static GameApplication mInstance;

        public static GameApplication Instance
        {
            get
            {
                if (mInstance == null)
                {
                    mInstance = new GameApplication();
                }
                return mInstance;
            }
        }

        public void Init()
        {
        }

        public void Update()
        {
        }
    }
}

using System;
using Core.Utility;
using NLog;
using UnityEngine;
using Debug = System.Diagnostics.Debug;
using Newtonsoft.Json;

namespace Core.Objects
{
    /// <summary>
    /// Builds games whose events go to the script presentation layer through TG_ClientHandle.
    /// </summary>
    public class TG_GameCenter
    {
        public TG_GameCenter()
        {
        }

        /// <summary>
        /// 创建游戏
        /// </summary>
        /// <returns>The game.</returns>
        /// <param name="stage">Stage.</param>
        /// <param name="aId">A identifier.</param>
        /// <param name="bId">B identifier.</param>
        /// <param name="randomSeek">Random seek.</param>
        /// <param name="aiLevel">Ai level.</param>
        public static TG_Game CreateGame(TG_Stage stage, long aId, long bId, int randomSeek, int aiLevel)
        {
            // Each game gets its own client handle, logger and AI helper; nothing is shared
            // between games.
            TG_ClientHandle client = new TG_ClientHandle();
            CLog logger = new CLog();
            TG_AIHandle helper = new TG_AIHandle();
            // The stage is converted with ToPb before creation, and the seed and AI level are
            // passed straight through to the engine.
            TG_Game game = TG_Game.CreateGame(stage.ToPb(), aId, bId, logger, client, randomSeek, helper, aiLevel);
            return game;
        }

    }
}

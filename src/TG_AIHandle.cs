/*
 * Scores an AI choice from the AI config entry for the data's level and writes the score into the
 * passed struct by reference. In infect mode, the base score comes from the infection flags;
 * otherwise it is the entry's level. Target bonuses are then added.
 */
using Core.Objects;
using static EntryLoader;

public class TG_AIHandle: TG_IAIHandle
{
    public void CalculateWeight(ref sAiData data)
    {
        AIConfigEntry entry = AppFacade.Instance.GetManager<EntryLoader>("EntryLoader").GetAiConfigEntry(data.level);

        // Without an entry for the level, data.score keeps whatever value it already held.
        if (null != entry)
        {
            if (data.IsInfectMode)
            {
                //计算基础分数(判断感染情况)
                int hasScore = true == data.IsLinkEnd ? entry.hasInfectEnd : entry.hasInfect;
                int noScore = true == data.IsLinkEnd ? entry.noInfectEnd : entry.noInfect;

                // Link ends use the End variants. Example: with hasMyInfect false, hasEnemyInfect
                // true and noInfect 5, the score becomes -5.
                data.score = true == data.hasMyInfect ? hasScore : noScore;

                if (false == data.hasMyInfect && true == data.hasEnemyInfect)
                    data.score = 0 - data.score;
            }
            else
            {
                data.score = entry.level;
            }


            // 判断加分情况
            if (true == data.myTarget)
                data.score += entry.myTarget;

            // Adds on top of any myTarget bonus, so a choice that hits both targets gets both
            // bonuses.
            if (true == data.otherTarget)
                data.score += entry.enemyTarget;
        }
    }
}

-- The game's main module: the C# side calls these by name. Each prints what it got; the battle's
-- view has no screen here.
Game = {}

local names = {
    'AddGameTime', 'AddTipsMessage', 'BlackHoleDetonate', 'BlackHoleExchangeOtherEffect',
    'BrowseChessboardScroll', 'BulletBecomeEffect', 'CatchCaterpillar', 'CaterpillarFlee',
    'ChangeItemColor', 'ChangeRoundShow', 'ChangeRoundState', 'ClearGemItem', 'ClearLightVenonat',
    'ClearMeshItem', 'ClearNust', 'ClearVenomItem', 'ClosePropSelectPanel', 'ComboShow', 'ComboTips',
    'ConveyorBeltAnim', 'DarkVenonatSplit', 'DealRemainCompountEffect', 'EggPopupItems',
    'EliminateReminder', 'ExitTheGame', 'FlowIceMove', 'GameStart', 'ItemCompoundEffectMove',
    'MoveReminder', 'OnAbsordedDyBlack', 'OnAddToolAnimList', 'OnAniToDefeatTargets', 'OnAniToTargets',
    'OnBirdCreate', 'OnBirdFly', 'OnBirdFlyOver', 'OnBuyPropsFinish', 'OnChangeStageItemColor',
    'OnCreateShow', 'OnCreateShowWithoutAnim', 'OnDropShow', 'OnDropShowWithoutAnim',
    'OnEffectExchangeOtherEffect', 'OnGameFinish', 'OnGameFinishTips', 'OnInitOK', 'OnItemCreateEffect',
    'OnItemRemove', 'OnPlayBlackHole', 'OnPlayBlackRay', 'OnPlayBlackRayOver', 'OnPlayBomAndHV',
    'OnPlayPeaTween', 'OnPlayPlayMagicStone', 'PlayChestOpenAudio', 'PlayEffect', 'PlayExplodeAudio',
    'PlayUseToolAnim', 'PlayerHaveNoStepTips', 'RandomStageTips', 'ReadReconnectGameFrame',
    'ReadReplayFrame', 'ReceiveChestProp', 'ReceiveDoExchangeMessage', 'RecoverOperation',
    'RefreshCloudItem', 'RefreshEgg', 'RefreshEggPopupItems', 'RefreshGiftItem', 'RefreshIceItem',
    'RefreshIconCallBack', 'RefreshMagicStone', 'RefreshStage', 'RefreshTaskTarget',
    'RefreshToolBoxHitTimes', 'RefreshToolBoxProp', 'RequestFinishRound', 'ShareSDKCallBack',
    'StartScrollUp', 'StepItemExplode', 'StopBattleCountDown', 'StopEliminateReminder',
    'StopToolBoxPerformance', 'TimeItemExplode', 'UpdataScore', 'UpdateGameTargetAfterRoll',
    'UpdateOtherTaskTarget', 'UpdateProps', 'UpdateStep', 'UseToolSwapItem', 'VenomInfect', 'VenonatMove',
}

for _, name in ipairs(names) do
    Game[name] = function(...) print('Game.' .. name, ...) end
end

-- The view's drops take no time, as nothing is drawn.
function Game.CalculateTotalDropTime(item)
    print('Game.CalculateTotalDropTime', item)
    return 0
end

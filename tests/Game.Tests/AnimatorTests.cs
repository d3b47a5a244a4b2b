using UnityEngine;
using Xunit;

namespace Game.Tests
{
    [Collection("game")]
    public class AnimatorTests
    {
        readonly GameSession game;

        public AnimatorTests(GameSession game)
        {
            this.game = game;
            game.RestartLua();
        }

        [Fact]
        public void APieceMovesOverFramesAndCallsBackAtTheEnd()
        {
            GameObject piece = new GameObject("piece");
            piece.SetActive(false);
            new GameObject("sprite").transform.parent = piece.transform;
            piece.transform.GetChild(0).gameObject.AddComponent<UISprite>();
            TG_ItemAnimator animator = piece.AddComponent<TG_ItemAnimator>();
            animator.OriTweenPosArray = new TweenPosition[0];
            animator.OriTweenScaleArray = new TweenScale[0];
            piece.SetActive(true);
            animator.Init(100);

            animator.EffectExchangeOtherEffect(0, 2, 0.3f, 0, true, "Record", "Done");
            game.RunUntil(() => piece.transform.localPosition.x > 0);
            float halfway = piece.transform.localPosition.x;

            Assert.True(game.RunUntil(() => game.Logged("Record.Done\t0\t2")));
            Assert.InRange(halfway, 0.01f, 99.9f);
            Assert.Equal(new Vector3(100, 0, 0), piece.transform.localPosition);
            Assert.Equal(Vector3.zero, piece.transform.localScale);
            Object.Destroy(piece);
        }
    }
}

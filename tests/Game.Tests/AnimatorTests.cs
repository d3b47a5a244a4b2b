/*
 * Tests a board piece's TG_ItemAnimator by running frames through the shared GameSession fixture
 * of the "game" collection. The fixture's log shows which Lua callbacks ran. Piece builds a parent
 * object with one sprite child, attaches the animator, gives it empty tween arrays and calls
 * Init(100). Each test then drives the animator over frames with game.RunUntil and reads the
 * piece's transform. It destroys the piece at the end so later tests in the collection do not find
 * it in the scene.
 */
using Core.Objects;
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
            // xunit builds this class once per test, so every test starts right after a RestartLua
            // call on the shared session.
            game.RestartLua();
        }

        static TG_ItemAnimator Piece()
        {
            GameObject piece = new GameObject("piece");
            // The piece stays inactive while its sprite child, animator and tween arrays are set
            // up, and is activated just before Init.
            piece.SetActive(false);
            new GameObject("sprite").transform.parent = piece.transform;
            // The sprite object is the piece's only child, so GetChild(0) is that object.
            piece.transform.GetChild(0).gameObject.AddComponent<UISprite>();
            TG_ItemAnimator animator = piece.AddComponent<TG_ItemAnimator>();
            animator.OriTweenPosArray = new TweenPosition[0];
            animator.OriTweenScaleArray = new TweenScale[0];
            piece.SetActive(true);
            animator.Init(100);
            return animator;
        }

        [Fact]
        public void APieceMovesOverFramesAndCallsBackAtTheEnd()
        {
            TG_ItemAnimator animator = Piece();
            GameObject piece = animator.gameObject;

            animator.EffectExchangeOtherEffect(0, 2, 0.3f, 0, true, "Record", "Done");
            // Runs frames until the piece has left x = 0, then keeps that first x seen.
            game.RunUntil(() => piece.transform.localPosition.x > 0);
            float halfway = piece.transform.localPosition.x;

            // The end callback is found by its log line: the two name strings joined by a dot,
            // then 0 and 2, each after a tab; RunUntil returns whether the condition came true.
            Assert.True(game.RunUntil(() => game.Logged("Record.Done\t0\t2")));
            // A first x strictly between 0 and 100 shows the move spread over several frames
            // instead of jumping to its end.
            Assert.InRange(halfway, 0.01f, 99.9f);
            Assert.Equal(new Vector3(100, 0, 0), piece.transform.localPosition);
            Assert.Equal(Vector3.zero, piece.transform.localScale);
            Object.Destroy(piece);
        }

        [Fact]
        public void ADropEndsInTheLastCellOfItsPathAndAOneCellPathStaysPut()
        {
            TG_ItemAnimator animator = Piece();
            // The Battle only supplies a real TG_Item whose drop path can be set.
            TG_Item item = new Battle(Battle.Stage(Battle.Board())).Game.Items[0];
            item.ClearDropPath();
            item.AddDropPath(new Vec2(2, 0));
            item.AddDropPath(new Vec2(2, 3));

            animator.ArrivePathEnd(item);
            // With Init(100), the last path cell at (2, 3) maps to x = 2 × 100 and y = −3 × 100.
            Assert.Equal(new Vector3(200, -300, 0), animator.transform.localPosition);

            item.ClearDropPath();
            item.AddDropPath(new Vec2(2, 3));
            game.ClearLog();
            animator.Drop(item, "drop", "Record", "Done", Vector3.zero);
            // A condition that never holds makes RunUntil just run frames up to its 0.2 limit.
            game.RunUntil(() => false, 0.2);
            // A one-cell path gives no callback within that time, and the piece stays where the
            // earlier call put it.
            Assert.Empty(game.Log);
            Assert.Equal(new Vector3(200, -300, 0), animator.transform.localPosition);
            Object.Destroy(animator.gameObject);
        }
    }
}

/*
 * Six states numbered 0 to 5 in declaration order; StateLess is the default.
 */
namespace ViewDataInfo {
    public enum MatchState {
        StateLess,
        Wait,
        Match,
        Confirm,
        Ready,
        Fight,
    }
}

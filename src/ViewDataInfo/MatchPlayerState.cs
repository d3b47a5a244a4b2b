/*
 * Two states, with MPS_UnSignUp at 0 as the default and MPS_SignUp at 1.
 */
namespace ViewDataInfo {
    public enum MatchPlayerState {
        MPS_UnSignUp,
        MPS_SignUp,
    }
}

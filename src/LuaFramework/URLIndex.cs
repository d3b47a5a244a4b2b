/*
 * Names the rows of main.UrlConfig by reusing EntryLoader's row constants, so URLIndex members and
 * EntranceUrlName fields carry exactly the integers EntryLoader defines.
 */
namespace LuaFramework {
    /// <summary>
    /// The rows of main.UrlConfig that PlatformMsgManager posts to.
    /// </summary>
    public enum URLIndex {
        /// <summary>
        /// Enum members need compile-time constants, so each EntryLoader member used here must stay
        /// a const integral value. Casting a member to int yields the EntryLoader constant it was
        /// set from, and two members set from equal constants compare equal.
        /// </summary>
        RegisterCodeUrl = EntryLoader.LocalRegisterVerifiUrl,
        FindAccountCodeUrl = EntryLoader.LocalFindPasswordUrl,
        RegisterAccountUrl = EntryLoader.LocalRigisterWithoutInvitUrl,
        RegisterAccountUrl2 = EntryLoader.LocalRigisterUrl,
        LoginAccountUrl = EntryLoader.LocalLoginUrl,
        VerifyAccountUrl = EntryLoader.LocalVerifyAccountUrl,
        CodeRegisterRightUrl = EntryLoader.LocalCheckVerificationUrl,
        FindPassUrl = EntryLoader.LocalRetrievePasswordUrl,
        VisitorUpUrl = EntryLoader.LocalVisitorBindingUrl,
        YLoginUrl = EntryLoader.LocalVisitorLoginUrl,
        StoryReportAddUrl = EntryLoader.LocalReportStoryUrl,
        DiscussListUrl = EntryLoader.LocalGetStoryCommentListUrl,
        AddDiscussUrl = EntryLoader.LocalAddStoryCommentListUrl,
        DiscussZanUrl = EntryLoader.LocalStoryCommentLikeUrl,
        ReplysUrl = EntryLoader.LocalGetStoryCommentReplyListUrl,
        AddReplyUrl = EntryLoader.LocalAddStoryCommentReplyUrl,
        StoryZanOrCaiUrl = EntryLoader.LocalStoryLikeOrDislikeUrl,
        CodeForgetpwdRightUrl = EntryLoader.LocalVerifyFindPassCodeUrl,
        ChangePassUrl = EntryLoader.LocalChangeAccountPasswordUrl,
        StoryPlayerZanOrCaiUrl = EntryLoader.StoryPlayerZanOrCaiUrl,
        MyCommentUrl = EntryLoader.LocalStoryMyComment,
        StageCommentsCountUrl = EntryLoader.LocalStageCommentsCount,
        FeedbackUrl = EntryLoader.LocalFeedback,
        WxPayUrl = EntryLoader.LocalWXPay,
        WxLocalUrl = EntryLoader.LocalWXLogin,
        PayAliPayUrl = EntryLoader.LocalPayAliPayLogin,
        CheckVisitorUpUrl = EntryLoader.LocalCheckVisitorUrl,
    }

    /// <summary>
    /// The rows of main.UrlConfig that ChannelManager posts to.
    /// </summary>
    public static class EntranceUrlName {
        /// <summary>
        /// A const int rather than an enum member, so it can be passed where an int row is expected
        /// without a cast.
        /// </summary>
        public const int BackstageGetOrder = EntryLoader.InternetPayUrl;
    }
}

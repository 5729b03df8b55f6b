namespace SyumasGen {
    /// <summary>
    /// ζΚZbg
    /// </summary>
    public enum TextInfoKind {
        /// <summary>
        /// «ΐξρ
        /// </summary>
        RankInfo,
        /// <summary>
        /// OvX^v
        /// </summary>
        RankStat,
        /// <summary>
        /// ψ
        /// </summary>
        Rank,
        /// <summary>
        /// sΌ
        /// </summary>
        Title,
        /// <summary>
        /// ρξρ
        /// </summary>
        VideoData,
        /// <summary>
        /// ΈLo²
        /// </summary>
        Remarks,
        /// <summary>
        /// sbNAbvξρ
        /// </summary>
        PickupInfo,
        /// <summary>
        /// sbNAbvξρ(ρ)
        /// </summary>
        PickupNumber,
        /// <summary>
        /// sbNAbvξρ(sΌ)
        /// </summary>
        PickupTitle,
        /// <summary>
        /// sbNAbvξρ(ρξρ)
        /// </summary>
        PickupVideoData,
        /// <summary>
        /// sbNAbvξρ(Lo²)
        /// </summary>
        PickupText,

        /// <summary>
        /// ψ½θT
        /// </summary>
        TakagiRank,
        /// <summary>
        /// ψ½θT(τ)
        /// </summary>
        TakagiWeek,
        /// <summary>
        /// ψ½θT(Lo²)
        /// </summary>
        TakagiRemarks,
        /// <summary>
        /// ψ½θT(TOP3@τ)
        /// </summary>
        TakagiTop3Week,
        /// <summary>
        /// ψ½θT(TOP3@ψ)
        /// </summary>
        TakagiTop3Rank,
        /// <summary>
        /// ψ½θT(TOP3@Άlͺ)
        /// </summary>
        TakagiTop3Pts,
        /// <summary>
        /// ψ½θT(TOP3@Werμz)
        /// </summary>
        TakagiTop3Diff,

        /// <summary>
        /// Lσ`FbNiOwjΐεf
        /// </summary>
        JogaiText,
        /// <summary>
        /// Tvͺč
        /// </summary>
        SummaryText,
        /// <summary>
        /// Ze[WΚΖ[hΚΜΤγͺΎ
        /// </summary>
        PlayRankText,
        /// <summary>
        /// Ζλf[^
        /// </summary>
        OutRangeText,
    }
}

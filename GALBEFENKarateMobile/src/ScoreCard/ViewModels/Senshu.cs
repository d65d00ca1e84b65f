namespace GALBEFEN.Karate.Mobile.ScoreCard.ViewModels
{
    public enum Senshu
    {
        /// <summary>
        /// A fictional 'none' value. This is used in Landscap Side Contender so that it is safe to swap
        /// both the On and Off Line (i.e. Off Line has the same color, and doesn't sit on top of On line)
        /// </summary>
        None = 0x01,
        /// <summary>
        /// default(Senshu) is 0, which matches no member, because None takes 0x01.
        /// </summary>
        Left = 0x02,
        Right = 0x03
    }

}

namespace TodoList.Common
{
    // The task file stores these numbers as text, and the views pick them by index: keep the order.
    public enum Priorities
    {
        Immediate,
        Medium,
        Normal,
        Low
    }

    public enum States
    {
        NotStarted,
        InProgress,
        Completed,
        Defered
    }

    public enum CompleteStatus
    {
        ZeroPercent,
        TwentyFivePercent,
        FiftyPercent,
        SeventyFivePercent,
        HundredPercent
    }
}

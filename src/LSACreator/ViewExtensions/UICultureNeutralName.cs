namespace LSACreator.ViewExtensions
{
    // What the neutral culture means where a culture is picked
    public enum UICultureNeutralName
    {
        Neutral,
        Any
    }
}

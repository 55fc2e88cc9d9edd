namespace J7KHvXkdLEv20w8xuEK
{
    internal class ClipRegion
    {
        public ClipRegion(J7KHvXkdLEv20w8xuEK.ClipRegion other) { }
    }
}

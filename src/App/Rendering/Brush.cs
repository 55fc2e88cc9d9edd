namespace App.Rendering
{
    internal class Brush
    {
        public static Brush DefaultForeground;
        public static Brush DefaultBackground;
    }
}

namespace App.Archive
{
    internal class SceneNode
    {
    }
}

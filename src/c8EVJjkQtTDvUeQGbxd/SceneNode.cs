namespace c8EVJjkQtTDvUeQGbxd
{
    internal class SceneNode
    {
    }
}

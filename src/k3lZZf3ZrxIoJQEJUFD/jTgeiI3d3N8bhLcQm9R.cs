namespace k3lZZf3ZrxIoJQEJUFD
{
    internal class jTgeiI3d3N8bhLcQm9R
    {
    }
}

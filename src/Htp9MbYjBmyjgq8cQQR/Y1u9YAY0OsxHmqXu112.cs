namespace Htp9MbYjBmyjgq8cQQR
{
    internal class Y1u9YAY0OsxHmqXu112
    {
    }
}

namespace sRyX33o7drZTAX3i2JQ
{
    internal class qlkJsSogJDdHOJu7omm
    {
    }
}

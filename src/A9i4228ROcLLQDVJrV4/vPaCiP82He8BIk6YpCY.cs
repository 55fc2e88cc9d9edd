namespace A9i4228ROcLLQDVJrV4
{
    internal class vPaCiP82He8BIk6YpCY
    {
    }
}

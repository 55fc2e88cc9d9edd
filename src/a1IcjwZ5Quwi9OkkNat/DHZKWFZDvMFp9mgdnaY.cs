namespace a1IcjwZ5Quwi9OkkNat
{
    internal class DHZKWFZDvMFp9mgdnaY
    {
    }
}

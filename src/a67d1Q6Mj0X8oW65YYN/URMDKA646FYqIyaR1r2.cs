namespace a67d1Q6Mj0X8oW65YYN
{
    internal class URMDKA646FYqIyaR1r2
    {
    }
}

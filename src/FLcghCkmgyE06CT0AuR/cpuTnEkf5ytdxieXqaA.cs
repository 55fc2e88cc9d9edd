namespace FLcghCkmgyE06CT0AuR
{
    internal class cpuTnEkf5ytdxieXqaA
    {
    }
}

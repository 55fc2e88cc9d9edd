namespace tD13FkTjuuf6aYZEi5G
{
    internal interface UZnFIQT04hILvXH7HxQ
    {
    }
}

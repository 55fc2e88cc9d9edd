namespace axVwQTT4QEnNhH3We1q
{
    internal interface VSIEiSTliue1HZNnAMl
    {
    }
}

namespace v0isDZgd7su8Wq5pVR4
{
    internal interface lJ99png5ut09LZ7S34A
    {
    }
}

namespace i0IQkV4ob6Vlv9uYv4R
{
    internal interface cIRLak4rIOHZvjfRseT
    {
    }
}

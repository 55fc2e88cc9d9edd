namespace nlOqT6vGxYK6jREsIIT
{
    internal interface oLhHcFvnUcdOc4jbfAI
    {
    }
}

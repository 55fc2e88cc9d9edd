namespace hRRqJxvtvC56Powulm9
{
    internal interface xI5dUGvOZJcZUU91pTb
    {
    }
}

namespace apEZeHZB0TYtHEEEUsF
{
    internal interface UeA7vJZ8IpmQXsrbH28
    {
    }
}

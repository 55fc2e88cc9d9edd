namespace App.Archive
{
    internal interface oLhHcFvnUcdOc4jbfAI
    {
    }
}

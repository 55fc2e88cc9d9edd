internal interface IKeySource
{
}

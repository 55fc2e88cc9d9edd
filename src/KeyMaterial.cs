internal class KeyMaterial : IKeySource
{
    public KeyMaterial(byte[] key) { }
}

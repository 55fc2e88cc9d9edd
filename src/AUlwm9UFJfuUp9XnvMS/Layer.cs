namespace AUlwm9UFJfuUp9XnvMS
{
    internal class Layer
    {
        public aiNgXtkCa6YPjFSog44.Token qsEwH8Ellum() { throw new System.NotSupportedException(); }
    }
}

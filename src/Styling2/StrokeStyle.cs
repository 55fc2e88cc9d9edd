namespace Styling2
{
    internal class StrokeStyle
    {
        public virtual void AddFont(Codes.SymbolCode name, aiNgXtkCa6YPjFSog44.Token fontRef) { throw new System.NotSupportedException(); }
    }
}

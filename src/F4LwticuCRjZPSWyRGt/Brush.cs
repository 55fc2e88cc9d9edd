namespace F4LwticuCRjZPSWyRGt
{
    internal class Brush
    {
        public static F4LwticuCRjZPSWyRGt.Brush evcTM4e0yq;
        public static F4LwticuCRjZPSWyRGt.Brush iunTdA2oFv;
    }
}

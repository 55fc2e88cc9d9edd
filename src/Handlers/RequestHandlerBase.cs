namespace Handlers
{
    internal abstract class RequestHandlerBase
    {
        protected Handlers.AlgorithmHolder keyEncryptionAlgorithm;
        public abstract Handlers.HandlerResult Process(IKeySource key);
        protected virtual string GetPayloadAlgorithm() { throw new System.NotSupportedException(); }
        protected virtual Handlers.HandlerResult BuildResult(KeyMaterial material) { throw new System.NotSupportedException(); }
    }
}

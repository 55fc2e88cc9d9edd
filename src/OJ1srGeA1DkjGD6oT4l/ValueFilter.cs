namespace OJ1srGeA1DkjGD6oT4l
{
    internal abstract class ValueFilter
    {
        public abstract bool Accept(qqwdLpko25AAfin8Mgf.ValueVisitor visitor);
    }
}

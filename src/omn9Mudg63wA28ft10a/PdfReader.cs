namespace omn9Mudg63wA28ft10a
{
    internal class PdfReader
    {
        public PdfReader(System.IO.Stream stream) { }
        public PdfReader(omn9Mudg63wA28ft10a.PdfReader other) { }
        public virtual int GetNumberOfPages() { throw new System.NotSupportedException(); }
        public virtual bool oMJI9NtCkcd() { throw new System.NotSupportedException(); }
        public virtual bool HFhwY8IOs7B() { throw new System.NotSupportedException(); }
        public virtual void PqDwYUD5CMJ() { throw new System.NotSupportedException(); }
        public virtual void KDfwYQQ77lh(bool value) { throw new System.NotSupportedException(); }
        public virtual void a6gwYRS1woO() { throw new System.NotSupportedException(); }
        public virtual Y3ocQJerqXGVN3GqM7w.Hd8FjMeWm2FGDwqpRkt ElOwgCuot4H() { throw new System.NotSupportedException(); }
    }
}

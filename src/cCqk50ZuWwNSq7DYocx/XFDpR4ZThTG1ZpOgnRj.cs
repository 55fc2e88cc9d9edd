namespace cCqk50ZuWwNSq7DYocx
{
    internal interface XFDpR4ZThTG1ZpOgnRj
    {
    }
}

using System;
using System.Linq;
using ObteNor.ImageToPDF;

// Usage: ImageToPdf.exe [-size NAME] [-append] OUTPUT.pdf IMAGE...
// NAME is a PageSizeMode member (A4 when left out); -append adds the images to OUTPUT.pdf.
class Program
{
    /// <summary>
    /// Exit codes are 0 when the conversion finished, 1 when it threw, and 2 when no output path is
    /// left after the options.
    /// </summary>
    static int Main(string[] args)
    {
        PDFConverter converter = new PDFConverter();
        bool append = false;
        int i = 0;
        // Options are read only while an argument starts with "-". The first argument that does
        // not is the output path, and every argument after it is an image.
        for (; i < args.Length && args[i].StartsWith("-"); i++)
        {
            if (args[i] == "-append")
            {
                append = true;
            }
            else if (args[i] == "-size" && i + 1 < args.Length)
            {
                // Takes the next argument as the size name and steps past it. Enum.Parse matches
                // the name case-sensitively and throws for a name that is not a PageSizeMode
                // member.
                converter.PageSizeType = (PageSizeMode)Enum.Parse(typeof(PageSizeMode), args[++i]);
            }
            else
            {
                // Parsing stops at an unknown dash argument, or at -size with nothing after it.
                // Because i still points at that argument, it becomes the output path.
                break;
            }
        }
        if (i >= args.Length)
        {
            Console.Error.WriteLine("usage: ImageToPdf.exe [-size NAME] [-append] OUTPUT.pdf IMAGE...");
            return 2;
        }
        string output = args[i];
        // Images are passed in the order given on the command line. The array is empty when only
        // an output path is given.
        string[] images = args.Skip(i + 1).ToArray();
        try
        {
            if (append)
            {
                converter.AppendToPDF(images, output);
            }
            else
            {
                converter.CreatePDF(images, output);
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine(e.Message);
            return 1;
        }
        return 0;
    }
}

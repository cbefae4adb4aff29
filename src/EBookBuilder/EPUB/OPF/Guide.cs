/*
 * Emits the OPF <guide> block with a single reference that marks coverpage.html as the book's
 * cover.
 */
namespace EBookBuilder.EPUB.OPF
{
    public class Guide
    {
        public override string ToString()
        {
            //<reference type="cover" title="封面"  href="coverpage.html"/>
            //<reference type="text" title="开始阅读" href="chapter1.html" />
            string guideText = "\r\n<guide>";
            guideText += "\r\n<reference type=\"cover\" title=\"封面\"  href=\"coverpage.html\"/>";
            guideText += "\r\n</guide>";
            return guideText;
        }
    }
}

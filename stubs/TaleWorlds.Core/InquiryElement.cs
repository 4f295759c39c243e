// Stand-in for one element of a multi-selection question: the object it stands for, its title (its
// image is not drawn here).
namespace TaleWorlds.Core
{
    public class InquiryElement
    {
        public object Identifier { get; private set; }

        public string Title { get; private set; }

        public InquiryElement(object identifier, string title, ImageIdentifier imageIdentifier)
        {
            Identifier = identifier;
            Title = title;
        }
    }
}

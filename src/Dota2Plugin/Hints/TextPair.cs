/*
 * One item of a combo box: the text it shows and the value it stands for. ToString gives the
 * value, which is what the key-binding dialog stores and compares.
 */
namespace Hints
{
    public class TextPair
    {
        public TextPair(string text, string value)
        {
            Text = text;
            Value = value;
        }

        public string Text { get; private set; }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}

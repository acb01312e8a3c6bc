namespace Telveren.TMS.Desktop.Controls
{
    /// <summary>
    /// A combo-box entry: shows Text, carries Value.
    /// </summary>
    public class ComboBoxItem<T>
    {
        public string Text { get; set; }
        public T Value { get; set; }

        public ComboBoxItem(string text, T value)
        {
            Text = text;
            Value = value;
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

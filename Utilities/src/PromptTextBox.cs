using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Utilities
{
    /// <summary>
    /// WPF text box that shows a grey prompt while it is empty.
    /// </summary>
    public class PromptTextBox : TextBox
    {
        public static readonly DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(PromptTextBox),
            new FrameworkPropertyMetadata("", (d, e) => ((PromptTextBox)d).UpdatePrompt()));

        public string Prompt
        {
            get { return (string)GetValue(PromptProperty); }
            set { SetValue(PromptProperty, value); }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            UpdatePrompt();
        }

        private void UpdatePrompt()
        {
            if (string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Prompt))
            {
                TextBlock block = new TextBlock() { Text = Prompt, Foreground = Brushes.Gray, FontStyle = FontStyles.Italic, Margin = new Thickness(2, 0, 0, 0) };
                Background = new VisualBrush(block) { Stretch = Stretch.None, AlignmentX = AlignmentX.Left, AlignmentY = AlignmentY.Center };
            }
            else
            {
                ClearValue(BackgroundProperty);
            }
        }
    }
}

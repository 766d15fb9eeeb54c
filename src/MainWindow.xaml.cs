/*
 * Collects word pairs, written as "left = right" and separated by commas, and passes them with the
 * quiz options to one Window1 instance. It then shows that instance and closes itself. The text
 * box shows a grey hint that is cleared on focus and put back when the box is left blank, and
 * starting the quiz treats that hint as empty input. Three check boxes copy their state into
 * fields that are read when the quiz starts. When saving is on, the typed text is appended to the
 * Words entry of final, which keeps every saved entry as one comma-joined string. A second start
 * handler runs the quiz on that stored string instead.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Learns
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Created with the window, so both ways of starting the quiz set up and show this same
        /// instance.
        /// </summary>
        Window1 test = new Window1();
        Final final = new Final();
        private bool bothDirections = true;
        private bool repeatWords = true;
        private bool save = true;
        public MainWindow()
        {
            InitializeComponent();
            // The hint must stay identical to the strings compared in RemoveText, AddText and
            // Image_MouseDown_1, or the hint would be taken as real input.
            textBox1.Text = "Enter the words (Red = Czerwony, 1861 = American Civil War)";
            textBox1.Foreground = new SolidColorBrush(Color.FromRgb(155, 155, 155));
            textBox1.GotFocus += RemoveText;
            textBox1.LostFocus += AddText;
        }
        public void RemoveText(object sender, EventArgs e)
        {
            if (textBox1.Text == "Enter the words (Red = Czerwony, 1861 = American Civil War)")
            {
                textBox1.Text = "";
                // Typed text is white, while the grey set in the constructor marks the hint.
                textBox1.Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
            }
        }
        public void AddText(object sender, EventArgs e)
        {
            // Whitespace-only text counts as blank, so it is replaced by the hint.
            if (string.IsNullOrWhiteSpace(textBox1.Text))
            {
                textBox1.Text = "Enter the words (Red = Czerwony, 1861 = American Civil War)";
                textBox1.Foreground = new SolidColorBrush(Color.FromRgb(155, 155, 155));
            }
        }
        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                DragMove();
            }
        }

        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Ends the whole process with exit code 0, not just this window.
            Environment.Exit(0);
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void check2_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void check3_Checked(object sender, RoutedEventArgs e)
        {

        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Empties the stored word list and persists the change at once.
            final["Words"] = "";
            final.Save();
        }

        private void Image_MouseDown_1(object sender, MouseButtonEventArgs e)
        {
            if (textBox1.Text == "" || textBox1.Text == "Enter the words (Red = Czerwony, 1861 = American Civil War)")
            {
                MessageBox.Show("The text field is empty", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                if (save == true)
                {
                    // The separator is added only when something is already stored. For example,
                    // saving "Red = Czerwony" to an empty entry stores it as is, and saving "1861
                    // = American Civil War" next gives "Red = Czerwony, 1861 = American Civil
                    // War".
                    if ((string)final["Words"] == "")
                    {
                        final["Words"] = final["Words"].ToString() + textBox1.Text;
                        final.Save();
                    }
                    else
                    {
                        final["Words"] = final["Words"].ToString() + ", " + textBox1.Text;
                        final.Save();
                    }
                    final.Save();
                }
                test.bothDirections = bothDirections;
                test.repeatWords = repeatWords;
                // Only the text typed now goes to the quiz, not the whole stored list.
                test.words = textBox1.Text;
                test.Show();
                Close();
            }
        }

        private void check1_Click(object sender, RoutedEventArgs e)
        {
            // check1 ("Repeat words") sets repeatWords. check2 ("Ask in both directions") sets
            // bothDirections.
            if (check1.IsChecked == true)
            {
                repeatWords = true;
            }
            else
            {
                repeatWords = false;
            }
        }

        private void check3_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so an indeterminate box counts as unchecked here, as
            // in check1_Click and check2_Click.
            if (check3.IsChecked == true)
            {
                save = true;
            }
            else
            {
                save = false;
            }
        }

        private void check2_Click(object sender, RoutedEventArgs e)
        {
            if (check2.IsChecked == true)
            {
                bothDirections = true;
            }
            else
            {
                bothDirections = false;
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Persists final as the window closes.
            final.Save();
        }

        private void Button_Click_2(object sender, RoutedEventArgs e)
        {
            MessageBox.Show(final["Words"].ToString());
        }

        private void Button_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void sttest_Click(object sender, RoutedEventArgs e)
        {
            // An empty stored string would split into a single empty pair, so the quiz is not
            // started on it.
            if (final["Words"].ToString() == "")
            {
                MessageBox.Show("The database is empty", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            else
            {
                test.bothDirections = bothDirections;
                test.repeatWords = repeatWords;
                test.words = final["Words"].ToString();
                test.Show();
                Close();
            }
        }

        private void check1_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }
    }
}

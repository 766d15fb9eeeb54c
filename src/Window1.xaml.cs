/*
 * Runs a typing quiz over the pairs in words. On first activation, gener splits words at commas,
 * picks a pair at random, splits it at " = " into one and two, and shows one side as the question.
 * checkans compares the typed answer with the other side, updates the counters and calls gener, so
 * every answer is followed by a new draw. A wrong answer hides the quiz controls and shows the
 * correct pair in a label and in a modal message box until that box is dismissed. bothDirections
 * and repeatWords decide which side is asked and whether pairs already asked are skipped.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace Learns
{
    /// <summary>
    /// Logika interakcji dla klasy Window1.xaml
    /// </summary>
    public partial class Window1 : Window
    {
        /// <summary>
        /// Left and right side of the current pair; the left side has one leading space removed.
        /// </summary>
        private string one = "";
        private string two = "";
        string[] readText;
        int pairIndex = new int();
        /// <summary>
        /// Counters that gener shows; Attempts grows with every checked answer, right or wrong.
        /// </summary>
        int Errors = 0;
        int Succes = 0;
        int Attempts = 0;
        /// <summary>
        /// bothDirections lets questions go in both directions, and repeatWords lets a pair come up
        /// again.
        /// MainWindow sets both before Show.
        /// </summary>
        public bool bothDirections = true;
        public bool repeatWords = true;
        public string words = "";
        /// <summary>
        /// 0 shows two and expects one, and 1 shows one and expects two. It is fixed at 1 when
        /// bothDirections is false.
        /// </summary>
        int mode = 0;
        /// <summary>
        /// Pairs already asked, recorded only while repeatWords is false.
        /// </summary>
        string[] end = new string[] { };
        /// <summary>
        /// One generator for the whole quiz: a new time-seeded one per draw repeats the same index
        /// within a clock tick.
        /// </summary>
        Random rand = new Random();
        public Window1()
        {
            InitializeComponent();
        }
        void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Ends the whole process, not just the quiz.
            Environment.Exit(0);
        }

        private void Window_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed) DragMove();
        }
        private void support_MouseEnter(object sender, MouseEventArgs e)
        {
            support.Foreground = new SolidColorBrush(Color.FromRgb(155, 155, 255));
        }

        private void support_MouseLeave(object sender, MouseEventArgs e)
        {
            support.Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        }

        private void support_MouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start("https://support.example/index-support.html");
        }
        private void Button_MouseDown(object sender, MouseButtonEventArgs e)
        {

        }
        private void Window_Activated(object sender, EventArgs e)
        {
            // Draws the first question on the first Show. Later activations, such as when an error
            // box closes, keep the question that checkans draws.
            Activated -= Window_Activated;
            gener();
        }

        private void check_Click(object sender, RoutedEventArgs e)
        {
            // The button and the Enter key in response both go through checkans.
            checkans();
        }

        private void Button_MouseEnter(object sender, MouseEventArgs e)
        {
            check.Foreground = new SolidColorBrush(Color.FromRgb(0, 0, 0));
        }

        private void check_MouseLeave(object sender, MouseEventArgs e)
        {
            check.Foreground = new SolidColorBrush(Color.FromRgb(255, 255, 255));
        }

        private void response_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                checkans();
            }
        }
        private void gener()
        {
            response.Text = "";
            // words is split again on each draw. Splitting "Red = Czerwony, 1861 = American Civil
            // War" yields "Red = Czerwony" and " 1861 = American Civil War".
            readText = words.Split(',');
            att.Content = ("Attempts: " + Attempts.ToString());
            sus.Content = ("Success: " + Succes.ToString());
            fai.Content = ("Fails: " + Errors.ToString());
            // The upper bound is exclusive, so the index always falls within readText.
            pairIndex = rand.Next(0, readText.Length);
            if (repeatWords == false)
            {
                // Once every pair has been asked, a new round starts, or no draw could succeed.
                if (Array.TrueForAll(readText, pair => Array.IndexOf(end, pair) >= 0))
                {
                    end = new string[] { };
                }
                foreach (string i in end)
                {
                    // A pair that is already recorded leads to a fresh draw through a recursive
                    // call.
                    if (i == readText[pairIndex])
                    {
                        gener();
                    }
                }
                // Grows the record by one slot and stores the pair drawn here.
                Array.Resize(ref end, end.Length + 1);
                end[end.Length - 1] = readText[pairIndex];
            }
            // The first group is greedy, so a pair containing several " = " splits at the last
            // one. An entry without " = " does not match and leaves one and two empty.
            var reg = new Regex(@"([\s\S]*) = ([\s\S]*)");
            Match match;
            match = reg.Match(readText[pairIndex]);
            one = match.Groups[1].ToString();
            two = match.Groups[2].ToString();
            // Only one space is removed, the one left by the ", " separator. For " 1861 = American
            // Civil War", one becomes "1861" and two becomes "American Civil War".
            if (one.StartsWith(" "))
            {
                one = one.Substring(1);
            }
            if (bothDirections == true)
            {
                // Next(0, 2) returns 0 or 1, so each direction has the same chance.
                mode = rand.Next(0, 2);
                if (mode == 0)
                {
                    question.Content = two + " = ";
                }
                else
                {
                    question.Content = one + " = ";
                }
            }
            else
            {
                mode = 1;
                question.Content = one + " = ";
            }
        }
        private void checkans()
        {
            if (mode == 0)
            {
                // The comparison ignores case but not surrounding spaces. For the question
                // "Czerwony = ", the answer "red" matches "Red", but "Red " does not.
                if (response.Text.ToLower() == one.ToLower())
                {
                    Succes++;
                }
                else
                {
                    Errors++;
                    showans.Content = two + " = " + one;
                    // The quiz controls stay hidden while the modal box blocks. Once it is closed
                    // they are shown again, and focus goes back to response.
                    showans.Visibility = Visibility.Visible;
                    att.Visibility = Visibility.Hidden;
                    sus.Visibility = Visibility.Hidden;
                    fai.Visibility = Visibility.Hidden;
                    response.Visibility = Visibility.Hidden;
                    question.Visibility = Visibility.Hidden;
                    MessageBox.Show(two + " = " + one, "", MessageBoxButton.OK, MessageBoxImage.Error);
                    showans.Visibility = Visibility.Hidden;
                    att.Visibility = Visibility.Visible;
                    sus.Visibility = Visibility.Visible;
                    fai.Visibility = Visibility.Visible;
                    response.Visibility = Visibility.Visible;
                    question.Visibility = Visibility.Visible;
                    response.Focus();
                }
            }
            else
            {
                if (response.Text.ToLower() == two.ToLower())
                {
                    Succes++;
                }
                else
                {
                    Errors++;
                    showans.Content = one + " = " + two;
                    showans.Visibility = Visibility.Visible;
                    att.Visibility = Visibility.Hidden;
                    sus.Visibility = Visibility.Hidden;
                    fai.Visibility = Visibility.Hidden;
                    response.Visibility = Visibility.Hidden;
                    question.Visibility = Visibility.Hidden;
                    MessageBox.Show(one + " = " + two, "", MessageBoxButton.OK, MessageBoxImage.Error);
                    showans.Visibility = Visibility.Hidden;
                    att.Visibility = Visibility.Visible;
                    sus.Visibility = Visibility.Visible;
                    fai.Visibility = Visibility.Visible;
                    response.Visibility = Visibility.Visible;
                    question.Visibility = Visibility.Visible;
                    response.Focus();
                }
            }
            // Counted after either branch. gener then clears response and refreshes the labels, so
            // the labels include this answer.
            Attempts++;
            gener();
        }
    }
}

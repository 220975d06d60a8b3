/*
 * Implements a slide-out panel driven by a ComboBox, with a caption that shows grey until an item
 * is chosen. Loaded runs Button_Click once, so the control starts collapsed. After that, each
 * click on the button or a left-button release anywhere on the control toggles it. Every toggle
 * checks the list's SelectedItem and switches the caption to a darker colour once something is
 * selected. The collapsed field is shared state that the mouse handlers read to pick border
 * colours.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZallaRex
{
    /// <summary>
    /// ComboBoxドリブンのスライド要素
    /// </summary>
    public partial class SlideItemComboBox : UserControl
    {
        /// <summary>
        /// Starts false, but Loaded calls Button_Click right away, so after loading the control is
        /// collapsed and this is true.
        /// </summary>
        bool collapsed = false;

        string selectedString = null;

        SolidColorBrush graycolor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(190, 190, 190));
        /// <summary>
        /// This darker grey is used for the caption text once an item is selected and for the
        /// borders on hover while collapsed.
        /// </summary>
        SolidColorBrush highlightcolor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(117, 117, 117));
        public SlideItemComboBox()
        {
            InitializeComponent();
        }

        

        /// <summary>
        /// Only stores and returns selectedString. Nothing in this class connects it to the
        /// selection in SlideItemContainer.
        /// </summary>
        public string SelectedString
        {
            set
            {
                selectedString = value;
            }
            get
            {
                return selectedString;
            }
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            if (collapsed == false)
            {
                border.Visibility = System.Windows.Visibility.Hidden;
                SlideItemContainer.BorderThickness = new Thickness(0, 0, 0, 0);
                // extraBorder is hidden along with the list and is shown again only on expand.
                extraBorder.Visibility = System.Windows.Visibility.Hidden;
                DecreaseArrow.RenderTransform = new RotateTransform(0);

                collapsed = true;
            }
            else
            {
                border.Visibility = System.Windows.Visibility.Visible;
                SlideItemContainer.BorderThickness = new Thickness(1, 0, 0, 0);
                extraBorder.BorderBrush = graycolor;
                extraBorder2.BorderBrush = graycolor;
                selecteddrivetext.BorderBrush = graycolor;
                expander.BorderBrush = graycolor;
                extraBorder.Visibility = System.Windows.Visibility.Visible;
                DecreaseArrow.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                DecreaseArrow.RenderTransform = new RotateTransform(180);
                collapsed = false;
            }
            // This check runs after both branches, so the caption stays grey until the first
            // toggle after a selection. Nothing in this class sets it back to grey afterwards.
            if (SlideItemContainer.SelectedItem != null)
            {
                selecteddrivetext.Foreground = highlightcolor;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The caption starts grey before the initial collapse below.
            selecteddrivetext.Foreground = graycolor;
            border.Visibility = System.Windows.Visibility.Hidden;
            collapsed = false;
            // Passing null is harmless because the handler uses neither the sender nor the event
            // arguments. Since collapsed was just set to false, this call takes the collapse
            // branch.
            Button_Click(null, null);
        }

        /// <summary>
        /// Hovering darkens the borders only while collapsed. While expanded, they remain grey.
        /// </summary>
        private void UserControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (collapsed == true)
            {
                extraBorder.BorderBrush = highlightcolor;
                extraBorder2.BorderBrush = highlightcolor;
                selecteddrivetext.BorderBrush = highlightcolor;
                expander.BorderBrush = highlightcolor;
            }
            else
            {
                extraBorder.BorderBrush = graycolor;
                extraBorder2.BorderBrush = graycolor;
                selecteddrivetext.BorderBrush = graycolor;
                expander.BorderBrush = graycolor;

            }
        }

        private void Expander_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {

        }

        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            extraBorder.BorderBrush = graycolor;
            extraBorder2.BorderBrush = graycolor;
            selecteddrivetext.BorderBrush = graycolor;
            expander.BorderBrush = graycolor;
        }

        /// <summary>
        /// Releasing the left button anywhere on the control toggles it the same way the button
        /// does.
        /// </summary>
        private void UserControl_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            Button_Click(null, null);
        }
    }
}

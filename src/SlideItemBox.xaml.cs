/*
 * Implements a slide-out panel control that toggles between a collapsed state and an expanded
 * state, where an item list appears next to a caption. The collapsed field tracks the state:
 * Button_Click flips it, and the mouse handlers read it to choose border colours. Loaded must run
 * before the first click, because it moves the list off to the left by the grid's full width and
 * hides it.
 */
using System;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZallaRex
{
    /// <summary>
    /// SlideItemBox.xaml の相互作用ロジック
    /// </summary>
    public partial class SlideItemBox : UserControl
    {
        /// <summary>
        /// True while the list is collapsed. Hover colouring depends on this value.
        /// </summary>
        bool collapsed = true;
        SolidColorBrush graycolor = new SolidColorBrush(System.Windows.Media.Color.FromRgb(190, 190, 190));
        public SlideItemBox()
        {
            InitializeComponent();
        }
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Collapsing hides the list and removes its left border. It leaves the translate
            // offset unchanged, so the next expand starts its animation over again.
            if(collapsed == false)
            {
                border.Visibility = System.Windows.Visibility.Hidden;
                SlideItemContainer.BorderThickness = new Thickness(0, 0, 0, 0);
                DecreaseArrow.RenderTransform = new RotateTransform(0);

                collapsed = true;
            }
            else
            {
                System.Windows.Media.Animation.DoubleAnimation myDoubleAnimation = new System.Windows.Media.Animation.DoubleAnimation();
                // The list starts shifted left so that only the caption's width stays uncovered.
                // For example, a grid 300 wide with a caption 100 wide gives From = -200, then To
                // = 0.
                myDoubleAnimation.From = -this.grid.ActualWidth + this.selecteddrivetext.ActualWidth;
                myDoubleAnimation.To = 0;
                // A zero duration makes the list jump straight to X = 0. The animation's default
                // hold-at-end keeps that value afterwards.
                myDoubleAnimation.Duration = System.TimeSpan.FromSeconds(0);

                borderTransform.BeginAnimation(TranslateTransform.XProperty, myDoubleAnimation);


                border.Visibility = System.Windows.Visibility.Visible;
                SlideItemContainer.BorderThickness = new Thickness(1, 0, 0, 0);
                SlideItemContainer.Foreground = Brushes.Black;
                extraBorder.BorderBrush = graycolor;
                extraBorder2.BorderBrush = graycolor;
                selecteddrivetext.BorderBrush = graycolor;
                expander.BorderBrush = graycolor;
                // Setting the origin to the centre makes the 180-degree turn flip the arrow in
                // place rather than swing it around a corner.
                DecreaseArrow.RenderTransformOrigin = new System.Windows.Point(0.5, 0.5);
                DecreaseArrow.RenderTransform = new RotateTransform(180);
                collapsed = false;
            }
        }
        /// <summary>
        /// ActualWidth is already measured by Loaded. This places the list one full grid width to
        /// the left before the first expand.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            borderTransform.SetValue(TranslateTransform.XProperty, -this.grid.ActualWidth);
            border.Visibility = System.Windows.Visibility.Hidden;
        }
        /// <summary>
        /// Borders turn black only while collapsed. While expanded, they stay grey even under the
        /// mouse.
        /// </summary>
        private void UserControl_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if(collapsed == true)
            {
                extraBorder.BorderBrush = Brushes.Black;
                extraBorder2.BorderBrush = Brushes.Black;
                selecteddrivetext.BorderBrush = Brushes.Black;
                expander.BorderBrush = Brushes.Black;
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

        /// <summary>
        /// Leaving always restores grey, whatever the state.
        /// </summary>
        private void UserControl_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            extraBorder.BorderBrush = graycolor;
            extraBorder2.BorderBrush = graycolor;
            selecteddrivetext.BorderBrush = graycolor;
            expander.BorderBrush = graycolor;
        }
    }
}

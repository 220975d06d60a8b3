using System;
using System.Windows;

namespace ZallaRex.Example
{
    /// <summary>
    /// Hosts one control of each kind and fills both lists with the machine's drives.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            foreach (string drive in Environment.GetLogicalDrives())
            {
                slideItemBox.SlideItemContainer.Items.Add(drive);
                slideItemComboBox.SlideItemContainer.Items.Add(drive);
            }
        }
    }
}

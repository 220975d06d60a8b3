/*
 * WPF does not run here, so these tests read the views themselves: each handler of the code-behind
 * must stay on its event and element, or the control's jobs stop running.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ZallaRex.Tests
{
    public class ViewTests
    {
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";

        static XDocument Load(string file)
        {
            return XDocument.Load(Path.Combine(AppContext.BaseDirectory, "views", file));
        }

        /// <summary>
        /// The element named name, or the UserControl itself when name is null.
        /// </summary>
        static XElement Element(XDocument view, string name)
        {
            return name == null ? view.Root : view.Descendants().Single(e => (string)e.Attribute(X + "Name") == name);
        }

        static void AssertWired(XDocument view, string name, string type, string attribute, string value)
        {
            XElement element = Element(view, name);
            Assert.Equal(type, element.Name.LocalName);
            Assert.Equal(value, (string)element.Attribute(attribute));
        }

        /// <summary>
        /// The handlers and the caption's binding that both views share.
        /// </summary>
        static void AssertSharedParts(XDocument view)
        {
            AssertWired(view, null, "UserControl", "Loaded", "UserControl_Loaded");
            AssertWired(view, null, "UserControl", "MouseEnter", "UserControl_MouseEnter");
            AssertWired(view, null, "UserControl", "MouseLeave", "UserControl_MouseLeave");
            AssertWired(view, "expander", "Button", "Click", "Button_Click");
            AssertWired(view, "expander", "Button", "MouseEnter", "Expander_MouseEnter");
            AssertWired(view, "selecteddrivetext", "Label", "Content", "{Binding SelectedItem, ElementName=SlideItemContainer}");
        }

        [Fact]
        public void SlideItemBoxJoinsItsCodeBehind()
        {
            XDocument view = Load("SlideItemBox.xaml");
            AssertSharedParts(view);
            Assert.Equal("ListBox", Element(view, "SlideItemContainer").Name.LocalName);
            XElement transform = Element(view, "borderTransform");
            Assert.Equal("TranslateTransform", transform.Name.LocalName);
            Assert.Equal("Border.RenderTransform", transform.Parent.Name.LocalName);
            Assert.Same(Element(view, "border"), transform.Parent.Parent);
        }

        [Fact]
        public void SlideItemComboBoxJoinsItsCodeBehind()
        {
            XDocument view = Load("SlideItemComboBox.xaml");
            AssertSharedParts(view);
            AssertWired(view, null, "UserControl", "MouseLeftButtonUp", "UserControl_MouseLeftButtonUp");
            Assert.Equal("ComboBox", Element(view, "SlideItemContainer").Name.LocalName);
        }
    }
}

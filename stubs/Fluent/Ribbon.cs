// Stand-in for the Fluent ribbon library (assembly and namespace Fluent), which the package
// registry here does not serve. It holds only what FluentMainForm uses, built on the plain WPF
// controls: the ribbon is a tab control, each tab a tab item, each group a row of buttons.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

namespace Fluent
{
    /// <summary>The main window that holds a ribbon.</summary>
    public class RibbonWindow : Window
    {
    }

    /// <summary>The ribbon: its tabs are its items; ToolBarItems is the quick access bar.</summary>
    public class Ribbon : TabControl
    {
        private readonly ObservableCollection<UIElement> toolBarItems = new ObservableCollection<UIElement>();

        public ObservableCollection<UIElement> ToolBarItems
        {
            get { return toolBarItems; }
        }
    }

    /// <summary>One tab of the ribbon.</summary>
    public class RibbonTabItem : TabItem
    {
    }

    /// <summary>A group of buttons on a tab, laid out in a row.</summary>
    public class RibbonGroupBox : StackPanel
    {
        public RibbonGroupBox()
        {
            Orientation = Orientation.Horizontal;
        }
    }

    /// <summary>A ribbon button.</summary>
    public class Button : System.Windows.Controls.Button
    {
    }
}

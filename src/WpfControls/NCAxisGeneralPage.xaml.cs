/*
 * Builds one tab for each true flag passed to AddSubForm, binding every control by path to the
 * shared data source. The page's DataContext is that same source. Each tab carries its axis index
 * into its binding paths and into the actions it invokes. For example, the tab for axis 4 shows
 * dNCAxisGeneralPos[4] and its Home button calls NCAxisGeneralHome(4).
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace WpfControls
{
    /// <summary>
    /// The axis page: one tab per open axis, with its position, jog and inch, locate and home.
    /// </summary>
    public partial class NCAxisGeneralPage : UserControl
    {
        public NCAxisGeneralPage()
        {
            InitializeComponent();
            // The tabs inherit this DataContext, so their path bindings resolve against the same
            // instance whose actions and arrays are set elsewhere.
            DataContext = DataSourceHelper.DataSource;
        }

        public void AddSubForm(bool[] axisOpen)
        {
            // Flag i becomes axis i, so a false flag leaves a gap in the axis numbers but not in
            // the tabs. For example, flags true, false, true give two tabs, for axes 0 and 2.
            for (int i = 0; i < axisOpen.Length; i++)
            {
                if (axisOpen[i])
                {
                    tabControlAxis.Items.Add(CreateAxisTab(i));
                }
            }
        }

        private static TabItem CreateAxisTab(int axis)
        {
            NCAxisGeneralDataSource source = DataSourceHelper.DataSource;
            TabItem tab = new TabItem();
            // The header follows the label property with the same index and updates when that
            // property raises its change notice.
            tab.SetBinding(HeaderedContentControl.HeaderProperty, "LableDescText" + axis);

            TextBlock position = new TextBlock { Width = 100, Margin = new Thickness(5) };
            // This is an indexer path, so the text refreshes only when the position array is
            // replaced as a whole.
            position.SetBinding(TextBlock.TextProperty, "dNCAxisGeneralPos[" + axis + "]");
            CheckBox inch = new CheckBox { Content = "Inch", Margin = new Thickness(5) };
            inch.SetBinding(ToggleButton.IsCheckedProperty, "bInchChecked[" + axis + "]");

            // A jog runs while + or - is held; released, both jogs stop.
            Button plus = new Button { Content = "+", Width = 40, Margin = new Thickness(5) };
            // Preview events are used here because a Button marks the bubbling left-button down
            // and up events as handled during its own click processing.
            plus.PreviewMouseLeftButtonDown += (sender, e) => source.NCAxisGeneralPlus(axis);
            plus.PreviewMouseLeftButtonUp += (sender, e) => source.NCAxisGeneralStop(axis);
            Button minus = new Button { Content = "-", Width = 40, Margin = new Thickness(5) };
            minus.PreviewMouseLeftButtonDown += (sender, e) => source.NCAxisGeneralMinus(axis);
            minus.PreviewMouseLeftButtonUp += (sender, e) => source.NCAxisGeneralStop(axis);

            Button locate = new Button { Content = "Locate", Margin = new Thickness(5) };
            // Locate and Home use Click, which fires once on release over the button, unlike a jog
            // that runs for as long as the button is held.
            locate.Click += (sender, e) => source.NCAxisGeneralLocation(axis);
            Button home = new Button { Content = "Home", Margin = new Thickness(5) };
            home.Click += (sender, e) => source.NCAxisGeneralHome(axis);

            WrapPanel panel = new WrapPanel();
            panel.Children.Add(position);
            panel.Children.Add(inch);
            // Text typed here is converted to double on its way to the array, so text that does
            // not parse leaves the element unchanged.
            panel.Children.Add(CreateBoundTextBox("dInchText[" + axis + "]"));
            panel.Children.Add(plus);
            panel.Children.Add(minus);
            panel.Children.Add(CreateBoundTextBox("dLocationText[" + axis + "]"));
            panel.Children.Add(locate);
            panel.Children.Add(home);
            tab.Content = panel;
            return tab;
        }

        /// <summary>
        /// The source follows every keystroke, so a button press reads what was just typed.
        /// </summary>
        private static TextBox CreateBoundTextBox(string path)
        {
            TextBox box = new TextBox { Width = 80, Margin = new Thickness(5) };
            box.SetBinding(TextBox.TextProperty, new Binding(path) { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            return box;
        }
    }
}

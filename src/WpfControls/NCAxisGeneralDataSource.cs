/*
 * Binding source for the axis page, used by index. Arrays hold each axis's position, inch state
 * and typed distances. Ten label properties carry the tab headers, and Action<int> fields route
 * button presses to code assigned elsewhere. Only label setters and replacing the whole position
 * array raise PropertyChanged.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace WpfControls
{
    /// <summary>
    /// What the axis page shows and edits, one slot per axis, and the actions its buttons call
    /// with the axis index.
    /// </summary>
    public class NCAxisGeneralDataSource : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// These must be assigned before the page's buttons are used, because the page invokes them
        /// directly without a null check.
        /// </summary>
        public Action<int> NCAxisGeneralPlus;
        public Action<int> NCAxisGeneralMinus;
        public Action<int> NCAxisGeneralStop;
        public Action<int> NCAxisGeneralLocation;
        public Action<int> NCAxisGeneralHome;

        /// <summary>
        /// Each array has eleven slots, while the labels cover indexes 0 to 9. The page uses one
        /// axis number for both.
        /// </summary>
        public bool[] bInchChecked { get; } = new bool[11];
        public double[] dInchText { get; } = new double[11];
        public double[] dLocationText { get; } = new double[11];

        private double[] ncAxisGeneralPos = new double[11];
        public double[] dNCAxisGeneralPos
        {
            get { return ncAxisGeneralPos; }
            // Only replacing the whole array notifies the page. Writing a single element in place
            // leaves the shown position unchanged.
            set { ncAxisGeneralPos = value; OnPropertyChanged(); }
        }

        private readonly string[] lableDescTexts = new string[10];
        public string LableDescText0 { get { return lableDescTexts[0]; } set { SetLableDescText(0, value); } }
        public string LableDescText1 { get { return lableDescTexts[1]; } set { SetLableDescText(1, value); } }
        public string LableDescText2 { get { return lableDescTexts[2]; } set { SetLableDescText(2, value); } }
        public string LableDescText3 { get { return lableDescTexts[3]; } set { SetLableDescText(3, value); } }
        public string LableDescText4 { get { return lableDescTexts[4]; } set { SetLableDescText(4, value); } }
        public string LableDescText5 { get { return lableDescTexts[5]; } set { SetLableDescText(5, value); } }
        public string LableDescText6 { get { return lableDescTexts[6]; } set { SetLableDescText(6, value); } }
        public string LableDescText7 { get { return lableDescTexts[7]; } set { SetLableDescText(7, value); } }
        public string LableDescText8 { get { return lableDescTexts[8]; } set { SetLableDescText(8, value); } }
        public string LableDescText9 { get { return lableDescTexts[9]; } set { SetLableDescText(9, value); } }

        private void SetLableDescText(int index, string value)
        {
            lableDescTexts[index] = value;
            // The name must match the property, because WPF refreshes bindings by that name. For
            // example, index 3 raises LableDescText3.
            OnPropertyChanged("LableDescText" + index);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name when no name is passed, as
            // happens in the position setter.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

/*
 * A WPF window works as a simple cash register: number-pad buttons build a price string in
 * txtItemInput, Enter parses that string and adds a SaleItem to currentSale, and each change to
 * the collection is followed by UpdateTotal, which refreshes txtTotal. The data grid is bound to
 * the same collection, so adds, removals and clears appear without extra code. Completing or
 * cancelling a sale empties the collection and reports the outcome in txtStatus.
 */
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;

namespace CashRegister
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Holds the lines of the sale in progress; being an ObservableCollection, it raises change
        /// notifications so the bound grid refreshes itself, and since the field is never
        /// reassigned the binding stays valid.
        /// </summary>
        private ObservableCollection<SaleItem> currentSale = new ObservableCollection<SaleItem>();

        /// <summary>
        /// MainWindow Constructor
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
            // This binding must follow InitializeComponent, which creates dgSales.
            dgSales.ItemsSource = currentSale;
        }

        /// <summary>
        /// Shows the sum of the current sale's prices in txtTotal
        /// </summary>
        private void UpdateTotal()
        {
            // Re-sums every Price on each call instead of keeping a running total; an empty sale
            // sums to 0, and the decimal is formatted with the current culture.
            txtTotal.Text = currentSale.Sum(item => item.Price).ToString();
        }

        /// <summary>
        /// Number Pad Button Clicks
        /// </summary>
        #region Number Pad

        private void btnNum9_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Each digit handler only appends its character to the end of the input, with no limit
            // on length or digits after the dot.
            string txtItem = txtItemInput.Text;
            txtItem += "9";
            txtItemInput.Text = txtItem;
        }

        private void btnNum8_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "8";
            txtItemInput.Text = txtItem;
        }

        private void btnNum7_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "7";
            txtItemInput.Text = txtItem;
        }

        private void btnNum6_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "6";
            txtItemInput.Text = txtItem;
        }

        private void btnNum5_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "5";
            txtItemInput.Text = txtItem;
        }

        private void btnNum4_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "4";
            txtItemInput.Text = txtItem;
        }

        private void btnNum3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "3";
            txtItemInput.Text = txtItem;
        }

        private void btnNum2_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "2";
            txtItemInput.Text = txtItem;
        }

        private void btnNum1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "1";
            txtItemInput.Text = txtItem;
        }

        private void btnNum0_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            txtItem += "0";
            txtItemInput.Text = txtItem;
        }

        private void btnNumDot_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            // A dot is appended even when one is already present, so "1.2.3" can be typed; the
            // parse in btnEnter_Click rejects such text.
            txtItem += ".";
            txtItemInput.Text = txtItem;
        }

        /// Functions

        private void btnClear_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            txtItemInput.Text = "";
        }

        private void btnBack_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            string txtItem = txtItemInput.Text;
            int size = txtItem.Length;

            // Guards the empty case, where Substring(0, -1) would throw.
            if (size > 0)
            {
                txtItemInput.Text = txtItem.Substring(0, size - 1);
            }
        }
        #endregion

        /// <summary>
        /// Button Enter Clicked
        /// </summary>

        private void btnEnter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!String.IsNullOrEmpty(txtItemInput.Text))
            {
                // The invariant culture makes '.' the decimal separator, matching the dot button;
                // for example "12.50" parses to 12.50m.
                if (Decimal.TryParse(txtItemInput.Text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal price))
                {
                    currentSale.Add(new SaleItem { Price = price });
                    UpdateTotal();
                }
                else
                {
                    txtStatus.Text = "Invalid price: " + txtItemInput.Text;
                }
            }

            // The input is cleared in every case, including after an invalid entry, so rejected
            // text remains only in the status message.
            txtItemInput.Text = "";
        }

        /// <summary>
        /// Button Complete Sale Clicked
        /// </summary>


        private void btnCompleteSale_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Reads the displayed total before Clear and UpdateTotal reset it to 0; swapping the
            // order would report 0.
            txtStatus.Text = "Sale completed: " + txtTotal.Text;
            currentSale.Clear();
            UpdateTotal();
        }

        /// <summary>
        /// Button Remove Item Clicked
        /// </summary>
        private void btnRemoveItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // With no selection, SelectedItem is null, Remove returns false and the collection is
            // unchanged.
            currentSale.Remove(dgSales.SelectedItem as SaleItem);
            UpdateTotal();
        }

        /// <summary>
        /// Button Cancel Sale Clicked
        /// </summary>
        private void btnCancelSale_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The same reset as completing a sale, but the total is not reported.
            currentSale.Clear();
            UpdateTotal();
            txtStatus.Text = "Sale cancelled";
        }
    }
}

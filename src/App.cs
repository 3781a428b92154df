using System.Windows;

namespace CashRegister
{
    public partial class App : Application
    {
    }
}

// Stand-in for Pelvotra.M1.ModemTools.exe, the maker's modem diagnostics program, which can't be had
// here. It runs no diagnostics: it only says what it is and ends when its message is closed.
using System.Windows.Forms;

namespace Pelvotra.M1.ModemTools
{
    static class Program
    {
        static void Main()
        {
            MessageBox.Show("Stand-in for the M1 modem tools: the maker's modem diagnostics program is not installed here.", "M1 Modem Tools");
        }
    }
}

using System;
using System.Windows.Forms;

namespace bricks
{
    static class Program
    {
        // Точка входа: главное окно программы
        [STAThread]
        static void Main()
        {
            Application.Run(new Form1());
        }
    }
}

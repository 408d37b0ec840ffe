using System;

namespace Update
{
    static class Program
    {
        /// <summary>
        /// Ponto de entrada: o Form1 faz a atualização e se fecha no construtor.
        /// </summary>
        [STAThread]
        static void Main()
        {
            new Form1();
        }
    }
}

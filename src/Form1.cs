using System;
using System.IO.Compression;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Net;
using System.Threading;

namespace Update
{
    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
            try
            {
                string folder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                Thread.Sleep(5000);
                using (WebClient wb = new WebClient())
                {
                    wb.DownloadFile(System.Configuration.ConfigurationManager.AppSettings["UpdateUrl"], "bic.zip");
                    string zipPath = "bic.zip";
                    string extractPath = @".\";
                    if (Directory.Exists(@".\bicupdate-master"))
                    {
                        Directory.Delete(@".\bicupdate-master", true);
                    }
                    ZipFile.ExtractToDirectory(zipPath, extractPath);
                    File.Delete(zipPath);
                    string caminhoOrigem = folder + "\\bicupdate-master";
                    File.Delete(@".\bic.exe");
                    copiaDiretorio(caminhoOrigem, folder);
                    File.Delete(@".\bicupdate-master\bic.exe");
                    System.Diagnostics.Process.Start("bic.exe");
                    this.Close();

                }
            }
            catch 
            {

                System.Diagnostics.Process.Start("bic.exe");
                this.Close();

            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
        }
        public static void copiaDiretorio(string CaminhoEntrada, String CaminhoSaida)
        {

            if (!System.IO.Directory.Exists(CaminhoSaida))
            {
                System.IO.Directory.CreateDirectory(CaminhoSaida);
            }

            if (!String.IsNullOrEmpty(CaminhoEntrada))
            {

                foreach (string FileToCopy in System.IO.Directory.GetFiles(CaminhoEntrada))
                {

                    System.IO.File.Copy(CaminhoEntrada + "\\" + System.IO.Path.GetFileName(FileToCopy), CaminhoSaida + "\\" + System.IO.Path.GetFileName(FileToCopy), true);

                }

                foreach (string DirectoryToCopy in System.IO.Directory.GetDirectories(CaminhoEntrada))
                {

                    copiaDiretorio(DirectoryToCopy, CaminhoSaida +
                                      "\\" + DirectoryToCopy.Split
                                          (System.IO.Path.DirectorySeparatorChar)[DirectoryToCopy.Split
                                              (System.IO.Path.DirectorySeparatorChar).Length - 1]);
                }

            }

        }
    }
}

/*
 * Starts a Windows Forms window, telling it whether the uninstall switch was given, and defines
 * the install folder under local application data plus a record describing each downloadable
 * component.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.IO.Compression;

static class Programa {
  public const string Versao = "1.0.0";
  public static readonly string Destino = Path.Combine(
      Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VexScreen");

  [STAThread]
  static void Main(string[] args) {
    Application.EnableVisualStyles();
    Application.SetCompatibleTextRenderingDefault(false);
    // Matches the switch in any argument position, ignoring case; with no arguments this is false.
    bool desinstalar = Array.Exists(args, a => a.Equals("/desinstalar", StringComparison.OrdinalIgnoreCase));
    Application.Run(new Janela(desinstalar));
  }
}

class Componente {
  public string Nome;
  public string Arquivo;
  public string Url;
  public string Sha;
  public int MB;
  public Dictionary<string, string> Extrair;
  public string Copiar;
}
